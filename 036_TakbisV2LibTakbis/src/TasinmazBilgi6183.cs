// Same record as TakbisV1.Lib.Takbis.TasinmazBilgi6183 of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class TasinmazBilgi6183 : object, System.ComponentModel.INotifyPropertyChanged {
		
		private Tasinmaz tasinmazField;
		
		private decimal hissePayField;
		
		private decimal hissePaydaField;
		
		private TapuBolumDurum hisseDurumField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public Tasinmaz Tasinmaz {
			get {
				return this.tasinmazField;
			}
			set {
				this.tasinmazField = value;
				this.RaisePropertyChanged("Tasinmaz");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public decimal HissePay {
			get {
				return this.hissePayField;
			}
			set {
				this.hissePayField = value;
				this.RaisePropertyChanged("HissePay");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public decimal HissePayda {
			get {
				return this.hissePaydaField;
			}
			set {
				this.hissePaydaField = value;
				this.RaisePropertyChanged("HissePayda");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public TapuBolumDurum HisseDurum {
			get {
				return this.hisseDurumField;
			}
			set {
				this.hisseDurumField = value;
				this.RaisePropertyChanged("HisseDurum");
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
