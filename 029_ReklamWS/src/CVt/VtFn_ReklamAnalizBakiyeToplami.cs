/*
 * Builds FN_REKLAMANALIZBAKIYETOPLAMI, which parses two date strings and returns total
 * TAHAKKUKTOPLAM minus total TAHSILATTOPLAM. It sums over V_REKLAMBEYANDAKIREKLAMLAR rows within
 * an inclusive SBTBOLGEID range whose BEYANTARIHI falls between the dates.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamAnalizBakiyeToplami : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction
            {
                ObjeAd = "FN_REKLAMANALIZBAKIYETOPLAMI"
            };

            // NVL zeroes null fields row by row: accrued 500, null and 300 against collected 200
            // gives 800 - 200 = 600. With no matching rows both sums are NULL, and so is the
            // result. Strings not in DD/MM/YYYY make TO_DATE raise an error.
            function.Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMANALIZBAKIYETOPLAMI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER,sBslTarih VARCHAR2,sBtsTarih VARCHAR2 )
  
                    RETURN NUMBER AS
                            nBakiye NUMBER (18,2);
                            dtTarih1 DATE; dtTarih2 DATE;
                    BEGIN
                    dtTarih1 := TO_DATE( sBslTarih, 'DD/MM/YYYY' );    
                    dtTarih2 := TO_DATE( sBtsTarih, 'DD/MM/YYYY' );
  
                        SELECT SUM(NVL(R.TAHAKKUKTOPLAM,0))-SUM(NVL(R.TAHSILATTOPLAM,0)) INTO nBakiye

                                FROM V_REKLAMBEYANDAKIREKLAMLAR R
                                
                                 WHERE R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId                                       
                                 AND R.BEYANTARIHI BETWEEN dtTarih1 AND dtTarih2;                    

                    RETURN nBakiye;
 
                    END;";



            return function;
        }

    }
}
