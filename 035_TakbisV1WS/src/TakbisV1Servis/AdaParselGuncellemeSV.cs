/*
 * Exposes three service operations. Each builds a new AdaParselGuncellemeType response and sets
 * one member of it from a CI helper: a general parameter read by Id, a saved mahalle, or a saved
 * ada/parsel record. The two save operations pass the request's ServisKontrol on to the helper,
 * while the read passes only the Id.
 */
using System.ServiceModel;

using TakbisV1.Lib.CInterface;

using TakbisV1.WS.CIslem;
using TakbisV1.WS.CVt;

namespace TakbisV1.WS.TakbisV1Servis
{
    public class AdaParselGuncellemeSV : IAdaParselGuncellemeSV
    {
        public AdaParselGuncellemeType SabitYukleme(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType tType = new AdaParselGuncellemeType();
            {
                TakbisGenelParametreCI CI = new TakbisGenelParametreCI();
                // The request must carry a non-null genelParametre, or reading its Id throws a
                // NullReferenceException before the helper is reached.
                tType.genelParametre = CI.OkuId(pType.genelParametre.Id);
            }
            return tType;
        }

        public AdaParselGuncellemeType MahalleKayit(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType tType = new AdaParselGuncellemeType();
            {
                TakbisMahalleCI CI = new TakbisMahalleCI();
                tType.mahalle = CI.Kayit(pType.mahalle, pType.ServisKontrol);
            }
            return tType;
        }

        public AdaParselGuncellemeType AdaParselKayit(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType tType = new AdaParselGuncellemeType();
            {
                TakbisAdaParselBilgiCI CI = new TakbisAdaParselBilgiCI();
                tType.adaParselBilgi = CI.Kayit(pType.adaParselBilgi, pType.ServisKontrol);
            }
            return tType;
        }
    }
}
