/*
 * Defines the Oracle function FN_REKLAMPASIFBEYANSAYISI as a VtFunction. Its SQL counts the
 * distinct BVKBEYANID values in V_REKLAMBEYANDAKIREKLAMLAR where BEYANKAPANMISMI is 1 and
 * SBTBOLGEID lies between the two arguments, both ends included.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamPasifBeyanSayisi : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            #region VtFunction
            // COUNT always yields a row, so SELECT INTO never finds no data and the function
            // returns 0 when nothing matches. A null bound, or a start above the end, also gives
            // 0.
            var vtFunction = new VtFunction
            {
                ObjeAd = "FN_REKLAMPASIFBEYANSAYISI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMPASIFBEYANSAYISI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER )
  
                    RETURN NUMBER AS
                            nPasifBeyanSayisi NUMBER (18);
                    BEGIN
  
                        SELECT COUNT(DISTINCT R.BVKBEYANID) INTO nPasifBeyanSayisi FROM V_REKLAMBEYANDAKIREKLAMLAR R 
                                 WHERE R.BEYANKAPANMISMI=1
                                 AND R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId;                    

                    RETURN nPasifBeyanSayisi;
 
                    END;"
            };
            #endregion

            return vtFunction;
        }

        #endregion
    }
}
