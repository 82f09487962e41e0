/*
 * Builds the SQL for FN_BVKTAHSILATTOPLAMIEX, which returns the net collected amount for one
 * tahakkuk detail over a receipt-date range. It sums the amount column chosen by nIslemSekli over
 * uncancelled receipts, then subtracts the matching return amounts recorded against those
 * receipts' detail rows.
 */
namespace Tahsilat.WS.CVt
{
    public class VtFn_BvkTahsilatToplamiEx : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction VtFunction1 = new BelmeRo.Lib.Vt.VtFunction();
            VtFunction1.ObjeAd = "FN_BVKTAHSILATTOPLAMIEX";

            // Both bounds arrive as text parsed with the DD/MM/YYYY mask, so a string TO_DATE
            // cannot read raises an error. They are compared with MAKBUZTARIHI inclusively. Each
            // sum that comes back NULL, from no rows or a code outside 0 to 5, is set to 0 before
            // subtracting. Example: code 5 with receipt SONUCTOPLAM 100 and a return of 20 gives
            // 80. The return query joins through BVKTAHSILATIADEDETAY, so each return row of a
            // receipt detail is counted.
            VtFunction1.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKTAHSILATTOPLAMIEX
                    ( nTahakkukDetayID NUMBER, sBslTarih VARCHAR2, sBtsTarih VARCHAR2, nIslemSekli NUMBER )
  
                    RETURN NUMBER AS
		                    nTahsilat NUMBER (18,2);nIade NUMBER (18,2); dtTarih1 DATE; dtTarih2 DATE;  
                    BEGIN

                    dtTarih1 := TO_DATE( sBslTarih, 'DD/MM/YYYY' );    
                    dtTarih2 := TO_DATE( sBtsTarih, 'DD/MM/YYYY' );      

	                    SELECT CASE nIslemSekli
		                             WHEN 0 THEN SUM(MD.TOPLAM)
		                             WHEN 1 THEN sum(MD.TUTAR)
		                             WHEN 2 THEN sum(MD.KDV)
		                             WHEN 3 THEN sum(MD.GECIKME)
		                             WHEN 4 THEN sum(MD.HESAPLANANGECIKME)
		                             WHEN 5 THEN SUM(MD.SONUCTOPLAM)
		                    END INTO nTahsilat 
                                 FROM  BVKTAHSILATMAKBUZBASLIK MB 
                                 INNER JOIN BVKTAHSILATMAKBUZDETAY MD on  MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                                   WHERE     MD.BVKTAHAKKUKDETAYID = nTahakkukDetayID
                                       AND MB.IPTALDURUMU = 0                                       
                                       AND MB.MAKBUZTARIHI >= dtTarih1 AND MB.MAKBUZTARIHI<=dtTarih2;
                    IF nTahsilat IS NULL THEN nTahsilat := 0; END IF;

               SELECT CASE nIslemSekli
		                            WHEN 0 THEN SUM(IADETOPLAM)
		                             WHEN 1 THEN SUM(IADETUTAR)
		                             WHEN 2 THEN SUM(IADEKDV)
		                             WHEN 3 THEN SUM(IADEGECIKME)
		                             WHEN 4 THEN SUM(IADEGECIKME)
		                             WHEN 5 THEN SUM(IADESONUCTOPLAM)
                                 END into nIade 
                                 FROM  BVKTAHSILATMAKBUZBASLIK MB 
                                 INNER JOIN BVKTAHSILATMAKBUZDETAY MD on  MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                                 INNER JOIN  BVKTAHSILATIADEDETAY MID    ON MID.BVKTAHSILATMAKBUZDETAYID = MD.ID
                                 WHERE  MD.BVKTAHAKKUKDETAYID = nTahakkukDetayID
                                        AND MB.IPTALDURUMU = 0                                       
                                        AND MB.MAKBUZTARIHI >= dtTarih1 AND MB.MAKBUZTARIHI<=dtTarih2;
                    IF nIade IS NULL THEN nIade := 0; END IF;

                    RETURN nTahsilat-nIade;
 
                    END;";


            //-------------------------------------------------
            return VtFunction1;
        }
    }
}
