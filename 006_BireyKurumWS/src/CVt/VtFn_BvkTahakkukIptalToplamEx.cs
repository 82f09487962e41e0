namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkTahakkukIptalToplamEx : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // ObjeAd has to match the function name in the CREATE statement below.
            BelmeRo.Lib.Vt.VtFunction oVtObje = new BelmeRo.Lib.Vt.VtFunction() { ObjeAd = "FN_BVKTAHAKKUKIPTALTOPLAMIEX" };
            // Sums approved cancellations for one accrual detail within an approval date range
            // given as 'DD/MM/YYYY' strings. The range starts at midnight of the first day and includes the whole end day.
            // nIslemSekli selects the column: 0 for the total, 1 for the amount, 2 for the VAT.
            // Any other value, or no matching rows, returns 0.
            oVtObje.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKTAHAKKUKIPTALTOPLAMIEX
                    ( nTahakkukDetayID NUMBER, sBslTarih VARCHAR2, sBtsTarih VARCHAR2, nIslemSekli NUMBER )
  
                    RETURN NUMBER AS
		            nIptal NUMBER (18,2); dtTarih1 DATE; dtTarih2 DATE;  

                    BEGIN

                    dtTarih1 := TO_DATE( sBslTarih, 'DD/MM/YYYY' );    
                    dtTarih2 := TO_DATE( sBtsTarih, 'DD/MM/YYYY' );   

	                SELECT CASE nIslemSekli
		                     WHEN 0 THEN SUM(TID.IPTALTOPLAM)
		                     WHEN 1 THEN SUM(TID.IPTALTUTAR)
		                     WHEN 2 THEN SUM(TID.IPTALKDV)
		                END INTO nIptal
                    FROM BVKTAHAKKUKIPTALDETAY TID, BVKTAHAKKUKIPTALBASLIK TIB
                         WHERE TID.BVKTAHAKKUKIPTALBASLIKID = TIB.ID
                               AND TID.BVKTAHAKKUKDETAYID = nTahakkukDetayID 
                               AND TIB.ONAYDURUMU = 1
                               AND TIB.ONAYTARIHI >=  dtTarih1 AND TIB.ONAYTARIHI < dtTarih2 + 1;

                    IF nIptal IS NULL THEN nIptal:= 0; END IF;

                    RETURN nIptal;
 
                    END;";
            return oVtObje;
        }
    }
}
