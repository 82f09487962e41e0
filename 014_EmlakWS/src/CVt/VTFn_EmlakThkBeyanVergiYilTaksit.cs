/*
 * Supplies the script for FN_EMLAKTHKBEYANVERGIYILTAKSIT, which nets accrual against cancellation
 * row by row in V_BVKTAHAKKUKTAHSILATDETAY for one instalment.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Accrued less cancelled over all tax items of one declaration, year and instalment.
    /// </summary>
    public class VTFn_EmlakThkBeyanVergiYilTaksit : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The inner NVLs count a missing amount as 0 and the outer one gives 0 with no rows;
            // rows of 100/30 and 50/null net to 70 + 50 = 120.
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKTHKBEYANVERGIYILTAKSIT",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKTHKBEYANVERGIYILTAKSIT
                     ( nBVKBEYANID NUMBER, nYILI NUMBER, nTAKSITNO NUMBER)
                     RETURN NUMBER AS
                     nTUTAR NUMBER (18,2);
                     BEGIN
                        SELECT NVL(SUM(NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0)),0) INTO nTUTAR FROM V_BVKTAHAKKUKTAHSILATDETAY
                        WHERE BVKBEYANID = nBVKBEYANID AND YILI = nYILI AND TAKSITNO = nTAKSITNO;
                        RETURN nTUTAR;
                     END;"
            };
        }
    }
}
