/*
 * Serves professional chamber records. Islem dispatches on a command string to read by id or code,
 * save, cancel, or navigate first, previous, next and last from a code. Liste returns a search
 * result as a list, and MeslekOdasiDoldur returns one as a DataTable in the answer's Data set.
 * Every method calls IstekKontrol on ServisKontrol before creating an SbtMeslekOdaCI, and each
 * answers in a new SbtMeslekOdaType.
 */
using System.Data;
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntMeslekOdaSV için Açıklama özeti
    /// </summary>
    public class TntMeslekOdaSV : ITntMeslekOdaSV
    {
        public SbtMeslekOdaType Islem(string komut, SbtMeslekOdaType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The log number is stamped on the nested record for all commands, reads included, so
            // pType.MeslekOda must be non-null.
            pType.MeslekOda.LogIslemNo = logIslemNo;
            SbtMeslekOdaType temSPType = new SbtMeslekOdaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.MeslekOda = (new SbtMeslekOdaCI()).OkuId(pType.MeslekOda.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.MeslekOda = (new SbtMeslekOdaCI()).OkuKey(pType.MeslekOda.Kodu);
                return (temSPType);
            }
            else if (komut == "KAYIT")
            {
                temSPType.MeslekOda = (new SbtMeslekOdaCI()).Kayit(pType.MeslekOda, pType.ServisKontrol);
                return (temSPType);
            }
            else if (komut == "IPTAL")
            {
                temSPType.MeslekOda = (new SbtMeslekOdaCI()).Iptal(pType.MeslekOda, pType.ServisKontrol);
                // A non-empty SonucAciklama from Iptal becomes IslemSonuc = true, with the same
                // text in IslemSonucAciklama. An empty one changes neither field.
                if (temSPType.MeslekOda.SonucAciklama.Length > 0)
                {
                    temSPType.IslemSonuc = true;
                    temSPType.IslemSonucAciklama = temSPType.MeslekOda.SonucAciklama;
                }
                return (temSPType);
            }
            else if ((komut == "KAYITILK") || (komut == "KAYITONCEKI") || (komut == "KAYITSONRAKI") || (komut == "KAYITSON"))
            {
                // The four navigation commands share one call. komut is passed through so
                // KayitKonumlan knows which direction to move from Kodu.
                temSPType.MeslekOda = (new SbtMeslekOdaCI()).KayitKonumlan(komut, pType.MeslekOda.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtMeslekOdaType Liste(SbtMeslekOdaType pType)
        {
            SbtMeslekOdaType temSPType = new SbtMeslekOdaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.Liste = (new SbtMeslekOdaCI()).Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return (temSPType);
        }

        public SbtMeslekOdaType MeslekOdasiDoldur(SbtMeslekOdaType paramIslem)
        {
            SbtMeslekOdaType temSPType = new SbtMeslekOdaType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            //-----------------------------------------------------
            DataTable temDT = (new SbtMeslekOdaCI()).MeslekOdasiDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            // A DataTable can belong to only one DataSet. MeslekOdasiDoldur must therefore return
            // a table that no other DataSet already holds.
            temSPType.Data.Tables.Add(temDT);
            return temSPType;
        }
    }
}
