/*
 * Handles wear allowance records. Islem reads one by id or by code. DataYukle passes the whole
 * request, tagged with a tick-based log number, to SbtAsinmaPayiCI.DataYukle. Both run the
 * identity check on ServisKontrol first.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntAsinmaPayiSV için Açıklama özeti
    /// </summary>
    public class TntAsinmaPayiSV : ITntAsinmaPayiSV
    {
        /// <summary>
        /// Commands other than the exact strings OKUID and OKUKEY return null.
        /// </summary>
        public SbtAsinmaPayiType Islem(string komut, SbtAsinmaPayiType pType)
        {
            SbtAsinmaPayiType temSPType = new SbtAsinmaPayiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.AsinmaPayi = (new SbtAsinmaPayiCI()).OkuId(pType.AsinmaPayi.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.AsinmaPayi = (new SbtAsinmaPayiCI()).OkuKey(pType.AsinmaPayi.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtAsinmaPayiType DataYukle(SbtAsinmaPayiType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.LogIslemNo = logIslemNo;
            // This instance is discarded two lines below. The method returns the object produced
            // by SbtAsinmaPayiCI.DataYukle, so any field the caller relies on must be set there.
            SbtAsinmaPayiType temSPType = new SbtAsinmaPayiType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            temSPType = (new SbtAsinmaPayiCI()).DataYukle(pType);
            return (temSPType);
        }
    }
}
