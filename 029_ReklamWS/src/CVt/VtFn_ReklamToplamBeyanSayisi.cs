/*
 * Defines the Oracle function FN_REKLAMTOPLAMBEYANSAYISI. It counts the distinct BVKBEYANID values
 * in V_REKLAMBEYANDAKIREKLAMLAR whose SBTBOLGEID falls in the inclusive range given by its two
 * arguments.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamToplamBeyanSayisi : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            #region VtFunction
            // Same range test as FN_REKLAMPASIFBEYANSAYISI but without the BEYANKAPANMISMI filter,
            // so every BVKBEYANID in range is counted. For example, arguments 3 and 3 count only
            // region 3.
            var vtFunction = new VtFunction
            {
                ObjeAd = "FN_REKLAMTOPLAMBEYANSAYISI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMTOPLAMBEYANSAYISI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER )
  
                    RETURN NUMBER AS
                            nToplamBeyanSayisi NUMBER (18);
                    BEGIN
  
                        SELECT COUNT(DISTINCT R.BVKBEYANID) INTO nToplamBeyanSayisi FROM V_REKLAMBEYANDAKIREKLAMLAR R 
                                 WHERE R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId;                    

                    RETURN nToplamBeyanSayisi;
 
                    END;"
            };
            #endregion

            return vtFunction;
        }

        #endregion


    }
}
