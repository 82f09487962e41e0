/*
 * Builds FN_REKLAMANALIZTAHAKKUKTOPLAMI, which returns the sum of TAHAKKUKTOPLAM over
 * V_REKLAMBEYANDAKIREKLAMLAR rows. It takes rows within an inclusive SBTBOLGEID range whose
 * BEYANTARIHI lies between two DD/MM/YYYY strings, the same filter the balance and collection
 * functions use.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamAnalizTahakkukToplami : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction
            {
                ObjeAd = "FN_REKLAMANALIZTAHAKKUKTOPLAMI"
            };

            // TO_DATE yields midnight of each given day, and BETWEEN keeps both ends. NVL only
            // replaces null fields, so values 100 and null sum to 100, while no matching rows at
            // all yield NULL.
            function.Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMANALIZTAHAKKUKTOPLAMI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER,sBslTarih VARCHAR2,sBtsTarih VARCHAR2 )
  
                    RETURN NUMBER AS
                            nTahakkuk NUMBER (18,2);
                            dtTarih1 DATE; dtTarih2 DATE;
                    BEGIN
                    dtTarih1 := TO_DATE( sBslTarih, 'DD/MM/YYYY' );    
                    dtTarih2 := TO_DATE( sBtsTarih, 'DD/MM/YYYY' );
  
                        SELECT SUM(NVL(R.TAHAKKUKTOPLAM,0)) INTO nTahakkuk

                                FROM V_REKLAMBEYANDAKIREKLAMLAR R
                                
                                 WHERE R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId                                       
                                 AND R.BEYANTARIHI BETWEEN dtTarih1 AND dtTarih2;                    

                    RETURN nTahakkuk;
 
                    END;";



            return function;
        }

    }

}
