/*
 * Routes requests for GorevSinifi records to SbtGorevSinifiCI after IstekKontrol has checked the
 * caller's ServisKontrol. Islem chooses the operation from komut by exact string match and returns
 * the result in a fresh SbtGorevSinifiType. Reads use Id or Kodu, KAYIT and IPTAL also pass
 * ServisKontrol down, and the four KAYIT* commands navigate from the given Kodu. Liste forwards
 * the three search fields and returns the list in the wrapper's Liste.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntGorevSinifiSV : Lib.CInterface.ITntGorevSinifiSV
    {
        //islem - GorevSinifi;
        //OKUID-OKUKEY-KAYIT-IPTAL-KAYITILK-KAYITONCEKI-KAYITSONRAKI-KAYITSON
        public Lib.CInterface.SbtGorevSinifiType Islem(string komut, Lib.CInterface.SbtGorevSinifiType pType)
        {
            // The current tick count, as a string, becomes LogIslemNo on the incoming record for
            // every command. This happens before the request check, so a request that fails the
            // check has already been stamped.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.GorevSinifi.LogIslemNo = strIslemNo;
            Lib.CInterface.SbtGorevSinifiType rType = new Lib.CInterface.SbtGorevSinifiType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.GorevSinifi = new CIslem.SbtGorevSinifiCI().OkuId(pType.GorevSinifi.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.GorevSinifi = new CIslem.SbtGorevSinifiCI().OkuKey(pType.GorevSinifi.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.GorevSinifi = new CIslem.SbtGorevSinifiCI().Kayit(pType.GorevSinifi, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.GorevSinifi = new CIslem.SbtGorevSinifiCI().Iptal(pType.GorevSinifi, pType.ServisKontrol);
                // Only the cancel branch reports a result flag. A non-empty SonucAciklama marks
                // IslemSonuc and carries the text; an empty one leaves both fields as they were.
                if (rType.GorevSinifi.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.GorevSinifi.SonucAciklama;
                }
                return rType;
            }

            // Navigation passes komut through unchanged, so SbtGorevSinifiCI receives the same
            // four strings tested here.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.GorevSinifi = new CIslem.SbtGorevSinifiCI().KayitKonumlan(komut, pType.GorevSinifi.Kodu);
                return rType;
            }

            // No branch matched: the caller gets null instead of a wrapper.
            return null;
        }

        public Lib.CInterface.SbtGorevSinifiType Liste(Lib.CInterface.SbtGorevSinifiType pType)
        {
            Lib.CInterface.SbtGorevSinifiType rType = new Lib.CInterface.SbtGorevSinifiType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtGorevSinifiCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }
    }
}
