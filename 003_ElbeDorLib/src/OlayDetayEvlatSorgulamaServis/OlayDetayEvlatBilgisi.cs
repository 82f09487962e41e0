namespace ElbeDor.Lib.OlayDetayEvlatSorgulamaServis {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Parametre", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class Parametre : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AciklamaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> KodField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Aciklama {
            get {
                return this.AciklamaField;
            }
            set {
                if ((object.ReferenceEquals(this.AciklamaField, value) != true)) {
                    this.AciklamaField = value;
                    this.RaisePropertyChanged("Aciklama");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Kod {
            get {
                return this.KodField;
            }
            set {
                if ((this.KodField.Equals(value) != true)) {
                    this.KodField = value;
                    this.RaisePropertyChanged("Kod");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlatBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class OlayDetayEvlatBilgisi : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AnneAileSiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre AnneBabaCocukField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AnneBireySiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre AnneCiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre AnneIlceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> AnneTCKimlikNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AnneUyrukField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BabaAileSiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BabaBireySiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre BabaCiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre BabaIlceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> BabaTCKimlikNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BabaUyrukField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CocukAileSiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CocukBireySiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre CocukCiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre CocukIlceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CocukOncekiAdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CocukOncekiSoyadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CocukTCKimlikNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CocukUyrukField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DusunceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EskiKayitNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TarihBilgisi EvrakZimmetTarihField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre GeldiGittiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GeldiGittiAileSiraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GeldiGittiBireySiraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre GeldiGittiCiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre GeldiGittiIlceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeldiGittiMahalleKoyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre HataBilgisiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TarihBilgisi IslemTarihField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre IslemTurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> KayitNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KisiKayitYeriBilgisi KayitYeriBilgisiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OlayDetayEvlatMahkemeBilgisi MahkemeBilgisiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MahkemeTanimaTenfizField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OlayKoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OlusanDusunceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OncekiAnneAdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OncekiAnneAileSiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OncekiAnneBireySiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre OncekiAnneCiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre OncekiAnneIlceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OncekiAnneSoyadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> OncekiAnneTCKimlikNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OncekiBabaAdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OncekiBabaAileSiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OncekiBabaBireySiraNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre OncekiBabaCiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre OncekiBabaIlceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OncekiBabaSoyadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> OncekiBabaTCKimlikNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TCKimlikNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Parametre TescilIlceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TescilNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TarihBilgisi TescilTarihField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VatandasliktanEvlatEdinmeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AnneAileSiraNo {
            get {
                return this.AnneAileSiraNoField;
            }
            set {
                if ((this.AnneAileSiraNoField.Equals(value) != true)) {
                    this.AnneAileSiraNoField = value;
                    this.RaisePropertyChanged("AnneAileSiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre AnneBabaCocuk {
            get {
                return this.AnneBabaCocukField;
            }
            set {
                if ((object.ReferenceEquals(this.AnneBabaCocukField, value) != true)) {
                    this.AnneBabaCocukField = value;
                    this.RaisePropertyChanged("AnneBabaCocuk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AnneBireySiraNo {
            get {
                return this.AnneBireySiraNoField;
            }
            set {
                if ((this.AnneBireySiraNoField.Equals(value) != true)) {
                    this.AnneBireySiraNoField = value;
                    this.RaisePropertyChanged("AnneBireySiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre AnneCilt {
            get {
                return this.AnneCiltField;
            }
            set {
                if ((object.ReferenceEquals(this.AnneCiltField, value) != true)) {
                    this.AnneCiltField = value;
                    this.RaisePropertyChanged("AnneCilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre AnneIlce {
            get {
                return this.AnneIlceField;
            }
            set {
                if ((object.ReferenceEquals(this.AnneIlceField, value) != true)) {
                    this.AnneIlceField = value;
                    this.RaisePropertyChanged("AnneIlce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AnneTCKimlikNo {
            get {
                return this.AnneTCKimlikNoField;
            }
            set {
                if ((this.AnneTCKimlikNoField.Equals(value) != true)) {
                    this.AnneTCKimlikNoField = value;
                    this.RaisePropertyChanged("AnneTCKimlikNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AnneUyruk {
            get {
                return this.AnneUyrukField;
            }
            set {
                if ((this.AnneUyrukField.Equals(value) != true)) {
                    this.AnneUyrukField = value;
                    this.RaisePropertyChanged("AnneUyruk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BabaAileSiraNo {
            get {
                return this.BabaAileSiraNoField;
            }
            set {
                if ((this.BabaAileSiraNoField.Equals(value) != true)) {
                    this.BabaAileSiraNoField = value;
                    this.RaisePropertyChanged("BabaAileSiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BabaBireySiraNo {
            get {
                return this.BabaBireySiraNoField;
            }
            set {
                if ((this.BabaBireySiraNoField.Equals(value) != true)) {
                    this.BabaBireySiraNoField = value;
                    this.RaisePropertyChanged("BabaBireySiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre BabaCilt {
            get {
                return this.BabaCiltField;
            }
            set {
                if ((object.ReferenceEquals(this.BabaCiltField, value) != true)) {
                    this.BabaCiltField = value;
                    this.RaisePropertyChanged("BabaCilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre BabaIlce {
            get {
                return this.BabaIlceField;
            }
            set {
                if ((object.ReferenceEquals(this.BabaIlceField, value) != true)) {
                    this.BabaIlceField = value;
                    this.RaisePropertyChanged("BabaIlce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> BabaTCKimlikNo {
            get {
                return this.BabaTCKimlikNoField;
            }
            set {
                if ((this.BabaTCKimlikNoField.Equals(value) != true)) {
                    this.BabaTCKimlikNoField = value;
                    this.RaisePropertyChanged("BabaTCKimlikNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BabaUyruk {
            get {
                return this.BabaUyrukField;
            }
            set {
                if ((this.BabaUyrukField.Equals(value) != true)) {
                    this.BabaUyrukField = value;
                    this.RaisePropertyChanged("BabaUyruk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CocukAileSiraNo {
            get {
                return this.CocukAileSiraNoField;
            }
            set {
                if ((this.CocukAileSiraNoField.Equals(value) != true)) {
                    this.CocukAileSiraNoField = value;
                    this.RaisePropertyChanged("CocukAileSiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CocukBireySiraNo {
            get {
                return this.CocukBireySiraNoField;
            }
            set {
                if ((this.CocukBireySiraNoField.Equals(value) != true)) {
                    this.CocukBireySiraNoField = value;
                    this.RaisePropertyChanged("CocukBireySiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre CocukCilt {
            get {
                return this.CocukCiltField;
            }
            set {
                if ((object.ReferenceEquals(this.CocukCiltField, value) != true)) {
                    this.CocukCiltField = value;
                    this.RaisePropertyChanged("CocukCilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre CocukIlce {
            get {
                return this.CocukIlceField;
            }
            set {
                if ((object.ReferenceEquals(this.CocukIlceField, value) != true)) {
                    this.CocukIlceField = value;
                    this.RaisePropertyChanged("CocukIlce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CocukOncekiAd {
            get {
                return this.CocukOncekiAdField;
            }
            set {
                if ((object.ReferenceEquals(this.CocukOncekiAdField, value) != true)) {
                    this.CocukOncekiAdField = value;
                    this.RaisePropertyChanged("CocukOncekiAd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CocukOncekiSoyad {
            get {
                return this.CocukOncekiSoyadField;
            }
            set {
                if ((object.ReferenceEquals(this.CocukOncekiSoyadField, value) != true)) {
                    this.CocukOncekiSoyadField = value;
                    this.RaisePropertyChanged("CocukOncekiSoyad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CocukTCKimlikNo {
            get {
                return this.CocukTCKimlikNoField;
            }
            set {
                if ((this.CocukTCKimlikNoField.Equals(value) != true)) {
                    this.CocukTCKimlikNoField = value;
                    this.RaisePropertyChanged("CocukTCKimlikNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CocukUyruk {
            get {
                return this.CocukUyrukField;
            }
            set {
                if ((this.CocukUyrukField.Equals(value) != true)) {
                    this.CocukUyrukField = value;
                    this.RaisePropertyChanged("CocukUyruk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dusunce {
            get {
                return this.DusunceField;
            }
            set {
                if ((object.ReferenceEquals(this.DusunceField, value) != true)) {
                    this.DusunceField = value;
                    this.RaisePropertyChanged("Dusunce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EskiKayitNo {
            get {
                return this.EskiKayitNoField;
            }
            set {
                if ((this.EskiKayitNoField.Equals(value) != true)) {
                    this.EskiKayitNoField = value;
                    this.RaisePropertyChanged("EskiKayitNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi EvrakZimmetTarih {
            get {
                return this.EvrakZimmetTarihField;
            }
            set {
                if ((object.ReferenceEquals(this.EvrakZimmetTarihField, value) != true)) {
                    this.EvrakZimmetTarihField = value;
                    this.RaisePropertyChanged("EvrakZimmetTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre GeldiGitti {
            get {
                return this.GeldiGittiField;
            }
            set {
                if ((object.ReferenceEquals(this.GeldiGittiField, value) != true)) {
                    this.GeldiGittiField = value;
                    this.RaisePropertyChanged("GeldiGitti");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GeldiGittiAileSira {
            get {
                return this.GeldiGittiAileSiraField;
            }
            set {
                if ((this.GeldiGittiAileSiraField.Equals(value) != true)) {
                    this.GeldiGittiAileSiraField = value;
                    this.RaisePropertyChanged("GeldiGittiAileSira");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GeldiGittiBireySira {
            get {
                return this.GeldiGittiBireySiraField;
            }
            set {
                if ((this.GeldiGittiBireySiraField.Equals(value) != true)) {
                    this.GeldiGittiBireySiraField = value;
                    this.RaisePropertyChanged("GeldiGittiBireySira");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre GeldiGittiCilt {
            get {
                return this.GeldiGittiCiltField;
            }
            set {
                if ((object.ReferenceEquals(this.GeldiGittiCiltField, value) != true)) {
                    this.GeldiGittiCiltField = value;
                    this.RaisePropertyChanged("GeldiGittiCilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre GeldiGittiIlce {
            get {
                return this.GeldiGittiIlceField;
            }
            set {
                if ((object.ReferenceEquals(this.GeldiGittiIlceField, value) != true)) {
                    this.GeldiGittiIlceField = value;
                    this.RaisePropertyChanged("GeldiGittiIlce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeldiGittiMahalleKoy {
            get {
                return this.GeldiGittiMahalleKoyField;
            }
            set {
                if ((object.ReferenceEquals(this.GeldiGittiMahalleKoyField, value) != true)) {
                    this.GeldiGittiMahalleKoyField = value;
                    this.RaisePropertyChanged("GeldiGittiMahalleKoy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi {
            get {
                return this.HataBilgisiField;
            }
            set {
                if ((object.ReferenceEquals(this.HataBilgisiField, value) != true)) {
                    this.HataBilgisiField = value;
                    this.RaisePropertyChanged("HataBilgisi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi IslemTarih {
            get {
                return this.IslemTarihField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemTarihField, value) != true)) {
                    this.IslemTarihField = value;
                    this.RaisePropertyChanged("IslemTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre IslemTur {
            get {
                return this.IslemTurField;
            }
            set {
                if ((object.ReferenceEquals(this.IslemTurField, value) != true)) {
                    this.IslemTurField = value;
                    this.RaisePropertyChanged("IslemTur");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiKayitYeriBilgisi KayitYeriBilgisi {
            get {
                return this.KayitYeriBilgisiField;
            }
            set {
                if ((object.ReferenceEquals(this.KayitYeriBilgisiField, value) != true)) {
                    this.KayitYeriBilgisiField = value;
                    this.RaisePropertyChanged("KayitYeriBilgisi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OlayDetayEvlatMahkemeBilgisi MahkemeBilgisi {
            get {
                return this.MahkemeBilgisiField;
            }
            set {
                if ((object.ReferenceEquals(this.MahkemeBilgisiField, value) != true)) {
                    this.MahkemeBilgisiField = value;
                    this.RaisePropertyChanged("MahkemeBilgisi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MahkemeTanimaTenfiz {
            get {
                return this.MahkemeTanimaTenfizField;
            }
            set {
                if ((this.MahkemeTanimaTenfizField.Equals(value) != true)) {
                    this.MahkemeTanimaTenfizField = value;
                    this.RaisePropertyChanged("MahkemeTanimaTenfiz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OlayKodu {
            get {
                return this.OlayKoduField;
            }
            set {
                if ((this.OlayKoduField.Equals(value) != true)) {
                    this.OlayKoduField = value;
                    this.RaisePropertyChanged("OlayKodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OlusanDusunce {
            get {
                return this.OlusanDusunceField;
            }
            set {
                if ((object.ReferenceEquals(this.OlusanDusunceField, value) != true)) {
                    this.OlusanDusunceField = value;
                    this.RaisePropertyChanged("OlusanDusunce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OncekiAnneAd {
            get {
                return this.OncekiAnneAdField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiAnneAdField, value) != true)) {
                    this.OncekiAnneAdField = value;
                    this.RaisePropertyChanged("OncekiAnneAd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OncekiAnneAileSiraNo {
            get {
                return this.OncekiAnneAileSiraNoField;
            }
            set {
                if ((this.OncekiAnneAileSiraNoField.Equals(value) != true)) {
                    this.OncekiAnneAileSiraNoField = value;
                    this.RaisePropertyChanged("OncekiAnneAileSiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OncekiAnneBireySiraNo {
            get {
                return this.OncekiAnneBireySiraNoField;
            }
            set {
                if ((this.OncekiAnneBireySiraNoField.Equals(value) != true)) {
                    this.OncekiAnneBireySiraNoField = value;
                    this.RaisePropertyChanged("OncekiAnneBireySiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre OncekiAnneCilt {
            get {
                return this.OncekiAnneCiltField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiAnneCiltField, value) != true)) {
                    this.OncekiAnneCiltField = value;
                    this.RaisePropertyChanged("OncekiAnneCilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre OncekiAnneIlce {
            get {
                return this.OncekiAnneIlceField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiAnneIlceField, value) != true)) {
                    this.OncekiAnneIlceField = value;
                    this.RaisePropertyChanged("OncekiAnneIlce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OncekiAnneSoyad {
            get {
                return this.OncekiAnneSoyadField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiAnneSoyadField, value) != true)) {
                    this.OncekiAnneSoyadField = value;
                    this.RaisePropertyChanged("OncekiAnneSoyad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> OncekiAnneTCKimlikNo {
            get {
                return this.OncekiAnneTCKimlikNoField;
            }
            set {
                if ((this.OncekiAnneTCKimlikNoField.Equals(value) != true)) {
                    this.OncekiAnneTCKimlikNoField = value;
                    this.RaisePropertyChanged("OncekiAnneTCKimlikNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OncekiBabaAd {
            get {
                return this.OncekiBabaAdField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiBabaAdField, value) != true)) {
                    this.OncekiBabaAdField = value;
                    this.RaisePropertyChanged("OncekiBabaAd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OncekiBabaAileSiraNo {
            get {
                return this.OncekiBabaAileSiraNoField;
            }
            set {
                if ((this.OncekiBabaAileSiraNoField.Equals(value) != true)) {
                    this.OncekiBabaAileSiraNoField = value;
                    this.RaisePropertyChanged("OncekiBabaAileSiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OncekiBabaBireySiraNo {
            get {
                return this.OncekiBabaBireySiraNoField;
            }
            set {
                if ((this.OncekiBabaBireySiraNoField.Equals(value) != true)) {
                    this.OncekiBabaBireySiraNoField = value;
                    this.RaisePropertyChanged("OncekiBabaBireySiraNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre OncekiBabaCilt {
            get {
                return this.OncekiBabaCiltField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiBabaCiltField, value) != true)) {
                    this.OncekiBabaCiltField = value;
                    this.RaisePropertyChanged("OncekiBabaCilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre OncekiBabaIlce {
            get {
                return this.OncekiBabaIlceField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiBabaIlceField, value) != true)) {
                    this.OncekiBabaIlceField = value;
                    this.RaisePropertyChanged("OncekiBabaIlce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OncekiBabaSoyad {
            get {
                return this.OncekiBabaSoyadField;
            }
            set {
                if ((object.ReferenceEquals(this.OncekiBabaSoyadField, value) != true)) {
                    this.OncekiBabaSoyadField = value;
                    this.RaisePropertyChanged("OncekiBabaSoyad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> OncekiBabaTCKimlikNo {
            get {
                return this.OncekiBabaTCKimlikNoField;
            }
            set {
                if ((this.OncekiBabaTCKimlikNoField.Equals(value) != true)) {
                    this.OncekiBabaTCKimlikNoField = value;
                    this.RaisePropertyChanged("OncekiBabaTCKimlikNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo {
            get {
                return this.TCKimlikNoField;
            }
            set {
                if ((this.TCKimlikNoField.Equals(value) != true)) {
                    this.TCKimlikNoField = value;
                    this.RaisePropertyChanged("TCKimlikNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre TescilIlce {
            get {
                return this.TescilIlceField;
            }
            set {
                if ((object.ReferenceEquals(this.TescilIlceField, value) != true)) {
                    this.TescilIlceField = value;
                    this.RaisePropertyChanged("TescilIlce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TescilNo {
            get {
                return this.TescilNoField;
            }
            set {
                if ((this.TescilNoField.Equals(value) != true)) {
                    this.TescilNoField = value;
                    this.RaisePropertyChanged("TescilNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi TescilTarih {
            get {
                return this.TescilTarihField;
            }
            set {
                if ((object.ReferenceEquals(this.TescilTarihField, value) != true)) {
                    this.TescilTarihField = value;
                    this.RaisePropertyChanged("TescilTarih");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VatandasliktanEvlatEdinme {
            get {
                return this.VatandasliktanEvlatEdinmeField;
            }
            set {
                if ((object.ReferenceEquals(this.VatandasliktanEvlatEdinmeField, value) != true)) {
                    this.VatandasliktanEvlatEdinmeField = value;
                    this.RaisePropertyChanged("VatandasliktanEvlatEdinme");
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
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TarihBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class TarihBilgisi : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GunField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YilField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Ay {
            get {
                return this.AyField;
            }
            set {
                if ((this.AyField.Equals(value) != true)) {
                    this.AyField = value;
                    this.RaisePropertyChanged("Ay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Gun {
            get {
                return this.GunField;
            }
            set {
                if ((this.GunField.Equals(value) != true)) {
                    this.GunField = value;
                    this.RaisePropertyChanged("Gun");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Yil {
            get {
                return this.YilField;
            }
            set {
                if ((this.YilField.Equals(value) != true)) {
                    this.YilField = value;
                    this.RaisePropertyChanged("Yil");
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
