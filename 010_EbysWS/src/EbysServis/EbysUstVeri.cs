/*
 * Serves metadata definitions through EbysUstVeriCI, together with document types through
 * EbysBelgeTurCI and per-document metadata through EbysBelgeUstVeriCI. Every method checks its own
 * ServisKontrol with ServisIstekIslemCI.IstekKontrol before calling any CI object, and each call
 * creates its CI objects fresh. Islem returns the caller's object with the record replaced. The
 * document-metadata save and cancel methods instead return a new EbysBelgeUstVeriType that holds
 * only the CI result.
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
    public class EbysUstVeri : IEbysUstVeri
    {
        #region Servis Ýþlem Metotlarý

        #region Ýþlem

        public EbysUstVeriType Islem(string komut, EbysUstVeriType paramIslem)
        {
            // Every command, including an unknown one that returns null, is checked here first.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysUstVeriBilgisi = new EbysUstVeriCI().OkuId(paramIslem.EbysUstVeriBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // The key lookup uses UstVeriKolonAdi, the column name, rather than a Kodu field.
                paramIslem.EbysUstVeriBilgisi = new EbysUstVeriCI().OkuKeyKolonAdi(paramIslem.EbysUstVeriBilgisi.UstVeriKolonAdi);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysUstVeriBilgisi = new EbysUstVeriCI().Kayit(paramIslem.EbysUstVeriBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // The result flags are set only when SonucAciklama is non-empty; an empty text
                // leaves IslemSonuc and IslemSonucAciklama as the caller sent them.
                paramIslem.EbysUstVeriBilgisi = new EbysUstVeriCI().Iptal(paramIslem.EbysUstVeriBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysUstVeriBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysUstVeriBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else return null;
        }

        /// <summary>
        /// GridListesi : Girilen koþullarýna(paramIslem parametresi) uygun verileri bulur. 
        /// Geriye DataSet döner.
        /// </summary>
        /// <param name="paramIslem">Aranacak arama kodu, arama adý, arama tipi, vb.</param>
        /// <returns>DataSet</returns>
        public DataSet GridListe(EbysUstVeriType paramIslem)
        {
            EbysUstVeriType lType = new EbysUstVeriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            lType.gridListe = new EbysUstVeriCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return lType.gridListe;
        }
        public DataSet BelgeTurDoldur(EbysBelgeTurType paramIslem)
        {
            EbysBelgeTurType lType = new EbysBelgeTurType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Takes an EbysBelgeTurType, not the metadata type, and searches document types by
            // type, code and name.
            lType.gridListe = new EbysBelgeTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return lType.gridListe;
        }
        public DataSet AtmaIcinUstVeriDoldur(EbysBelgeUstVeriType paramIslem)
        {
            EbysBelgeUstVeriType lType = new EbysBelgeUstVeriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Only aramaKodu from the request is used to pick the metadata rows.
            lType.gridListe = new EbysBelgeUstVeriCI().AtmaIcinUstVeriDoldur(paramIslem.aramaKodu);
            return lType.gridListe;
        }

        public DataSet BelgeIcinAdanmisUstVeriDoldur(EbysBelgeUstVeriType paramIslem)
        {
            EbysBelgeUstVeriType lType = new EbysBelgeUstVeriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // As above, aramaKodu alone is forwarded; the other search fields are not read.
            lType.gridListe = new EbysBelgeUstVeriCI().BelgeIcinAdanmisUstVeriDoldur(paramIslem.aramaKodu);
            return lType.gridListe;
        }

        public EbysBelgeUstVeriType BelgeUstVeriKayit(EbysBelgeUstVeriType paramIslem)
        {
            EbysBelgeUstVeriType lType = new EbysBelgeUstVeriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The returned object is new, so fields of paramIslem other than the saved record,
            // such as ServisKontrol, are not sent back to the caller.
            lType.EbysBelgeUstVeriBilgisi = new EbysBelgeUstVeriCI().Kayit(paramIslem.EbysBelgeUstVeriBilgisi, paramIslem.ServisKontrol);
            return lType;
        }

        public EbysBelgeUstVeriType BelgeUstVeriIptal(EbysBelgeUstVeriType paramIslem)
        {
            EbysBelgeUstVeriType lType = new EbysBelgeUstVeriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Unlike Islem's IPTAL branch, no IslemSonuc or IslemSonucAciklama is set here; the
            // caller receives only the record the CI returned.
            lType.EbysBelgeUstVeriBilgisi = new EbysBelgeUstVeriCI().Iptal(paramIslem.EbysBelgeUstVeriBilgisi, paramIslem.ServisKontrol);
            return lType;
        }
        #endregion

        #endregion
    }
}
