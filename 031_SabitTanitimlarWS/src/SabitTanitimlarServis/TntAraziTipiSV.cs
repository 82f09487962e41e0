/*
 * Gives read access to land type records. Islem looks one up by id or code, DataYukle hands the
 * whole request to SbtAraziTipiCI.DataYukle, and Liste returns search results as a table in
 * dtListe. Each method runs the identity check on ServisKontrol before any data call.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntAraziTipiSV için Açıklama özeti
    /// </summary>
    public class TntAraziTipiSV : ITntAraziTipiSV
    {
        /// <summary>
        /// Only OKUID and OKUKEY are handled, and they are compared case-sensitively; any other
        /// command returns null.
        /// </summary>
        public SbtAraziTipiType Islem(string komut, SbtAraziTipiType pType)
        {
            SbtAraziTipiType temSPType = new SbtAraziTipiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.AraziTipi = (new SbtAraziTipiCI()).OkuId(pType.AraziTipi.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.AraziTipi = (new SbtAraziTipiCI()).OkuKey(pType.AraziTipi.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtAraziTipiType DataYukle(SbtAraziTipiType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The tick-based log number is set on the request itself rather than on a nested
            // record, and before the identity check.
            pType.LogIslemNo = logIslemNo;
            // This instance is replaced by whatever SbtAraziTipiCI.DataYukle returns, so the
            // caller gets that object, not this fresh wrapper.
            SbtAraziTipiType temSPType = new SbtAraziTipiType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType = (new SbtAraziTipiCI()).DataYukle(pType);
            return (temSPType);

        }
        public SbtAraziTipiType Liste(SbtAraziTipiType pType)
        {
            SbtAraziTipiType temSPType = new SbtAraziTipiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.dtListe = (new SbtAraziTipiCI()).AraziTipiDoldur(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return (temSPType);
        }
    }
}
