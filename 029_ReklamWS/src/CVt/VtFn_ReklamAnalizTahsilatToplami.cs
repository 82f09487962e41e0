/*
 * Builds FN_REKLAMANALIZTAHSILATTOPLAMI, which returns the sum of TAHSILATTOPLAM for
 * V_REKLAMBEYANDAKIREKLAMLAR rows in an inclusive SBTBOLGEID range. Only rows whose BEYANTARIHI
 * lies between two DD/MM/YYYY strings are summed.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamAnalizTahsilatToplami : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction
            {
                ObjeAd = "FN_REKLAMANALIZTAHSILATTOPLAMI"
            };

            // Values 200, null and 50 give 250, since NVL treats the null as 0. An empty match
            // gives NULL, not 0, because NVL sits inside SUM. Badly formatted dates make TO_DATE
            // raise an error.
            function.Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMANALIZTAHSILATTOPLAMI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER,sBslTarih VARCHAR2,sBtsTarih VARCHAR2 )
  
                    RETURN NUMBER AS
                            nTahsilat NUMBER (18,2);
                            dtTarih1 DATE; dtTarih2 DATE;
                    BEGIN
                    dtTarih1 := TO_DATE( sBslTarih, 'DD/MM/YYYY' );    
                    dtTarih2 := TO_DATE( sBtsTarih, 'DD/MM/YYYY' );
  
                        SELECT SUM(NVL(R.TAHSILATTOPLAM,0)) INTO nTahsilat

                                FROM V_REKLAMBEYANDAKIREKLAMLAR R
                                
                                 WHERE R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId                                       
                                 AND R.BEYANTARIHI BETWEEN dtTarih1 AND dtTarih2;                    

                    RETURN nTahsilat;
 
                    END;";



            return function;
        }

    }

}
