/*
 * Serves organisation records over an ASMX web service. The command methods read, save, cancel or
 * step through records: each creates a new EbysKurumCI, writes the result back into the request
 * object and returns that object, while the list methods return DataTable or DataSet results. Most
 * methods first pass the caller's ServisKontrol to ServisIstekIslemCI.IstekKontrol.
 * DetsisNoKurumGetir, AltKurumListe, KurumYerListe and KurumDetsisListe instead compare the
 * request's user and pass fields with fixed strings. The class has no fields, so no state is kept
 * between calls.
 */
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Web.Services;

namespace Ebys.WS.EbysServis
{
    
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class EbysKurum : IEbysKurum
    {
        /// <summary>
        /// Dispatches on the exact, case-sensitive command string, so "okuid" falls through to
        /// null. Each known command replaces EbysKurumBilgisi on the caller's own object and
        /// returns that same object, so the other request fields come back as they were sent.
        /// </summary>
        public EbysKurumType Islem(string komut, EbysKurumType paramIslem)
        {
            // Runs before the command is looked at, so even an unknown command goes through the
            // request check first.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                // Reads by the Id of the incoming EbysKurumBilgisi, so the caller must send that
                // object filled in; the rest of its fields are lost when the lookup result
                // replaces it.
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().OkuId(paramIslem.EbysKurumBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // The key lookup uses Detsisno together with aramaTuru, not Id.
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().OkuKey(paramIslem.EbysKurumBilgisi.Detsisno, paramIslem.aramaTuru);
                return paramIslem;
            }
            else if (komut == "OKUKEP")
            {
                // Searches by aramaKepAdres alone; EbysKurumBilgisi from the request is not read
                // for this command.
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().OkuKurumKep(paramIslem.aramaKepAdres);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // Saving passes ServisKontrol along with the record, and whatever record Kayit
                // returns becomes the response.
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().Kayit(paramIslem.EbysKurumBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().Iptal(paramIslem.EbysKurumBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama from Iptal sets IslemSonuc to true and copies that
                // text to IslemSonucAciklama; with an empty string both fields keep the values the
                // caller sent.
                if (paramIslem.EbysKurumBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysKurumBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The literal "SONKOD" is passed, so nothing from the request affects this lookup.
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four positioning commands share one call, and the command string itself is
                // forwarded so KayitKonumlan can tell them apart; Detsisno and aramaTuru go along
                // as further inputs.
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().KayitKonumlan(komut, paramIslem.EbysKurumBilgisi.Detsisno, paramIslem.aramaTuru);
                return paramIslem;
            }
            else
                return null;
        }

        /// <summary>
        /// Handles a smaller set of commands for the same request type. OKUID here reads by
        /// Detsisno through OkuKurumId, whereas OKUID in Islem reads by Id, and KAYIT saves through
        /// KayitKurum. Any other command returns null.
        /// </summary>
        public EbysKurumType IslemKurum(string komut, EbysKurumType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().OkuKurumId(paramIslem.EbysKurumBilgisi.Detsisno);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKurumBilgisi = new EbysKurumCI().KayitKurum(paramIslem.EbysKurumBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else
                return null;
        }

        /// <summary>
        /// Follows the same pattern for EbysKurumYerBilgisi: OKUID reads by Id, KAYIT saves with
        /// ServisKontrol, and anything else returns null.
        /// </summary>
        public Lib.CLib.EbysKurumYerType IslemKurumYer(string komut, Lib.CLib.EbysKurumYerType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysKurumYerBilgisi = new EbysKurumCI().OkuKurumYerId(paramIslem.EbysKurumYerBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKurumYerBilgisi = new EbysKurumCI().KayitKurumYer(paramIslem.EbysKurumYerBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else
                return null;
        }

        public Lib.CLib.EbysKurumYerTipiType IslemKurumYerTipi(string komut, Lib.CLib.EbysKurumYerTipiType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The command strings are distinct exact matches, so checking KAYIT before OKUID does
            // not change which branch runs.
            if (komut == "KAYIT")
            {
                paramIslem.EbysKurumYerTipiBilgisi = new EbysKurumCI().KayitYerTip(paramIslem.EbysKurumYerTipiBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "OKUID")
            {
                paramIslem.EbysKurumYerTipiBilgisi = new EbysKurumCI().OkuKurumYerTipId(paramIslem.EbysKurumYerTipiBilgisi.Id);
                return paramIslem;
            }
            else
                return null;
        }

        public Lib.CLib.EbysKurumBirimTipType IslemTip(string komut, Lib.CLib.EbysKurumBirimTipType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                return paramIslem;
            }
            else
                return null;
        }

        /// <summary>
        /// Passes aramaKodu, cast to int, to DetsisAdiKurumCagir and returns its table directly
        /// once the request check has run.
        /// </summary>
        [System.Web.Services.WebMethod()]
        public System.Data.DataTable DetsisAdiKurumGetir(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            return new EbysKurumCI().DetsisAdiKurumCagir((int)paramIslem.aramaKodu);

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataTable DetsisNoKurumGetir(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            // Starts from an empty table named DTESIS, so when user or pass does not match the
            // caller still gets a table with no rows rather than null.
            System.Data.DataTable dt = new System.Data.DataTable("DTESIS");
            if (paramIslem.user == "<SERVICE_USER>" && paramIslem.pass == "<SERVICE_PASSWORD>")
            {
                dt = new EbysKurumCI().DetsisNoKurumCagir((int)paramIslem.aramaKodu);
            }
            return dt;

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet AltKurumListe(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            // An empty DataSet is what comes back when the user and pass comparison fails.
            System.Data.DataSet ds = new System.Data.DataSet();
            if (paramIslem.user == "<SERVICE_USER>" && paramIslem.pass == "<SERVICE_PASSWORD>")
            {
                ds = new EbysKurumCI().AltKurumDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            }
            return ds;
        }
        [System.Web.Services.WebMethod()]
        public System.Data.DataSet GridListe(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Filters by aramaTuru, aramaKodu, aramaAdi and aramaAktif. The DataSet is held on a
            // fresh EbysKurumType only to be returned, so the caller's object is not changed.
            islemESDIS.gridListe = new EbysKurumCI()
                                    .gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return islemESDIS.gridListe;

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet KurumLogListe(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Passes log type, record ID, the two dates in the order aramaLogTarih1 then
            // aramaLogTarih2, and the user ID.
            islemESDIS.gridListe = new EbysKurumCI()
                                    .KurumLog(
                                    paramIslem.aramalogTur,
                                    paramIslem.aramalogID,
                                    paramIslem.aramaLogTarih1,
                                    paramIslem.aramaLogTarih2,
                                    paramIslem.aramaLogKullaniciID);
            return islemESDIS.gridListe;

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet KurumSikKullaimlariDoldur(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Sends aramaEvrakID, aramaTuru and aramaKullaniciId. Unlike GridListe, no aramaAktif
            // value is passed.
            islemESDIS.gridListe = new EbysKurumCI().KurumSikKulanilanlarDoldur(paramIslem.aramaEvrakID, paramIslem.aramaTuru, paramIslem.aramaKullaniciId);
            return islemESDIS.gridListe;

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet KurumTipiListe(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Uses the same three search fields as AltKurumListe, but is guarded by IstekKontrol
            // rather than the user and pass comparison.
            islemESDIS.gridListe = new EbysKurumCI().KurumTipiDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islemESDIS.gridListe;

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet KurumYerListe(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            if (paramIslem.user == "<SERVICE_USER>" && paramIslem.pass == "<SERVICE_PASSWORD>")
            {
                islemESDIS.gridListe = new EbysKurumCI().KurumYerDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            }
            // If user or pass does not match, gridListe is never assigned, and the method returns
            // whatever a new EbysKurumType holds in that field by default.
            return islemESDIS.gridListe;
        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet KurumDetsisListe(EbysKurumType paramIslem)
        {
            EbysKurumType islemESDIS = new EbysKurumType();
            if (paramIslem.user == "<SERVICE_USER>" && paramIslem.pass == "<SERVICE_PASSWORD>")
            {
                // Uses the same gate and fallback as KurumYerListe, with the search fields sent to
                // KurumDetsis.
                islemESDIS.gridListe = new EbysKurumCI().KurumDetsis(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            }
            return islemESDIS.gridListe;
        }

        [System.Web.Services.WebMethod()]
        public Lib.CLib.EbysKurumSikKullanimlaraType KurumSikKullanimKayit(Lib.CLib.EbysKurumSikKullanimlaraType paramIslem)
        {
            Lib.CLib.EbysKurumSikKullanimlaraType islemESDIS = new Lib.CLib.EbysKurumSikKullanimlaraType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Returns a new response object that holds only the record from SikKullanilanKayit.
            // The other request fields are not copied back, unlike the Islem methods, which return
            // the caller's own object.
            islemESDIS.EbysKurumSikullanimalarBilgisi = new EbysKurumCI().SikKullanilanKayit(paramIslem.EbysKurumSikullanimalarBilgisi, paramIslem.ServisKontrol);
            return islemESDIS;

        }

        [System.Web.Services.WebMethod()]
        public Lib.CLib.EbysKurumSikKullanimlaraType KurumSikKullanimIptal(Lib.CLib.EbysKurumSikKullanimlaraType paramIslem)
        {
            Lib.CLib.EbysKurumSikKullanimlaraType islemESDIS = new Lib.CLib.EbysKurumSikKullanimlaraType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // This cancel call gives the same response shape as the save above. No IslemSonuc is
            // set here, unlike the IPTAL command in Islem.
            islemESDIS.EbysKurumSikullanimalarBilgisi = new EbysKurumCI().SikKullanilanIptal(paramIslem.EbysKurumSikullanimalarBilgisi, paramIslem.ServisKontrol);
            return islemESDIS;

        }
    }
}
