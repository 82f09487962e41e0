/*
 * Exposes the marriage record service. Islem checks the request with
 * ServisIstekIslemCI.IstekKontrol, picks an EvlendirmeCI call based on the komut string, and
 * writes the result back into the same request object it returns. Liste, GridListe, Formlar and
 * the two Defter methods each make a single call to EvlendirmeCI. GridListe and Formlar check the
 * request first; the others call straight through.
 */
using Evlendirme.Lib.CInterface;
using Evlendirme.WS.CIslem;
using BelmeRo.WS.CIslem;
using System;
using System.Data;
using System.Web;

namespace Evlendirme.WS.EvlendirmeServis
{
    public class Evlendirme : IEvlendirme
    {
        public EvlendirmeType Islem(string komut, EvlendirmeType paramIslem)
        {
            EvlendirmeType islemVeri = new EvlendirmeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Commands are compared with ordinal, case-sensitive equality, so "okuid" or a command
            // with extra spaces falls to the final branch and returns null instead of a result.
            if (komut == "OKUID")
            {
                paramIslem.evlendirmeBean = new EvlendirmeCI().OkuId(paramIslem.evlendirmeBean.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Lookup by key needs both aramaYil and the bean's Kodu. Every branch except
                // SONKOD reads evlendirmeBean, so the caller must send a non-null bean for those
                // commands.
                paramIslem.evlendirmeBean = new EvlendirmeCI().OkuKey(paramIslem.aramaYil,paramIslem.evlendirmeBean.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.evlendirmeBean = new EvlendirmeCI().Kayit(paramIslem.evlendirmeBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else {
                if (komut == "IPTAL")
                {
                    paramIslem.evlendirmeBean = new EvlendirmeCI().Iptal(paramIslem.evlendirmeBean, paramIslem.ServisKontrol);
                    return paramIslem;
                }

                if (komut == "SONKOD")
                {
                    paramIslem.evlendirmeBean = new EvlendirmeCI().OkuSonKod("SONKOD",paramIslem.aramaYil);
                    return paramIslem;
                }

                else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
                {
                    // The navigation command name itself is handed to KayitKonumlan, together with
                    // aramaYil and the bean's current Kodu.
                    paramIslem.evlendirmeBean = new EvlendirmeCI().KayitKonumlan(komut,paramIslem.aramaYil,paramIslem.evlendirmeBean.Kodu);
                    return paramIslem;
                }
                else return null;
            }
        }
        public EvlendirmeType Liste(EvlendirmeType paramIslem)
        {
            EvlendirmeType islemVeri = new EvlendirmeType();
            // The reply is a new object holding only Liste; no other field of the request is
            // copied back.
            islemVeri.Liste = new EvlendirmeCI().Liste(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islemVeri;
        }
        public DataSet GridListe(EvlendirmeRaporType paramIslem)
        {
            EvlendirmeRaporType islemVeri = new EvlendirmeRaporType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            islemVeri.gridListe = new EvlendirmeCI().EvlenmeLis(paramIslem);
            return islemVeri.gridListe;
        }

        public long DefterSonSiraNo(EvlendirmeType paramIslem)
        {

            long data = 0;
            data = new EvlendirmeCI().DefterSonKod(paramIslem.aramaYil, paramIslem.aramadefter);
            return data;
        }

        public Boolean DefterSonSiraKontrol(EvlendirmeType paramIslem)
        {

            // aramaID is passed along with the year, book and sequence number, and the boolean
            // from DefterSonKodKontrol is returned unchanged.
            bool data = new EvlendirmeCI().DefterSonKodKontrol(paramIslem.aramaYil, paramIslem.aramadefter,paramIslem.aramadefterSiraNo,paramIslem.aramaID);
            return data;
        }
        public DataSet Formlar(EvlendirmeType paramIslem)
        {
            EvlendirmeType islemVeri = new EvlendirmeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            islemVeri.formlar = new EvlendirmeCI().formDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islemVeri.formlar;
        }
    }
}
