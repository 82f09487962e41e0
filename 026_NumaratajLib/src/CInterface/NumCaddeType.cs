/*
 * Serializable request and reply object for cadde records, with search fields for kps code, name
 * and the cadde, mahalle and csbm ids, a result flag and message, a NumCaddeCL with its detail
 * record, and two DataSets.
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
    public class NumCaddeType
    {
        public long aramaKpsKodu = 0;
        public String aramaAdi = "";
        public long aramaCaddeId = 0;
        public long aramaMahalleId = 0;
        public long aramaCsbmId = 0;
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumCaddeCL CaddeBilgi = new NumCaddeCL();
        public NumCaddeDetayCL CaddeDetayBilgi = new NumCaddeDetayCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsCadde = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// CaddeDetayBilgi, the three id fields and Data are set only by their initializers; this
        /// constructor re-creates dsCadde, CaddeBilgi and ServisKontrol.
        /// </summary>
        public NumCaddeType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            dsCadde = new DataSet();
            CaddeBilgi = new NumCaddeCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
