/*
 * Islem and five list methods serve EbysKullaniciRolYetkilendirme records. Islem reads, saves or
 * cancels a single record through EbysKullaniciRolYetkilendirmeCI and returns the updated request.
 * The other methods return DataSets from RolDoldur-style data-layer calls, keyed by a role id, a
 * user id or log filters. Every method first runs ServisIstekIslemCI.IstekKontrol on the caller's
 * ServisKontrol, then builds a fresh data-layer object, so nothing is shared between calls.
 */
namespace Ebys.WS.EbysServis
{
    public class EbysKullaniciRolYetkilendirme : Lib.CInterface.IEbysKullaniciRolYetkilendirme
    {
        public Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType Islem(string komut, Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType paramIslem)
        {
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysKullaniciRolYetkilendirmeBilgisi = new CIslem.EbysKullaniciRolYetkilendirmeCI().OkuId(paramIslem.EbysKullaniciRolYetkilendirmeBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKullaniciRolYetkilendirmeBilgisi = new CIslem.EbysKullaniciRolYetkilendirmeCI().Kayit(paramIslem.EbysKullaniciRolYetkilendirmeBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysKullaniciRolYetkilendirmeBilgisi = new CIslem.EbysKullaniciRolYetkilendirmeCI().Iptal(paramIslem.EbysKullaniciRolYetkilendirmeBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama after Iptal sets IslemSonuc and copies the text.
                // Otherwise both flags stay as the caller sent them.
                if (paramIslem.EbysKullaniciRolYetkilendirmeBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysKullaniciRolYetkilendirmeBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            // There are no OKUKEY, SONKOD or navigation commands in this class. Anything other
            // than OKUID, KAYIT and IPTAL, compared case-sensitively, returns null.
            return null;
        }

        public System.Data.DataSet RolDoldur(Ebys.Lib.CInterface.EbysKullaniciRolType paramIslem)
        {
            Ebys.Lib.CInterface.EbysKullaniciRolType _EbysKullaniciRolType = new Lib.CInterface.EbysKullaniciRolType();

            // The service check runs before the role search, as in every other method of this
            // class.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Search type, code and name go to gridDoldur of EbysKullaniciRolCI, not of the
            // authorisation data layer.
            _EbysKullaniciRolType.gridListe = new CIslem.EbysKullaniciRolCI().gridDoldur(paramIslem.aramaTuru,paramIslem.aramaKodu,paramIslem.aramaAdi);

            return _EbysKullaniciRolType.gridListe;
        }

        public System.Data.DataSet RolParametreDoldur(Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType paramIslem)
        {
            Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType _EbysKullaniciRolYetkilendirmeType = new Lib.CLib.EbysKullaniciRolYetkilendirmeType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Parameters are requested for the single role in aramaRolId.
            _EbysKullaniciRolYetkilendirmeType.gridListe = new CIslem.EbysKullaniciRolYetkilendirmeCI().RolParametreDoldur(paramIslem.aramaRolId);

            return _EbysKullaniciRolYetkilendirmeType.gridListe;
        }

        public System.Data.DataSet RolYetkiDoldur(Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType paramIslem)
        {
            Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType _EbysKullaniciRolYetkilendirmeType = new Lib.CLib.EbysKullaniciRolYetkilendirmeType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Uses the same aramaRolId as RolParametreDoldur but calls RolYetkiDoldur.
            _EbysKullaniciRolYetkilendirmeType.gridListe = new CIslem.EbysKullaniciRolYetkilendirmeCI().RolYetkiDoldur(paramIslem.aramaRolId);

            return _EbysKullaniciRolYetkilendirmeType.gridListe;
        }

        public System.Data.DataSet RolYetkiveParametrikYetkiDoldur(Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType paramIslem)
        {
            Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType _EbysKullaniciRolYetkilendirmeType = new Lib.CLib.EbysKullaniciRolYetkilendirmeType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Keyed by the user in aramaKullaniciId rather than by a role id.
            _EbysKullaniciRolYetkilendirmeType.gridListe = new CIslem.EbysKullaniciRolYetkilendirmeCI().RolYetkiVeParametreDoldur(paramIslem.aramaKullaniciId);

            return _EbysKullaniciRolYetkilendirmeType.gridListe;
        }

        public System.Data.DataSet RolYetkiLogListe(Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType paramIslem)
        {
            Ebys.Lib.CLib.EbysKullaniciRolYetkilendirmeType _EbysKullaniciRolYetkilendirmeType = new Lib.CLib.EbysKullaniciRolYetkilendirmeType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The log is filtered by log id, by the pair aramaLogTarih1 and aramaLogTarih2, and by
            // user id, all passed through unchanged.
            _EbysKullaniciRolYetkilendirmeType.gridListe = new CIslem.EbysKullaniciRolYetkilendirmeCI().RolYetkiLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);

            return _EbysKullaniciRolYetkilendirmeType.gridListe;
        }
    }
}
