namespace TakbisV1.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class TasinmazParsel : object, System.ComponentModel.INotifyPropertyChanged {
		
		private long parselIDField;
		
		private long tasinmazIDField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public long ParselID {
			get {
				return this.parselIDField;
			}
			set {
				this.parselIDField = value;
				this.RaisePropertyChanged("ParselID");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public long TasinmazID {
			get {
				return this.tasinmazIDField;
			}
			set {
				this.tasinmazIDField = value;
				this.RaisePropertyChanged("TasinmazID");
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
