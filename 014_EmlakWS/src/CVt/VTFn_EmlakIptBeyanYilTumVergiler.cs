/*
 * Supplies the script for FN_EMLAKIPTBEYANYILTUMVERGILER, which adds up IPTALTOPLAM of every
 * V_BVKTAHAKKUKTAHSILATDETAY row for the declaration and year, across all instalments.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Total cancelled over all tax items of one declaration and year (IPTAL of V_EMLAKBEYANHESAP).
    /// </summary>
    public class VTFn_EmlakIptBeyanYilTumVergiler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // NVL turns a sum over no rows into 0, so a declaration with nothing cancelled returns
            // 0 rather than NULL.
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKIPTBEYANYILTUMVERGILER",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKIPTBEYANYILTUMVERGILER
                     ( nBVKBEYANID NUMBER, nYILI NUMBER)
                     RETURN NUMBER AS
                     nTUTAR NUMBER (18,2);
                     BEGIN
                        SELECT NVL(SUM(IPTALTOPLAM),0) INTO nTUTAR FROM V_BVKTAHAKKUKTAHSILATDETAY
                        WHERE BVKBEYANID = nBVKBEYANID AND YILI = nYILI;
                        RETURN nTUTAR;
                     END;"
            };
        }
    }
}
