/*
 * Builds FN_REKLAMMUKELLEFSAYISI, which counts distinct SICILKODU values in
 * V_REKLAMBEYANDAKIREKLAMLAR for an inclusive SBTBOLGEID range, with no date or BEYANKAPANMISMI
 * filter.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamMukellefSayisi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction
            {
                ObjeAd = "FN_REKLAMMUKELLEFSAYISI"
            };

            // Rows sharing one SICILKODU count once, null SICILKODU values are not counted, and a
            // range with no rows returns 0.
            function.Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMMUKELLEFSAYISI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER )
  
                    RETURN NUMBER AS
                            nMukellefSayisi NUMBER (18);
                    BEGIN
  
                        SELECT COUNT(DISTINCT R.SICILKODU) INTO nMukellefSayisi FROM V_REKLAMBEYANDAKIREKLAMLAR R
                                 WHERE R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId;                    

                    RETURN nMukellefSayisi;
 
                    END;";



            return function;
        }

    }
}
