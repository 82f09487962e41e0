// Registry record returned by ServiceSoap; fields are those the service filters on and the WS part passes on.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Il : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private string adField;
		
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
		public string Ad {
			get {
				return this.adField;
			}
			set {
				this.adField = value;
				this.RaisePropertyChanged("Ad");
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
