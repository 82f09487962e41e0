/*
 * Mirrors the marriage record service for EvlenmeSaglikOcagiCI records. Islem checks the request
 * through ServisIstekIslemCI.IstekKontrol, dispatches on the komut string, puts the result into
 * SaglikOcagiBean and returns the same request object. Unlike the marriage service, key lookup,
 * last-code reading and navigation take no year, only the code. Liste, GridListe and GridListe1
 * pass the search type, code and name straight to the matching EvlenmeSaglikOcagiCI method.
 */
using Evlendirme.Lib.CInterface;
using Evlendirme.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Data;
using System.Web;

namespace Evlendirme.WS.EvlendirmeServis
{
    public class EvlenmeSaglikOcagi : IEvlenmeSaglikOcagi
    {
        public EvlendirmeSaglikOcagiType Islem(string komut, EvlendirmeSaglikOcagiType paramIslem)
        {
            EvlendirmeSaglikOcagiType islemVeri = new EvlendirmeSaglikOcagiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Matching is exact and case-sensitive, so an unrecognised command reaches the final
            // else and returns null.
            if (komut == "OKUID")
            {
                paramIslem.SaglikOcagiBean = new EvlenmeSaglikOcagiCI().OkuId(paramIslem.SaglikOcagiBean.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.SaglikOcagiBean = new EvlenmeSaglikOcagiCI().OkuKey(paramIslem.SaglikOcagiBean.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.SaglikOcagiBean = new EvlenmeSaglikOcagiCI().Kayit(paramIslem.SaglikOcagiBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else {
                if (komut == "IPTAL")
                {
                    paramIslem.SaglikOcagiBean = new EvlenmeSaglikOcagiCI().Iptal(paramIslem.SaglikOcagiBean, paramIslem.ServisKontrol);
                    return paramIslem;
                }

                if (komut == "SONKOD")
                {
                    // SONKOD is the only command here that does not read SaglikOcagiBean, so it is
                    // the one case where the bean may be null.
                    paramIslem.SaglikOcagiBean = new EvlenmeSaglikOcagiCI().OkuSonKod("SONKOD");
                    return paramIslem;
                }

                else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
                {
                    // The command name itself is passed to KayitKonumlan together with the bean's
                    // current Kodu.
                    paramIslem.SaglikOcagiBean = new EvlenmeSaglikOcagiCI().KayitKonumlan(komut, paramIslem.SaglikOcagiBean.Kodu);
                    return paramIslem;
                }
                else return null;
            }
        }
        public EvlendirmeSaglikOcagiType Liste(EvlendirmeSaglikOcagiType paramIslem)
        {
            EvlendirmeSaglikOcagiType islemVeri = new EvlendirmeSaglikOcagiType();
            // Only the three search fields of the request reach EvlenmeSaglikOcagiCI, and the
            // reply is a new object that carries just the list.
            islemVeri.Liste = new EvlenmeSaglikOcagiCI().Liste(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islemVeri;
        }
        public DataSet GridListe(EvlendirmeSaglikOcagiType paramIslem)
        {
            EvlendirmeSaglikOcagiType islemVeri = new EvlendirmeSaglikOcagiType();
            islemVeri.gridListe = new EvlenmeSaglikOcagiCI().gridDoldur(paramIslem.aramaTuru,paramIslem.aramaKodu,paramIslem.aramaAdi);
            return islemVeri.gridListe;
        }
        public DataSet GridListe1(EvlendirmeSaglikOcagiType paramIslem)
        {
            EvlendirmeSaglikOcagiType islemVeri = new EvlendirmeSaglikOcagiType();
            // GridListe1 takes the same three search fields as GridListe but calls a different
            // method, GridListe1 instead of gridDoldur.
            islemVeri.gridListe = new EvlenmeSaglikOcagiCI().GridListe1(paramIslem.aramaTuru,paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islemVeri.gridListe;
        }
    }
}
