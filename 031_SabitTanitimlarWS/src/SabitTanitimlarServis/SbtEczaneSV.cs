/*
 * Exposes pharmacy records through a single command-driven entry point and two search methods.
 * Each call runs the request check on its ServisKontrol first. It then hands the work to a new
 * SbtEczaneCI and places the result in a fresh SbtEczaneType.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    #region Using Directives

    using SabitTanitimlar.Lib.CInterface;
    using System;
    using System.Data;

    #endregion

    public class SbtEczaneSV : ISbtEczaneSV
    {
        public SbtEczaneType Islem(string komut, SbtEczaneType pType)
        {
            // A log number built from the current tick count is written onto the incoming record
            // before any command runs. Kayit and Iptal receive it inside pType.Bolge, while the
            // read commands pass only an Id or Kodu.
            string paramLogNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Bolge.LogIslemNo = paramLogNo;

            SbtEczaneType carimDonus = new SbtEczaneType();
            // The request check runs for every command, including unrecognised ones, before any
            // dispatch takes place.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                carimDonus.Bolge = new WS.CIslem.SbtEczaneCI().OkuId(pType.Bolge.Id);
                return carimDonus;
            }
            else if (komut == "OKUKEY")
            {
                carimDonus.Bolge = new WS.CIslem.SbtEczaneCI().OkuKey(pType.Bolge.Kodu);
                return carimDonus;
            }
            else if (komut == "KAYIT")
            {
                carimDonus.Bolge = new WS.CIslem.SbtEczaneCI().Kayit(pType.Bolge, pType.ServisKontrol);
                return carimDonus;
            }
            else if (komut == "IPTAL")
            {
                carimDonus.Bolge = new WS.CIslem.SbtEczaneCI().Iptal(pType.Bolge, pType.ServisKontrol);
                // A non-empty SonucAciklama from the cancel sets IslemSonuc to true and is copied
                // into IslemSonucAciklama. An empty one leaves both at the response's defaults.
                if (carimDonus.Bolge.SonucAciklama.Length > 0)
                {
                    carimDonus.IslemSonuc = true;
                    carimDonus.IslemSonucAciklama = carimDonus.Bolge.SonucAciklama;
                }
                return carimDonus;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command text itself is passed on, so all four navigation commands go through
                // one helper method, together with pType.Bolge.Kodu.
                carimDonus.Bolge = new WS.CIslem.SbtEczaneCI().KayitKonumlan(komut, pType.Bolge.Kodu);
                return carimDonus;
            }
            // Command matching is exact and case-sensitive. Any other string, such as "okuid",
            // returns null instead of a response.
            return null;
        }

        public SbtEczaneType Liste(SbtEczaneType pType)
        {
            SbtEczaneType carimDonus = new SbtEczaneType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            carimDonus.Liste = new WS.CIslem.SbtEczaneCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return carimDonus;
        }

        public SbtEczaneType BolgeDoldur(SbtEczaneType paramIslem)
        {
            SbtEczaneType carimDonus = new SbtEczaneType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Uses the same three search fields as Liste, but returns the result as a DataTable
            // inside Data rather than in the Liste property.
            DataTable dtGetir = new WS.CIslem.SbtEczaneCI().EczaneListe(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            carimDonus.Data.Tables.Add(dtGetir);
            return carimDonus;
        }
    }
}
