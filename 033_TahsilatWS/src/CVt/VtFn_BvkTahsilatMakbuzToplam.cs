/*
 * Builds the SQL for FN_TAHSILATMAKBUZTOPLAM, which totals SONUCTOPLAM over all detail rows of one
 * receipt header, with no cancellation or section filter.
 */
namespace Tahsilat.WS.CVt
{
    public class VtFn_BvkTahsilatMakbuzToplam : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction VtFunction1 = new BelmeRo.Lib.Vt.VtFunction();
            VtFunction1.ObjeAd = "FN_TAHSILATMAKBUZTOPLAM";

            // The header filter sits in the last join's ON clause; with inner joins this still
            // limits the sum to that header. Detail rows whose tahakkuk detail, tahakkuk header or
            // declaration is missing are left out. An empty result returns NULL.
            VtFunction1.Sql = @"CREATE OR REPLACE FUNCTION FN_TAHSILATMAKBUZTOPLAM
                     ( nTahsilatBaskikID NUMBER )
                     RETURN NUMBER AS
                     nToplam NUMBER (18,2);
                       BEGIN
                          SELECT SUM (MD.SONUCTOPLAM) into nToplam
                          FROM BVKTAHSILATMAKBUZBASLIK MB
                          INNER JOIN BVKTAHSILATMAKBUZDETAY MD ON MB.ID=MD.BVKTAHSILATMAKBUZBASLIKID
                          INNER JOIN  BVKTAHAKKUKDETAY TD ON MD.BVKTAHAKKUKDETAYID=TD.ID
                          INNER JOIN  BVKTAHAKKUKBASLIK TB ON TD.BVKTAHAKKUKBASLIKID=TB.ıD 
                          INNER JOIN   BVKBEYAN B ON TB.BVKBEYANID=B.ID
                             AND MB.ID=nTahsilatBaskikID;
                  

                     RETURN nToplam;
 
                     END;";

            //--------------------------------------------------
            return VtFunction1;
        }
    }
}
