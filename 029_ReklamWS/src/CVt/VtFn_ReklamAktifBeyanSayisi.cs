/*
 * Wraps the source of the stored function FN_REKLAMAKTIFBEYANSAYISI in a VtFunction. The SQL
 * counts distinct BVKBEYANID values in V_REKLAMBEYANDAKIREKLAMLAR whose BEYANKAPANMISMI is 0 and
 * whose SBTBOLGEID lies within the two arguments.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamAktifBeyanSayisi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction
            {
                ObjeAd = "FN_REKLAMAKTIFBEYANSAYISI"
            };

            // Both bounds are inclusive, so arguments 10 and 20 take regions 10 through 20. If the
            // first exceeds the second, nothing matches and COUNT returns 0.
            function.Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMAKTIFBEYANSAYISI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER )
  
                    RETURN NUMBER AS
                            nAktifBeyanSayisi NUMBER (18);
                    BEGIN
  
                        SELECT COUNT(DISTINCT R.BVKBEYANID) INTO nAktifBeyanSayisi FROM V_REKLAMBEYANDAKIREKLAMLAR R 
                                 WHERE R.BEYANKAPANMISMI=0
                                 AND R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId;                    

                    RETURN nAktifBeyanSayisi;
 
                    END;";



            return function;
        }

    }
}
