/*
 * Serializable request and reply object for NumBagimsizBolumCL work. Fields prefixed with arama
 * hold ids, codes and a name for each level from il to bina, with some levels held both as a long
 * id and as an Idler string. Nested records carry the bucak, koy, mahalle, csbm, bina and bagimsiz
 * bolum, and two DataSets hold tabular results. The result flag and message start as false and
 * empty.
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
    public class NumBagimsizBolumType
    {
        /// <summary>
        /// BeyanTipi is an int here, while NumBinaType declares it as a long, so copying a value
        /// from NumBinaType into this field needs an explicit cast.
        /// </summary>
        public int BeyanTipi = 0;
        public int parTur = 0;
        public long aramaKpsKodu = 0;
        public long aramaBBId = 0;
        public long aramaKodu = 0;
        public String aramaAdi = "";
        public long aramaBinaId = 0;
        public String aramaMahalleIdler = "";
        public long aramaMahalleId = 0;
        public long aramaIlId = 0;
        public long aramaIlceId = 0;
        public long aramaBucakId = 0;
        public String aramaBucakIdler = "";
        public String aramaIlceIdler = "";
        public long aramaCsbmId = 0;
        public long aramaKoyId = 0;
        /// <summary>
        /// _EskiAdresno and _YebiAdresno are public fields despite the underscore, so callers set
        /// them directly; both start at 0 and the constructor does not touch them.
        /// </summary>
        public long _EskiAdresno = 0;
        public long _YebiAdresno = 0;
        public String aramaKoyIdler = "";
        public bool Emlakvarmi = false;
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumBucakCL BucakBilgi = new NumBucakCL();
        public NumKoyCL KoyBilgi = new NumKoyCL();
        public NumMahalleCL MahalleBilgi = new NumMahalleCL();
        public NumCsbmCL CsbmBilgi = new NumCsbmCL();
        public NumBinaCL BinaBilgi = new NumBinaCL();
        public NumBagimsizBolumCL BagimsizBolumBilgi = new NumBagimsizBolumCL();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// dsBagimsizBolum and Data are separate DataSets, and nothing in this type copies rows
        /// between them.
        /// </summary>
        public DataSet dsBagimsizBolum = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Re-applies the defaults of seven search fields and gives dsBagimsizBolum,
        /// BagimsizBolumBilgi and ServisKontrol new instances. parTur, the other id fields, Data
        /// and the bucak-to-bina records keep their initializer values.
        /// </summary>
        public NumBagimsizBolumType()
        {
            BeyanTipi = 0;
            aramaKpsKodu = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaBBId = 0;
            aramaBinaId = 0;
            aramaMahalleIdler = "";
            dsBagimsizBolum = new DataSet();
            BagimsizBolumBilgi = new NumBagimsizBolumCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
