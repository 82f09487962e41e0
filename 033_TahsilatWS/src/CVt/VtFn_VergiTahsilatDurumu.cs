/*
 * Builds the SQL for FN_VERGITAHSILATDURUMU, which classifies a collected tax item into the codes
 * 1 to 5 listed in the function's header comment. It checks tecil items first, then ceza, then
 * compares the due date with the receipt date.
 */
using System.Linq;

namespace Tahsilat.WS.CVt
{
    public class VtFn_VergiTahsilatDurumu : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction VtFunction1 = new BelmeRo.Lib.Vt.VtFunction();
            VtFunction1.ObjeAd = "FN_VERGITAHSILATDURUMU";

            // The tecil and tecil faizi item IDs are read from TECILGENELPARAMETRE. Any error
            // there, such as no row or more than one, and any NULL turns them into 0. A match
            // gives 3 or 4, and 4 wins if both IDs match. Otherwise VERGITURU 2 on SBTVERGIKALEMI
            // gives 5, with a failed lookup counting as 0. Only then does the date test run: a due
            // date on or after the receipt date gives 1, and an earlier one gives 2. If either
            // date is NULL, neither comparison holds and 0 is returned.
            VtFunction1.Sql = @"CREATE OR REPLACE FUNCTION FN_VERGITAHSILATDURUMU ( xVergiKalemiID number, xVadeTarihi Date, xMakbuzTarihi Date) 
RETURN NUMBER 
-- 1  haliye 
-- 2 sab?ka 
-- 3 tecil
-- 4 tecil faizi 
-- 5 ceza    
AS 
   xSonuc  NUmber ;  xTecilVergiKalemiId  number; xTecilFaiziVergiKalemiId number; xVergiTuru number; 
  
BEGIN 
xSonuc  :=0;  
xTecilVergiKalemiId   :=0 ;
xTecilFaiziVergiKalemiId := 0;    
xVergiTuru :=0; 


 
                -- gelen vergi tecil ise parametreden bul ve kontrol et 
         IF  xVergiKalemiID > 0 then 
                        BEgin 
                              select  SBTVERGIKALEMIIDTECIL, SBTVERGIKALEMIIDTECILFAIZI  INTO xTecilVergiKalemiId , xTecilFaiziVergiKalemiId  from TECILGENELPARAMETRE ; 
                              exception when others THEN  xTecilVergiKalemiId   :=0 ; xTecilFaiziVergiKalemiId := 0;   
                       end ; 
                       IF xTecilVergiKalemiId is null  then xTecilVergiKalemiId :=0; end if; 
                       IF xTecilFaiziVergiKalemiId is null  then xTecilFaiziVergiKalemiId :=0; end if;
          end if; 
          
        IF xVergiKalemiID = xTecilVergiKalemiId then xSonuc :=3 ; end if; 
        IF xVergiKalemiID = xTecilFaiziVergiKalemiId then xSonuc :=4 ; end if; 
        
        --E?er Tecil Kalemi de?ilse cezam? diye kontrol et 
        
        
        If xSonuc = 0 then   
                       BEgin 
                              select  VERGITURU    INTO xVergiTuru FROM  SBTVERGIKALEMI   WHERE ID =xVergiKalemiID  ; 
                              exception when others THEN  xVergiTuru   :=0 ;  
                       end ; 
                       IF xVergiTuru is null  then xVergiTuru :=0; end if; 
        
        
        IF xVergiTuru = 2 then xSonuc := 5; end if;  
         end if; 
        
        -- e?er tecil yada ceza de?ilse haliyemi sab?kam? diye kontrol et
        
        IF   xSonuc=  0 then  
                        If xVadeTarihi >= xMakbuzTarihi  then xSonuc :=1 ; end if; 
                        If xVadeTarihi <   xMakbuzTarihi  then xSonuc :=2 ; end if; 
         end if ; 
         
                         
        
 
RETURN xSonuc; 
END;

            ";



            //-------------------------------------------------
            return VtFunction1;
        }
    }
}
