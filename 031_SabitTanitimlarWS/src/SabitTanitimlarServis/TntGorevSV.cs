/*
 * Exposes Gorev records through one command-driven Islem and a Liste search. Both run IstekKontrol
 * on ServisKontrol before anything else is done, and both delegate the work to a new SbtGorevCI
 * per call. Islem dispatches on exact komut strings: reads by Id or Kodu, save, cancel, or
 * first/previous/next/last navigation from a Kodu. The record it finds or writes is returned in a
 * new SbtGorevType.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntGorevSV : Lib.CInterface.ITntGorevSV
    {
        //islem - Gorev;
        //OKUID-OKUKEY-KAYIT-IPTAL-KAYITILK-KAYITONCEKI-KAYITSONRAKI-KAYITSON
        public Lib.CInterface.SbtGorevType Islem(string komut, Lib.CInterface.SbtGorevType pType)
        {
            // The tick-based log number is stamped on pType.Gorev before the request check, so
            // pType.Gorev must be non-null even for reads.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Gorev.LogIslemNo = strIslemNo;

            Lib.CInterface.SbtGorevType rType = new Lib.CInterface.SbtGorevType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.Gorev = new CIslem.SbtGorevCI().OkuId(pType.Gorev.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.Gorev = new CIslem.SbtGorevCI().OkuKey(pType.Gorev.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.Gorev = new CIslem.SbtGorevCI().Kayit(pType.Gorev, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.Gorev = new CIslem.SbtGorevCI().Iptal(pType.Gorev, pType.ServisKontrol);
                // A non-empty SonucAciklama after the cancel sets IslemSonuc to true and copies
                // the text into IslemSonucAciklama; with an empty text neither field is touched.
                if (rType.Gorev.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.Gorev.SonucAciklama;
                }
                return rType;
            }

            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.Gorev = new CIslem.SbtGorevCI().KayitKonumlan(komut, pType.Gorev.Kodu);
                return rType;
            }

            // Unmatched commands return null, so callers must check for it before reading Gorev.
            return null;
        }

        public Lib.CInterface.SbtGorevType Liste(Lib.CInterface.SbtGorevType pType)
        {
            Lib.CInterface.SbtGorevType rType = new Lib.CInterface.SbtGorevType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtGorevCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }
    }
}
