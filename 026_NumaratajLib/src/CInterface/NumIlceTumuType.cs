/*
 * Serializable request and reply object that holds seven nested records, NumIlceCL through
 * NumBagimsizBolumCL, in one instance. Next to them are filters for il, ilce, csbm and bina ids,
 * ilce and mahalle Idler strings, a result flag and message, genelParametre and two DataSets.
 */
using System;
using System.Data;
using System.Data.Common;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumIlceTumuType
    {
        public long aramaKpsKodu = 0;
        public string aramaAdi = "";
        public long aramaIlceId = 0;
        public String aramaIlceIdler = "";
        public long aramaBinaId = 0;
        public long aramaIlId = 0;
        public long aramaCsbmId = 0;
        public String aramaMahalleIdler = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public NumIlceCL IlceBilgi = new NumIlceCL();
        public NumBucakCL BucakBilgi = new NumBucakCL();
        public NumKoyCL KoyBilgi = new NumKoyCL();
        public NumMahalleCL MahalleBilgi = new NumMahalleCL();
        public NumCsbmCL CsbmBilgi = new NumCsbmCL();
        public NumBinaCL BinaBilgi = new NumBinaCL();
        public NumBagimsizBolumCL BagimsizBolumBilgi = new NumBagimsizBolumCL();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// The list DataSet here is named dsBucak, not dsIlce, so code that reads results must use
        /// that name.
        /// </summary>
        public DataSet dsBucak = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Gives all seven nested records and ServisKontrol new instances and resets the code, name
        /// and ilce filters; genelParametre, Data and the il, bina, csbm and mahalle filters keep
        /// their initializer values.
        /// </summary>
        public NumIlceTumuType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            aramaIlceId = 0;
            aramaIlceIdler = "";
            dsBucak = new DataSet();
            IlceBilgi = new NumIlceCL();
            BucakBilgi = new NumBucakCL();
            KoyBilgi = new NumKoyCL();
            MahalleBilgi = new NumMahalleCL();
            CsbmBilgi = new NumCsbmCL();
            BinaBilgi = new NumBinaCL();
            BagimsizBolumBilgi = new NumBagimsizBolumCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
