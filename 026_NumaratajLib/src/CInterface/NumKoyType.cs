/*
 * Serializable request and reply object for NumKoyCL lookups. It carries il, ilce and bucak
 * filters, with ilce and bucak also held as Idler strings, plus a result flag and message, the koy
 * record, genelParametre, a service control object and two DataSets.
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
    public class NumKoyType
    {
        public long aramaKpsKodu = 0;
        public String aramaAdi = "";
        public long aramaBucakId = 0;
        public String aramaBucakIdler = "";
        public long aramaIlId = 0;
        public long aramaIlceId = 0;
        public String aramaIlceIdler = "";
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumKoyCL KoyBilgi = new NumKoyCL();
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsKoy = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Repeats the defaults of the code, name and bucak filters and re-creates dsKoy, KoyBilgi
        /// and ServisKontrol; the il and ilce filters, genelParametre and Data keep their
        /// initializer values.
        /// </summary>
        public NumKoyType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            aramaBucakId = 0;
            aramaBucakIdler = "";
            dsKoy = new DataSet();
            KoyBilgi = new NumKoyCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
