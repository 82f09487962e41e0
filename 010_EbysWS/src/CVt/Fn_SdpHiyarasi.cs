/*
 * Supplies the DDL for an Oracle function that starts at the EBYSSDP row with the given ID and
 * follows PARENTID up through its ancestors, joining their ADI values into one VARCHAR2 path. The
 * returned VtFunction carries only the object name and this SQL text.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class Fn_SdpHiyarasi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction VtFunction= new VtFunction();
            {
                VtFunction.ObjeAd = "FN_SDPHIYARASI";
            };
            {
                // A separator follows each fetched name and grows by one '»' per row. It starts as
                // twelve spaces, so rows A then B yield A, the spaces and '»', then B, the spaces
                // and '»»'. Rows arrive in ID order, and with no matching row the result stays
                // NULL.
                VtFunction.Sql +=
                    @"CREATE OR REPLACE FUNCTION FN_SDPHIYARASI( XID NUMBER)
            RETURN VARCHAR2 AS  

            xHIYARESIADI varchar2(3000);
             xADI varchar2(3000);
             xBosluk varchar2(3000);
            BEgin 
            xBosluk:='            ';
                         Declare CURSOR Detay_Cursor IS   
                           SELECT ADI FROM   EBYSSDP START WITH ID=XID CONNECT BY PRIOR PARENTID=ID order by ID ; 
                                BEGIN  OPEN Detay_Cursor; 
                                     LOOP   FETCH Detay_Cursor INTO  xADI ;
                                        EXIT WHEN Detay_Cursor%NotFound;                                       
                                      
                                        begin  
                                        xBosluk:=xBosluk||''||'»';
                                        xHIYARESIADI:=xHIYARESIADI||''||xADI||xBosluk; 
                                        end ; 
                                        
                            end loop; 
                            end; 
                                                          
                         Return         xHIYARESIADI ;     
                                        
    end;";
            }
            return VtFunction;
        }
    }
}
