/*
 * Provides read, save, cancel, navigation and list operations for Meslek records, each preceded by
 * IstekKontrol on the request's ServisKontrol. Islem compares komut against fixed upper-case
 * strings and calls the matching SbtMeslekCI method on a new instance. Whatever that method
 * returns is placed in a new SbtMeslekType. Liste runs the search with aramaTuru, aramaKodu and
 * aramaAdi and places the result in Liste.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntMeslekSV : Lib.CInterface.ITntMeslekSV
    {
        //islem;
        //OKUID-OKUKEY-KAYIT-IPTAL-
        //KAYITILK-KAYITONCEKI-KAYITSONRAKI-KAYITSON
        public Lib.CInterface.SbtMeslekType Islem(string komut, Lib.CInterface.SbtMeslekType pType)
        {
            // The log number is stamped for every command, reads included, using the tick count at
            // entry.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Meslek.LogIslemNo = strIslemNo;
            Lib.CInterface.SbtMeslekType rType = new Lib.CInterface.SbtMeslekType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.Meslek = new CIslem.SbtMeslekCI().OkuId(pType.Meslek.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.Meslek = new CIslem.SbtMeslekCI().OkuKey(pType.Meslek.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.Meslek = new CIslem.SbtMeslekCI().Kayit(pType.Meslek, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.Meslek = new CIslem.SbtMeslekCI().Iptal(pType.Meslek, pType.ServisKontrol);
                // IslemSonuc becomes true only when the cancel returns a non-empty SonucAciklama,
                // which is copied alongside it.
                if (rType.Meslek.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.Meslek.SonucAciklama;
                }
                return rType;
            }

            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.Meslek = new CIslem.SbtMeslekCI().KayitKonumlan(komut, pType.Meslek.Kodu);
                return rType;
            }

            // Unknown commands fall through to null.
            return null;
        }

        public Lib.CInterface.SbtMeslekType Liste(Lib.CInterface.SbtMeslekType pType)
        {
            Lib.CInterface.SbtMeslekType rType = new Lib.CInterface.SbtMeslekType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtMeslekCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }
    }
}
