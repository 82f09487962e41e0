/*
 * Provides SOAP operations for staff records and for six kinds of record tied to a person: unit
 * membership, role, parametric role, group, document access and Sdp authority. Islem handles the
 * main record: read by Id or by TcKimlikNo, save, cancel, last-code lookup and
 * first/previous/next/last navigation. The six Islem* methods accept only KAYIT and IPTAL for
 * their sub-record, and the other methods are read-only listings that return a DataSet. Every
 * method passes ServisKontrol to ServisIstekIslemCI.IstekKontrol before it creates a new
 * EbysPersonelCI or EbysUnvanCI, and the class has no fields.
 */
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using Oracle.DataAccess.Client;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Ebys.WS.EbysServis
{
    [WebService(Namespace = "http://ebys.example/WS/Ebys.WS/EbysPersonel.asmx")]
    public class EbysPersonel : IEbysPersonel
    {
        /// <summary>
        /// Commands are checked in order by exact, case-sensitive equality. Each branch replaces
        /// EbysPersonelBilgisi with the CI result and returns the same envelope, so the caller's
        /// other envelope fields come back unchanged. Any command not listed returns null.
        /// </summary>
        public EbysPersonelType Islem(string komut, EbysPersonelType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                // Only the Id of the incoming record is read, and the whole record is then
                // replaced by what OkuId returns.
                paramIslem.EbysPersonelBilgisi = new EbysPersonelCI().OkuId(paramIslem.EbysPersonelBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY looks the person up by TcKimlikNo instead of Id, so the caller must fill
                // in that field.
                paramIslem.EbysPersonelBilgisi = new EbysPersonelCI().OkuKey(paramIslem.EbysPersonelBilgisi.TcKimlikNo);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // Kayit also receives ServisKontrol, so the CI gets the request's control data
                // along with the record.
                paramIslem.EbysPersonelBilgisi = new EbysPersonelCI().Kayit(paramIslem.EbysPersonelBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysPersonelBilgisi = new EbysPersonelCI().Iptal(paramIslem.EbysPersonelBilgisi, paramIslem.ServisKontrol);
                // IslemSonuc is set true only when Iptal reports a non-empty SonucAciklama, which
                // is then copied to IslemSonucAciklama. Otherwise both fields keep the caller's
                // values.
                if (paramIslem.EbysPersonelBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysPersonelBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The literal SONKOD is passed instead of anything from the request's record.
                paramIslem.EbysPersonelBilgisi = new EbysPersonelCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // All four navigation commands share one call, which receives the command text
                // itself and the current Id. For example, KAYITSONRAKI is sent with the Id of the
                // record now shown. The title service navigates by Kodu instead.
                paramIslem.EbysPersonelBilgisi = new EbysPersonelCI().KayitKonumlan(komut, paramIslem.EbysPersonelBilgisi.Id);
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Unit membership of a person accepts only KAYIT and IPTAL, and there is no read command.
        /// Any other command returns null.
        /// </summary>
        public EbysPersonelBirimiType IslemBirim(string komut, EbysPersonelBirimiType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {
                paramIslem.EbysPersonelBirimiBilgisi = new EbysPersonelCI().KayitBirim(paramIslem.EbysPersonelBirimiBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysPersonelBirimiBilgisi = new EbysPersonelCI().IptalBirim(paramIslem.EbysPersonelBirimiBilgisi, paramIslem.ServisKontrol);
                // The result rule is the same as in Islem: a non-empty SonucAciklama sets
                // IslemSonuc true and is copied out.
                if (paramIslem.EbysPersonelBirimiBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysPersonelBirimiBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }
        /// <summary>
        /// Role assignments use the same two-command pattern, sent to KayitPersonelRol and
        /// IptalPersonelRol on a new EbysPersonelCI.
        /// </summary>
        public EbysPersonelRolType IslemRol(string komut, EbysPersonelRolType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {
                paramIslem.EbysPersonelRolBilgisi = new EbysPersonelCI().KayitPersonelRol(paramIslem.EbysPersonelRolBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysPersonelRolBilgisi = new EbysPersonelCI().IptalPersonelRol(paramIslem.EbysPersonelRolBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysPersonelRolBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysPersonelRolBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Parametric roles use the same KAYIT/IPTAL dispatch, and ServisKontrol goes both to the
        /// request check and to each CI call.
        /// </summary>
        public EbysPersonelParametrikRolType IslemParametrikRol(string komut, EbysPersonelParametrikRolType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {
                paramIslem.EbysPersonelParametrikRolBilgisi = new EbysPersonelCI().KayitPersonelParametrikRol(paramIslem.EbysPersonelParametrikRolBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysPersonelParametrikRolBilgisi = new EbysPersonelCI().IptalPersonelParametrikRol(paramIslem.EbysPersonelParametrikRolBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysPersonelParametrikRolBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysPersonelParametrikRolBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Group membership follows the same pattern, so a cancel with an empty SonucAciklama comes
        /// back with IslemSonuc unchanged.
        /// </summary>
        public EbysPersonelGrupType IslemGrup(string komut, EbysPersonelGrupType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {
                paramIslem.EbysPersonelGrupBilgisi = new EbysPersonelCI().KayitPersonelGrup(paramIslem.EbysPersonelGrupBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysPersonelGrupBilgisi = new EbysPersonelCI().IptalPersonelGrup(paramIslem.EbysPersonelGrupBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysPersonelGrupBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysPersonelGrupBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Document access entries use the same dispatch, and the request check runs before either
        /// branch.
        /// </summary>
        public EbysPersonelBelgeErsimiType IslemBelgeErsimi(string komut, EbysPersonelBelgeErsimiType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {
                paramIslem.EbysPersonelBelgeErsimiBilgisi = new EbysPersonelCI().KayitPersonelBelgeErsimi(paramIslem.EbysPersonelBelgeErsimiBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysPersonelBelgeErsimiBilgisi = new EbysPersonelCI().IptalPersonelBelgeErsimi(paramIslem.EbysPersonelBelgeErsimiBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysPersonelBelgeErsimiBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysPersonelBelgeErsimiBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        public EbysPersonelSdpYetkiType IslemSdpYetki(string komut, EbysPersonelSdpYetkiType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {
                paramIslem.EbysPersonelSdpYetkiBilgisi = new EbysPersonelCI().KayitPersonelSdpYetki(paramIslem.EbysPersonelSdpYetkiBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // The cancel call here is IptalKayitPersonelSdpYetki, which is named differently
                // from the other Iptal* methods.
                paramIslem.EbysPersonelSdpYetkiBilgisi = new EbysPersonelCI().IptalKayitPersonelSdpYetki(paramIslem.EbysPersonelSdpYetkiBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysPersonelSdpYetkiBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysPersonelSdpYetkiBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// The listing methods below all have one shape: check the request, run one CI query using
        /// search fields from paramIslem, and return the DataSet through gridListe of a new local
        /// envelope.
        /// </summary>
        public DataSet GridListe(EbysPersonelType paramIslem)
        {
            EbysPersonelType islem = new EbysPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Only this listing takes aramaResimGoster, along with the type, code, name and active
            // filters.
            islem.gridListe = new EbysPersonelCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaResimGoster, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return islem.gridListe;
        }
        public DataSet PersoneTanimGridListe(EbysPersonelType paramIslem)
        {
            EbysPersonelType islem = new EbysPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The active flag comes before the search type, which is the reverse of gridDoldur's
            // argument order.
            islem.gridListe = new EbysPersonelCI().PersonelTanımListesi(paramIslem.aramaAktif,paramIslem.aramaTuru);
            return islem.gridListe;
        }

        public DataSet PersonelListe(EbysPersonelType paramIslem)
        {
            EbysPersonelType islem = new EbysPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // No search field is read, and the whole list comes from PersonelListesi.
            islem.gridListe = new EbysPersonelCI().PersonelListesi();
            return islem.gridListe;
        }

        public DataSet PersonelLogListe(EbysPersonelType paramIslem)
        {
            EbysPersonelType islem = new EbysPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The log search takes a log Id, a date range from aramaLogTarih1 to aramaLogTarih2,
            // and the acting user's Id.
            islem.gridListe = new EbysPersonelCI().PersonelLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            return islem.gridListe;
        }

        public DataSet UnvanListe(EbysUnvanType paramIslem)
        {
            EbysUnvanType islem = new EbysUnvanType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Titles are listed through EbysUnvanCI.gridDoldur, the same query that the title
            // service's GridListe uses.
            islem.gridListe = new EbysUnvanCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet PersonelBirimDoldur(EbysPersonelBirimiType paramIslem)
        {
            EbysPersonelBirimiType islem = new EbysPersonelBirimiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Unit memberships are filtered by type, code and name only, with no active flag.
            islem.gridListe = new EbysPersonelCI().PersonelBirimDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet BirimListe(EbysBirimType paramIslem)
        {
            EbysBirimType islem = new EbysBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Units are listed through EbysPersonelCI with the active filter, not through a unit
            // service class.
            islem.gridListe = new EbysPersonelCI().BirimDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return islem.gridListe;
        }

        public DataSet KullaniciGrupListe(EbysKullaniciGrupType paramIslem)
        {
            EbysKullaniciGrupType islem = new EbysKullaniciGrupType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // aramaGecerlilikTarihiKontrol is passed first, ahead of the usual type, code and name
            // filters.
            islem.gridListe = new EbysPersonelCI().GrupDoldur(paramIslem.aramaGecerlilikTarihiKontrol, paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet PersonelRolDoldur(EbysPersonelRolType paramIslem)
        {
            EbysPersonelRolType islem = new EbysPersonelRolType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Role assignments are listed with the type, code and name filters.
            islem.gridListe = new EbysPersonelCI().PersonelRolDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet PersonelGrupDoldur(EbysPersonelGrupType paramIslem)
        {
            EbysPersonelGrupType islem = new EbysPersonelGrupType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            islem.gridListe = new EbysPersonelCI().PersonelGrupDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet PersonelBelgeErsimiDoldur(EbysPersonelBelgeErsimiType paramIslem)
        {
            EbysPersonelBelgeErsimiType islem = new EbysPersonelBelgeErsimiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            islem.gridListe = new EbysPersonelCI().PersonelBelgeErisimDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet SdpDoldur(EbysPersonelSdpYetkiType paramIslem)
        {
            EbysPersonelSdpYetkiType islem = new EbysPersonelSdpYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Sdp entries are listed with the type, code and name filters, and the DataSet is
            // returned directly.
            DataSet ds = new EbysPersonelCI().SdpDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return ds;
        }

        public DataSet PersonelSdpYetkiDoldur(EbysPersonelSdpYetkiType paramIslem)
        {
            EbysPersonelSdpYetkiType islem = new EbysPersonelSdpYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The Sdp authority held by staff is listed with the same three filters.
            DataSet ds = new EbysPersonelCI().PersonelSdpYetkiDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return ds;
        }
    }
}
