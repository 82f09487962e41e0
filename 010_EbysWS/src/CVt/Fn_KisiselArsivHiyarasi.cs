/*
 * Builds the definition of an Oracle function, FN_KISISELARSIVHIYARASI, that takes an
 * EBYSKISISELARSIV row id and returns one string made from the ADI values of that row and its
 * ancestors.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
	/// <summary>
	/// CALCULATEPATH
	/// </summary>
	public class Fn_KisiselArsivHiyarasi : IVtObje

	{
		#region IVtObje Members

		public VtObje DorlezaVtObje()
		{
			var vt = new VtFunction
			{
				ObjeAd = "FN_KISISELARSIVHIYARASI"
			};
			// The cursor starts at ID=XID and follows each row's PARENTID to its parent, then
			// sorts the rows by ID. Each name is followed by one more '»' than the name before it,
			// so rows 1, 5 and 9 named A, B and C give A»B»»C»»». When no row matches, the result
			// is NULL.
			vt.Sql +=
					@"CREATE OR REPLACE FUNCTION FN_KISISELARSIVHIYARASI( XID NUMBER)
            RETURN VARCHAR2 AS  

            xHIYARESIADI varchar2(32767);
             xADI varchar2(1000);
             xBosluk varchar2(250);
            BEgin 
            xBosluk:='';
                         Declare CURSOR Detay_Cursor IS   
                           SELECT ADI FROM   EBYSKISISELARSIV START WITH ID=XID CONNECT BY PRIOR PARENTID=ID order by ID ; 
                                BEGIN  OPEN Detay_Cursor; 
                                     LOOP   FETCH Detay_Cursor INTO  xADI ;
                                        EXIT WHEN Detay_Cursor%NotFound;                                       
                                      
                                        begin  
                                        xBosluk:=xBosluk||'»';
                                        xHIYARESIADI:=xHIYARESIADI||''||xADI||xBosluk; 
                                        end ; 
                                        
                            end loop; 
                            end; 
                                                          
                         Return         xHIYARESIADI ;     
                                        
    end;";
			 

			return vt;
		}
         
		#endregion
	}
}
