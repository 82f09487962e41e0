namespace ElbeDor.Lib.Servis155_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YapiKullanmaIzinBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public partial class YapiKullanmaIzinBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BelgeNoField;
        
        private System.Nullable<System.DateTime> BelgeOnayTarihField;
        
        private ParametreBilgi20130101 BelgeyeEsasRuhsatVerilisAmacField;
        
        private string BelgeyeEsasRuhsatVerilisDigerField;
        
        private System.Nullable<System.DateTime> CedRaporOnayTarihField;
        
        private string IlkYapiRuhsatNoField;
        
        private System.Nullable<System.DateTime> IlkYapiRuhsatTarihField;
        
        private string ImarDurumNoField;
        
        private System.Nullable<System.DateTime> ImarDurumTarihField;
        
        private System.Nullable<System.DateTime> ImarPlanOnayTarihField;
        
        private ParametreBilgi20130101 KullanmaVerilisAmacKodField;
        
        private System.Nullable<decimal> ParselAlanField;
        
        private string ParselKullanmaAmacField;
        
        private System.Nullable<System.DateTime> ParselasyonPlanOnayTarihField;
        
        private string SonYapiRuhsatNoField;
        
        private System.Nullable<System.DateTime> SonYapiRuhsatTarihField;
        
        private System.Nullable<System.DateTime> TadilatRuhsatTarihField;
        
        private string TapuTescilBelgeNoField;
        
        private System.Nullable<System.DateTime> TapuTescilBelgeTarihField;
        
        private string TapuTescilBelgeVerenKurumField;
        
        private System.Nullable<System.DateTime> YapiSahipBasvuruTarihField;
        
        private System.Nullable<System.DateTime> YenidenRuhsatTarihField;
        
        private System.Nullable<System.DateTime> YenilemeRuhsatTarihField;
        
        private System.Nullable<System.DateTime> ZeminEtudOnayTarihField;
        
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
        public string BelgeNo {
            get {
                return this.BelgeNoField;
            }
            set {
                if ((object.ReferenceEquals(this.BelgeNoField, value) != true)) {
                    this.BelgeNoField = value;
                    this.RaisePropertyChanged("BelgeNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> BelgeOnayTarih {
            get {
                return this.BelgeOnayTarihField;
            }
            set {
                if ((this.BelgeOnayTarihField.Equals(value) != true)) {
                    this.BelgeOnayTarihField = value;
                    this.RaisePropertyChanged("BelgeOnayTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 BelgeyeEsasRuhsatVerilisAmac {
            get {
                return this.BelgeyeEsasRuhsatVerilisAmacField;
            }
            set {
                if ((object.ReferenceEquals(this.BelgeyeEsasRuhsatVerilisAmacField, value) != true)) {
                    this.BelgeyeEsasRuhsatVerilisAmacField = value;
                    this.RaisePropertyChanged("BelgeyeEsasRuhsatVerilisAmac");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string BelgeyeEsasRuhsatVerilisDiger {
            get {
                return this.BelgeyeEsasRuhsatVerilisDigerField;
            }
            set {
                if ((object.ReferenceEquals(this.BelgeyeEsasRuhsatVerilisDigerField, value) != true)) {
                    this.BelgeyeEsasRuhsatVerilisDigerField = value;
                    this.RaisePropertyChanged("BelgeyeEsasRuhsatVerilisDiger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> CedRaporOnayTarih {
            get {
                return this.CedRaporOnayTarihField;
            }
            set {
                if ((this.CedRaporOnayTarihField.Equals(value) != true)) {
                    this.CedRaporOnayTarihField = value;
                    this.RaisePropertyChanged("CedRaporOnayTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string IlkYapiRuhsatNo {
            get {
                return this.IlkYapiRuhsatNoField;
            }
            set {
                if ((object.ReferenceEquals(this.IlkYapiRuhsatNoField, value) != true)) {
                    this.IlkYapiRuhsatNoField = value;
                    this.RaisePropertyChanged("IlkYapiRuhsatNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> IlkYapiRuhsatTarih {
            get {
                return this.IlkYapiRuhsatTarihField;
            }
            set {
                if ((this.IlkYapiRuhsatTarihField.Equals(value) != true)) {
                    this.IlkYapiRuhsatTarihField = value;
                    this.RaisePropertyChanged("IlkYapiRuhsatTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ImarDurumNo {
            get {
                return this.ImarDurumNoField;
            }
            set {
                if ((object.ReferenceEquals(this.ImarDurumNoField, value) != true)) {
                    this.ImarDurumNoField = value;
                    this.RaisePropertyChanged("ImarDurumNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> ImarDurumTarih {
            get {
                return this.ImarDurumTarihField;
            }
            set {
                if ((this.ImarDurumTarihField.Equals(value) != true)) {
                    this.ImarDurumTarihField = value;
                    this.RaisePropertyChanged("ImarDurumTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> ImarPlanOnayTarih {
            get {
                return this.ImarPlanOnayTarihField;
            }
            set {
                if ((this.ImarPlanOnayTarihField.Equals(value) != true)) {
                    this.ImarPlanOnayTarihField = value;
                    this.RaisePropertyChanged("ImarPlanOnayTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 KullanmaVerilisAmacKod {
            get {
                return this.KullanmaVerilisAmacKodField;
            }
            set {
                if ((object.ReferenceEquals(this.KullanmaVerilisAmacKodField, value) != true)) {
                    this.KullanmaVerilisAmacKodField = value;
                    this.RaisePropertyChanged("KullanmaVerilisAmacKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> ParselAlan {
            get {
                return this.ParselAlanField;
            }
            set {
                if ((this.ParselAlanField.Equals(value) != true)) {
                    this.ParselAlanField = value;
                    this.RaisePropertyChanged("ParselAlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ParselKullanmaAmac {
            get {
                return this.ParselKullanmaAmacField;
            }
            set {
                if ((object.ReferenceEquals(this.ParselKullanmaAmacField, value) != true)) {
                    this.ParselKullanmaAmacField = value;
                    this.RaisePropertyChanged("ParselKullanmaAmac");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> ParselasyonPlanOnayTarih {
            get {
                return this.ParselasyonPlanOnayTarihField;
            }
            set {
                if ((this.ParselasyonPlanOnayTarihField.Equals(value) != true)) {
                    this.ParselasyonPlanOnayTarihField = value;
                    this.RaisePropertyChanged("ParselasyonPlanOnayTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string SonYapiRuhsatNo {
            get {
                return this.SonYapiRuhsatNoField;
            }
            set {
                if ((object.ReferenceEquals(this.SonYapiRuhsatNoField, value) != true)) {
                    this.SonYapiRuhsatNoField = value;
                    this.RaisePropertyChanged("SonYapiRuhsatNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> SonYapiRuhsatTarih {
            get {
                return this.SonYapiRuhsatTarihField;
            }
            set {
                if ((this.SonYapiRuhsatTarihField.Equals(value) != true)) {
                    this.SonYapiRuhsatTarihField = value;
                    this.RaisePropertyChanged("SonYapiRuhsatTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> TadilatRuhsatTarih {
            get {
                return this.TadilatRuhsatTarihField;
            }
            set {
                if ((this.TadilatRuhsatTarihField.Equals(value) != true)) {
                    this.TadilatRuhsatTarihField = value;
                    this.RaisePropertyChanged("TadilatRuhsatTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string TapuTescilBelgeNo {
            get {
                return this.TapuTescilBelgeNoField;
            }
            set {
                if ((object.ReferenceEquals(this.TapuTescilBelgeNoField, value) != true)) {
                    this.TapuTescilBelgeNoField = value;
                    this.RaisePropertyChanged("TapuTescilBelgeNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> TapuTescilBelgeTarih {
            get {
                return this.TapuTescilBelgeTarihField;
            }
            set {
                if ((this.TapuTescilBelgeTarihField.Equals(value) != true)) {
                    this.TapuTescilBelgeTarihField = value;
                    this.RaisePropertyChanged("TapuTescilBelgeTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string TapuTescilBelgeVerenKurum {
            get {
                return this.TapuTescilBelgeVerenKurumField;
            }
            set {
                if ((object.ReferenceEquals(this.TapuTescilBelgeVerenKurumField, value) != true)) {
                    this.TapuTescilBelgeVerenKurumField = value;
                    this.RaisePropertyChanged("TapuTescilBelgeVerenKurum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> YapiSahipBasvuruTarih {
            get {
                return this.YapiSahipBasvuruTarihField;
            }
            set {
                if ((this.YapiSahipBasvuruTarihField.Equals(value) != true)) {
                    this.YapiSahipBasvuruTarihField = value;
                    this.RaisePropertyChanged("YapiSahipBasvuruTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> YenidenRuhsatTarih {
            get {
                return this.YenidenRuhsatTarihField;
            }
            set {
                if ((this.YenidenRuhsatTarihField.Equals(value) != true)) {
                    this.YenidenRuhsatTarihField = value;
                    this.RaisePropertyChanged("YenidenRuhsatTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> YenilemeRuhsatTarih {
            get {
                return this.YenilemeRuhsatTarihField;
            }
            set {
                if ((this.YenilemeRuhsatTarihField.Equals(value) != true)) {
                    this.YenilemeRuhsatTarihField = value;
                    this.RaisePropertyChanged("YenilemeRuhsatTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> ZeminEtudOnayTarih {
            get {
                return this.ZeminEtudOnayTarihField;
            }
            set {
                if ((this.ZeminEtudOnayTarihField.Equals(value) != true)) {
                    this.ZeminEtudOnayTarihField = value;
                    this.RaisePropertyChanged("ZeminEtudOnayTarih");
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
