namespace ElbeDor.Lib.Servis155_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YananYikilanModelBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public class YananYikilanModelBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Collections.Generic.List<DuvarDolguBilgi20130101> DuvarDolguListField;
        
        private System.Collections.Generic.List<GorevliBilgi20130101> GorevliListField;
        
        private System.Collections.Generic.List<KisimOzellikBilgi20130101> KisimOzellikListField;
        
        private TasiyiciSistemBilgi20130101 TasiyiciSistemField;
        
        private YambisBilgi20130101 YambisField;
        
        private YananYikilanBilgi20130101 YananYikilanField;
        
        private YapiBelgeBilgi20130101 YapiBelgeField;
        
        private YapiBelgeAdresBilgi20130101 YapiBelgeAdresField;
        
        private System.Collections.Generic.List<YapiBelgeBagimsizBolumBilgi20130101> YapiBelgeBagimsizBolumListField;
        
        private YapiBelgeDigerHususBilgi20130101 YapiBelgeDigerHususField;
        
        private System.Collections.Generic.List<YapiBelgeOnayIptalBilgi20130101> YapiBelgeOnayIptalListField;
        
        private YapiBelgeYapiBilgi20130101 YapiBelgeYapiField;
        
        private YapiMuteahhitBilgi20130101 YapiMuteahhitField;
        
        private YapiOzellikBilgi20130101 YapiOzellikField;
        
        private YapiSahipBilgi20130101 YapiSahipField;
        
        private YikimSorumluBilgi20130101 YikimSorumluField;
        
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
        public System.Collections.Generic.List<DuvarDolguBilgi20130101> DuvarDolguList {
            get {
                return this.DuvarDolguListField;
            }
            set {
                if ((object.ReferenceEquals(this.DuvarDolguListField, value) != true)) {
                    this.DuvarDolguListField = value;
                    this.RaisePropertyChanged("DuvarDolguList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<GorevliBilgi20130101> GorevliList {
            get {
                return this.GorevliListField;
            }
            set {
                if ((object.ReferenceEquals(this.GorevliListField, value) != true)) {
                    this.GorevliListField = value;
                    this.RaisePropertyChanged("GorevliList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<KisimOzellikBilgi20130101> KisimOzellikList {
            get {
                return this.KisimOzellikListField;
            }
            set {
                if ((object.ReferenceEquals(this.KisimOzellikListField, value) != true)) {
                    this.KisimOzellikListField = value;
                    this.RaisePropertyChanged("KisimOzellikList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TasiyiciSistemBilgi20130101 TasiyiciSistem {
            get {
                return this.TasiyiciSistemField;
            }
            set {
                if ((object.ReferenceEquals(this.TasiyiciSistemField, value) != true)) {
                    this.TasiyiciSistemField = value;
                    this.RaisePropertyChanged("TasiyiciSistem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YambisBilgi20130101 Yambis {
            get {
                return this.YambisField;
            }
            set {
                if ((object.ReferenceEquals(this.YambisField, value) != true)) {
                    this.YambisField = value;
                    this.RaisePropertyChanged("Yambis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YananYikilanBilgi20130101 YananYikilan {
            get {
                return this.YananYikilanField;
            }
            set {
                if ((object.ReferenceEquals(this.YananYikilanField, value) != true)) {
                    this.YananYikilanField = value;
                    this.RaisePropertyChanged("YananYikilan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YapiBelgeBilgi20130101 YapiBelge {
            get {
                return this.YapiBelgeField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeField, value) != true)) {
                    this.YapiBelgeField = value;
                    this.RaisePropertyChanged("YapiBelge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YapiBelgeAdresBilgi20130101 YapiBelgeAdres {
            get {
                return this.YapiBelgeAdresField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeAdresField, value) != true)) {
                    this.YapiBelgeAdresField = value;
                    this.RaisePropertyChanged("YapiBelgeAdres");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<YapiBelgeBagimsizBolumBilgi20130101> YapiBelgeBagimsizBolumList {
            get {
                return this.YapiBelgeBagimsizBolumListField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeBagimsizBolumListField, value) != true)) {
                    this.YapiBelgeBagimsizBolumListField = value;
                    this.RaisePropertyChanged("YapiBelgeBagimsizBolumList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YapiBelgeDigerHususBilgi20130101 YapiBelgeDigerHusus {
            get {
                return this.YapiBelgeDigerHususField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeDigerHususField, value) != true)) {
                    this.YapiBelgeDigerHususField = value;
                    this.RaisePropertyChanged("YapiBelgeDigerHusus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.List<YapiBelgeOnayIptalBilgi20130101> YapiBelgeOnayIptalList {
            get {
                return this.YapiBelgeOnayIptalListField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeOnayIptalListField, value) != true)) {
                    this.YapiBelgeOnayIptalListField = value;
                    this.RaisePropertyChanged("YapiBelgeOnayIptalList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YapiBelgeYapiBilgi20130101 YapiBelgeYapi {
            get {
                return this.YapiBelgeYapiField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiBelgeYapiField, value) != true)) {
                    this.YapiBelgeYapiField = value;
                    this.RaisePropertyChanged("YapiBelgeYapi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YapiMuteahhitBilgi20130101 YapiMuteahhit {
            get {
                return this.YapiMuteahhitField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiMuteahhitField, value) != true)) {
                    this.YapiMuteahhitField = value;
                    this.RaisePropertyChanged("YapiMuteahhit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YapiOzellikBilgi20130101 YapiOzellik {
            get {
                return this.YapiOzellikField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiOzellikField, value) != true)) {
                    this.YapiOzellikField = value;
                    this.RaisePropertyChanged("YapiOzellik");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YapiSahipBilgi20130101 YapiSahip {
            get {
                return this.YapiSahipField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiSahipField, value) != true)) {
                    this.YapiSahipField = value;
                    this.RaisePropertyChanged("YapiSahip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public YikimSorumluBilgi20130101 YikimSorumlu {
            get {
                return this.YikimSorumluField;
            }
            set {
                if ((object.ReferenceEquals(this.YikimSorumluField, value) != true)) {
                    this.YikimSorumluField = value;
                    this.RaisePropertyChanged("YikimSorumlu");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TasiyiciSistemBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public class TasiyiciSistemBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DigerField;
        
        private ParametreBilgi20130101 TasiyiciSistemKodField;
        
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
        public string Diger {
            get {
                return this.DigerField;
            }
            set {
                if ((object.ReferenceEquals(this.DigerField, value) != true)) {
                    this.DigerField = value;
                    this.RaisePropertyChanged("Diger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 TasiyiciSistemKod {
            get {
                return this.TasiyiciSistemKodField;
            }
            set {
                if ((object.ReferenceEquals(this.TasiyiciSistemKodField, value) != true)) {
                    this.TasiyiciSistemKodField = value;
                    this.RaisePropertyChanged("TasiyiciSistemKod");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YambisBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public class YambisBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<bool> ResenField;
        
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
        public System.Nullable<bool> Resen {
            get {
                return this.ResenField;
            }
            set {
                if ((this.ResenField.Equals(value) != true)) {
                    this.ResenField = value;
                    this.RaisePropertyChanged("Resen");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YananYikilanBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public class YananYikilanBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ParametreBilgi20130101 CstYanmaNedenKodField;
        
        private ParametreBilgi20130101 CstYikilmaNedenKodField;
        
        private string FormNoField;
        
        private System.Nullable<System.DateTime> FormOnayTarihField;
        
        private ParametreBilgi20130101 YananYikilanVerAmacKodField;
        
        private string YanmaNedenDigerField;
        
        private ParametreBilgi20130101 YanmaYikilmaDurumuKodField;
        
        private System.Nullable<System.DateTime> YanmaYikilmaTarihField;
        
        private string YapiKullanmaIzinBelgeNoField;
        
        private System.Nullable<System.DateTime> YapiKullanmaIzinBelgeTarihField;
        
        private string YapiRuhsatNoField;
        
        private System.Nullable<System.DateTime> YapiRuhsatTarihField;
        
        private string YikilmaNedenDigerField;
        
        private System.Nullable<System.DateTime> YikimProjeOnayTarihField;
        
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
        public ParametreBilgi20130101 CstYanmaNedenKod {
            get {
                return this.CstYanmaNedenKodField;
            }
            set {
                if ((object.ReferenceEquals(this.CstYanmaNedenKodField, value) != true)) {
                    this.CstYanmaNedenKodField = value;
                    this.RaisePropertyChanged("CstYanmaNedenKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 CstYikilmaNedenKod {
            get {
                return this.CstYikilmaNedenKodField;
            }
            set {
                if ((object.ReferenceEquals(this.CstYikilmaNedenKodField, value) != true)) {
                    this.CstYikilmaNedenKodField = value;
                    this.RaisePropertyChanged("CstYikilmaNedenKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string FormNo {
            get {
                return this.FormNoField;
            }
            set {
                if ((object.ReferenceEquals(this.FormNoField, value) != true)) {
                    this.FormNoField = value;
                    this.RaisePropertyChanged("FormNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> FormOnayTarih {
            get {
                return this.FormOnayTarihField;
            }
            set {
                if ((this.FormOnayTarihField.Equals(value) != true)) {
                    this.FormOnayTarihField = value;
                    this.RaisePropertyChanged("FormOnayTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 YananYikilanVerAmacKod {
            get {
                return this.YananYikilanVerAmacKodField;
            }
            set {
                if ((object.ReferenceEquals(this.YananYikilanVerAmacKodField, value) != true)) {
                    this.YananYikilanVerAmacKodField = value;
                    this.RaisePropertyChanged("YananYikilanVerAmacKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string YanmaNedenDiger {
            get {
                return this.YanmaNedenDigerField;
            }
            set {
                if ((object.ReferenceEquals(this.YanmaNedenDigerField, value) != true)) {
                    this.YanmaNedenDigerField = value;
                    this.RaisePropertyChanged("YanmaNedenDiger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParametreBilgi20130101 YanmaYikilmaDurumuKod {
            get {
                return this.YanmaYikilmaDurumuKodField;
            }
            set {
                if ((object.ReferenceEquals(this.YanmaYikilmaDurumuKodField, value) != true)) {
                    this.YanmaYikilmaDurumuKodField = value;
                    this.RaisePropertyChanged("YanmaYikilmaDurumuKod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> YanmaYikilmaTarih {
            get {
                return this.YanmaYikilmaTarihField;
            }
            set {
                if ((this.YanmaYikilmaTarihField.Equals(value) != true)) {
                    this.YanmaYikilmaTarihField = value;
                    this.RaisePropertyChanged("YanmaYikilmaTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string YapiKullanmaIzinBelgeNo {
            get {
                return this.YapiKullanmaIzinBelgeNoField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiKullanmaIzinBelgeNoField, value) != true)) {
                    this.YapiKullanmaIzinBelgeNoField = value;
                    this.RaisePropertyChanged("YapiKullanmaIzinBelgeNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> YapiKullanmaIzinBelgeTarih {
            get {
                return this.YapiKullanmaIzinBelgeTarihField;
            }
            set {
                if ((this.YapiKullanmaIzinBelgeTarihField.Equals(value) != true)) {
                    this.YapiKullanmaIzinBelgeTarihField = value;
                    this.RaisePropertyChanged("YapiKullanmaIzinBelgeTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string YapiRuhsatNo {
            get {
                return this.YapiRuhsatNoField;
            }
            set {
                if ((object.ReferenceEquals(this.YapiRuhsatNoField, value) != true)) {
                    this.YapiRuhsatNoField = value;
                    this.RaisePropertyChanged("YapiRuhsatNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> YapiRuhsatTarih {
            get {
                return this.YapiRuhsatTarihField;
            }
            set {
                if ((this.YapiRuhsatTarihField.Equals(value) != true)) {
                    this.YapiRuhsatTarihField = value;
                    this.RaisePropertyChanged("YapiRuhsatTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string YikilmaNedenDiger {
            get {
                return this.YikilmaNedenDigerField;
            }
            set {
                if ((object.ReferenceEquals(this.YikilmaNedenDigerField, value) != true)) {
                    this.YikilmaNedenDigerField = value;
                    this.RaisePropertyChanged("YikilmaNedenDiger");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> YikimProjeOnayTarih {
            get {
                return this.YikimProjeOnayTarihField;
            }
            set {
                if ((this.YikimProjeOnayTarihField.Equals(value) != true)) {
                    this.YikimProjeOnayTarihField = value;
                    this.RaisePropertyChanged("YikimProjeOnayTarih");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YapiBelgeBilgi20130101", Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01")]
    public class YapiBelgeBilgi20130101 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
