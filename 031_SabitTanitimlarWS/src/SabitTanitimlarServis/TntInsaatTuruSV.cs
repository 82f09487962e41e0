/*
 * Gives read access to construction type records. Islem answers OKUID and OKUKEY lookups with a
 * fresh SbtInsaatTuruType. DataYukle passes the request to SbtInsaatTuruCI.DataYukle. Both run
 * IstekKontrol on ServisKontrol first.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntInsaatTuruSV için Açıklama özeti
    /// </summary>
    public class TntInsaatTuruSV : ITntInsaatTuruSV
    {
        /// <summary>
        /// Any command string other than OKUID or OKUKEY returns null, including either of them in
        /// a different letter case.
        /// </summary>
        public SbtInsaatTuruType Islem(string komut, SbtInsaatTuruType pType)
        {
            SbtInsaatTuruType temSPType = new SbtInsaatTuruType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.InsaatTuru = (new SbtInsaatTuruCI()).OkuId(pType.InsaatTuru.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.InsaatTuru = (new SbtInsaatTuruCI()).OkuKey(pType.InsaatTuru.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtInsaatTuruType DataYukle(SbtInsaatTuruType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The tick count of DateTime.Now, converted to text, becomes the request's LogIslemNo
            // before the identity check and before DataYukle sees it.
            pType.LogIslemNo = logIslemNo;
            SbtInsaatTuruType temSPType = new SbtInsaatTuruType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType = (new SbtInsaatTuruCI()).DataYukle(pType);
            return (temSPType);

        }
       
    }
}
