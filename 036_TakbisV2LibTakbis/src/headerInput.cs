// Message headers of the interior ministry gateway: the request header the WS part fills, and the reply header.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
	public class headerInput : object, System.ComponentModel.INotifyPropertyChanged {
		
		private string bildirimIdField;
		
		private string gonderenKurumField;
		
		private System.DateTime gonderimZamaniField;
		
		private string hedefKurumField;
		
		private string mesajIdField;
		
		private int oncelikField;
		
		private int versiyonField;
		
		private string servisiKullananTcNoField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string bildirimId {
			get {
				return this.bildirimIdField;
			}
			set {
				this.bildirimIdField = value;
				this.RaisePropertyChanged("bildirimId");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string gonderenKurum {
			get {
				return this.gonderenKurumField;
			}
			set {
				this.gonderenKurumField = value;
				this.RaisePropertyChanged("gonderenKurum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public System.DateTime gonderimZamani {
			get {
				return this.gonderimZamaniField;
			}
			set {
				this.gonderimZamaniField = value;
				this.RaisePropertyChanged("gonderimZamani");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string hedefKurum {
			get {
				return this.hedefKurumField;
			}
			set {
				this.hedefKurumField = value;
				this.RaisePropertyChanged("hedefKurum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string mesajId {
			get {
				return this.mesajIdField;
			}
			set {
				this.mesajIdField = value;
				this.RaisePropertyChanged("mesajId");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public int oncelik {
			get {
				return this.oncelikField;
			}
			set {
				this.oncelikField = value;
				this.RaisePropertyChanged("oncelik");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public int versiyon {
			get {
				return this.versiyonField;
			}
			set {
				this.versiyonField = value;
				this.RaisePropertyChanged("versiyon");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public string servisiKullananTcNo {
			get {
				return this.servisiKullananTcNoField;
			}
			set {
				this.servisiKullananTcNoField = value;
				this.RaisePropertyChanged("servisiKullananTcNo");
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
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ortak.servis.icisleri.gov.tr/genelParametre")]
	public class headerOutput {
	}
}
