namespace ElbeDor.Lib.Servis155_1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ToprakBilgiBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public partial class ToprakBilgiBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<decimal> DolguMiktarField;

        private System.Nullable<decimal> KaziMiktarField;

        private string KullanilmayanKaziDokYerField;
        
        private System.Nullable<decimal> KullanilmayanKaziMiktarField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> DolguMiktar {
            get {
                return this.DolguMiktarField;
            }
            set {
                if ((this.DolguMiktarField.Equals(value) != true)) {
                    this.DolguMiktarField = value;
                    this.RaisePropertyChanged("DolguMiktar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> KaziMiktar {
            get {
                return this.KaziMiktarField;
            }
            set {
                if ((this.KaziMiktarField.Equals(value) != true)) {
                    this.KaziMiktarField = value;
                    this.RaisePropertyChanged("KaziMiktar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string KullanilmayanKaziDokYer {
            get {
                return this.KullanilmayanKaziDokYerField;
            }
            set {
                if ((object.ReferenceEquals(this.KullanilmayanKaziDokYerField, value) != true)) {
                    this.KullanilmayanKaziDokYerField = value;
                    this.RaisePropertyChanged("KullanilmayanKaziDokYer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> KullanilmayanKaziMiktar {
            get {
                return this.KullanilmayanKaziMiktarField;
            }
            set {
                if ((this.KullanilmayanKaziMiktarField.Equals(value) != true)) {
                    this.KullanilmayanKaziMiktarField = value;
                    this.RaisePropertyChanged("KullanilmayanKaziMiktar");
                }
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
