/*
 * Supplies the definition of an Oracle function that maps a numeric declaration type code to a
 * section type number through a chain of separate IF tests; DorlezaVtObje returns its name and
 * CREATE OR REPLACE text as a VtFunction.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt {
    public class VtFn_BvkBolumTipi : IVtObje {
        public VtObje DorlezaVtObje() {
            // Codes 1 to 6 give 1, 21 to 24 give 2, 8 gives 3, 9 gives 4, any code above 50 gives
            // 5, codes 10 to 15 give 6, 7, 8, 8, 9 and 10 in turn, and NULL gives 0. For example,
            // 13 matches only its own test and returns 8. A code such as 7 or 30 matches no test,
            // so the variable keeps its initial NULL and the function returns NULL.
            return new VtFunction {
                ObjeAd = "FN_BVKBEYANBOLUMTIPI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_BVKBEYANBOLUMTIPI
                     (  nBeyanTipi Number )
  
                     RETURN NUMBER AS
		             nBolumTipi NUMBER (2,0);

                     BEGIN

                     IF nBeyanTipi IS NULL THEN nBolumTipi := 0; END IF;

                     IF nBeyanTipi = 1 THEN nBolumTipi := 1; END IF;
                     IF nBeyanTipi = 2 THEN nBolumTipi := 1; END IF;
                     IF nBeyanTipi = 3 THEN nBolumTipi := 1; END IF;

                     IF nBeyanTipi = 4 THEN nBolumTipi := 1; END IF;
                     IF nBeyanTipi = 5 THEN nBolumTipi := 1; END IF;
                     IF nBeyanTipi = 6 THEN nBolumTipi := 1; END IF;
            
                     IF nBeyanTipi = 21 THEN nBolumTipi := 2; END IF;
                     IF nBeyanTipi = 22 THEN nBolumTipi := 2; END IF;
                     IF nBeyanTipi = 23 THEN nBolumTipi := 2; END IF;
                     IF nBeyanTipi = 24 THEN nBolumTipi := 2; END IF;
    
                     IF nBeyanTipi = 8 THEN nBolumTipi := 3; END IF;
    
                     IF nBeyanTipi = 9 THEN nBolumTipi := 4; END IF;

                     IF nBeyanTipi > 50 THEN nBolumTipi := 5; END IF;

                     IF nBeyanTipi = 10 THEN nBolumTipi := 6; END IF;

                     IF nBeyanTipi = 11 THEN nBolumTipi := 7; END IF;

                     IF nBeyanTipi = 12 THEN nBolumTipi := 8; END IF;

                     IF nBeyanTipi = 13 THEN nBolumTipi := 8; END IF;

                     IF nBeyanTipi = 14 THEN nBolumTipi := 9; END IF;

                     IF nBeyanTipi = 15 THEN nBolumTipi := 10; END IF;
                
                     

                     RETURN nBolumTipi;
 
                     END;"
            };
        }
    }
}
