/*
 * Serves vehicle brand records. Each public method first runs ServisIstekIslemCI.IstekKontrol on
 * the caller's ServisKontrol, then hands the work to a new SbtAracMarkaCI and wraps the answer in
 * a fresh SbtAracMarkaType. Islem dispatches on a command string to read by id or code, save,
 * cancel or move first/previous/next/last. Liste and GridListe run the same search and return it
 * as a list or as a DataTable. Nothing is kept between calls, so the methods can be called in any
 * order.
 */
using System.Data;
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntAracMarkaSV için Açıklama özeti
    /// </summary>
    public class TntAracMarkaSV : ITntAracMarkaSV
    {
        /// <summary>
        /// Commands are matched with case-sensitive string equality. "okuid", or any unknown
        /// command, falls through to the final else, and the caller receives null instead of a
        /// wrapper.
        /// </summary>
        public SbtAracMarkaType Islem(string komut, SbtAracMarkaType pType)
        {
            // A log operation number is built from the current tick count and stamped on the
            // incoming record before the identity check. This happens for every command, reads
            // included, so pType.AracMarka must not be null even for OKUID.
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.AracMarka.LogIslemNo = logIslemNo;
            SbtAracMarkaType temSPType = new SbtAracMarkaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.AracMarka = (new SbtAracMarkaCI()).OkuId(pType.AracMarka.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.AracMarka = (new SbtAracMarkaCI()).OkuKey(pType.AracMarka.Kodu);
                return (temSPType);
            }
            else if (komut == "KAYIT")
            {
                temSPType.AracMarka = (new SbtAracMarkaCI()).Kayit(pType.AracMarka, pType.ServisKontrol);
                return (temSPType);
            }
            else if (komut == "IPTAL")
            {
                temSPType.AracMarka = (new SbtAracMarkaCI()).Iptal(pType.AracMarka, pType.ServisKontrol);
                // The outcome flag comes from Iptal's text. Any non-empty SonucAciklama sets
                // IslemSonuc to true and copies the text to IslemSonucAciklama. An empty one
                // leaves both at the new wrapper's defaults.
                if (temSPType.AracMarka.SonucAciklama.Length > 0)
                {
                    temSPType.IslemSonuc = true;
                    temSPType.IslemSonucAciklama = temSPType.AracMarka.SonucAciklama;
                }
                return (temSPType);
            }
            else if ((komut == "KAYITILK") || (komut == "KAYITONCEKI") || (komut == "KAYITSONRAKI") || (komut == "KAYITSON"))
            {
                temSPType.AracMarka = (new SbtAracMarkaCI()).KayitKonumlan(komut, pType.AracMarka.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtAracMarkaType Liste(SbtAracMarkaType pType)
        {
            SbtAracMarkaType temSPType = new SbtAracMarkaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.Liste = (new SbtAracMarkaCI()).Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return (temSPType);
        }

        public SbtAracMarkaType GridListe(SbtAracMarkaType paramIslem)
        {
            SbtAracMarkaType temSPType = new SbtAracMarkaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            //-----------------------------------------------------
            DataTable temDT = (new SbtAracMarkaCI()).AracMarkaDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            temSPType.Data.Tables.Add(temDT);
            return temSPType;
        }

        
    }
}
