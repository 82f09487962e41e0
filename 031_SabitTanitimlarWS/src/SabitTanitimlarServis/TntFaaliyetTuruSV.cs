/*
 * Serves the FaaliyetTuru records through a command-string entry point and two search entry
 * points. Each method first runs IstekKontrol on the caller's ServisKontrol, then hands fields of
 * the request to a fresh SbtFaaliyetTuruCI. Islem wraps the result in a new SbtFaaliyetTuruType,
 * and so does Liste. Islem stamps the incoming record with a log number before the check. It then
 * picks one branch by exact, case-sensitive comparison of komut. Liste and FaliyetTuruDoldur pass
 * the same three search fields (aramaTuru, aramaKodu, aramaAdi); Liste returns the result inside
 * the wrapper's Liste, while FaliyetTuruDoldur returns a bare DataTable.
 */
using System.Data;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntFaaliyetTuruSV : Lib.CInterface.ITntFaaliyetTuruSV
    {
        public Lib.CInterface.SbtFaaliyetTuruType Islem(string komut, Lib.CInterface.SbtFaaliyetTuruType pType)
        {
            // The log number is the current tick count turned into a string. It is written before
            // any command is checked, so reads and unknown commands get one too, and two requests
            // in the same tick share a number.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.FaaliyetTuru.LogIslemNo = strIslemNo;
            Lib.CInterface.SbtFaaliyetTuruType rType = new Lib.CInterface.SbtFaaliyetTuruType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.FaaliyetTuru = new CIslem.SbtFaaliyetTuruCI().OkuId(pType.FaaliyetTuru.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.FaaliyetTuru = new CIslem.SbtFaaliyetTuruCI().OkuKey(pType.FaaliyetTuru.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.FaaliyetTuru = new CIslem.SbtFaaliyetTuruCI().Kayit(pType.FaaliyetTuru, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.FaaliyetTuru = new CIslem.SbtFaaliyetTuruCI().Iptal(pType.FaaliyetTuru, pType.ServisKontrol);
                // Only IPTAL fills IslemSonuc and IslemSonucAciklama. A non-empty SonucAciklama
                // from the cancel sets the flag and copies the text; an empty one leaves both
                // fields as the constructor set them.
                if (rType.FaaliyetTuru.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.FaaliyetTuru.SonucAciklama;
                }
                return rType;
            }

            // These four navigation commands go to KayitKonumlan together with komut itself, and
            // they locate the record by Kodu rather than Id.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.FaaliyetTuru = new CIslem.SbtFaaliyetTuruCI().KayitKonumlan(komut, pType.FaaliyetTuru.Kodu);
                return rType;
            }

            // Any other komut, including a lowercase spelling of a known one, returns null rather
            // than an empty wrapper.
            return null;
        }

        public Lib.CInterface.SbtFaaliyetTuruType Liste(Lib.CInterface.SbtFaaliyetTuruType pType)
        {
            Lib.CInterface.SbtFaaliyetTuruType rType = new Lib.CInterface.SbtFaaliyetTuruType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtFaaliyetTuruCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }

        /// <summary>
        /// Unlike Liste, this returns the DataTable directly and not inside an SbtFaaliyetTuruType.
        /// </summary>
        public DataTable FaliyetTuruDoldur(Lib.CInterface.SbtFaaliyetTuruType paramIslem)
        {
            DataTable dt = new DataTable();
            Lib.CInterface.SbtFaaliyetTuruType rType = new Lib.CInterface.SbtFaaliyetTuruType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The table comes from SbtFaaliyetTuruCI.FaliyetTuruDoldur with the caller's search
            // fields; the earlier empty table and rType are not used.
            dt = new CIslem.SbtFaaliyetTuruCI().FaliyetTuruDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return dt;
        }
    }
}
