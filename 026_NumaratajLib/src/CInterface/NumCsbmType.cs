/*
 * Serializable request and reply object for NumCsbmCL lookups. It carries parTur and il, ilce,
 * bucak, koy and mahalle filters, with long ids and Idler strings side by side where both exist.
 * It also holds a result flag and message, the csbm record, genelParametre and two DataSets.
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
    public class NumCsbmType
    {
        public long aramaKpsKodu = 0;
        public int parTur = 0;
        public String aramaAdi = "";
        public long aramaMahalleId = 0;
        public String aramaMahalleIdler = "";
        public long aramaIlId = 0;
        public long aramaIlceId = 0;
        public long aramaBucakId = 0;
        public String aramaBucakIdler = "";
        public String aramaIlceIdler = "";
        /// <summary>
        /// aramaKoyId and aramaKoyIdler start at 0 and empty, and the constructor does not reset
        /// them.
        /// </summary>
        public long aramaKoyId=0;
        public String aramaKoyIdler="";
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumCsbmCL CsbmBilgi = new NumCsbmCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public DataSet dsCsbm = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Resets the kps code, name and both mahalle filters and re-creates dsCsbm, CsbmBilgi and
        /// ServisKontrol; genelParametre, Data and the il, ilce, bucak and koy filters keep their
        /// initializer values.
        /// </summary>
        public NumCsbmType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            aramaMahalleId = 0;
            aramaMahalleIdler = "";
            dsCsbm = new DataSet();
            CsbmBilgi = new NumCsbmCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
