/*
 * Gives read access to construction class records. Islem looks one up by id or code. DataYukle
 * tags the request with a tick-based LogIslemNo, forwards it to SbtInsaatSinifiCI.DataYukle and
 * returns the result as is. Both verify ServisKontrol with IstekKontrol before any data call.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntInsaatSinifiSV için Açıklama özeti
    /// </summary>
    public class TntInsaatSinifiSV : ITntInsaatSinifiSV
    {
        /// <summary>
        /// Only the exact, case-sensitive commands OKUID and OKUKEY are handled; anything else
        /// yields null.
        /// </summary>
        public SbtInsaatSinifiType Islem(string komut, SbtInsaatSinifiType pType)
        {
            SbtInsaatSinifiType temSPType = new SbtInsaatSinifiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.InsaatSinifi = (new SbtInsaatSinifiCI()).OkuId(pType.InsaatSinifi.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.InsaatSinifi = (new SbtInsaatSinifiCI()).OkuKey(pType.InsaatSinifi.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtInsaatSinifiType DataYukle(SbtInsaatSinifiType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.LogIslemNo = logIslemNo;
            // This empty wrapper is overwritten by the DataYukle result below, so it never reaches
            // the caller.
            SbtInsaatSinifiType temSPType = new SbtInsaatSinifiType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType = (new SbtInsaatSinifiCI()).DataYukle(pType);
            return (temSPType);

        }
       
    }
}
