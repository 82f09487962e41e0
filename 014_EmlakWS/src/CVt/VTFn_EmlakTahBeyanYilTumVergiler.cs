/*
 * Supplies the script for FN_EMLAKTAHBEYANYILTUMVERGILER, which adds up TAHSILATTOPLAM of every
 * V_BVKTAHAKKUKTAHSILATDETAY row for the declaration and year, whatever the instalment.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Total collected over all tax items of one declaration and year (TAHSILAT of V_EMLAKBEYANHESAP).
    /// </summary>
    public class VTFn_EmlakTahBeyanYilTumVergiler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // With no matching rows SUM is NULL, and NVL turns that into 0, so callers always get
            // a number.
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKTAHBEYANYILTUMVERGILER",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKTAHBEYANYILTUMVERGILER
                     ( nBVKBEYANID NUMBER, nYILI NUMBER)
                     RETURN NUMBER AS
                     nTUTAR NUMBER (18,2);
                     BEGIN
                        SELECT NVL(SUM(TAHSILATTOPLAM),0) INTO nTUTAR FROM V_BVKTAHAKKUKTAHSILATDETAY
                        WHERE BVKBEYANID = nBVKBEYANID AND YILI = nYILI;
                        RETURN nTUTAR;
                     END;"
            };
        }
    }
}
