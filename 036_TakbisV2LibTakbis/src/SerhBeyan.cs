// Same record as TakbisV1.Lib.Takbis.SerhBeyan of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class SerhBeyan : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private decimal tapuBolumSerhBeyanIDField;
		
		private SerhBeyanTip tipField;
		
		private string sablonField;
		
		private TapuBolumDurum tapuBolumDurumField;
		
		private string cumleField;
		
		private System.DateTime baslamaTarihField;
		
		private System.DateTime bitisTarihField;
		
		private decimal sureField;
		
		private TapuBolum tapuBolumField;
		
		private decimal tapuBolumReferansField;
		
		private Islem ilkTesisIslemField;
		
		private Islem tesisIslemField;
		
		private Islem terkinIslemField;
		
		private Hisse[] lehtarlarField;
		
		private SerhBeyan[] ustSerhBeyanlarField;
		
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
		public decimal TapuBolumSerhBeyanID {
			get {
				return this.tapuBolumSerhBeyanIDField;
			}
			set {
				this.tapuBolumSerhBeyanIDField = value;
				this.RaisePropertyChanged("TapuBolumSerhBeyanID");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public SerhBeyanTip Tip {
			get {
				return this.tipField;
			}
			set {
				this.tipField = value;
				this.RaisePropertyChanged("Tip");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Sablon {
			get {
				return this.sablonField;
			}
			set {
				this.sablonField = value;
				this.RaisePropertyChanged("Sablon");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public TapuBolumDurum TapuBolumDurum {
			get {
				return this.tapuBolumDurumField;
			}
			set {
				this.tapuBolumDurumField = value;
				this.RaisePropertyChanged("TapuBolumDurum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string Cumle {
			get {
				return this.cumleField;
			}
			set {
				this.cumleField = value;
				this.RaisePropertyChanged("Cumle");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public System.DateTime BaslamaTarih {
			get {
				return this.baslamaTarihField;
			}
			set {
				this.baslamaTarihField = value;
				this.RaisePropertyChanged("BaslamaTarih");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public System.DateTime BitisTarih {
			get {
				return this.bitisTarihField;
			}
			set {
				this.bitisTarihField = value;
				this.RaisePropertyChanged("BitisTarih");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public decimal Sure {
			get {
				return this.sureField;
			}
			set {
				this.sureField = value;
				this.RaisePropertyChanged("Sure");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public TapuBolum TapuBolum {
			get {
				return this.tapuBolumField;
			}
			set {
				this.tapuBolumField = value;
				this.RaisePropertyChanged("TapuBolum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
		public decimal TapuBolumReferans {
			get {
				return this.tapuBolumReferansField;
			}
			set {
				this.tapuBolumReferansField = value;
				this.RaisePropertyChanged("TapuBolumReferans");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=11)]
		public Islem IlkTesisIslem {
			get {
				return this.ilkTesisIslemField;
			}
			set {
				this.ilkTesisIslemField = value;
				this.RaisePropertyChanged("IlkTesisIslem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=12)]
		public Islem TesisIslem {
			get {
				return this.tesisIslemField;
			}
			set {
				this.tesisIslemField = value;
				this.RaisePropertyChanged("TesisIslem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=13)]
		public Islem TerkinIslem {
			get {
				return this.terkinIslemField;
			}
			set {
				this.terkinIslemField = value;
				this.RaisePropertyChanged("TerkinIslem");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute(Order=14)]
		public Hisse[] Lehtarlar {
			get {
				return this.lehtarlarField;
			}
			set {
				this.lehtarlarField = value;
				this.RaisePropertyChanged("Lehtarlar");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute(Order=15)]
		public SerhBeyan[] UstSerhBeyanlar {
			get {
				return this.ustSerhBeyanlarField;
			}
			set {
				this.ustSerhBeyanlarField = value;
				this.RaisePropertyChanged("UstSerhBeyanlar");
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
