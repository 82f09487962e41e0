/*
 * Serves archive-folder records. Islem dispatches a command string to read one record by Id, save
 * it or cancel it through EbysArsivKlasorCI, and two web methods return DataSets for lists. Each
 * entry point first passes ServisKontrol to ServisIstekIslemCI.IstekKontrol, then builds a fresh
 * CI object, so requests share no state here.
 */
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Web;
using System.Web.Services;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class EbysArsivKlasor : IEbysArsivKlasor
    {
        /// <summary>
        /// Commands match by case-sensitive equality, so "okuid" or any other unlisted string
        /// returns null. Each matched branch replaces EbysArsivKlasorBilgisi with the CI result and
        /// returns the same paramIslem.
        /// </summary>
        public EbysArsivKlasorType Islem(string komut, EbysArsivKlasorType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysArsivKlasorBilgisi = new EbysArsivKlasorCI().OkuId(paramIslem.EbysArsivKlasorBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysArsivKlasorBilgisi = new EbysArsivKlasorCI().Kayit(paramIslem.EbysArsivKlasorBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysArsivKlasorBilgisi = new EbysArsivKlasorCI().Iptal(paramIslem.EbysArsivKlasorBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama from Iptal is copied up to IslemSonucAciklama and
                // IslemSonuc is set true; an empty one leaves both as the caller sent them.
                if (paramIslem.EbysArsivKlasorBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysArsivKlasorBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else return null;
        }
        [WebMethod]
        public DataSet FizikiArsivKlasorDoldur(EbysArsivKlasorType paramIslem)
        {
            EbysArsivKlasorType donenIslem = new EbysArsivKlasorType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Only aramaBirimId is used as the filter.
            donenIslem.gridListe = new EbysArsivKlasorCI().FizikiArsivKlasorDoldur(paramIslem.aramaBirimId);
            return donenIslem.gridListe;
        }
        [WebMethod]
        public DataSet KlasorTipDoldur(EbysKlasorTipType paramIslem)
        {
            EbysKlasorTipType donenIslem = new EbysKlasorTipType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            donenIslem.gridListe = new EbysKlasorTipCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return donenIslem.gridListe;
        }
    }
}
