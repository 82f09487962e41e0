// Same record as TakbisV1.Lib.Takbis.Islem of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Islem : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private string islemTanimAdField;
		
		private string baslamaSekilAdField;
		
		private Yevmiye yevmiyeField;
		
		private string iptalAciklamaField;
		
		private IslemDurum islemDurumField;
		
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
		public string IslemTanimAd {
			get {
				return this.islemTanimAdField;
			}
			set {
				this.islemTanimAdField = value;
				this.RaisePropertyChanged("IslemTanimAd");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string BaslamaSekilAd {
			get {
				return this.baslamaSekilAdField;
			}
			set {
				this.baslamaSekilAdField = value;
				this.RaisePropertyChanged("BaslamaSekilAd");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public Yevmiye Yevmiye {
			get {
				return this.yevmiyeField;
			}
			set {
				this.yevmiyeField = value;
				this.RaisePropertyChanged("Yevmiye");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string IptalAciklama {
			get {
				return this.iptalAciklamaField;
			}
			set {
				this.iptalAciklamaField = value;
				this.RaisePropertyChanged("IptalAciklama");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public IslemDurum IslemDurum {
			get {
				return this.islemDurumField;
			}
			set {
				this.islemDurumField = value;
				this.RaisePropertyChanged("IslemDurum");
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
