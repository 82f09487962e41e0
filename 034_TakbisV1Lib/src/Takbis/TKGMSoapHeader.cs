// SOAP header of the TKGM registry service: the access token and the caller address.
namespace TakbisV1.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.tkgm.gov.tr/tsuy/service")]
	public class TKGMSoapHeader : object, System.ComponentModel.INotifyPropertyChanged {
		
		private string tokenField;
		
		private string userHostAddressField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Token {
			get {
				return this.tokenField;
			}
			set {
				this.tokenField = value;
				this.RaisePropertyChanged("Token");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string UserHostAddress {
			get {
				return this.userHostAddressField;
			}
			set {
				this.userHostAddressField = value;
				this.RaisePropertyChanged("UserHostAddress");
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
