/*
 * Builds FN_REKLAMKAPANANBEYANSAYISI, which counts distinct BVKBEYANID values in
 * V_REKLAMBEYANDAKIREKLAMLAR for an inclusive SBTBOLGEID range. It filters by BEYANKAPANISTARIHI
 * rather than BEYANTARIHI.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamKapananBeyanSayisi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction
            {
                ObjeAd = "FN_REKLAMKAPANANBEYANSAYISI"
            };

            // There is no BEYANKAPANMISMI test; rows whose BEYANKAPANISTARIHI is null never
            // satisfy BETWEEN. DISTINCT makes three rows sharing one BVKBEYANID count as 1.
            function.Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMKAPANANBEYANSAYISI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER,sBslTarih VARCHAR2,sBtsTarih VARCHAR2 )
  
                    RETURN NUMBER AS
                            nKapananBeyanSayisi NUMBER (18);
                            dtTarih1 DATE; dtTarih2 DATE;
                    BEGIN
                    dtTarih1 := TO_DATE( sBslTarih, 'DD/MM/YYYY' );    
                    dtTarih2 := TO_DATE( sBtsTarih, 'DD/MM/YYYY' );
  
                        SELECT COUNT(DISTINCT R.BVKBEYANID) INTO nKapananBeyanSayisi FROM V_REKLAMBEYANDAKIREKLAMLAR R  
                                 WHERE  R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId                                       
                                 AND R.BEYANKAPANISTARIHI BETWEEN dtTarih1 AND dtTarih2;                    

                    RETURN nKapananBeyanSayisi;
 
                    END;";



            return function;
        }

    }
}
