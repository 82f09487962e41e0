/*
 * Maps Unvan requests onto SbtUnvanCI, calling IstekKontrol with ServisKontrol before any work and
 * creating a new SbtUnvanCI per call. Islem dispatches on the exact text of komut. It covers reads
 * by Id or Kodu, save, cancel and the four navigation commands, returning the record in a new
 * SbtUnvanType. Liste returns the search result for aramaTuru, aramaKodu and aramaAdi in the
 * wrapper's Liste.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntUnvanSV : Lib.CInterface.ITntUnvanSV
    {
        //islem;
        //OKUID-OKUKEY-KAYIT-IPTAL-
        //KAYITILK-KAYITONCEKI-KAYITSONRAKI-KAYITSON
        public Lib.CInterface.SbtUnvanType Islem(string komut, Lib.CInterface.SbtUnvanType pType)
        {
            // The tick-count log number is written on pType.Unvan whatever the command, so that
            // object must not be null.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Unvan.LogIslemNo = strIslemNo;

            Lib.CInterface.SbtUnvanType rType = new Lib.CInterface.SbtUnvanType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.Unvan = new CIslem.SbtUnvanCI().OkuId(pType.Unvan.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.Unvan = new CIslem.SbtUnvanCI().OkuKey(pType.Unvan.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.Unvan = new CIslem.SbtUnvanCI().Kayit(pType.Unvan, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.Unvan = new CIslem.SbtUnvanCI().Iptal(pType.Unvan, pType.ServisKontrol);
                // A non-empty SonucAciklama from the cancel is mirrored into IslemSonucAciklama
                // with IslemSonuc set to true; otherwise both stay as constructed.
                if (rType.Unvan.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.Unvan.SonucAciklama;
                }
                return rType;
            }

            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.Unvan = new CIslem.SbtUnvanCI().KayitKonumlan(komut, pType.Unvan.Kodu);
                return rType;
            }

            // Returns null when komut matches none of the branches above.
            return null;
        }

        public Lib.CInterface.SbtUnvanType Liste(Lib.CInterface.SbtUnvanType pType)
        {
            Lib.CInterface.SbtUnvanType rType = new Lib.CInterface.SbtUnvanType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtUnvanCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }
    }
}
