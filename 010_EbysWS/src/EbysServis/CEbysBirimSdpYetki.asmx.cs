/*
 * Serves EbysBirimSdpYetki records through EbysBirimSdpYetkiCI. Islem reads one record by Id,
 * saves it or cancels it. The web methods return DataSets for units, SDP entries, authorisations
 * and a filing plan, and two more save or cancel frequently-used entries. Each method first passes
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol and then makes one call on a freshly created CI
 * object.
 */
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.SqlClient;
using Ebys.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using BelmeRo.WS.CIslem;
using EbysBirimSdpYetkiType = Ebys.Lib.CInterface.EbysBirimSdpYetkiType;

namespace Ebys.WS.EbysServis
{
    public class EbysBirimSdpYetki : IEbysBirimSdpYetki
    {
        /// <summary>
        /// Only OKUID, KAYIT and IPTAL are handled, matched case-sensitively; anything else yields
        /// null. Each handled branch writes the CI result into EbysBirimSdpYetkiBilgisi on the
        /// request and returns that same object.
        /// </summary>
        public EbysBirimSdpYetkiType Islem(string komut, EbysBirimSdpYetkiType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysBirimSdpYetkiBilgisi = new EbysBirimSdpYetkiCI().OkuId(paramIslem.EbysBirimSdpYetkiBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysBirimSdpYetkiBilgisi = new EbysBirimSdpYetkiCI().Kayit(paramIslem.EbysBirimSdpYetkiBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysBirimSdpYetkiBilgisi = new EbysBirimSdpYetkiCI().Iptal(paramIslem.EbysBirimSdpYetkiBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama is copied to IslemSonucAciklama with IslemSonuc set
                // true; an empty one changes neither field.
                if (paramIslem.EbysBirimSdpYetkiBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysBirimSdpYetkiBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else return null;
        }
        [WebMethod]
        public DataSet BirimListe(EbysBirimType paramIslem)
        {
            EbysBirimType donenIslem = new EbysBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Lists units through EbysBirimCI.BirimSemaDoldur rather than the SDP class, passing
            // the three search fields and a fixed fourth argument of 1.
            donenIslem.gridListe = new EbysBirimCI().BirimSemaDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, 1);
            return donenIslem.gridListe;
        }
        [WebMethod]
        public DataSet SdpDoldur(EbysBirimSdpYetkiType paramIslem)
        {
            EbysBirimSdpYetkiType donenIslem = new EbysBirimSdpYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The DataSet comes straight from SdpDoldur, filtered by type, code and name.
            DataSet dsSon = new EbysBirimSdpYetkiCI().SdpDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return dsSon;
        }
        [WebMethod]
        public DataSet BirimSdpYetkiDoldur(EbysBirimSdpYetkiType paramIslem)
        {
            EbysBirimSdpYetkiType donenIslem = new EbysBirimSdpYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            System.Data.DataSet dsSon = new EbysBirimSdpYetkiCI().BirimSdpYetkiDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return dsSon;
        }
        [WebMethod]
        public DataSet BirimDosyaTasnifPlaniDoldur(EbysBirimSdpYetkiType paramIslem)
        {
            EbysBirimSdpYetkiType donenIslem = new EbysBirimSdpYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The filing-plan query is scoped by the caller's aramaKullaniciId and aramaBirimId,
            // and further filtered by type, code, full code (aramaTamKodu) and name.
            DataSet dsSon = new EbysBirimSdpYetkiCI().BirimDosyaTasnifPlaniDoldur(paramIslem.aramaKullaniciId, paramIslem.aramaBirimId,paramIslem.aramaTuru,
                paramIslem.aramaKodu, paramIslem.aramaTamKodu, paramIslem.aramaAdi);

            return dsSon;
        }

        [WebMethod]
        public EbysSdpSikKullanimlaraType SdpSikKullanimKayit(EbysSdpSikKullanimlaraType paramIslem)
        {
            EbysSdpSikKullanimlaraType donenIslem = new EbysSdpSikKullanimlaraType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The response is a new object that holds only the CI result, so unlike Islem the
            // request's other fields, ServisKontrol included, are not echoed back.
            donenIslem.EbysSdpSikullanimalarBilgisi = new EbysBirimSdpYetkiCI().SikKullanilanKayit(paramIslem.EbysSdpSikullanimalarBilgisi, paramIslem.ServisKontrol);
            return donenIslem;
        }
        [WebMethod]
        public EbysSdpSikKullanimlaraType SdpSikKullanimIptal(EbysSdpSikKullanimlaraType paramIslem)
        {
            EbysSdpSikKullanimlaraType donenIslem = new EbysSdpSikKullanimlaraType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Same shape as SdpSikKullanimKayit: a fresh response carrying only what
            // SikKullanilanIptal returns. No SonucAciklama check is made here, so the caller must
            // inspect the returned entry itself.
            donenIslem.EbysSdpSikullanimalarBilgisi = new EbysBirimSdpYetkiCI().SikKullanilanIptal(paramIslem.EbysSdpSikullanimalarBilgisi, paramIslem.ServisKontrol);
            return donenIslem;
        }
    }
}
