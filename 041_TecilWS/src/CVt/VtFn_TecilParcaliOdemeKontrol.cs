/*
 * Supplies the Oracle function FN_TECILPARCALIODEMEKONTROL as a VtFunction whose Sql holds the
 * full CREATE OR REPLACE text. Given a deferral header id, the function pairs each item 90 detail
 * with the item 92 detail of the same declaration and installment number. It totals the
 * non-cancelled receipts on each side and returns 1 if any pair has been paid on one side only,
 * else 0.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtFn_TecilParcaliOdemeKontrol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // ObjeAd repeats the name used in the CREATE statement, so the two must be changed
            // together.
            VtFunction fonk = new VtFunction() { ObjeAd = "FN_TECILPARCALIODEMEKONTROL" };

            // The final WHERE tests columns of both left-joined subqueries, so only pairs with
            // both details present and equal TAKSITNO reach the loop; a header with no such pair
            // returns 0. NVL turns a detail with no receipts into 0, and IPTALDURUMU=0 keeps
            // cancelled receipts out of each sum. DONUS is never reset, so one mismatched pair is
            // enough: installment 2 with 150.00 collected on item 90 and 0 on item 92 gives 1 even
            // if every other pair matches.
            fonk.Sql = @"
                     CREATE OR REPLACE FUNCTION FN_TECILPARCALIODEMEKONTROL
                     (  TECILBASLIKID NUMBER )  
                     RETURN NUMBER AS
                     DONUS NUMBER;
                     XTECILBASLIKID NUMBER;
                     XANAPARATHKDETAYID NUMBER;
                     XTEFETHKDETAYID NUMBER;
                     XTAKSITNO NUMBER;
                     XANAPARATAHSILAT NUMBER(18,2);
                     XTEFEUFETAHSILAT NUMBER(18,2);
                     BEGIN  
                    DONUS:=0;

                       DECLARE CURSOR KONUM IS    
                                        SELECT TTB.ID, AP.BVKTAHAKKUKDETAYID AS ANAPARADETAYID, TU.BVKTAHAKKUKDETAYID AS TEFEDETAYID, TU.TAKSITNO
                                        FROM BVKTAHAKKUKTECILBASLIK TTB 
                                        LEFT JOIN (SELECT TB.BVKBEYANID, TD.ID AS BVKTAHAKKUKDETAYID, TD.TAKSITNO
                                                    FROM BVKTAHAKKUKBASLIK TB 
                                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID
                                                    WHERE TD.SBTVERGIKALEMIID =90) AP ON TTB.BVKBEYANID=AP.BVKBEYANID
                                        LEFT JOIN (SELECT TB.BVKBEYANID, TD.ID AS BVKTAHAKKUKDETAYID, TD.TAKSITNO
                                                    FROM BVKTAHAKKUKBASLIK TB 
                                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID
                                                    WHERE TD.SBTVERGIKALEMIID =92) TU ON TTB.BVKBEYANID=TU.BVKBEYANID
                                                    WHERE TU.TAKSITNO=AP.TAKSITNO AND AP.BVKTAHAKKUKDETAYID IS NOT NULL AND TU.BVKTAHAKKUKDETAYID IS NOT NULL AND TTB.ID=TECILBASLIKID;
       
                       BEGIN  OPEN KONUM; 
                         LOOP FETCH KONUM INTO XTECILBASLIKID,XANAPARATHKDETAYID,XTEFETHKDETAYID,XTAKSITNO;
                            EXIT WHEN KONUM%NOTFOUND;
        
                            SELECT NVL(SUM(MD.TOPLAM),0) AS TOPLAM INTO XANAPARATAHSILAT 
                            FROM BVKTAHSILATMAKBUZDETAY MD 
                            LEFT JOIN BVKTAHSILATMAKBUZBASLIK MB ON MB.ID=MD.BVKTAHSILATMAKBUZBASLIKID 
                            WHERE MB.IPTALDURUMU=0 AND MD.BVKTAHAKKUKDETAYID= XANAPARATHKDETAYID;
        
                            SELECT NVL(SUM(MD.TOPLAM),0) AS TOPLAM INTO XTEFEUFETAHSILAT 
                            FROM BVKTAHSILATMAKBUZDETAY MD 
                            LEFT JOIN BVKTAHSILATMAKBUZBASLIK MB ON MB.ID=MD.BVKTAHSILATMAKBUZBASLIKID 
                            WHERE MB.IPTALDURUMU=0 AND MD.BVKTAHAKKUKDETAYID= XTEFETHKDETAYID;
        
                            IF XANAPARATAHSILAT>0 AND XTEFEUFETAHSILAT=0 THEN DONUS:=1; END IF;
                            IF XANAPARATAHSILAT=0 AND XTEFEUFETAHSILAT>0 THEN DONUS:=1; END IF;
            
                            END LOOP;
        
                        END;
                        RETURN DONUS;
                        END;                    
                    ";
            // Only the definition is built here; nothing is run against the database in this
            // method.
            return fonk;

        }
    }
}
