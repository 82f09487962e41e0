// Same record as TakbisV1.Lib.Takbis.Rehin of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Rehin : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private decimal hisseIDField;
		
		private TapuBolumDurum tapuBolumDurumField;
		
		private decimal miktarField;
		
		private string miktarBirimField;
		
		private string vadeField;
		
		private string faizField;
		
		private RehinTip rehinTipField;
		
		private KrediTip krediTipField;
		
		private bool muteselsilField;
		
		private string sartlarField;
		
		private string aciklamaField;
		
		private byte dereceField;
		
		private long siraNoField;
		
		private bool serbestDerecedenFaydalanmaHakkiField;
		
		private Islem ilkTesisIslemField;
		
		private Islem tesisIslemField;
		
		private Islem terkinIslemField;
		
		private RehinAlacakli[] rehinAlacaklilarField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public decimal ID {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
				this.RaisePropertyChanged("ID");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public decimal HisseID {
			get {
				return this.hisseIDField;
			}
			set {
				this.hisseIDField = value;
				this.RaisePropertyChanged("HisseID");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public TapuBolumDurum TapuBolumDurum {
			get {
				return this.tapuBolumDurumField;
			}
			set {
				this.tapuBolumDurumField = value;
				this.RaisePropertyChanged("TapuBolumDurum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public decimal Miktar {
			get {
				return this.miktarField;
			}
			set {
				this.miktarField = value;
				this.RaisePropertyChanged("Miktar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string MiktarBirim {
			get {
				return this.miktarBirimField;
			}
			set {
				this.miktarBirimField = value;
				this.RaisePropertyChanged("MiktarBirim");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string Vade {
			get {
				return this.vadeField;
			}
			set {
				this.vadeField = value;
				this.RaisePropertyChanged("Vade");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public string Faiz {
			get {
				return this.faizField;
			}
			set {
				this.faizField = value;
				this.RaisePropertyChanged("Faiz");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public RehinTip RehinTip {
			get {
				return this.rehinTipField;
			}
			set {
				this.rehinTipField = value;
				this.RaisePropertyChanged("RehinTip");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public KrediTip KrediTip {
			get {
				return this.krediTipField;
			}
			set {
				this.krediTipField = value;
				this.RaisePropertyChanged("KrediTip");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public bool Muteselsil {
			get {
				return this.muteselsilField;
			}
			set {
				this.muteselsilField = value;
				this.RaisePropertyChanged("Muteselsil");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
		public string Sartlar {
			get {
				return this.sartlarField;
			}
			set {
				this.sartlarField = value;
				this.RaisePropertyChanged("Sartlar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=11)]
		public string Aciklama {
			get {
				return this.aciklamaField;
			}
			set {
				this.aciklamaField = value;
				this.RaisePropertyChanged("Aciklama");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=12)]
		public byte Derece {
			get {
				return this.dereceField;
			}
			set {
				this.dereceField = value;
				this.RaisePropertyChanged("Derece");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=13)]
		public long SiraNo {
			get {
				return this.siraNoField;
			}
			set {
				this.siraNoField = value;
				this.RaisePropertyChanged("SiraNo");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=14)]
		public bool SerbestDerecedenFaydalanmaHakki {
			get {
				return this.serbestDerecedenFaydalanmaHakkiField;
			}
			set {
				this.serbestDerecedenFaydalanmaHakkiField = value;
				this.RaisePropertyChanged("SerbestDerecedenFaydalanmaHakki");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=15)]
		public Islem IlkTesisIslem {
			get {
				return this.ilkTesisIslemField;
			}
			set {
				this.ilkTesisIslemField = value;
				this.RaisePropertyChanged("IlkTesisIslem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=16)]
		public Islem TesisIslem {
			get {
				return this.tesisIslemField;
			}
			set {
				this.tesisIslemField = value;
				this.RaisePropertyChanged("TesisIslem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=17)]
		public Islem TerkinIslem {
			get {
				return this.terkinIslemField;
			}
			set {
				this.terkinIslemField = value;
				this.RaisePropertyChanged("TerkinIslem");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute(Order=18)]
		public RehinAlacakli[] RehinAlacaklilar {
			get {
				return this.rehinAlacaklilarField;
			}
			set {
				this.rehinAlacaklilarField = value;
				this.RaisePropertyChanged("RehinAlacaklilar");
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
