/*
 * Reads and saves the parameters record through RhSabitlerCI after ServisIstekIslemCI.IstekKontrol
 * receives the request's ServisKontrol. A registry lookup by code sits alongside.
 */
namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    using BelmeRo.WS.CIslem;
    using ZabitaRuhsat.Lib.CInterface;
    using ZabitaRuhsat.WS.CIslem;

    public class RhSabitler : IRhSabitler
    {
        public RhSabitlerType Islem(string komut, RhSabitlerType paramIslem)
        {
            RhSabitlerType typeRetrun = new RhSabitlerType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                // The result overwrites ParametreBilgisi on the caller's own object, and that
                // object is returned. typeRetrun is never filled.
                paramIslem.ParametreBilgisi = new RhSabitlerCI().OkuId(paramIslem.ParametreBilgisi.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                paramIslem.ParametreBilgisi = new RhSabitlerCI().Kayit(paramIslem.ParametreBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            // Command text other than OKUID or KAYIT yields null.
            return null;
        }

        public BireyKurum.Lib.CInterface.BvkSicilType SicilKeyOku(long kodu, BireyKurum.Lib.CInterface.BvkSicilType pType)
        {

            BireyKurum.Lib.CInterface.BvkSicilType typeRetrun = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            typeRetrun.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(kodu);

            return typeRetrun;
        }
    }
}
