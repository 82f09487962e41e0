// Same record as TakbisV1.Lib.Takbis.Hisse of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class Hisse : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private decimal tasinmazIDField;
		
		private string payField;
		
		private string paydaField;
		
		private HisseTip tipField;
		
		private decimal istirakNoField;
		
		private TapuBolumDurum tapuBolumDurumField;
		
		private Malik malikField;
		
		private Islem tesisIslemField;
		
		private Islem terkinIslemField;
		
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
		public string Pay {
			get {
				return this.payField;
			}
			set {
				this.payField = value;
				this.RaisePropertyChanged("Pay");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Payda {
			get {
				return this.paydaField;
			}
			set {
				this.paydaField = value;
				this.RaisePropertyChanged("Payda");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public HisseTip Tip {
			get {
				return this.tipField;
			}
			set {
				this.tipField = value;
				this.RaisePropertyChanged("Tip");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public decimal IstirakNo {
			get {
				return this.istirakNoField;
			}
			set {
				this.istirakNoField = value;
				this.RaisePropertyChanged("IstirakNo");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public TapuBolumDurum TapuBolumDurum {
			get {
				return this.tapuBolumDurumField;
			}
			set {
				this.tapuBolumDurumField = value;
				this.RaisePropertyChanged("TapuBolumDurum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public Malik Malik {
			get {
				return this.malikField;
			}
			set {
				this.malikField = value;
				this.RaisePropertyChanged("Malik");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public Islem TesisIslem {
			get {
				return this.tesisIslemField;
			}
			set {
				this.tesisIslemField = value;
				this.RaisePropertyChanged("TesisIslem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public Islem TerkinIslem {
			get {
				return this.terkinIslemField;
			}
			set {
				this.terkinIslemField = value;
				this.RaisePropertyChanged("TerkinIslem");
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
