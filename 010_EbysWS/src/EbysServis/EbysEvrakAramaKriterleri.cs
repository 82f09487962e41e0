/*
 * Handles saved document search criteria. After the ServisKontrol check, Islem reads, saves or
 * cancels one record through a new EbysEvrakAramaKriterleriCI, writes it back into the request and
 * returns the request. Unknown commands return null. GridListe lists records filtered by
 * aramaTuru, aramaKullaniciId and aramaAdi.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class EbysEvrakAramaKriterleri : IEbysEvrakAramaKriterleri
    {
        public EbysEvrakAramaKriterleriType Islem(string komut, EbysEvrakAramaKriterleriType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                // OKUID reads by Id alone; the caller's ServisKontrol is used only for the check
                // above.
                paramIslem.EbysEvrakAramaKriterleriBilgisi = new EbysEvrakAramaKriterleriCI().OkuId(paramIslem.EbysEvrakAramaKriterleriBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakAramaKriterleriBilgisi = new EbysEvrakAramaKriterleriCI().Kayit(paramIslem.EbysEvrakAramaKriterleriBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakAramaKriterleriBilgisi = new EbysEvrakAramaKriterleriCI().Iptal(paramIslem.EbysEvrakAramaKriterleriBilgisi, paramIslem.ServisKontrol);
                // Cancellation is reported only when Iptal leaves a non-empty SonucAciklama; that
                // text becomes IslemSonucAciklama. Otherwise IslemSonuc keeps its incoming value.
                if (paramIslem.EbysEvrakAramaKriterleriBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakAramaKriterleriBilgisi.SonucAciklama;
                }
                return paramIslem;
            }

            return null;
        }

        public DataSet GridListe(EbysEvrakAramaKriterleriType paramIslem)
        {
            // A fresh type used only to carry the returned DataSet.
            EbysEvrakAramaKriterleriType per = new EbysEvrakAramaKriterleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            per.gridListe = new EbysEvrakAramaKriterleriCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKullaniciId, paramIslem.aramaAdi);
            return per.gridListe;
        }
    }
}
