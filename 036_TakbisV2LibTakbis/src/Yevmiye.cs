// Same record as TakbisV1.Lib.Takbis.Yevmiye of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Yevmiye : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private string kurumField;
		
		private System.DateTime tarihField;
		
		private long yevmiyeNoField;
		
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
		public string Kurum {
			get {
				return this.kurumField;
			}
			set {
				this.kurumField = value;
				this.RaisePropertyChanged("Kurum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public System.DateTime Tarih {
			get {
				return this.tarihField;
			}
			set {
				this.tarihField = value;
				this.RaisePropertyChanged("Tarih");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public long YevmiyeNo {
			get {
				return this.yevmiyeNoField;
			}
			set {
				this.yevmiyeNoField = value;
				this.RaisePropertyChanged("YevmiyeNo");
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
