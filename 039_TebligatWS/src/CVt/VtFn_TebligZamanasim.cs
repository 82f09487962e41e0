/*
 * Registers the Oracle function FN_TEBLIGZAMANASIM, which returns the year of the most recent
 * qualifying date for one BVKTAHAKKUKDETAY row, taken from a single source table chosen by nTur.
 * DorlezaVtObje builds a VtFunction whose ObjeAd matches the created function name and whose Sql
 * holds the CREATE OR REPLACE script.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtFn_TebligZamanasim : IVtObje
    {

        #region BelsoftVtObje
        public VtObje DorlezaVtObje()
        {
            VtFunction Me = new VtFunction();
            // Each branch sorts its rows by date descending inside a subquery and takes ROWNUM=1
            // outside it, so the newest date wins, and EXTRACT keeps only its year. The LEFT JOIN
            // acts as an inner join because the WHERE clause tests header columns, which are NULL
            // for unmatched detail rows. Only NO_DATA_FOUND is caught and mapped to 0, so other
            // errors reach the caller. Example for nTur 1: receipts in years Y and Y+1, with the
            // Y+1 receipt cancelled (IPTALDURUMU=1), give Y.
            Me.ObjeAd = "FN_TEBLIGZAMANASIM";
            // nTur selects the source. 1 is the latest non-cancelled receipt, 2 is a served
            // notice, 3 is a served payment order, and 4 is a seizure. Kind 4 does not filter on
            // TEBLIGDURUMU. The 0 default is returned for nTur values outside 1-4 and when no row matches.
            Me.Sql += @"CREATE OR REPLACE FUNCTION FN_TEBLIGZAMANASIM
                     ( nTur Number,nTahakkukDetayId Number )                    
                                   RETURN NUMBER AS
                     nYILI Number; 
                     BEGIN

                     nYILI := 0;
                     BEGIN            
                     
                     
                     IF nTur=1 THEN 
                       SELECT EXTRACT(YEAR FROM MAKBUZTARIHI) INTO nYILI FROM (
                        SELECT B.MAKBUZTARIHI  FROM BVKTAHSILATMAKBUZDETAY D
                        LEFT JOIN BVKTAHSILATMAKBUZBASLIK B  ON D.BVKTAHSILATMAKBUZBASLIKID=B.ID 
                        WHERE   D.BVKTAHAKKUKDETAYID=nTahakkukDetayId AND B.IPTALDURUMU=0
                        ORDER BY  B.MAKBUZTARIHI DESC) WHERE ROWNUM=1;
                     END IF;
                     IF nTur=2 THEN 
                        SELECT EXTRACT(YEAR FROM TEBLIGTARIHI) INTO nYILI FROM (
                        SELECT B.TEBLIGTARIHI,  B.TEBLIGDURUMU  FROM BVKTEBIHBARNAMEDETAY D
                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B  ON D.BVKTEBIHBARNAMEBASLIKID=B.ID 
                        WHERE   D.BVKTAHAKKUKDETAYID=nTahakkukDetayId AND B.TEBLIGTARIHI IS NOT NULL AND B.TEBLIGDURUMU=1
                        ORDER BY  B.TEBLIGTARIHI DESC) WHERE ROWNUM=1;
                     END IF;
                     
                     
                     IF nTur=3 THEN 
                       SELECT EXTRACT(YEAR FROM TEBLIGTARIHI) INTO nYILI FROM (
                        SELECT B.TEBLIGTARIHI,  B.TEBLIGDURUMU  FROM BVKTEBODEMEDETAY D
                        LEFT JOIN BVKTEBODEMEBASLIK B  ON D.BVKTEBODEMEBASLIKID=B.ID 
                        WHERE   D.BVKTAHAKKUKDETAYID=nTahakkukDetayId AND B.TEBLIGTARIHI IS NOT NULL  AND B.TEBLIGDURUMU=1
                        ORDER BY  B.TEBLIGTARIHI DESC) WHERE ROWNUM=1;
                     END IF;
                     
                     IF nTur=4 THEN 
                       SELECT EXTRACT(YEAR FROM TEBLIGTARIHI) INTO nYILI FROM (
                        SELECT B.TEBLIGTARIHI,  B.TEBLIGDURUMU  FROM BVKTEBHACIZDETAY D
                        LEFT JOIN BVKTEBHACIZBASLIK B  ON D.BVKTEBHACIZBASLIKID=B.ID 
                        WHERE   D.BVKTAHAKKUKDETAYID=nTahakkukDetayId AND B.TEBLIGTARIHI IS NOT NULL
                        ORDER BY  B.TEBLIGTARIHI DESC) WHERE ROWNUM=1;
                     END IF;
                   EXCEPTION
                     WHEN NO_DATA_FOUND THEN
                       nYILI := 0;
                   END;       
                  
                Return nYILI;
           END;";
            return Me;
        }
    }
    #endregion
}
