/*
 * Exposes unit records through string commands, handing the work to EbysBirimCI (and to
 * EbysBirimYetkiCI for the personnel list). Each public method first passes the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol, then creates a new worker object, so no state
 * is kept between calls. The command methods write the result into the request object they
 * received and return that same object, or return null for an unrecognised command. The list
 * methods return a DataSet.
 */
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class EbysBirim : IEbysBirim
    {
        /// <summary>
        /// Commands are matched exactly and case-sensitively. OKUID looks up by Id, while OKUKEY
        /// and the four navigation commands use Detsisno.
        /// </summary>
        public EbysBirimType Islem(string komut, EbysBirimType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().OkuId(paramIslem.EbysBirimBilgisi.Id);
                return paramIslem;
            }
            else if ((komut == "OKUKEY"))
            {
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().OkuKey(paramIslem.EbysBirimBilgisi.Detsisno);
                return paramIslem;
            }
            else if ((komut == "KAYIT"))
            {
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().Kayit(paramIslem.EbysBirimBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if ((komut == "IPTAL"))
            {
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().Iptal(paramIslem.EbysBirimBilgisi, paramIslem.ServisKontrol);
                // IslemSonuc is set to true and the description copied only when the cancel result
                // has a non-empty SonucAciklama. Otherwise IslemSonuc keeps whatever value the
                // caller sent.
                if ((paramIslem.EbysBirimBilgisi.SonucAciklama.Length > 0))
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysBirimBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if ((komut == "SONKOD"))
            {
                // The fixed text "SONKOD" is passed, so any unit data in the request is ignored
                // and replaced by the read result.
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (((komut == "KAYITILK") || ((komut == "KAYITONCEKI") || ((komut == "KAYITSONRAKI") || (komut == "KAYITSON")))))
            {
                // The command text itself is passed on, so EbysBirimCI picks the direction. For
                // example, "KAYITSONRAKI" with the current Detsisno asks for the record after that
                // one.
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().KayitKonumlan(komut, paramIslem.EbysBirimBilgisi.Detsisno);
                return paramIslem;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Supports only OKUID and KAYIT. Unlike Islem, OKUID here looks up by Detsisno rather than
        /// Id.
        /// </summary>
        public EbysBirimType IslemBirim(string komut, EbysBirimType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().OkuBirimId(paramIslem.EbysBirimBilgisi.Detsisno);
                return paramIslem;
            }
            else if ((komut == "KAYIT"))
            {
                paramIslem.EbysBirimBilgisi = new EbysBirimCI().KayitBirim(paramIslem.EbysBirimBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same command pattern as IslemBirim, but it reads and writes the contact details object
        /// under the same Detsisno key.
        /// </summary>
        public EbysBirimIletisimType IslemIletisim(string komut, EbysBirimIletisimType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysBirimIletisimBilgisi = new EbysBirimCI().OkuBirimIletisimId(paramIslem.EbysBirimIletisimBilgisi.Detsisno);
                return paramIslem;
            }
            else if ((komut == "KAYIT"))
            {
                paramIslem.EbysBirimIletisimBilgisi = new EbysBirimCI().KayitBirimIletisim(paramIslem.EbysBirimIletisimBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else
            {
                return null;
            }
        }
        public DataSet GridListe(EbysBirimType paramIslem)
        {
            // The new EbysBirimType only holds the returned DataSet, and the request object is
            // left unchanged.
            EbysBirimType ebysBirimType = new EbysBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            ebysBirimType.gridListe = (new EbysBirimCI()).gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return ebysBirimType.gridListe;
        }
        public DataSet BirimLogListe(EbysBirimType paramIslem)
        {
            EbysBirimType ebysBirimType = new EbysBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Log search is filtered by record id, a pair of dates and a user id, all taken from
            // the request.
            ebysBirimType.gridListe = (new EbysBirimCI()).BirimLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            return ebysBirimType.gridListe;
        }
        public DataSet BirimSemaDoldur(EbysBirimType paramIslem)
        {
            EbysBirimType ebysBirimType = new EbysBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            ebysBirimType.gridListe = (new EbysBirimCI()).BirimSemaDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return ebysBirimType.gridListe;
        }
        public DataSet PersonelDoldur(EbysBirimType paramIslem)
        {
            EbysBirimType ebysBirimType = new EbysBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Fills the grid field rather than gridListe. Only three search criteria are passed
            // here, with no aramaAktif filter.
            ebysBirimType.grid = (new EbysBirimYetkiCI()).PersonelDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return ebysBirimType.grid;
        }
    }
}
