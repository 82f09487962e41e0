/*
 * Exposes SikayetTuru records through a command-driven Islem and a Liste search, both guarded by
 * IstekKontrol on the caller's ServisKontrol. Islem stamps a log number on the incoming record and
 * then takes the one branch whose string equals komut exactly. That branch calls a new
 * SbtSikayetTuruCI and puts the record it returns into a fresh SbtSikayetTuruType. Liste passes
 * the three search fields through and returns the result in Liste.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntSikayetTuruSV : Lib.CInterface.ITntSikayetTuruSV
    {
        //islem;
        //OKUID-OKUKEY-KAYIT-IPTAL-
        //KAYITILK-KAYITONCEKI-KAYITSONRAKI-KAYITSON
        public Lib.CInterface.SbtSikayetTuruType Islem(string komut, Lib.CInterface.SbtSikayetTuruType pType)
        {
            // Ticks of the current time, converted to a string, become the log number on every
            // call, before the request check runs.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.SikayetTuru.LogIslemNo = strIslemNo;
            Lib.CInterface.SbtSikayetTuruType rType = new Lib.CInterface.SbtSikayetTuruType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.SikayetTuru = new CIslem.SbtSikayetTuruCI().OkuId(pType.SikayetTuru.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.SikayetTuru = new CIslem.SbtSikayetTuruCI().OkuKey(pType.SikayetTuru.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.SikayetTuru = new CIslem.SbtSikayetTuruCI().Kayit(pType.SikayetTuru, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.SikayetTuru = new CIslem.SbtSikayetTuruCI().Iptal(pType.SikayetTuru, pType.ServisKontrol);
                // The cancel branch alone fills IslemSonuc and IslemSonucAciklama, and only when
                // SonucAciklama is non-empty.
                if (rType.SikayetTuru.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.SikayetTuru.SonucAciklama;
                }
                return rType;
            }

            // Navigation to the first, previous, next or last record starts from
            // pType.SikayetTuru.Kodu.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.SikayetTuru = new CIslem.SbtSikayetTuruCI().KayitKonumlan(komut, pType.SikayetTuru.Kodu);
                return rType;
            }

            // An unmatched komut yields null.
            return null;
        }

        public Lib.CInterface.SbtSikayetTuruType Liste(Lib.CInterface.SbtSikayetTuruType pType)
        {
            Lib.CInterface.SbtSikayetTuruType rType = new Lib.CInterface.SbtSikayetTuruType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtSikayetTuruCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }
    }
}
