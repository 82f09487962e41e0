// Registry record returned by ServiceSoap; fields are those the service filters on and the WS part passes on.
namespace TakbisV1.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Muhdesat : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private decimal tasinmazIDField;
		
		private MuhdesatTip tipField;
		
		private string aciklamaField;
		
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
		public decimal TasinmazID {
			get {
				return this.tasinmazIDField;
			}
			set {
				this.tasinmazIDField = value;
				this.RaisePropertyChanged("TasinmazID");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public MuhdesatTip Tip {
			get {
				return this.tipField;
			}
			set {
				this.tipField = value;
				this.RaisePropertyChanged("Tip");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Aciklama {
			get {
				return this.aciklamaField;
			}
			set {
				this.aciklamaField = value;
				this.RaisePropertyChanged("Aciklama");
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
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
