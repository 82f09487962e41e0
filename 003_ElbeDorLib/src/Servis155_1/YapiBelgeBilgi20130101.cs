namespace ElbeDor.Lib.Servis155_1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="YapiBelgeBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public partial class YapiBelgeBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<long> BultenNoField;
        
        private System.Nullable<long> KurumKimlikNoField;

        private System.Nullable<long> OnayKodField;

        private System.Nullable<System.DateTime> SistemOnayTarihField;

        private ParametreBilgi20130101 YapiBelgeDurumKodField;

        private ParametreBilgi20130101 YapiBelgeTipKodField;

        private System.Nullable<bool> YapiDenetimTabiField;

        private System.Nullable<int> YibfNoField;
        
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
        public System.Nullable<long> BultenNo {
            get {
                return this.BultenNoField;
            }
            set {
                if ((this.BultenNoField.Equals(value) != true)) {
                    this.BultenNoField = value;
                    this.RaisePropertyChanged("BultenNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<long> KurumKimlikNo {
            get {
                return this.KurumKimlikNoField;
            }
            set {
                if ((this.KurumKimlikNoField.Equals(value) != true)) {
                    this.KurumKimlikNoField = value;
                    this.RaisePropertyChanged("KurumKimlikNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<long> OnayKod {
            get {
                return this.OnayKodField;
            }
            set {
                if ((this.OnayKodField.Equals(value) != true)) {
                    this.OnayKodField = value;
                    this.RaisePropertyChanged("OnayKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> SistemOnayTarih {
            get {
                return this.SistemOnayTarihField;
            }
            set {
                if ((this.SistemOnayTarihField.Equals(value) != true)) {
                    this.SistemOnayTarihField = value;
                    this.RaisePropertyChanged("SistemOnayTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 YapiBelgeDurumKod {
            get {
                return this.YapiBelgeDurumKodField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeDurumKodField, value) != true)) {
                    this.YapiBelgeDurumKodField = value;
                    this.RaisePropertyChanged("YapiBelgeDurumKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 YapiBelgeTipKod {
            get {
                return this.YapiBelgeTipKodField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeTipKodField, value) != true)) {
                    this.YapiBelgeTipKodField = value;
                    this.RaisePropertyChanged("YapiBelgeTipKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> YapiDenetimTabi {
            get {
                return this.YapiDenetimTabiField;
            }
            set {
                if ((this.YapiDenetimTabiField.Equals(value) != true)) {
                    this.YapiDenetimTabiField = value;
                    this.RaisePropertyChanged("YapiDenetimTabi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> YibfNo {
            get {
                return this.YibfNoField;
            }
            set {
                if ((this.YibfNoField.Equals(value) != true)) {
                    this.YibfNoField = value;
                    this.RaisePropertyChanged("YibfNo");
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
