/*
 * Supplies the script for the function registered as FN_EMLAKIPTBEYANTECILYILTAKSIT. It sums
 * IPTALTOPLAM of cancellation details that carry a deferral header, reaching the declaration
 * through the accrual detail and its header. Year and instalment are matched on the accrual
 * detail.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Amount of one declaration, year and instalment cancelled into a deferral (tecil), read by V_EMLAKBEYANHESAP as TAKSITTECIL1/2.
    /// </summary>
    public class VTFn_EmlakThkBeyanTecilYilTaksit : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // There is no NVL here, so when no cancellation matches, the function returns NULL
            // rather than 0.
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKIPTBEYANTECILYILTAKSIT",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKIPTBEYANTECILYILTAKSIT
                     ( nBVKBEYANID NUMBER, nYILI NUMBER, nTAKSITNO NUMBER)
                     RETURN NUMBER AS
                     nTUTAR NUMBER (18,2);
                     BEGIN
                        SELECT SUM(IPD.IPTALTOPLAM) INTO nTUTAR
                        FROM BVKTAHAKKUKIPTALDETAY IPD
                        INNER JOIN BVKTAHAKKUKDETAY TD ON IPD.BVKTAHAKKUKDETAYID = TD.ID
                        INNER JOIN BVKTAHAKKUKBASLIK TB ON TD.BVKTAHAKKUKBASLIKID = TB.ID
                        WHERE TB.BVKBEYANID = nBVKBEYANID AND TD.YILI = nYILI AND TD.TAKSITNO = nTAKSITNO
                        AND IPD.BVKTAHAKKUKTECILBASLIKID IS NOT NULL;
                        RETURN nTUTAR;
                     END;"
            };
        }
    }
}
