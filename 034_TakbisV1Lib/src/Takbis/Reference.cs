namespace TakbisV1.Lib.Takbis {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public partial class YabanciKisi : EntityOfInt64 {
        
        private decimal ilIDField;

        private string ilAdiField;

        private System.Nullable<decimal> ilceIDField;

        private string ilceAdiField;

        private short kurumIDField;

        private string kurumAdiField;

        private decimal mahalleIDField;

        private string mahalleKoyAdiField;

        private string mahalleKoduField;

        private decimal parselIDField;

        private string adaNoField;

        private string parselNoField;

        private string paftaNoField;

        private string blokField;

        private string katField;

        private string girisField;

        private string bagimsizBolumNoField;

        private decimal zeminIDField;

        private byte zeminTipField;

        private string zeminTipAciklamaField;

        private byte zeminHisseTapuBolumDurumField;

        private string zeminHisseTapuBolumDurumAciklamaField;

        private System.Nullable<decimal> tesisIslemIDField;

        private System.Nullable<short> tesisIslemTanimIDField;

        private string tesisIslemAdiField;

        private System.Nullable<long> tesisYevmiyeNoField;

        private System.Nullable<System.DateTime> tesisTarihField;

        private System.Nullable<decimal> terkinIslemIDField;

        private System.Nullable<short> terkinIslemTanimIDField;

        private string terkinIslemAdiField;

        private System.Nullable<long> terkinYevmiyeNoField;

        private System.Nullable<System.DateTime> terkinTarihField;

        private decimal kisiIDField;

        private string kisiTcKimlikNoField;

        private string kisiAdiField;

        private string kisiSoyadiField;

        private string kisiBabaAdiField;

        private string kisiAnneAdiField;

        private string kisiDogumYeriField;

        private System.Nullable<byte> kisiCinsiyetField;

        private string kisiCinsiyetAciklamaField;

        private System.Nullable<System.DateTime> kisiDogumTarihiField;

        private string kisiVergiNoField;

        private System.Nullable<byte> kisiTurkAsilliMiField;

        private string kisiTurkAsilliMiAciklamaField;

        private System.Nullable<byte> kisi4112YeTabiMiField;

        private string kisi4112YeTabiMiAciklamaField;

        private System.Nullable<short> kisiUlkeIDField;

        private string kisiUlkeAdiField;

        private System.Nullable<decimal> hisseYuzOlcumuField;

        private System.Nullable<decimal> hisseSatisBedeliField;

        private short bolgeIDField;

        private string bolgeAdiField;

        private System.Nullable<byte> kisiVatandaslikTipField;

        private string kisiVatandaslikTipAciklamaField;

        private string kisiBilgisiField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> IlceID {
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
        public short KurumID {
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
        public decimal MahalleID {
            get {
                return this.mahalleIDField;
            }
            set {
                this.mahalleIDField = value;
                this.RaisePropertyChanged("MahalleID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string MahalleKoyAdi {
            get {
                return this.mahalleKoyAdiField;
            }
            set {
                this.mahalleKoyAdiField = value;
                this.RaisePropertyChanged("MahalleKoyAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string MahalleKodu {
            get {
                return this.mahalleKoduField;
            }
            set {
                this.mahalleKoduField = value;
                this.RaisePropertyChanged("MahalleKodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal ParselID {
            get {
                return this.parselIDField;
            }
            set {
                this.parselIDField = value;
                this.RaisePropertyChanged("ParselID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string AdaNo {
            get {
                return this.adaNoField;
            }
            set {
                this.adaNoField = value;
                this.RaisePropertyChanged("AdaNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ParselNo {
            get {
                return this.parselNoField;
            }
            set {
                this.parselNoField = value;
                this.RaisePropertyChanged("ParselNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string PaftaNo {
            get {
                return this.paftaNoField;
            }
            set {
                this.paftaNoField = value;
                this.RaisePropertyChanged("PaftaNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Blok {
            get {
                return this.blokField;
            }
            set {
                this.blokField = value;
                this.RaisePropertyChanged("Blok");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Kat {
            get {
                return this.katField;
            }
            set {
                this.katField = value;
                this.RaisePropertyChanged("Kat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Giris {
            get {
                return this.girisField;
            }
            set {
                this.girisField = value;
                this.RaisePropertyChanged("Giris");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string BagimsizBolumNo {
            get {
                return this.bagimsizBolumNoField;
            }
            set {
                this.bagimsizBolumNoField = value;
                this.RaisePropertyChanged("BagimsizBolumNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public decimal ZeminID {
            get {
                return this.zeminIDField;
            }
            set {
                this.zeminIDField = value;
                this.RaisePropertyChanged("ZeminID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public byte ZeminTip {
            get {
                return this.zeminTipField;
            }
            set {
                this.zeminTipField = value;
                this.RaisePropertyChanged("ZeminTip");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string ZeminTipAciklama {
            get {
                return this.zeminTipAciklamaField;
            }
            set {
                this.zeminTipAciklamaField = value;
                this.RaisePropertyChanged("ZeminTipAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public byte ZeminHisseTapuBolumDurum {
            get {
                return this.zeminHisseTapuBolumDurumField;
            }
            set {
                this.zeminHisseTapuBolumDurumField = value;
                this.RaisePropertyChanged("ZeminHisseTapuBolumDurum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string ZeminHisseTapuBolumDurumAciklama {
            get {
                return this.zeminHisseTapuBolumDurumAciklamaField;
            }
            set {
                this.zeminHisseTapuBolumDurumAciklamaField = value;
                this.RaisePropertyChanged("ZeminHisseTapuBolumDurumAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<decimal> TesisIslemID {
            get {
                return this.tesisIslemIDField;
            }
            set {
                this.tesisIslemIDField = value;
                this.RaisePropertyChanged("TesisIslemID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<short> TesisIslemTanimID {
            get {
                return this.tesisIslemTanimIDField;
            }
            set {
                this.tesisIslemTanimIDField = value;
                this.RaisePropertyChanged("TesisIslemTanimID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string TesisIslemAdi {
            get {
                return this.tesisIslemAdiField;
            }
            set {
                this.tesisIslemAdiField = value;
                this.RaisePropertyChanged("TesisIslemAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<long> TesisYevmiyeNo {
            get {
                return this.tesisYevmiyeNoField;
            }
            set {
                this.tesisYevmiyeNoField = value;
                this.RaisePropertyChanged("TesisYevmiyeNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<System.DateTime> TesisTarih {
            get {
                return this.tesisTarihField;
            }
            set {
                this.tesisTarihField = value;
                this.RaisePropertyChanged("TesisTarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<decimal> TerkinIslemID {
            get {
                return this.terkinIslemIDField;
            }
            set {
                this.terkinIslemIDField = value;
                this.RaisePropertyChanged("TerkinIslemID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<short> TerkinIslemTanimID {
            get {
                return this.terkinIslemTanimIDField;
            }
            set {
                this.terkinIslemTanimIDField = value;
                this.RaisePropertyChanged("TerkinIslemTanimID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string TerkinIslemAdi {
            get {
                return this.terkinIslemAdiField;
            }
            set {
                this.terkinIslemAdiField = value;
                this.RaisePropertyChanged("TerkinIslemAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<long> TerkinYevmiyeNo {
            get {
                return this.terkinYevmiyeNoField;
            }
            set {
                this.terkinYevmiyeNoField = value;
                this.RaisePropertyChanged("TerkinYevmiyeNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<System.DateTime> TerkinTarih {
            get {
                return this.terkinTarihField;
            }
            set {
                this.terkinTarihField = value;
                this.RaisePropertyChanged("TerkinTarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public decimal KisiID {
            get {
                return this.kisiIDField;
            }
            set {
                this.kisiIDField = value;
                this.RaisePropertyChanged("KisiID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string KisiTcKimlikNo {
            get {
                return this.kisiTcKimlikNoField;
            }
            set {
                this.kisiTcKimlikNoField = value;
                this.RaisePropertyChanged("KisiTcKimlikNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string KisiAdi {
            get {
                return this.kisiAdiField;
            }
            set {
                this.kisiAdiField = value;
                this.RaisePropertyChanged("KisiAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string KisiSoyadi {
            get {
                return this.kisiSoyadiField;
            }
            set {
                this.kisiSoyadiField = value;
                this.RaisePropertyChanged("KisiSoyadi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string KisiBabaAdi {
            get {
                return this.kisiBabaAdiField;
            }
            set {
                this.kisiBabaAdiField = value;
                this.RaisePropertyChanged("KisiBabaAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string KisiAnneAdi {
            get {
                return this.kisiAnneAdiField;
            }
            set {
                this.kisiAnneAdiField = value;
                this.RaisePropertyChanged("KisiAnneAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string KisiDogumYeri {
            get {
                return this.kisiDogumYeriField;
            }
            set {
                this.kisiDogumYeriField = value;
                this.RaisePropertyChanged("KisiDogumYeri");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<byte> KisiCinsiyet {
            get {
                return this.kisiCinsiyetField;
            }
            set {
                this.kisiCinsiyetField = value;
                this.RaisePropertyChanged("KisiCinsiyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string KisiCinsiyetAciklama {
            get {
                return this.kisiCinsiyetAciklamaField;
            }
            set {
                this.kisiCinsiyetAciklamaField = value;
                this.RaisePropertyChanged("KisiCinsiyetAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<System.DateTime> KisiDogumTarihi {
            get {
                return this.kisiDogumTarihiField;
            }
            set {
                this.kisiDogumTarihiField = value;
                this.RaisePropertyChanged("KisiDogumTarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string KisiVergiNo {
            get {
                return this.kisiVergiNoField;
            }
            set {
                this.kisiVergiNoField = value;
                this.RaisePropertyChanged("KisiVergiNo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<byte> KisiTurkAsilliMi {
            get {
                return this.kisiTurkAsilliMiField;
            }
            set {
                this.kisiTurkAsilliMiField = value;
                this.RaisePropertyChanged("KisiTurkAsilliMi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string KisiTurkAsilliMiAciklama {
            get {
                return this.kisiTurkAsilliMiAciklamaField;
            }
            set {
                this.kisiTurkAsilliMiAciklamaField = value;
                this.RaisePropertyChanged("KisiTurkAsilliMiAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<byte> Kisi4112YeTabiMi {
            get {
                return this.kisi4112YeTabiMiField;
            }
            set {
                this.kisi4112YeTabiMiField = value;
                this.RaisePropertyChanged("Kisi4112YeTabiMi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string Kisi4112YeTabiMiAciklama {
            get {
                return this.kisi4112YeTabiMiAciklamaField;
            }
            set {
                this.kisi4112YeTabiMiAciklamaField = value;
                this.RaisePropertyChanged("Kisi4112YeTabiMiAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<short> KisiUlkeID {
            get {
                return this.kisiUlkeIDField;
            }
            set {
                this.kisiUlkeIDField = value;
                this.RaisePropertyChanged("KisiUlkeID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string KisiUlkeAdi {
            get {
                return this.kisiUlkeAdiField;
            }
            set {
                this.kisiUlkeAdiField = value;
                this.RaisePropertyChanged("KisiUlkeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<decimal> HisseYuzOlcumu {
            get {
                return this.hisseYuzOlcumuField;
            }
            set {
                this.hisseYuzOlcumuField = value;
                this.RaisePropertyChanged("HisseYuzOlcumu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<decimal> HisseSatisBedeli {
            get {
                return this.hisseSatisBedeliField;
            }
            set {
                this.hisseSatisBedeliField = value;
                this.RaisePropertyChanged("HisseSatisBedeli");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public short BolgeID {
            get {
                return this.bolgeIDField;
            }
            set {
                this.bolgeIDField = value;
                this.RaisePropertyChanged("BolgeID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string BolgeAdi {
            get {
                return this.bolgeAdiField;
            }
            set {
                this.bolgeAdiField = value;
                this.RaisePropertyChanged("BolgeAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public System.Nullable<byte> KisiVatandaslikTip {
            get {
                return this.kisiVatandaslikTipField;
            }
            set {
                this.kisiVatandaslikTipField = value;
                this.RaisePropertyChanged("KisiVatandaslikTip");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string KisiVatandaslikTipAciklama {
            get {
                return this.kisiVatandaslikTipAciklamaField;
            }
            set {
                this.kisiVatandaslikTipAciklamaField = value;
                this.RaisePropertyChanged("KisiVatandaslikTipAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public string KisiBilgisi {
            get {
                return this.kisiBilgisiField;
            }
            set {
                this.kisiBilgisiField = value;
                this.RaisePropertyChanged("KisiBilgisi");
            }
        }
    }
    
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
