/*
 * Supplies the Oracle function FN_TECILTAKSITSIRAKONTROL as a VtFunction. For a deferral header it
 * returns 1 when some installment is unpaid while a higher-numbered one has collections, and 0
 * otherwise.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtFn_TecilTaksitSiraKontrol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction fonk = new VtFunction() { ObjeAd = "FN_TECILTAKSITSIRAKONTROL" };

            // The cursor walks the installments from the highest TAKSITNO down, and
            // XONCEKITAKSITODENMISMI turns on at the first one with non-cancelled receipts. Any
            // unpaid installment met after that sets DONUS. Example with installments 1, 2, 3 paid
            // 0, 50.00, 0: installment 3 leaves both at 0, 2 sets the flag, and 1 is unpaid with
            // the flag set, so the result is 1. A partial payment counts as paid, since only a
            // zero total triggers.
            fonk.Sql = @"
                     CREATE OR REPLACE FUNCTION FN_TECILTAKSITSIRAKONTROL
                     (  TECILBASLIKID NUMBER )  
                     RETURN NUMBER AS
                     DONUS NUMBER;
                     XTAHAKKUKDETAYID NUMBER;
                     XTAKSITNO NUMBER;
                     XTAHSILAT NUMBER(18,2);
                     XONCEKITAKSITODENMISMI NUMBER;
                     BEGIN  
                    DONUS:=0;
                    XONCEKITAKSITODENMISMI:=0;

                       DECLARE CURSOR KONUM IS    
                                        SELECT TD.ID,TD.TAKSITNO
                                        FROM (SELECT DISTINCT(BVKTAHAKKUKDETAYID) AS BVKTAHAKKUKDETAYID, BVKTAHAKKUKTECILBASLIKID FROM BVKTAHAKKUKTECILTAKSITDETAY) TTD
                                        LEFT JOIN BVKTAHAKKUKDETAY TD ON TTD.BVKTAHAKKUKDETAYID=TD.ID
                                        WHERE TTD.BVKTAHAKKUKTECILBASLIKID=TECILBASLIKID
                                        ORDER BY TD.TAKSITNO DESC;
       
                       BEGIN  OPEN KONUM; 
                         LOOP FETCH KONUM INTO XTAHAKKUKDETAYID,XTAKSITNO;
                            EXIT WHEN KONUM%NOTFOUND;
        
                            SELECT NVL(SUM(MD.TOPLAM),0) AS TOPLAM INTO XTAHSILAT 
                            FROM BVKTAHSILATMAKBUZDETAY MD 
                            LEFT JOIN BVKTAHSILATMAKBUZBASLIK MB ON MB.ID=MD.BVKTAHSILATMAKBUZBASLIKID 
                            WHERE MB.IPTALDURUMU=0 AND MD.BVKTAHAKKUKDETAYID= XTAHAKKUKDETAYID;
        
                            IF XTAHSILAT=0 AND XONCEKITAKSITODENMISMI=1 THEN DONUS:=1; END IF;
                            IF XTAHSILAT>0 THEN XONCEKITAKSITODENMISMI:=1; END IF;
            
                            END LOOP;
        
                        END;
                        RETURN DONUS;
                        END;                    
                    ";
            return fonk;

        }
    }
}
