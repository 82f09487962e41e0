// Registry record returned by ServiceSoap; fields are those the service filters on and the WS part passes on.
namespace TakbisV1.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Tasinmaz : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private decimal mahalleIDField;
		
		private string adaNoField;
		
		private string parselNoField;
		
		private string nitelikField;
		
		private string mevkiiField;
		
		private string bagimsizBolumNoField;
		
		private string katField;
		
		private string blokField;
		
		private string girisField;
		
		private TapuBolumDurum tapuBolumDurumField;
		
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
		public decimal MahalleID {
			get {
				return this.mahalleIDField;
			}
			set {
				this.mahalleIDField = value;
				this.RaisePropertyChanged("MahalleID");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string AdaNo {
			get {
				return this.adaNoField;
			}
			set {
				this.adaNoField = value;
				this.RaisePropertyChanged("AdaNo");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string ParselNo {
			get {
				return this.parselNoField;
			}
			set {
				this.parselNoField = value;
				this.RaisePropertyChanged("ParselNo");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string Nitelik {
			get {
				return this.nitelikField;
			}
			set {
				this.nitelikField = value;
				this.RaisePropertyChanged("Nitelik");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string Mevkii {
			get {
				return this.mevkiiField;
			}
			set {
				this.mevkiiField = value;
				this.RaisePropertyChanged("Mevkii");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public string BagimsizBolumNo {
			get {
				return this.bagimsizBolumNoField;
			}
			set {
				this.bagimsizBolumNoField = value;
				this.RaisePropertyChanged("BagimsizBolumNo");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public string Kat {
			get {
				return this.katField;
			}
			set {
				this.katField = value;
				this.RaisePropertyChanged("Kat");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public string Blok {
			get {
				return this.blokField;
			}
			set {
				this.blokField = value;
				this.RaisePropertyChanged("Blok");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public string Giris {
			get {
				return this.girisField;
			}
			set {
				this.girisField = value;
				this.RaisePropertyChanged("Giris");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
		public TapuBolumDurum TapuBolumDurum {
			get {
				return this.tapuBolumDurumField;
			}
			set {
				this.tapuBolumDurumField = value;
				this.RaisePropertyChanged("TapuBolumDurum");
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
