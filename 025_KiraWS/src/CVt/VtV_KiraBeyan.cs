/*
 * Builds the definition of a database view named V_KIRABEYAN and hands it back as a VtObje. The
 * single method creates a VtView, gives it the view's name and its full CREATE OR REPLACE VIEW
 * statement, and returns it without running anything.
 */
using BelmeRo.Lib.Vt;
namespace Kira.WS.CVt
{
    internal class VtV_KiraBeyan : IVtObje
    {
        /// <summary>
        /// Each call builds a new VtView, so the returned object can be changed without affecting
        /// later calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // ObjeAd is the same name that the SQL below creates, so a rename has to change both.
            VtView View = new VtView { ObjeAd = "V_KIRABEYAN" };
            // Because of the INNER JOINs, a BVKBEYAN row appears only if it has a
            // BVKBEYANDETAYKIRA row, a matching KIRAMENKULTANIMI row and a BVKSICIL row. The LEFT
            // JOINs keep the row when KIRAFALIYETTURUID or SBTFIYATGRUBUID is null or matches
            // nothing, and the activity and price group names are then null. The subquery renames
            // the BVKSICIL columns with a SICIL prefix so they don't clash with FT.KODU and the
            // other ADI columns.
            View.Sql = @"CREATE OR REPLACE VIEW V_KIRABEYAN
                      AS
                      SELECT    /* + PARALLEL */
                      B.ID BVKBEYANID,
                      B.SBTBOLGEID,
                      B.NUMBAGIMSIZBOLUMID,
                      B.BEYANTIPI,
                      B.BEYANSIRA,
                      B.SICILBEYANSIRA,
                      FN_BVKBEYANBOLUMTIPI (B.BEYANTIPI) AS BOLUMTIPI,
                      B.BVKSICILID,
                      SICILKODU,
                      SICILADI,
                      SICILSOYADI,
                      SICILTCKIMLIKNO,
                      SICILVERGINO,
                      B.ACIKLAMA AS BEYANACIKLAMA,
                      B.BEYANTARIHI,
                      B.KABULTARIHI,
                      B.BEYANVERILISSEKLI,
                      FN_BVKBEYANKAPANMISMI (B.ID) BEYANKAPANMISMI,
                      FN_BVKBEYANKAPANISTARIHI (B.ID) AS BEYANKAPANISTARIHI,
                      FN_NUMADRES (B.NUMBAGIMSIZBOLUMID) BEYANADRES,
                      BK.SOZLESMEBASLAMATARIHI,
                      BK.SOZLESMEBITISTARIHI,
                      BK.SOZLESMESONTARIHI,
                      BK.NOTERBILGISI,
                      BK.ENCUMENTARIHI,
                      BK.ENCUMENNO,
                      BK.OLURTARIHI,
                      BK.OLURNO,
                      BK.SOZLESMETARIHI,
                      BK.SOZLESMENO,
                      BK.TEMINATTARIHI,
                      BK.TEMINATNO,
                      BK.TEMINATTUTARI,
                      BK.KESINTEMINATTUTARI,
                      BK.KIRAFALIYETTURUID,
                      FT.KODU,
                      FT.ADI KIRAFALIYETTURUADI, 
                      BK.GECIKMEHESAPTURU,
                      BK.GECIKMEORANI,
                      BK.KDVPESINALINIRMI,
                      BK.KIRAMENKULTANIMIID, 
                      MKT.KODU KIRAMENKULTANIMIKODU,
                      MKT.ADI KIRAMENKULTANIMIADI,
                      FG.ADI FIYATGRUBUADI
                      FROM  BVKBEYAN B
                      INNER JOIN BVKBEYANDETAYKIRA BK ON B.ID = BK.BVKBEYANID
                      INNER JOIN KIRAMENKULTANIMI MKT ON BK.KIRAMENKULTANIMIID = MKT.ID
                      LEFT JOIN KIRAFALIYETTURU FT ON BK.KIRAFALIYETTURUID=FT.ID
                      LEFT JOIN SBTFIYATGRUBU FG ON BK.SBTFIYATGRUBUID=FG.ID
                      INNER JOIN (SELECT ID,
                                         KODU AS SICILKODU,
                                         ADI AS SICILADI,
                                         SOYADI AS SICILSOYADI,
                                         TCKIMLIKNO AS SICILTCKIMLIKNO,
                                         VERGINO AS SICILVERGINO
                                    FROM BVKSICIL) S
                         ON B.BVKSICILID = S.ID";
            // The SQL is only stored on the object here and is not run.
            return View;
        }
    }
}
