// Same record as TakbisV1.Lib.Takbis.TuikIstatistik of the v1 client, in this client's namespace.
namespace TakbisV2.Lib.Takbis {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public partial class TuikIstatistik : EntityOfInt64 {
        
        private decimal ilIDField;

        private string ilAdiField;

        private decimal ilceIDField;

        private string ilceAdiField;

        private int kurumIDField;

        private string kurumAdiField;

        private decimal tasinmazIDField;

        private string tasinmazBilgisiField;

        private string tasinmazIlAdiField;

        private string tasinmazIlceAdiField;

        private string tasinmazKurumAdiField;

        private string tasinmazMahalleAdiField;

        private string tasinmazAdaNoField;

        private string tasinmazParselNoField;

        private string tasinmazBlokField;

        private string tasinmazKatField;

        private string tasinmazGirisField;

        private string tasinmazBagimsizBolumNoField;

        private string tasinmazCinsSablonAdiField;

        private decimal eskiMalikTesisIslemIDField;

        private string eskiMalikTesisIslemAdiField;

        private long eskiMalikTesisYevmiyeNoField;

        private System.DateTime eskiMalikTesisTarihField;

        private decimal eskiMalikZeminHisseIDField;

        private string eskiMalikTcKimlikNoField;

        private string eskiMalikField;

        private string eskiMalikCinsiyetField;

        private decimal eskiMalikEdinimBedeliField;

        private decimal yeniMalikTesisIslemIDField;

        private string yeniMalikTesisIslemAdiField;

        private long yeniMalikTesisYevmiyeNoField;

        private System.DateTime yeniMalikTesisYevmiyeTarihField;

        private string yeniMalikTcKimlikNoField;

        private string yeniMalikField;

        private string yeniMalikCinsiyetField;

        private string yeniMalikUyrukField;

        private decimal yeniMalikEdinimBedelField;

        private string durumField;

        private string tipField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public decimal IlID {
            get {
                return this.ilIDField;
            }
            set {
                this.ilIDField = value;
                this.RaisePropertyChanged("IlID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IlAdi {
            get {
                return this.ilAdiField;
            }
            set {
                this.ilAdiField = value;
                this.RaisePropertyChanged("IlAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal IlceID {
            get {
                return this.ilceIDField;
            }
            set {
                this.ilceIDField = value;
                this.RaisePropertyChanged("IlceID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IlceAdi {
            get {
                return this.ilceAdiField;
            }
            set {
                this.ilceAdiField = value;
                this.RaisePropertyChanged("IlceAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int KurumID {
            get {
                return this.kurumIDField;
            }
            set {
                this.kurumIDField = value;
                this.RaisePropertyChanged("KurumID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string KurumAdi {
            get {
                return this.kurumAdiField;
            }
            set {
                this.kurumAdiField = value;
                this.RaisePropertyChanged("KurumAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal TasinmazID {
            get {
                return this.tasinmazIDField;
            }
            set {
                this.tasinmazIDField = value;
                this.RaisePropertyChanged("TasinmazID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string TasinmazBilgisi {
            get {
                return this.tasinmazBilgisiField;
            }
            set {
                this.tasinmazBilgisiField = value;
                this.RaisePropertyChanged("TasinmazBilgisi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string TasinmazIlAdi {
            get {
                return this.tasinmazIlAdiField;
            }
            set {
                this.tasinmazIlAdiField = value;
                this.RaisePropertyChanged("TasinmazIlAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string TasinmazIlceAdi {
            get {
                return this.tasinmazIlceAdiField;
            }
            set {
                this.tasinmazIlceAdiField = value;
                this.RaisePropertyChanged("TasinmazIlceAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string TasinmazKurumAdi {
            get {
                return this.tasinmazKurumAdiField;
            }
            set {
                this.tasinmazKurumAdiField = value;
                this.RaisePropertyChanged("TasinmazKurumAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string TasinmazMahalleAdi {
            get {
                return this.tasinmazMahalleAdiField;
            }
            set {
                this.tasinmazMahalleAdiField = value;
                this.RaisePropertyChanged("TasinmazMahalleAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string TasinmazAdaNo {
            get {
                return this.tasinmazAdaNoField;
            }
            set {
                this.tasinmazAdaNoField = value;
                this.RaisePropertyChanged("TasinmazAdaNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string TasinmazParselNo {
            get {
                return this.tasinmazParselNoField;
            }
            set {
                this.tasinmazParselNoField = value;
                this.RaisePropertyChanged("TasinmazParselNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string TasinmazBlok {
            get {
                return this.tasinmazBlokField;
            }
            set {
                this.tasinmazBlokField = value;
                this.RaisePropertyChanged("TasinmazBlok");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string TasinmazKat {
            get {
                return this.tasinmazKatField;
            }
            set {
                this.tasinmazKatField = value;
                this.RaisePropertyChanged("TasinmazKat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string TasinmazGiris {
            get {
                return this.tasinmazGirisField;
            }
            set {
                this.tasinmazGirisField = value;
                this.RaisePropertyChanged("TasinmazGiris");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string TasinmazBagimsizBolumNo {
            get {
                return this.tasinmazBagimsizBolumNoField;
            }
            set {
                this.tasinmazBagimsizBolumNoField = value;
                this.RaisePropertyChanged("TasinmazBagimsizBolumNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string TasinmazCinsSablonAdi {
            get {
                return this.tasinmazCinsSablonAdiField;
            }
            set {
                this.tasinmazCinsSablonAdiField = value;
                this.RaisePropertyChanged("TasinmazCinsSablonAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public decimal EskiMalikTesisIslemID {
            get {
                return this.eskiMalikTesisIslemIDField;
            }
            set {
                this.eskiMalikTesisIslemIDField = value;
                this.RaisePropertyChanged("EskiMalikTesisIslemID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string EskiMalikTesisIslemAdi {
            get {
                return this.eskiMalikTesisIslemAdiField;
            }
            set {
                this.eskiMalikTesisIslemAdiField = value;
                this.RaisePropertyChanged("EskiMalikTesisIslemAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public long EskiMalikTesisYevmiyeNo {
            get {
                return this.eskiMalikTesisYevmiyeNoField;
            }
            set {
                this.eskiMalikTesisYevmiyeNoField = value;
                this.RaisePropertyChanged("EskiMalikTesisYevmiyeNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public System.DateTime EskiMalikTesisTarih {
            get {
                return this.eskiMalikTesisTarihField;
            }
            set {
                this.eskiMalikTesisTarihField = value;
                this.RaisePropertyChanged("EskiMalikTesisTarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public decimal EskiMalikZeminHisseID {
            get {
                return this.eskiMalikZeminHisseIDField;
            }
            set {
                this.eskiMalikZeminHisseIDField = value;
                this.RaisePropertyChanged("EskiMalikZeminHisseID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string EskiMalikTcKimlikNo {
            get {
                return this.eskiMalikTcKimlikNoField;
            }
            set {
                this.eskiMalikTcKimlikNoField = value;
                this.RaisePropertyChanged("EskiMalikTcKimlikNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string EskiMalik {
            get {
                return this.eskiMalikField;
            }
            set {
                this.eskiMalikField = value;
                this.RaisePropertyChanged("EskiMalik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string EskiMalikCinsiyet {
            get {
                return this.eskiMalikCinsiyetField;
            }
            set {
                this.eskiMalikCinsiyetField = value;
                this.RaisePropertyChanged("EskiMalikCinsiyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public decimal EskiMalikEdinimBedeli {
            get {
                return this.eskiMalikEdinimBedeliField;
            }
            set {
                this.eskiMalikEdinimBedeliField = value;
                this.RaisePropertyChanged("EskiMalikEdinimBedeli");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public decimal YeniMalikTesisIslemID {
            get {
                return this.yeniMalikTesisIslemIDField;
            }
            set {
                this.yeniMalikTesisIslemIDField = value;
                this.RaisePropertyChanged("YeniMalikTesisIslemID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string YeniMalikTesisIslemAdi {
            get {
                return this.yeniMalikTesisIslemAdiField;
            }
            set {
                this.yeniMalikTesisIslemAdiField = value;
                this.RaisePropertyChanged("YeniMalikTesisIslemAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public long YeniMalikTesisYevmiyeNo {
            get {
                return this.yeniMalikTesisYevmiyeNoField;
            }
            set {
                this.yeniMalikTesisYevmiyeNoField = value;
                this.RaisePropertyChanged("YeniMalikTesisYevmiyeNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public System.DateTime YeniMalikTesisYevmiyeTarih {
            get {
                return this.yeniMalikTesisYevmiyeTarihField;
            }
            set {
                this.yeniMalikTesisYevmiyeTarihField = value;
                this.RaisePropertyChanged("YeniMalikTesisYevmiyeTarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string YeniMalikTcKimlikNo {
            get {
                return this.yeniMalikTcKimlikNoField;
            }
            set {
                this.yeniMalikTcKimlikNoField = value;
                this.RaisePropertyChanged("YeniMalikTcKimlikNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string YeniMalik {
            get {
                return this.yeniMalikField;
            }
            set {
                this.yeniMalikField = value;
                this.RaisePropertyChanged("YeniMalik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string YeniMalikCinsiyet {
            get {
                return this.yeniMalikCinsiyetField;
            }
            set {
                this.yeniMalikCinsiyetField = value;
                this.RaisePropertyChanged("YeniMalikCinsiyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string YeniMalikUyruk {
            get {
                return this.yeniMalikUyrukField;
            }
            set {
                this.yeniMalikUyrukField = value;
                this.RaisePropertyChanged("YeniMalikUyruk");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public decimal YeniMalikEdinimBedel {
            get {
                return this.yeniMalikEdinimBedelField;
            }
            set {
                this.yeniMalikEdinimBedelField = value;
                this.RaisePropertyChanged("YeniMalikEdinimBedel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string Durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
                this.RaisePropertyChanged("Durum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string Tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
                this.RaisePropertyChanged("Tip");
            }
        }
    }
}
