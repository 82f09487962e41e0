namespace ElbeDor.Lib.Servis155_1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RuhsatBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public partial class RuhsatBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.DateTime> CedRaporOnayTarihField;
        
        private string IlkRuhsatNoField;
        
        private System.Nullable<System.DateTime> IlkRuhsatTarihField;

        private string ImarDurumNoField;
        
        private System.Nullable<System.DateTime> ImarDurumTarihField;
        
        private System.Nullable<System.DateTime> ImarPlanOnayTarihField;
        
        private System.Nullable<System.DateTime> InsaatBaslamaTarihField;
        
        private string InsaatBaslamaTutanakSayiField;

        private System.Nullable<System.DateTime> InsaatBitirmeTarihField;
        
        private System.Nullable<decimal> ParselAlanField;
        
        private string ParselKullanmaAmacField;

        private System.Nullable<System.DateTime> ParselasyonPlanOnayTarihField;
        
        private System.Nullable<System.DateTime> PlanlananInsaatBaslamaTarihField;

        private System.Nullable<System.DateTime> PlanlananInsaatBitirmeTarihField;
        
        private System.Nullable<System.DateTime> RuhsatGecerlilikTarihField;
        
        private string RuhsatNoField;

        private System.Nullable<System.DateTime> RuhsatOnayTarihField;

        private string RuhsatVerilisAmacDigerField;
        
        private ParametreBilgi20130101 RuhsatVerilisAmacKodField;

        private string TapuTescilBelgeNoField;

        private System.Nullable<System.DateTime> TapuTescilBelgeTarihField;

        private string TapuTescilBelgeVerenKurumField;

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
        public string IlkRuhsatNo {
            get {
                return this.IlkRuhsatNoField;
            }
            set {
                if ((object.ReferenceEquals(this.IlkRuhsatNoField, value) != true)) {
                    this.IlkRuhsatNoField = value;
                    this.RaisePropertyChanged("IlkRuhsatNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> IlkRuhsatTarih {
            get {
                return this.IlkRuhsatTarihField;
            }
            set {
                if ((this.IlkRuhsatTarihField.Equals(value) != true)) {
                    this.IlkRuhsatTarihField = value;
                    this.RaisePropertyChanged("IlkRuhsatTarih");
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
        public System.Nullable<System.DateTime> InsaatBaslamaTarih {
            get {
                return this.InsaatBaslamaTarihField;
            }
            set {
                if ((this.InsaatBaslamaTarihField.Equals(value) != true)) {
                    this.InsaatBaslamaTarihField = value;
                    this.RaisePropertyChanged("InsaatBaslamaTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string InsaatBaslamaTutanakSayi {
            get {
                return this.InsaatBaslamaTutanakSayiField;
            }
            set {
                if ((object.ReferenceEquals(this.InsaatBaslamaTutanakSayiField, value) != true)) {
                    this.InsaatBaslamaTutanakSayiField = value;
                    this.RaisePropertyChanged("InsaatBaslamaTutanakSayi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> InsaatBitirmeTarih {
            get {
                return this.InsaatBitirmeTarihField;
            }
            set {
                if ((this.InsaatBitirmeTarihField.Equals(value) != true)) {
                    this.InsaatBitirmeTarihField = value;
                    this.RaisePropertyChanged("InsaatBitirmeTarih");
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
        public System.Nullable<System.DateTime> PlanlananInsaatBaslamaTarih {
            get {
                return this.PlanlananInsaatBaslamaTarihField;
            }
            set {
                if ((this.PlanlananInsaatBaslamaTarihField.Equals(value) != true)) {
                    this.PlanlananInsaatBaslamaTarihField = value;
                    this.RaisePropertyChanged("PlanlananInsaatBaslamaTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> PlanlananInsaatBitirmeTarih {
            get {
                return this.PlanlananInsaatBitirmeTarihField;
            }
            set {
                if ((this.PlanlananInsaatBitirmeTarihField.Equals(value) != true)) {
                    this.PlanlananInsaatBitirmeTarihField = value;
                    this.RaisePropertyChanged("PlanlananInsaatBitirmeTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> RuhsatGecerlilikTarih {
            get {
                return this.RuhsatGecerlilikTarihField;
            }
            set {
                if ((this.RuhsatGecerlilikTarihField.Equals(value) != true)) {
                    this.RuhsatGecerlilikTarihField = value;
                    this.RaisePropertyChanged("RuhsatGecerlilikTarih");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string RuhsatNo {
            get {
                return this.RuhsatNoField;
            }
            set {
                if ((object.ReferenceEquals(this.RuhsatNoField, value) != true)) {
                    this.RuhsatNoField = value;
                    this.RaisePropertyChanged("RuhsatNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> RuhsatOnayTarih {
            get {
                return this.RuhsatOnayTarihField;
            }
            set {
                if ((this.RuhsatOnayTarihField.Equals(value) != true)) {
                    this.RuhsatOnayTarihField = value;
                    this.RaisePropertyChanged("RuhsatOnayTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string RuhsatVerilisAmacDiger {
            get {
                return this.RuhsatVerilisAmacDigerField;
            }
            set {
                if ((object.ReferenceEquals(this.RuhsatVerilisAmacDigerField, value) != true)) {
                    this.RuhsatVerilisAmacDigerField = value;
                    this.RaisePropertyChanged("RuhsatVerilisAmacDiger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 RuhsatVerilisAmacKod {
            get {
                return this.RuhsatVerilisAmacKodField;
            }
            set {
                if ((object.ReferenceEquals(this.RuhsatVerilisAmacKodField, value) != true)) {
                    this.RuhsatVerilisAmacKodField = value;
                    this.RaisePropertyChanged("RuhsatVerilisAmacKod");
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
