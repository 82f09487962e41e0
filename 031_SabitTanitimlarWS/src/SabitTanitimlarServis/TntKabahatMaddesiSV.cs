/*
 * Serves misdemeanour article records with a command-driven pattern. Islem reads by id or code,
 * saves, cancels, and steps through records with KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON.
 * Liste returns a list filtered by aramaTuru, aramaKodu and aramaAdi. IstekKontrol runs on
 * ServisKontrol before each SbtKabahatMaddesiCI call, and results come back in a new
 * SbtKabahatMaddesiType.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntKabahatMaddesiSV için Açıklama özeti
    /// </summary>
    public class TntKabahatMaddesiSV : ITntKabahatMaddesiSV
    {
        /// <summary>
        /// Unrecognised commands, compared case-sensitively, return null, but only after the log
        /// number has been written and the identity check has run.
        /// </summary>
        public SbtKabahatMaddesiType Islem(string komut, SbtKabahatMaddesiType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // This line dereferences pType.KabahatMaddesi for every command. A request without the
            // nested record throws here before any command is examined.
            pType.KabahatMaddesi.LogIslemNo = logIslemNo;
            SbtKabahatMaddesiType temSPType = new SbtKabahatMaddesiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.KabahatMaddesi = (new SbtKabahatMaddesiCI()).OkuId(pType.KabahatMaddesi.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.KabahatMaddesi = (new SbtKabahatMaddesiCI()).OkuKey(pType.KabahatMaddesi.Kodu);
                return (temSPType);
            }
            else if (komut == "KAYIT")
            {
                temSPType.KabahatMaddesi = (new SbtKabahatMaddesiCI()).Kayit(pType.KabahatMaddesi, pType.ServisKontrol);
                return (temSPType);
            }
            else if (komut == "IPTAL")
            {
                temSPType.KabahatMaddesi = (new SbtKabahatMaddesiCI()).Iptal(pType.KabahatMaddesi, pType.ServisKontrol);
                // An empty SonucAciklama leaves IslemSonuc and IslemSonucAciklama as the new
                // wrapper set them. Any text sets IslemSonuc to true and passes the text on.
                if (temSPType.KabahatMaddesi.SonucAciklama.Length > 0)
                {
                    temSPType.IslemSonuc = true;
                    temSPType.IslemSonucAciklama = temSPType.KabahatMaddesi.SonucAciklama;
                }
                return (temSPType);
            }
            else if ((komut == "KAYITILK") || (komut == "KAYITONCEKI") || (komut == "KAYITSONRAKI") || (komut == "KAYITSON"))
            {
                temSPType.KabahatMaddesi = (new SbtKabahatMaddesiCI()).KayitKonumlan(komut, pType.KabahatMaddesi.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtKabahatMaddesiType Liste(SbtKabahatMaddesiType pType)
        {
            SbtKabahatMaddesiType temSPType = new SbtKabahatMaddesiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.Liste = (new SbtKabahatMaddesiCI()).Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return (temSPType);
        }
        
    }
}
