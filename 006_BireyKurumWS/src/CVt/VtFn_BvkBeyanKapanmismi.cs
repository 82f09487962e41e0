/*
 * Supplies the definition of an Oracle function that reports whether a declaration, given by its
 * ID, has a closing header row with a positive ISLEMNO, returning 1 if so and 0 otherwise;
 * DorlezaVtObje only builds the VtFunction carrying its name and CREATE OR REPLACE text.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt {
    public class VtFn_BvkBeyanKapanmismi : IVtObje {
        public VtObje DorlezaVtObje() {
            // Any error in the lookup, such as no row or several rows for the ID, resets ISLEMNO
            // to 0, and a NULL ISLEMNO also gives 0.
            return new VtFunction {
                ObjeAd = "FN_BVKBEYANKAPANMISMI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_BVKBEYANKAPANMISMI
                    ( nBeyanID Number )
  
                    RETURN NUMBER AS
		            
                    nKapanmismi NUMBER (1,0); nIslemNo NUMBER (18,0);

                    BEGIN

                    nIslemNo := 0;

                    BEGIN

                    SELECT ISLEMNO
                           INTO  nIslemNo
                    FROM BVKBEYANKAPANISBASLIK
                    WHERE BVKBEYANID = nBeyanID;
                    EXCEPTION WHEN OTHERS THEN nIslemNo := 0; END;
                   
                    IF nIslemNo is null THEN nKapanmismi := 0; END IF;
                    IF nIslemNo = 0 THEN nKapanmismi := 0; END IF;
                    IF nIslemNo > 0 THEN nKapanmismi := 1; END IF;

                    RETURN nKapanmismi;
 
                    END;"
            };
        }
    }
}
