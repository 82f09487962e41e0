/*
 * Holds one ada/parsel search together with a user confirmation flag for deleting the parcel
 * record, the outcome pair, the parcel record itself, a DataSet and ServisKontrol. Every search
 * field starts at zero or empty.
 */
using System.ServiceModel;
using System.Data;
using BelmeRo.Lib.CIstek;
using Emlak.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib;
using Numarataj.Lib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CInterface;
namespace Emlak.Lib.CInterface
{
    public class EmlakCsbmAdaParselType
    {
        // 0-Normal, 1-Köy, 2-Belde
        public int aramaTur = 0;                             //Parsel Mülkiyet Türü
        public long aramaCsbmId = 0;                         //Belde veya Köy Id'si
        public long aramaAda = 0;                            //Ada
        /// <summary>
        /// The parcel is kept as a string, not a number, and starts empty rather than null.
        /// </summary>
        public string aramaParsel = "";                      //Pasrel
        public bool IptalOnayi = false;                             //Parsel Kaydını Silmek için Kullanıcı Onayı
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public EmlakCsbmAdaParselCL EmlakCsbmAdaParsel = new EmlakCsbmAdaParselCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        /// <summary>
        /// Field initializers run before this body, so these two assignments replace objects that
        /// already exist. Each member still ends up as one fresh instance.
        /// </summary>
        public EmlakCsbmAdaParselType()
        {
            EmlakCsbmAdaParsel = new EmlakCsbmAdaParselCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
