/*
 * Supplies the script for FN_EMLAKTHKBEYANYILTUMVERGILER, which adds up TOPLAM over every
 * V_BVKTAHAKKUKTAHSILATDETAY row of the declaration and year, ignoring cancellations.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Total accrued over all tax items of one declaration and year (TAHAKKUK of V_EMLAKBEYANHESAP).
    /// </summary>
    public class VTFn_EmlakThkBeyanYilTumVergiler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // NVL makes an empty match return 0 instead of NULL, the same as the matching cancel
            // and collection functions.
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKTHKBEYANYILTUMVERGILER",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKTHKBEYANYILTUMVERGILER
                     ( nBVKBEYANID NUMBER, nYILI NUMBER)
                     RETURN NUMBER AS
                     nTUTAR NUMBER (18,2);
                     BEGIN
                        SELECT NVL(SUM(TOPLAM),0) INTO nTUTAR FROM V_BVKTAHAKKUKTAHSILATDETAY
                        WHERE BVKBEYANID = nBVKBEYANID AND YILI = nYILI;
                        RETURN nTUTAR;
                     END;"
            };
        }
    }
}
