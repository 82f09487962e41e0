/*
 * Defines the Oracle function FN_REKLAMYENIALINANBEYANSAYISI. It counts the distinct BVKBEYANID
 * values in V_REKLAMBEYANDAKIREKLAMLAR that have a positive TAHAKKUKTOPLAM, an SBTBOLGEID inside
 * the inclusive region range, and a BEYANTARIHI inside a date range passed as text.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtFn_ReklamYeniAlinanBeyanSayisi : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            #region VtFunction
            // The dates arrive as VARCHAR2 and are parsed with the DD/MM/YYYY mask, so callers
            // must send the day first, and text that does not fit the mask makes TO_DATE raise an
            // error. TO_DATE gives midnight, so if BEYANTARIHI holds a time of day, rows later on
            // the end date fall outside BETWEEN.
            var vtFunction = new VtFunction
            {
                ObjeAd = "FN_REKLAMYENIALINANBEYANSAYISI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_REKLAMYENIALINANBEYANSAYISI
                    (  nBslBolgeId NUMBER,nBtsBolgeId NUMBER,sBslTarih VARCHAR2,sBtsTarih VARCHAR2 )
  
                    RETURN NUMBER AS
                            nYeniAlinanBeyanSayisi NUMBER (18);
                            dtTarih1 DATE; dtTarih2 DATE;
                    BEGIN
                    dtTarih1 := TO_DATE( sBslTarih, 'DD/MM/YYYY' );    
                    dtTarih2 := TO_DATE( sBtsTarih, 'DD/MM/YYYY' );
  
                        SELECT COUNT(DISTINCT R.BVKBEYANID) INTO nYeniAlinanBeyanSayisi FROM V_REKLAMBEYANDAKIREKLAMLAR R 
                                 WHERE  R.TAHAKKUKTOPLAM>0
                                 AND R.SBTBOLGEID>=nBslBolgeId
                                 AND R.SBTBOLGEID<=nBtsBolgeId                                       
                                 AND R.BEYANTARIHI BETWEEN dtTarih1 AND dtTarih2;                    

                    RETURN nYeniAlinanBeyanSayisi;
 
                    END;"
            };
            #endregion

            return vtFunction;
        }

        #endregion
    }
}
