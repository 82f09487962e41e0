/*
 * Serializable request and reply object for NumBucakCL lookups. It holds il and ilce filters, with
 * ilce given both as a long id and as an Idler string, plus a result flag and message and DataSets
 * for the bucak list and general data.
 */
using System;
using System.Data;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumBucakType
    {
        public long aramaKpsKodu = 0;
        public String aramaAdi = "";
        public long aramaIlceId = 0;
        public String aramaIlceIdler = "";
        public long aramaIlId = 0;
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumBucakCL BucakBilgi = new NumBucakCL();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsBucak = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Restores the initializer defaults for the code, name and ilce filters and gives dsBucak,
        /// BucakBilgi and ServisKontrol new instances; aramaIlId, genelParametre and Data are left
        /// as initialized.
        /// </summary>
        public NumBucakType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            aramaIlceId = 0;
            aramaIlceIdler = "";
            dsBucak = new DataSet();
            BucakBilgi = new NumBucakCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
