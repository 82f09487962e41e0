using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_BVKSICILADRESID, the building-unit id of a taxpayer's correspondence address:
    /// YAZISMAADRESI 1 to 4 picks NUMBAGIMSIZBOLUMID to NUMBAGIMSIZBOLUMID4 as FN_BVKSICILADRES
    /// does; any other choice, or no row, gives 0.
    /// </summary>
    public class VtFn_BvkSicilAdresId : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_BVKSICILADRESID";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKSICILADRESID
                     ( nSicilID Number )
                     RETURN NUMBER AS
                     xYazisma NUMBER(2,0);
                     xBagimsizBolumID NUMBER(18,0);

                     BEGIN
                     xBagimsizBolumID := 0;
                     BEGIN
                     SELECT S.YAZISMAADRESI,
                            DECODE(S.YAZISMAADRESI, 1, S.NUMBAGIMSIZBOLUMID, 2, S.NUMBAGIMSIZBOLUMID2,
                                                    3, S.NUMBAGIMSIZBOLUMID3, 4, S.NUMBAGIMSIZBOLUMID4, 0)
                       INTO xYazisma, xBagimsizBolumID
                       FROM BVKSICIL S WHERE S.ID = nSicilID;
                     EXCEPTION WHEN OTHERS THEN xBagimsizBolumID := 0;
                     END;

                     Return NVL(xBagimsizBolumID, 0);
                     END;";
            return vtFonk;
        }
    }
}
