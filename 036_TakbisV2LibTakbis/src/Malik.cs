// Same record as TakbisV1.Lib.Takbis.Malik of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Malik : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private MalikTip malikTipField;
		
		private string malikOzetBilgiField;
		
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
		public MalikTip MalikTip {
			get {
				return this.malikTipField;
			}
			set {
				this.malikTipField = value;
				this.RaisePropertyChanged("MalikTip");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string MalikOzetBilgi {
			get {
				return this.malikOzetBilgiField;
			}
			set {
				this.malikOzetBilgiField = value;
				this.RaisePropertyChanged("MalikOzetBilgi");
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
