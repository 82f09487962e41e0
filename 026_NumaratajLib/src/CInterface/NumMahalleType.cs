/*
 * Serializable request and reply object for NumMahalleCL lookups. It carries parTur, long ids for
 * koy, il, ilce and bucak, and Idler strings for koy, mahalle, ilce and bucak. It also holds a
 * result flag and message, the mahalle record, genelParametre, a service control object and two
 * DataSets.
 */
using System;
using System.Data;
using System.Data.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumMahalleType
    {
        public long aramaKpsKodu = 0;
        public String aramaAdi = "";
        public long aramaKoyId = 0;
        public String aramaKoyIdler = "";
        public String aramaMahalleIdler = "";
        public int parTur = 0;
        public long aramaIlId = 0;
        public long aramaIlceId = 0;
        public String aramaIlceIdler = "";
        public long aramaBucakId = 0;
        public String aramaBucakIdler = "";
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumMahalleCL MahalleBilgi = new NumMahalleCL();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsMahalle = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Resets the code, name, koy filters and aramaMahalleIdler and re-creates dsMahalle,
        /// MahalleBilgi and ServisKontrol; parTur, the il, ilce and bucak filters, genelParametre
        /// and Data keep their initializer values.
        /// </summary>
        public NumMahalleType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            aramaKoyId = 0;
            aramaKoyIdler = "";
            aramaMahalleIdler = "";
            dsMahalle = new DataSet();
            MahalleBilgi = new NumMahalleCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
