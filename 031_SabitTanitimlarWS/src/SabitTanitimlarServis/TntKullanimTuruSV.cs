/*
 * Gives read access to usage type records. Islem returns a single record looked up by id for OKUID
 * or by code for OKUKEY. DataYukle stamps the request with a tick-based LogIslemNo and forwards it
 * to SbtKullanimTuruCI.DataYukle. IstekKontrol checks ServisKontrol at the start of both.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntKullanimTuruSV için Açıklama özeti
    /// </summary>
    public class TntKullanimTuruSV : ITntKullanimTuruSV
    {
        /// <summary>
        /// Returns null rather than throwing for any command other than OKUID or OKUKEY.
        /// </summary>
        public SbtKullanimTuruType Islem(string komut, SbtKullanimTuruType pType)
        {
            SbtKullanimTuruType temSPType = new SbtKullanimTuruType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.KullanimTuru = (new SbtKullanimTuruCI()).OkuId(pType.KullanimTuru.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.KullanimTuru = (new SbtKullanimTuruCI()).OkuKey(pType.KullanimTuru.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtKullanimTuruType DataYukle(SbtKullanimTuruType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.LogIslemNo = logIslemNo;
            // This placeholder lasts only until the DataYukle call below replaces it. The caller
            // gets the object SbtKullanimTuruCI returns.
            SbtKullanimTuruType temSPType = new SbtKullanimTuruType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType = (new SbtKullanimTuruCI()).DataYukle(pType);
            return (temSPType);

        }
       
    }
}
