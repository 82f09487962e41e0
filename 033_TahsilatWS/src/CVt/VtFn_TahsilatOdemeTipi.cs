/*
 * Builds the SQL for FN_TAHSILATODEMETIPIADI, which turns a numeric payment type into a display
 * name.
 */
namespace Tahsilat.WS.CVt
{
    public class VtFn_TahsilatOdemeTipi : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction VtFunction1 = new BelmeRo.Lib.Vt.VtFunction();
            VtFunction1.ObjeAd = "FN_TAHSILATODEMETIPIADI";

            // NULL gives 'Boş', 1 gives 'Nakit' and 2 gives 'Kredi Kartı'. Any other value leaves
            // the variable unassigned, so the function returns NULL.
            VtFunction1.Sql = @"CREATE OR REPLACE FUNCTION  FN_TAHSILATODEMETIPIADI
                     (  nOdemeTipi Number )
  
                     RETURN VARCHAR2 AS
                     nOdemeTipiiAdi VARCHAR2(100);

                     BEGIN

                     IF nOdemeTipi IS NULL THEN nOdemeTipiiAdi := 'Boş'; END IF;

                     IF nOdemeTipi =  1 THEN nOdemeTipiiAdi := 'Nakit'; END IF;
                     IF nOdemeTipi =  2 THEN nOdemeTipiiAdi := 'Kredi Kartı'; END IF;
            

                     RETURN nOdemeTipiiAdi;
 
                     END;";


            //-------------------------------------------------
            return VtFunction1;
        }
    }
}
