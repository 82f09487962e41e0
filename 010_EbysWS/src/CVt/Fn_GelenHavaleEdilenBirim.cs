/*
 * Supplies the DDL for an Oracle function that takes a record id and returns the names of the
 * matching EBYSBIRIM rows as one string, each wrapped in parentheses, in H.ID order.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class Fn_GelenHavaleEdilenBirim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction fn = new VtFunction()
            {
                ObjeAd = "FN_EBYSGELENHAVALEEDILENBIRIM",
            };
            // A row counts only when DURUMU is 1 and DAGITIM is anything but 1, so NVL drops a
            // null DURUMU and keeps a null DAGITIM. For names A and B the loop builds '(A)(B)'.
            // EXIT WHEN comes after FETCH so the last name is not appended twice. With no rows the
            // '' start value stays, which Oracle treats as NULL.
            fn.Sql += @"CREATE OR REPLACE FUNCTION FN_EBYSGELENHAVALEEDILENBIRIM
                     ( nEvrakID NUMBER )
  
                     RETURN VARCHAR2 AS  sHavaleBilgileri VARCHAR2(1000);             
                     
                      sBirimAdi VARCHAR2(100)  ;    

                     BEGIN

                     sHavaleBilgileri := '';

                     DECLARE CURSOR mc IS

                       SELECT B.ADI
                        FROM EBYSEVRAKHAVALEBIRIM H, EBYSBIRIM B
                        WHERE  H.EBYSBIRIMID= B.ID
                        AND NVL(H.DURUMU,0)=1 AND NVL(H.DAGITIM,0)!=1
                        AND H.EBYSEVRAKID=nEvrakID
                        ORDER BY H.ID;

                    BEGIN 
                     OPEN mc; 
                        LOOP
                            sBirimAdi:='';
                            FETCH mc INTO sBirimAdi;
                            EXIT WHEN mc %NotFound;     
                               sHavaleBilgileri:=TRIM(sHavaleBilgileri||'('||sBirimAdi||')');
                               
                               
                        END LOOP;
                    CLOSE mc;
                    END;

                    RETURN sHavaleBilgileri;
 
                    END;";
            return fn;
        }
    }
}
