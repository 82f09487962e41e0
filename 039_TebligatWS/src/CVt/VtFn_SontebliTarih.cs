/*
 * Registers the Oracle function FN_SONTEBLITARIH, which looks at one BVKTAHAKKUKDETAY id across
 * the BVKTEBHACIZ, BVKTEBODEME and BVKTEBIHBARNAME detail/header pairs and reports on the row with
 * the latest BELGETARIHI. DorlezaVtObje only builds the VtFunction: ObjeAd names it and Sql holds
 * the CREATE OR REPLACE script. Because the script uses CREATE OR REPLACE, it can be run again
 * over an existing version.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtFn_SontebliTarih : IVtObje
    {

        #region BelsoftVtObje
        public VtObje DorlezaVtObje()
        {
            VtFunction Me = new VtFunction();
            Me.ObjeAd = "FN_SONTEBLITARIH";
            // pTur 1 returns the label ('Haciz', 'Odeme Emri' or 'İhbarname') of the newest row,
            // and pTur 2 returns that row's BELGETARIHI formatted as DD/MM/YYYY. ROWNUM=1 sits
            // outside the ordered subquery so that it takes the first row after sorting, not an
            // arbitrary one. For example, if the payment-order date is later than the seizure
            // date, pTur 1 gives 'Odeme Emri' and pTur 2 gives that date. When nothing matches,
            // the NO_DATA_FOUND error falls into WHEN OTHERS, which sets the empty result; any
            // other pTur value also returns it.
            Me.Sql += @"CREATE OR REPLACE FUNCTION FN_SONTEBLITARIH
                     ( pTur Number , pBvkTahakkukDetayId Number)
                    RETURN VARCHAR2 AS
                    sSonuc VARCHAR2(100);
                    
                    
                    BEGIN
                  
                    sSonuc:='';
                    if pTur=1 
                        then 
                            BEGIN 
                            SELECT TUR into sSonuc FROM (
                            SELECT 'Haciz' TUR, B.BELGETARIHI
                            FROM BVKTEBHACIZDETAY  D
                            INNER JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID=B.ID
                            WHERE D.BVKTAHAKKUKDETAYID=pBvkTahakkukDetayId
                            union all
                            SELECT 'Odeme Emri' TUR, B.BELGETARIHI
                            FROM BVKTEBODEMEDETAY  D
                            INNER JOIN BVKTEBODEMEBASLIK B ON D.BVKTEBODEMEBASLIKID=B.ID
                            WHERE D.BVKTAHAKKUKDETAYID=pBvkTahakkukDetayId
                            union all
                            SELECT 'İhbarname' TUR, B.BELGETARIHI
                            FROM BVKTEBIHBARNAMEDETAY  D
                            INNER JOIN BVKTEBIHBARNAMEBASLIK B ON D.BVKTEBIHBARNAMEBASLIKID=B.ID
                            WHERE D.BVKTAHAKKUKDETAYID=pBvkTahakkukDetayId ORDER BY BELGETARIHI DESC)  WHERE ROWNUM=1;
                                    
                                EXCEPTION WHEN OTHERS THEN sSonuc:='';
                            END;
                    end if;
                    if pTur=2 
                        then 
                            BEGIN 
                            
                            SELECT TO_CHAR(BELGETARIHI,'DD/MM/YYYY') into sSonuc FROM (
                            SELECT B.BELGETARIHI
                            FROM BVKTEBHACIZDETAY  D
                            INNER JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID=B.ID
                            WHERE D.BVKTAHAKKUKDETAYID=pBvkTahakkukDetayId
                            union all
                            SELECT B.BELGETARIHI
                            FROM BVKTEBODEMEDETAY  D
                            INNER JOIN BVKTEBODEMEBASLIK B ON D.BVKTEBODEMEBASLIKID=B.ID
                            WHERE D.BVKTAHAKKUKDETAYID=pBvkTahakkukDetayId
                            union all
                            SELECT B.BELGETARIHI
                            FROM BVKTEBIHBARNAMEDETAY  D
                            INNER JOIN BVKTEBIHBARNAMEBASLIK B ON D.BVKTEBIHBARNAMEBASLIKID=B.ID
                            WHERE D.BVKTAHAKKUKDETAYID=pBvkTahakkukDetayId ORDER BY BELGETARIHI DESC)  WHERE ROWNUM=1;
                                    
                                EXCEPTION WHEN OTHERS THEN sSonuc:='';
                            END;
                    end if;

                    Return sSonuc;                             
                    END;";
            return Me;
        }
    }
    #endregion
}
