/*
 * Handles archive location records through EbysArsivKonumCI, creating a new CI object for every
 * call. Every method checks ServisKontrol with ServisIstekIslemCI.IstekKontrol before any CI work.
 * Islem accepts only OKUID, KAYIT and IPTAL; there is no key lookup or record navigation. The
 * other methods return a folder check number, location grids, a log list or a hierarchy string.
 */
using System.Data;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    public class EbysArsivKonum : IEbysArsivKonum
    {
        #region Servis Ýþlem Metotlarý

        #region Ýþlem

        public EbysArsivKonumType Islem(string komut, EbysArsivKonumType paramIslem)
        {
            // The check comes before command matching, so unknown commands are checked too before
            // null is returned.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysArsivKonumBilgisi = new EbysArsivKonumCI().OkuId(paramIslem.EbysArsivKonumBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysArsivKonumBilgisi = new EbysArsivKonumCI().Kayit(paramIslem.EbysArsivKonumBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // The result flags change only when SonucAciklama has at least one character;
                // otherwise IslemSonuc and IslemSonucAciklama stay as the caller sent them.
                paramIslem.EbysArsivKonumBilgisi = new EbysArsivKonumCI().Iptal(paramIslem.EbysArsivKonumBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysArsivKonumBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysArsivKonumBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else return null;
        }

        public long KlasorKayitKontol(EbysArsivKonumType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Four fields of the incoming record (unit id, record id, type and order) are passed
            // to the CI, and its long result is returned unchanged.
            long result = new EbysArsivKonumCI().KlasorKayitKontrol(paramIslem.EbysArsivKonumBilgisi.EbysBirimId, paramIslem.EbysArsivKonumBilgisi.Id, paramIslem.EbysArsivKonumBilgisi.Tip, paramIslem.EbysArsivKonumBilgisi.Sira);
            return result;
        }

        public DataSet FizikiArsivKonumDoldur(EbysArsivKonumType paramIslem)
        {
            EbysArsivKonumType lType = new EbysArsivKonumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Six search fields from paramIslem are forwarded; the CI decides how they filter the
            // physical location list.
            lType.gridListe = new EbysArsivKonumCI().FizikiArsivKonumDoldur(paramIslem.aramaTuru, paramIslem.aramaID, paramIslem.aramaKlasorTipi,
                paramIslem.aramaBirimID, paramIslem.aramaAdi, paramIslem.aramaKontrol);
            return lType.gridListe;
        }

        public DataSet ArsivKonumLogListe(EbysArsivKonumType paramIslem)
        {
            EbysArsivKonumType lType = new EbysArsivKonumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            lType.gridListe = new EbysArsivKonumCI().ArsivKonumLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2,
                paramIslem.aramaLogKullaniciID);
            return lType.gridListe;
        }

        public string ArsivHiyarasiGetir(EbysArsivKonumType paramIslem)
        {
            EbysArsivKonumType lType = new EbysArsivKonumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The hierarchy text is looked up by aramaKodu alone; EbysArsivKonumBilgisi is not
            // read.
            return new EbysArsivKonumCI().HiyaresiGetirId(paramIslem.aramaKodu);
        }
        #endregion

        #endregion
    }
}
