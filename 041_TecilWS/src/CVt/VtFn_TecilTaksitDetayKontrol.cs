/*
 * Supplies the Oracle function FN_TECILTAKSIT_DETAYKONTROL as CREATE OR REPLACE text in a
 * VtFunction. For a deferral header it returns 1 when an old debt referenced by the header's
 * installment details has no row in BVKTAHAKKUKTECILDETAY, and 0 otherwise.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtFn_TecilTaksitDetayKontrol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction fonk = new VtFunction() { ObjeAd = "FN_TECILTAKSIT_DETAYKONTROL" };

            // DURUM comes from a left join on per-detail counts, so an old debt with no tecil
            // detail gets a NULL count and falls to 0. For headers of TECILTIPI 4, rows whose new
            // detail carries tax item 102 are skipped, and so are rows with a NULL item, since
            // NULL <> 102 is not true. A NULL TECILTIPI takes the ELSE branch. Once DONUS is 1,
            // the next row that reaches the check exits the loop. The SELECT INTO raises
            // NO_DATA_FOUND if the detail id has no BVKTAHAKKUKDETAY row.
            fonk.Sql = @"
                    CREATE OR REPLACE FUNCTION FN_TECILTAKSIT_DETAYKONTROL ( TECILBASLIKID NUMBER )  
                    RETURN NUMBER AS DONUS NUMBER;
                    XKNTRL NUMBER;
                    XTCLTIPI NUMBER;
                    XTHKDETAYID NUMBER;
                    XVERGIKALEMIID NUMBER;
                 BEGIN  
                DONUS:=0;
                   DECLARE CURSOR KONUM IS    
                                    WITH KONTROL AS (SELECT COUNT(ID) AS ADET, BVKTAHAKKUKDETAYID FROM BVKTAHAKKUKTECILDETAY GROUP BY BVKTAHAKKUKDETAYID)
                                    SELECT CASE WHEN K.ADET>0 THEN 1 ELSE 0 END DURUM, B.TECILTIPI, D.BVKTAHAKKUKDETAYID
                                    FROM (SELECT DISTINCT(BVKTAHAKKUKDETAYESKIBORCID), BVKTAHAKKUKTECILBASLIKID, BVKTAHAKKUKDETAYID FROM BVKTAHAKKUKTECILTAKSITDETAY) D
                                    LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON B.ID=D.BVKTAHAKKUKTECILBASLIKID
                                    LEFT JOIN KONTROL K ON K.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYESKIBORCID
                                    WHERE D.BVKTAHAKKUKTECILBASLIKID=TECILBASLIKID;
       
                   BEGIN  OPEN KONUM; 
                     LOOP FETCH KONUM INTO XKNTRL,XTCLTIPI,XTHKDETAYID;
                        EXIT WHEN KONUM%NOTFOUND;
                        IF XTCLTIPI=4 THEN 
                                SELECT SBTVERGIKALEMIID INTO XVERGIKALEMIID FROM BVKTAHAKKUKDETAY WHERE ID=XTHKDETAYID;
                                IF XVERGIKALEMIID <> 102 
                                    THEN IF DONUS=1 THEN EXIT; END IF;  
                                        IF XKNTRL = 0 THEN DONUS:=1; END IF;
                                END IF; 
                        ELSE 
                                IF DONUS=1 THEN EXIT; END IF;  
                                IF XKNTRL = 0 THEN DONUS:=1; END IF;
                        END IF;
                        
            
                        END LOOP;
        
                    END;
                    RETURN DONUS;
                    END;                
                ";
            return fonk;

        }
    }
}
