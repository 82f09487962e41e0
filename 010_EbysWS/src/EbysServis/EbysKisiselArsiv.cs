/*
 * Serves personal archive records through EbysKisiselArsivCI, with a new CI object per call.
 * Islem, the physical-archive grid and the log list all check ServisKontrol with
 * ServisIstekIslemCI.IstekKontrol before their CI call. Islem handles only OKUID, KAYIT and IPTAL.
 * KlasorDoldur works differently: a fixed-string match on the record's Pass field decides whether
 * the folder table is filled.
 */
using System.Data;
using System.Web.Services;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    public class EbysKisiselArsiv : IEbysKisiselArsiv
    {
        #region Servis Ýþlem Metotlarý

        #region Ýþlem

        public EbysKisiselArsivType Islem(string komut, EbysKisiselArsivType paramIslem)
        {
            // This check runs before the command is matched, so a rejected request never reaches
            // the CI.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysKisiselArsivBilgisi = new EbysKisiselArsivCI().OkuId(paramIslem.EbysKisiselArsivBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKisiselArsivBilgisi = new EbysKisiselArsivCI().Kayit(paramIslem.EbysKisiselArsivBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // The result flags are set only when the returned SonucAciklama is non-empty;
                // otherwise the caller's values come back unchanged.
                paramIslem.EbysKisiselArsivBilgisi = new EbysKisiselArsivCI().Iptal(paramIslem.EbysKisiselArsivBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysKisiselArsivBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysKisiselArsivBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else return null;
        }

        public DataSet FizikiKisiselArsivDoldur(EbysKisiselArsivType paramIslem)
        {
            EbysKisiselArsivType lType = new EbysKisiselArsivType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Only the search type, the staff id and the unit id are forwarded.
            lType.gridListe = new EbysKisiselArsivCI().FizikiKisiselArsivDoldur(paramIslem.aramaTuru, paramIslem.aramaPersonelId, paramIslem.aramaBirimId);
            return lType.gridListe;
        }

        public DataSet KisiselArsivLogListe(EbysKisiselArsivType paramIslem)
        {
            EbysKisiselArsivType lType = new EbysKisiselArsivType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            lType.gridListe = new EbysKisiselArsivCI().KisiselArsivLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2,
                paramIslem.aramaLogKullaniciID);
            return lType.gridListe;
        }

        public DataTable KlasorDoldur(EbysKisiselArsivType paramIslem)
        {
            // Starts as an empty table named EBYSKISISELARSIV, so a Pass mismatch returns this
            // empty table rather than null.
            DataTable table = new DataTable("EBYSKISISELARSIV");
            // Only this exact, case-sensitive Pass comparison decides whether the lookup runs;
            // ServisKontrol is not checked here.
            if (paramIslem.EbysKisiselArsivBilgisi.Pass == "<KLASOR_ERISIM_SIFRESI>")
            {
                EbysKisiselArsivType lType = new EbysKisiselArsivType();
                table = new EbysKisiselArsivCI().KlasorDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            }
            return table;
        }

        #endregion

        #endregion
    }
}
