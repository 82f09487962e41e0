/*
 * Web-service operations for personnel placed in a management chart: a read by id, a save with
 * registry-number checks, cancel, the personnel of one chart node, the chart units, and reads or
 * lists of registry records. Every method checks the request's ServisKontrol first. It then
 * delegates to SbtYonSemaPersonelCI, or to SbtYonSemaCI for the unit table. Problems reported as
 * text by the lower layer come back through IslemSonuc and IslemSonucAciklama instead of data.
 */
using Kent.Common;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SbtYonSemaPersonelSV : Lib.CInterface.ISbtYonSemaPersonelSV
    {
        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI PERSONEL OKU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaPersonelType OkuId(Lib.CInterface.SbtYonSemaPersonelType pType)
        {
            Lib.CInterface.SbtYonSemaPersonelType xSonuc = new Lib.CInterface.SbtYonSemaPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            xSonuc.YonSemaPersonelCL = new CIslem.SbtYonSemaPersonelCI().OkuId(pType.YonSemaPersonelCL.Id);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI PERSONEL KAYIT
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaPersonelType Kayit(Lib.CInterface.SbtYonSemaPersonelType pType)
        {
            // xKontrol holds the message from whichever check ran last. Kayit returns early,
            // without saving, as soon as either check reports a message.
            string xKontrol = "";
            Lib.CInterface.SbtYonSemaPersonelType xSonuc = new Lib.CInterface.SbtYonSemaPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // An Id that KentLong converts to 0 marks a new assignment, and only then do the two
            // registry checks run. Updates of an existing Id skip them.
            if (ObjeDonustur.KentLong(pType.YonSemaPersonelCL.Id) == 0)
            {
                // The first check uses BvkSicilId alone. A non-empty message ends the call with
                // IslemSonuc set to true and that text.
                xKontrol = new CIslem.SbtYonSemaPersonelCI().SicilVarmiKontrol(pType.YonSemaPersonelCL.BvkSicilId);
                if (xKontrol.Length > 0)
                {
                    xSonuc.IslemSonuc = true;
                    xSonuc.IslemSonucAciklama = xKontrol;
                    return xSonuc;
                }

                // The second check pairs BvkSicilId with the chart node in SbtYonSemaId. It runs
                // only when the first check returned an empty string.
                xKontrol = new CIslem.SbtYonSemaPersonelCI().SicilKayitKontrol(pType.YonSemaPersonelCL.BvkSicilId, pType.YonSemaPersonelCL.SbtYonSemaId);
                if (xKontrol.Length > 0)
                {
                    xSonuc.IslemSonuc = true;
                    xSonuc.IslemSonucAciklama = xKontrol;
                    return xSonuc;
                }
            }

            // This line is reached for updates and for new records that passed both checks. The
            // saved object becomes YonSemaPersonelCL.
            xSonuc.YonSemaPersonelCL = new CIslem.SbtYonSemaPersonelCI().Kayit(pType.YonSemaPersonelCL, pType.ServisKontrol);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI PERSONEL IPTAL
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaPersonelType Iptal(Lib.CInterface.SbtYonSemaPersonelType pType)
        {
            Lib.CInterface.SbtYonSemaPersonelType xSonuc = new Lib.CInterface.SbtYonSemaPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Cancel works by Id only. A non-empty return string is reported with IslemSonuc set
            // to true, and an empty one leaves the response at its initial values.
            string xKontrol = new CIslem.SbtYonSemaPersonelCI().Iptal(pType.YonSemaPersonelCL.Id, pType.ServisKontrol);
            if (xKontrol.Length > 0)
            {
                xSonuc.IslemSonuc = true;
                xSonuc.IslemSonucAciklama = xKontrol;
            }
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI PERSONEL TABLE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaPersonelType ListeTable(Lib.CInterface.SbtYonSemaPersonelType pType)
        {
            Lib.CInterface.SbtYonSemaPersonelType xSonuc = new Lib.CInterface.SbtYonSemaPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Personnel for the chart node in SbtYonSemaId are added as a table to Data.
            xSonuc.Data.Tables.Add(new CIslem.SbtYonSemaPersonelCI().ListeTable(pType.YonSemaPersonelCL.SbtYonSemaId));
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI BIRIM TABLE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaPersonelType BirimTable(Lib.CInterface.SbtYonSemaPersonelType pType)
        {
            Lib.CInterface.SbtYonSemaPersonelType xSonuc = new Lib.CInterface.SbtYonSemaPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // This uses SbtYonSemaCI rather than the personnel class and reads nothing from pType
            // except ServisKontrol.
            xSonuc.Data.Tables.Add(new CIslem.SbtYonSemaCI().BirimTable());
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI PERSONEL SICIL OKU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaPersonelType SicilOku(Lib.CInterface.SbtYonSemaPersonelType pType)
        {
            Lib.CInterface.SbtYonSemaPersonelType xSonuc = new Lib.CInterface.SbtYonSemaPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The lookup uses SicilKodu, and the result replaces YonSemaPersonelCL.
            xSonuc.YonSemaPersonelCL = new CIslem.SbtYonSemaPersonelCI().SicilOku(pType.YonSemaPersonelCL.SicilKodu);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI PERSONEL SICIL TABLE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaPersonelType SicilTable(Lib.CInterface.SbtYonSemaPersonelType pType)
        {
            Lib.CInterface.SbtYonSemaPersonelType xSonuc = new Lib.CInterface.SbtYonSemaPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The whole YonSemaPersonelCL is passed to SicilListe as the filter.
            xSonuc.Data.Tables.Add(new CIslem.SbtYonSemaPersonelCI().SicilListe(pType.YonSemaPersonelCL));
            return xSonuc;
        }
    }
}
