// Same record as TakbisV1.Lib.Takbis.RehinAlacakli of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis
{
	using System.Xml.Serialization;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
	public class RehinAlacakli : object, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal idField;
		
		private TapuBolumDurum tapuBolumDurumField;
		
		private Islem tesisIslemField;
		
		private Islem terkinIslemField;
		
		private decimal miktarField;
		
		private Malik malikField;
		
		private decimal payField;
		
		private decimal paydaField;
		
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
		public TapuBolumDurum TapuBolumDurum {
			get {
				return this.tapuBolumDurumField;
			}
			set {
				this.tapuBolumDurumField = value;
				this.RaisePropertyChanged("TapuBolumDurum");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public Islem TesisIslem {
			get {
				return this.tesisIslemField;
			}
			set {
				this.tesisIslemField = value;
				this.RaisePropertyChanged("TesisIslem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public Islem TerkinIslem {
			get {
				return this.terkinIslemField;
			}
			set {
				this.terkinIslemField = value;
				this.RaisePropertyChanged("TerkinIslem");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public decimal Miktar {
			get {
				return this.miktarField;
			}
			set {
				this.miktarField = value;
				this.RaisePropertyChanged("Miktar");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public Malik Malik {
			get {
				return this.malikField;
			}
			set {
				this.malikField = value;
				this.RaisePropertyChanged("Malik");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public decimal Pay {
			get {
				return this.payField;
			}
			set {
				this.payField = value;
				this.RaisePropertyChanged("Pay");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public decimal Payda {
			get {
				return this.paydaField;
			}
			set {
				this.paydaField = value;
				this.RaisePropertyChanged("Payda");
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
