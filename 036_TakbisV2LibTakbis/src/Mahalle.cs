// Registry record returned by ServiceSoap; fields are those the service filters on and the WS part passes on.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Mahalle : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private decimal ilceIDField;
		
		private string adField;
		
		private Durum durumField;
		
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
		public decimal IlceID {
			get {
				return this.ilceIDField;
			}
			set {
				this.ilceIDField = value;
				this.RaisePropertyChanged("IlceID");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string Ad {
			get {
				return this.adField;
			}
			set {
				this.adField = value;
				this.RaisePropertyChanged("Ad");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public Durum Durum {
			get {
				return this.durumField;
			}
			set {
				this.durumField = value;
				this.RaisePropertyChanged("Durum");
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
