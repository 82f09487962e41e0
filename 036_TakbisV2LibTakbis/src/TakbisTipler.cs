// Enumerations of the registry service that its messages and records use.
namespace TakbisV2.Lib.Takbis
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
	public enum Durum {
		
		Hepsi,
		
		Aktif,
		
		Pasif,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	public enum HacizTip {
		
		Kamu,
		
		Ihtiyati,
	}
	
}
