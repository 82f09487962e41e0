using BelmeRo.Lib;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TakbisV1.Lib.Takbis
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public class YabanciTuzelKisi : EntityOfInt64 {
        
        private decimal ilIDField;
        
        private string ilAdiField;
        
        private decimal ilceIDField;
        
        private string ilceAdiField;
        
        private short kurumIDField;
        
        private string kurumAdiField;
        
        private decimal mahalleIDField;
        
        private string mahalleKoyAdiField;
        
        private string kodField;
        
        private string blokField;
        
        private string katField;
        
        private string girisField;
        
        private string bagimsizBolumNoField;
        
        private decimal zeminIDField;
        
        private decimal parselIDField;
        
        private string adaNoField;
        
        private string parselNoField;
        
        private string paftaNoField;
        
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
        
        private decimal tuzelKisiIDField;
        
        private string tuzelKisiSicilNoField;
        
        private string tuzelKisiVergiNoField;
        
        private string tuzelKisiAdiField;
        
        private System.Nullable<short> tuzelKisiTipIDField;
        
        private string yabanciTuzelKisiTipAdiField;
        
        private System.Nullable<short> tuzelKisiUlkeIDField;
        
        private System.Nullable<byte> yabanciSermayeliMiField;
        
        private string yabanciSermayeliMiAciklamaField;
        
        private System.Nullable<byte> yabanciTemsilciMiField;
        
        private string yabanciTemsilciMiAciklamaField;
        
        private string tuzelKisiUlkeAdiField;
        
        private System.Nullable<decimal> hisseYuzolcumuField;

        private System.Nullable<decimal> bedelField;

        private string bolgeAdiField;
        
        private short bolgeIDField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
                this.RaisePropertyChanged("Kod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Blok {
            get {
                return this.blokField;
            }
            set {
                this.blokField = value;
                this.RaisePropertyChanged("Blok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Kat {
            get {
                return this.katField;
            }
            set {
                this.katField = value;
                this.RaisePropertyChanged("Kat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Giris {
            get {
                return this.girisField;
            }
            set {
                this.girisField = value;
                this.RaisePropertyChanged("Giris");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string BagimsizBolumNo {
            get {
                return this.bagimsizBolumNoField;
            }
            set {
                this.bagimsizBolumNoField = value;
                this.RaisePropertyChanged("BagimsizBolumNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal ZeminID {
            get {
                return this.zeminIDField;
            }
            set {
                this.zeminIDField = value;
                this.RaisePropertyChanged("ZeminID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal ParselID {
            get {
                return this.parselIDField;
            }
            set {
                this.parselIDField = value;
                this.RaisePropertyChanged("ParselID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string AdaNo {
            get {
                return this.adaNoField;
            }
            set {
                this.adaNoField = value;
                this.RaisePropertyChanged("AdaNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ParselNo {
            get {
                return this.parselNoField;
            }
            set {
                this.parselNoField = value;
                this.RaisePropertyChanged("ParselNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string PaftaNo {
            get {
                return this.paftaNoField;
            }
            set {
                this.paftaNoField = value;
                this.RaisePropertyChanged("PaftaNo");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22, IsNullable=true)]
        public System.Nullable<decimal> TesisIslemID {
            get {
                return this.tesisIslemIDField;
            }
            set {
                this.tesisIslemIDField = value;
                this.RaisePropertyChanged("TesisIslemID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23, IsNullable=true)]
        public System.Nullable<short> TesisIslemTanimID {
            get {
                return this.tesisIslemTanimIDField;
            }
            set {
                this.tesisIslemTanimIDField = value;
                this.RaisePropertyChanged("TesisIslemTanimID");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25, IsNullable=true)]
        public System.Nullable<long> TesisYevmiyeNo {
            get {
                return this.tesisYevmiyeNoField;
            }
            set {
                this.tesisYevmiyeNoField = value;
                this.RaisePropertyChanged("TesisYevmiyeNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26, IsNullable=true)]
        public System.Nullable<System.DateTime> TesisTarih {
            get {
                return this.tesisTarihField;
            }
            set {
                this.tesisTarihField = value;
                this.RaisePropertyChanged("TesisTarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27, IsNullable=true)]
        public System.Nullable<decimal> TerkinIslemID {
            get {
                return this.terkinIslemIDField;
            }
            set {
                this.terkinIslemIDField = value;
                this.RaisePropertyChanged("TerkinIslemID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28, IsNullable=true)]
        public System.Nullable<short> TerkinIslemTanimID {
            get {
                return this.terkinIslemTanimIDField;
            }
            set {
                this.terkinIslemTanimIDField = value;
                this.RaisePropertyChanged("TerkinIslemTanimID");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30, IsNullable=true)]
        public System.Nullable<long> TerkinYevmiyeNo {
            get {
                return this.terkinYevmiyeNoField;
            }
            set {
                this.terkinYevmiyeNoField = value;
                this.RaisePropertyChanged("TerkinYevmiyeNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31, IsNullable=true)]
        public System.Nullable<System.DateTime> TerkinTarih {
            get {
                return this.terkinTarihField;
            }
            set {
                this.terkinTarihField = value;
                this.RaisePropertyChanged("TerkinTarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public decimal TuzelKisiID {
            get {
                return this.tuzelKisiIDField;
            }
            set {
                this.tuzelKisiIDField = value;
                this.RaisePropertyChanged("TuzelKisiID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string TuzelKisiSicilNo {
            get {
                return this.tuzelKisiSicilNoField;
            }
            set {
                this.tuzelKisiSicilNoField = value;
                this.RaisePropertyChanged("TuzelKisiSicilNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string TuzelKisiVergiNo {
            get {
                return this.tuzelKisiVergiNoField;
            }
            set {
                this.tuzelKisiVergiNoField = value;
                this.RaisePropertyChanged("TuzelKisiVergiNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string TuzelKisiAdi {
            get {
                return this.tuzelKisiAdiField;
            }
            set {
                this.tuzelKisiAdiField = value;
                this.RaisePropertyChanged("TuzelKisiAdi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36, IsNullable=true)]
        public System.Nullable<short> TuzelKisiTipID {
            get {
                return this.tuzelKisiTipIDField;
            }
            set {
                this.tuzelKisiTipIDField = value;
                this.RaisePropertyChanged("TuzelKisiTipID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string YabanciTuzelKisiTipAdi {
            get {
                return this.yabanciTuzelKisiTipAdiField;
            }
            set {
                this.yabanciTuzelKisiTipAdiField = value;
                this.RaisePropertyChanged("YabanciTuzelKisiTipAdi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38, IsNullable=true)]
        public System.Nullable<short> TuzelKisiUlkeID {
            get {
                return this.tuzelKisiUlkeIDField;
            }
            set {
                this.tuzelKisiUlkeIDField = value;
                this.RaisePropertyChanged("TuzelKisiUlkeID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39, IsNullable=true)]
        public System.Nullable<byte> YabanciSermayeliMi {
            get {
                return this.yabanciSermayeliMiField;
            }
            set {
                this.yabanciSermayeliMiField = value;
                this.RaisePropertyChanged("YabanciSermayeliMi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string YabanciSermayeliMiAciklama {
            get {
                return this.yabanciSermayeliMiAciklamaField;
            }
            set {
                this.yabanciSermayeliMiAciklamaField = value;
                this.RaisePropertyChanged("YabanciSermayeliMiAciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41, IsNullable=true)]
        public System.Nullable<byte> YabanciTemsilciMi {
            get {
                return this.yabanciTemsilciMiField;
            }
            set {
                this.yabanciTemsilciMiField = value;
                this.RaisePropertyChanged("YabanciTemsilciMi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 42)]
        public string YabanciTemsilciMiAciklama
        {
            get
            {
                return this.yabanciTemsilciMiAciklamaField;
            }
            set
            {
                this.yabanciTemsilciMiAciklamaField = value;
                this.RaisePropertyChanged("YabanciTemsilciMiAciklama");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string TuzelKisiUlkeAdi {
            get {
                return this.tuzelKisiUlkeAdiField;
            }
            set {
                this.tuzelKisiUlkeAdiField = value;
                this.RaisePropertyChanged("TuzelKisiUlkeAdi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44, IsNullable=true)]
        public System.Nullable<decimal> HisseYuzolcumu {
            get {
                return this.hisseYuzolcumuField;
            }
            set {
                this.hisseYuzolcumuField = value;
                this.RaisePropertyChanged("HisseYuzolcumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45, IsNullable=true)]
        public System.Nullable<decimal> Bedel {
            get {
                return this.bedelField;
            }
            set {
                this.bedelField = value;
                this.RaisePropertyChanged("Bedel");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string BolgeAdi {
            get {
                return this.bolgeAdiField;
            }
            set {
                this.bolgeAdiField = value;
                this.RaisePropertyChanged("BolgeAdi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public short BolgeID {
            get {
                return this.bolgeIDField;
            }
            set {
                this.bolgeIDField = value;
                this.RaisePropertyChanged("BolgeID");
            }
        }
    }
}
