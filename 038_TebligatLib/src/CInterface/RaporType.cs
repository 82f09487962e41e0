/*
 * A serializable report request that carries filter values in two commented groups, a DataSet for
 * results and a BvkTebligatGenelParametreCL. The constructor resets only the first group: numbers
 * to 0, strings to empty and nullable dates to DateTime.MinValue. Members of the second group,
 * from Vergiler through ZamanAsimiYili, are left at their CLR defaults, so Vergiler starts as null
 * and the numbers start at 0.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class RaporType
    {
        public ServisIstek ServisKontrol { get; set; }


        /// <summary>
        /// TebligatTipi, TebligDurumu, OdemeDurumu, IptalDurumu and RaporTipi are plain ints that
        /// start at 0; the code that reads them decides what each value means.
        /// </summary>
        public int TebligatTipi { get; set; }
        public DataSet Data = new DataSet();
        /// <summary>
        /// Comes from the Tebligat.Lib.CLib namespace and is created once per instance by this
        /// initializer.
        /// </summary>
        public Tebligat.Lib.CLib.BvkTebligatGenelParametreCL GenelParametre = new Tebligat.Lib.CLib.BvkTebligatGenelParametreCL();

        //Tebligat Listeden Baslangic
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public string SicilAdi { get; set; }
        public string SicilSoyadi { get; set; }
        public long BslBelgeYili { get; set; }
        public long BtsBelgeYili { get; set; }
        public DateTime? BslTebligatTarihi { get; set; }
        public DateTime? BtsTebligatTarihi { get; set; }
        public int TebligDurumu { get; set; }
        public DateTime? BslTebligTarihi { get; set; }
        public DateTime? BtsTebligTarihi { get; set; }
        public int OdemeDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public int RaporTipi { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        //Tebligat Listeden Bitis

        //Borc Listesi Baslangic
        public string Vergiler { get; set; }
        public int IslemDurumu { get; set; }
        public int SiralamaOlcutu { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        /// <summary>
        /// These limits are long here, while TebligatBorcListesiSorguKriteri holds limits of the
        /// same name as decimal; casting a value such as 150.75 from there to long gives 150.
        /// </summary>
        public long BslBorcLimiti { get; set; }
        public long BtsBorcLimiti { get; set; }

        public long ZamanAsimiYili { get; set; }
        //Borc Listesi Bitis

        public RaporType()
        {
            ServisKontrol = new ServisIstek();
            TebligatTipi = 0;
            BslSicilKodu= 0;
            BtsSicilKodu=0;
            SicilAdi="";
            SicilSoyadi="";
            BslBelgeYili=0;
            BtsBelgeYili = 0;
            // A DateTime? built from default(DateTime) holds DateTime.MinValue and is not null, so
            // code that reads these bounds must test against DateTime.MinValue.
            BslTebligatTarihi=new DateTime?(default(DateTime));
            BtsTebligatTarihi = new DateTime?(default(DateTime));
            TebligDurumu = 0;
            BslTebligTarihi= new DateTime?(default(DateTime));
            BtsTebligTarihi = new DateTime?(default(DateTime));
            OdemeDurumu = 0;
            IptalDurumu = 0;
            RaporTipi = 0;
            BolumTipi="";
            BeyanTipi="";
            Tebligat.Lib.CLib.BvkTebligatGenelParametreCL GenelParametre=new Tebligat.Lib.CLib.BvkTebligatGenelParametreCL();

        }
    }
}
