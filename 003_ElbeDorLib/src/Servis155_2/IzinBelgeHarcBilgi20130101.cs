namespace ElbeDor.Lib.Servis155_2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IzinBelgeHarcBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public class IzinBelgeHarcBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<decimal> HarcDegerField;
        
        private string HarcMakbuzNumaraField;
        
        private System.Nullable<System.DateTime> HarcMakbuzTarihField;
        
        private System.Nullable<long> KayitNoField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> HarcDeger {
            get {
                return this.HarcDegerField;
            }
            set {
                if ((this.HarcDegerField.Equals(value) != true)) {
                    this.HarcDegerField = value;
                    this.RaisePropertyChanged("HarcDeger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string HarcMakbuzNumara {
            get {
                return this.HarcMakbuzNumaraField;
            }
            set {
                if ((object.ReferenceEquals(this.HarcMakbuzNumaraField, value) != true)) {
                    this.HarcMakbuzNumaraField = value;
                    this.RaisePropertyChanged("HarcMakbuzNumara");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> HarcMakbuzTarih {
            get {
                return this.HarcMakbuzTarihField;
            }
            set {
                if ((this.HarcMakbuzTarihField.Equals(value) != true)) {
                    this.HarcMakbuzTarihField = value;
                    this.RaisePropertyChanged("HarcMakbuzTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<long> KayitNo {
            get {
                return this.KayitNoField;
            }
            set {
                if ((this.KayitNoField.Equals(value) != true)) {
                    this.KayitNoField = value;
                    this.RaisePropertyChanged("KayitNo");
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
