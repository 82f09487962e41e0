/*
 * Manages which tax items are assigned to service users. It lists users with the count of items
 * each holds, reads one tax item or one user's assignments, and saves an assignment set. Every
 * method runs the request check on pType.ServisKontrol before doing any work.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    #region Using Directives
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;

    using SabitTanitimlar.Lib.CInterface;

    using System.Data;

    #endregion

    public class SbtKulaniciVergiKalemleriSV : ISbtKulaniciVergiKalemleriSV
    {

        public SbtKulaniciVergiKalemleriType Kullanicilar(SbtKulaniciVergiKalemleriType pType)
        {
            SbtKulaniciVergiKalemleriType carimDonus = new SbtKulaniciVergiKalemleriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The LEFT JOIN keeps users who have no assigned items, and NVL turns their missing
            // count into 0. A user with three rows in SBTKULANICIVERGIKALEMI gets SAYI 3, while
            // one with none gets SAYI 0.
            string sorgu = @"SELECT K.ID,K.KODU,K.ADI,NVL(V.SAYI,0) SAYI FROM SERVISKULLANICI K 
                            LEFT JOIN (SELECT KULLANICIID,COUNT(*) SAYI  FROM SBTKULANICIVERGIKALEMI GROUP BY KULLANICIID ) V ON K.ID = V.KULLANICIID";

            // The filter is added only for a non-empty AramaKodu, and single quotes are doubled
            // inside it. For example, O'N becomes WHERE K.KODU LIKE '%O''N%'.
            if (pType.AramaKodu.Length > 0)
                sorgu = sorgu + " WHERE K.KODU LIKE '%" + pType.AramaKodu.Replace("'", "''") + "%'";
            sorgu += " ORDER BY K.KODU";

            DataTable dtGetir = VtIslem.ExecuteReader(sorgu);
            // The table is given a fixed name so that clients can find it in Data.Tables as
            // SERVISKULLANICI.
            dtGetir.TableName = "SERVISKULLANICI";
            carimDonus.Data.Tables.Add(dtGetir);

            return carimDonus;
        }

        public SbtKulaniciVergiKalemleriType VergiKalemiOku(SbtKulaniciVergiKalemleriType pType)
        {
            SbtKulaniciVergiKalemleriType carimDonus = new SbtKulaniciVergiKalemleriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only OKUID and OKUKEY are recognised. Any other VergiKalemiOkumaSekli leaves
            // VergiKalemi at the response's default.
            if (pType.VergiKalemiOkumaSekli == "OKUID")
            {
                carimDonus.VergiKalemi = new WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            }
            if (pType.VergiKalemiOkumaSekli == "OKUKEY")
            {
                carimDonus.VergiKalemi = new WS.CIslem.SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            }
            return carimDonus;
        }

        public SbtKulaniciVergiKalemleriType KullaniciOku(SbtKulaniciVergiKalemleriType pType)
        {
            SbtKulaniciVergiKalemleriType carimDonus = new SbtKulaniciVergiKalemleriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            carimDonus.Liste = new WS.CIslem.SbtKulaniciVergiKalemleriCI().KullaniciOku(pType.KullaniciId);
            return carimDonus;
        }

        public SbtKulaniciVergiKalemleriType Kayit(SbtKulaniciVergiKalemleriType pType)
        {
            // A tick-based log number is stamped onto pType before the whole request object is
            // passed to the save helper. The returned response carries no data.
            string paramLogNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.LogIslemNo = paramLogNo;

            SbtKulaniciVergiKalemleriType carimDonus = new SbtKulaniciVergiKalemleriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new WS.CIslem.SbtKulaniciVergiKalemleriCI().Kayit(pType);
            return carimDonus;
        }
    }
}
