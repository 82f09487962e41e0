/*
 * Builds the create-or-replace script for the Oracle function FN_BVKBEYANKAPANISTARIHI, which
 * returns the KAPANISTARIHI of the BVKBEYANKAPANISBASLIK row whose BVKBEYANID equals the given ID.
 */
namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkBeyanKapanisTarihi : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction oVtObje = new BelmeRo.Lib.Vt.VtFunction() { ObjeAd = "FN_BVKBEYANKAPANISTARIHI" };
            // The inner block catches every error, including no row or more than one row for the
            // ID, so in those cases the function returns NULL instead of raising.
            oVtObje.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKBEYANKAPANISTARIHI
                    ( nBeyanID Number )
  
                    RETURN DATE AS
		            
                    dtKapanisTarihi DATE;

                    BEGIN

                    dtKapanisTarihi := null;

                    BEGIN

                    SELECT KAPANISTARIHI
                           INTO  dtKapanisTarihi
                    FROM BVKBEYANKAPANISBASLIK
                    WHERE BVKBEYANID = nBeyanID;
                    EXCEPTION WHEN OTHERS THEN dtKapanisTarihi := null; END;

                    RETURN dtKapanisTarihi;
 
                    END;";
            return oVtObje;
        }
    }
}
