/*
 * Supplies the script that creates or replaces the FN_EMLAKINSAATASINMAORANI database function.
 * The function takes the building's age as the given year minus its completion year. It follows
 * the building's construction type to that type's group in SBTASINMAPAYICETVELI and returns the
 * group's rate for the age bracket, held to two decimals.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Depreciation rate of a declaration's building in a year: the bracket of the building's age in its construction type's depreciation group.
    /// </summary>
    public class VTFn_EmlakInsaatAsinmaOrani : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Example: a building completed in year Y and asked for Y+12 is 12 years old and gets
            // YAS1115; asked for Y-1 it gets 0. A null completion date makes every comparison
            // unknown, so the ELSE branch returns YAS76. ROWNUM = 1 keeps one row when several
            // match, and with no match SELECT INTO raises NO_DATA_FOUND.
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKINSAATASINMAORANI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKINSAATASINMAORANI
                     ( nBVKBEYANID NUMBER, nYILI NUMBER)
                     RETURN NUMBER AS
                     nYAS NUMBER (18);
                     nORAN NUMBER (18,2);
                     BEGIN
                        SELECT nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI),
                        CASE WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) < 0 THEN 0
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 3 THEN A.YAS0003
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 5 THEN A.YAS0405
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 10 THEN A.YAS0610
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 15 THEN A.YAS1115
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 20 THEN A.YAS1620
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 30 THEN A.YAS2130
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 40 THEN A.YAS3140
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 50 THEN A.YAS4150
                             WHEN nYILI - EXTRACT(YEAR FROM H.BINABITISTARIHI) <= 75 THEN A.YAS5175
                             ELSE A.YAS76 END
                        INTO nYAS, nORAN FROM BVKBEYANHESAPEMLAK H
                        INNER JOIN SBTINSAATTURU T ON T.ID = H.SBTINSAATTURUID
                        INNER JOIN SBTASINMAPAYICETVELI A ON A.KODU = T.ASINMAGRUPKODU
                        WHERE H.BVKBEYANID = nBVKBEYANID AND H.YILI = nYILI AND ROWNUM = 1;
                        RETURN nORAN;
                     END;"
            };
        }
    }
}
