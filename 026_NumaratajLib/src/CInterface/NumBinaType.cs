/*
 * Serializable request and reply object for NumBinaCL operations. Fields prefixed with arama hold
 * ids, codes, a name and the Idler strings for csbm, mahalle, ilce, bucak and koy. Nested records
 * hold a bina and a bagimsiz bolum. Five DataSets carry the bina list, general data and three Sbt
 * lists.
 */
using System;
using System.Data;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using SabitTanitimlar.Lib.CLib;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumBinaType
    {
        public long aramaKpsKodu = 0;
        public int parTur = 0;
        public String aramaAdi = "";
        public long aramaBinaId = 0;
        public long aramaCsbmId = 0;
        public String aramaCsbmIdler="";
        public String aramaMahalleIdler="";
        public long aramaMahalleId = 0;
        public long aramaIlId = 0;
        public long aramaIlceId = 0;
        public long aramaBucakId = 0;
        public String aramaBucakIdler = "";
        public String aramaIlceIdler = "";
        /// <summary>
        /// BeyanTipi is a long here but an int in NumBagimsizBolumType, so moving a value from this
        /// type into that one needs a cast.
        /// </summary>
        public long BeyanTipi = 0;
        public long aramaKoyId = 0;
        public String aramaKoyIdler = "";
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumBinaCL BinaBilgi = new NumBinaCL();
        public NumBagimsizBolumCL BagimsizBolumBilgi = new NumBagimsizBolumCL();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsBina = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// The three Sbt DataSets are independent of dsBina and Data, and all of them are
        /// serialized with the rest of the object.
        /// </summary>
        public DataSet dsSbtKullanimTuruListe = new DataSet();
        public DataSet dsSbtInsaatTuruListe = new DataSet();
        public DataSet dsSbtInsaatSinifiListe = new DataSet();

        /// <summary>
        /// Resets the kps code, name, csbm id and the mahalle and csbm Idler strings, and
        /// re-creates dsBina, BinaBilgi and ServisKontrol; all other fields keep their initializer
        /// values.
        /// </summary>
        public NumBinaType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            aramaCsbmId = 0;
            aramaMahalleIdler = "";
            aramaCsbmIdler = "";
            dsBina = new DataSet();
            BinaBilgi = new NumBinaCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
