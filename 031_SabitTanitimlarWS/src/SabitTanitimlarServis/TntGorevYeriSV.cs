/*
 * Handles GorevYeri records through SbtGorevYeriCI: every call checks ServisKontrol with
 * IstekKontrol first, then creates a new SbtGorevYeriCI for the actual work. Islem maps each komut
 * string, compared exactly, to one call on that class. It returns the record in a new
 * SbtGorevYeriType and gives null for anything unrecognised. Liste returns the matches for
 * aramaTuru, aramaKodu and aramaAdi in the wrapper's Liste.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntGorevYeriSV : Lib.CInterface.ITntGorevYeriSV
    {

        //islem;
        //OKUID-OKUKEY-KAYIT-IPTAL-KAYITILK-KAYITONCEKI-KAYITSONRAKI-KAYITSON
        public Lib.CInterface.SbtGorevYeriType Islem(string komut, Lib.CInterface.SbtGorevYeriType pType)
        {
            // A string of DateTime.Now.Ticks is written into pType.GorevYeri.LogIslemNo before
            // dispatch. Requests arriving in the same tick therefore carry equal numbers.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.GorevYeri.LogIslemNo = strIslemNo;
            Lib.CInterface.SbtGorevYeriType rType = new Lib.CInterface.SbtGorevYeriType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.GorevYeri = new CIslem.SbtGorevYeriCI().OkuId(pType.GorevYeri.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.GorevYeri = new CIslem.SbtGorevYeriCI().OkuKey(pType.GorevYeri.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.GorevYeri = new CIslem.SbtGorevYeriCI().Kayit(pType.GorevYeri, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.GorevYeri = new CIslem.SbtGorevYeriCI().Iptal(pType.GorevYeri, pType.ServisKontrol);
                // After a cancel, a non-empty SonucAciklama becomes IslemSonucAciklama and sets
                // IslemSonuc to true; an empty string leaves both untouched.
                if (rType.GorevYeri.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.GorevYeri.SonucAciklama;
                }
                return rType;
            }

            // First, previous, next and last record are resolved from pType.GorevYeri.Kodu and the
            // command name.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.GorevYeri = new CIslem.SbtGorevYeriCI().KayitKonumlan(komut, pType.GorevYeri.Kodu);
                return rType;
            }

            return null;
        }

        public Lib.CInterface.SbtGorevYeriType Liste(Lib.CInterface.SbtGorevYeriType pType)
        {
            Lib.CInterface.SbtGorevYeriType rType = new Lib.CInterface.SbtGorevYeriType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtGorevYeriCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }
    }
}
