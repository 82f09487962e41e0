// Enumerations of the registry service that its messages and records use.
namespace TakbisV1.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum TapuBolumDurum {
		
		Hepsi,
		
		Aktif,
		
		Pasif,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum TapuBolum {
		
		None,
		
		Tasinmaz,
		
		Hisse,
		
		Rehin,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum TasinmazTip {
		
		None,
		
		AnaTasinmaz,
		
		BagimsizBolum,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum MalikTip {
		
		None,
		
		GercekKisi,
		
		TuzelKisi,
		
		Tasinmaz,
		
		Ulke,
		
		Koy,
		
		Organizasyon,
		
		Parsel,
		
		KMKIMalikKumesi,
		
		Il,
		
		IslemGercekKisi,
		
		IslemTuzelKisi,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum SerhBeyanTip {
		
		None,
		
		Serh,
		
		Beyan,
		
		Irtifak,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum RehinTip {
		
		None,
		
		Ipotek,
		
		IratSenedi,
		
		IpotekliBorcSenedi,
		
		MahfuzMeblag,
		
		BosRehin,
		
		KanuniRehin,
		
		FasonRehin,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum MuhdesatTip {
		
		None,
		
		Agac,
		
		Konut,
		
		Mustemilat,
		
		DalyanVeVoliMahali,
		
		Diger,
	}
}
