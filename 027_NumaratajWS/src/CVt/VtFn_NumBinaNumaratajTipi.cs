/*
 * Wraps the Oracle PL/SQL source of FN_NUMBINANUMARATAJTIPI, which turns a numeric numbering-type
 * code into its display name.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtFn_NumBinaNumaratajTipi:IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction()
            {
                ObjeAd = "FN_NUMBINANUMARATAJTIPI"
            };
            // Unlike FN_NUMBINADURUMU, a zero or null code here returns 'Bilinmeyen' rather than
            // an empty name. Codes 1 to 9 map to the listed names, for example 3 gives 'Bağımsız
            // Ana Giriş'. Codes outside 0–9 match no IF and return NULL. Each IF is evaluated
            // independently, so adding a code only needs one more line before RETURN.
            function.Sql +=

            @"CREATE OR REPLACE FUNCTION FN_NUMBINANUMARATAJTIPI
                     (  nBinaNumaratajTipi Number )
  
                     RETURN VARCHAR2 AS
                     sBinaNumaratajTipiAdi VARCHAR2(100);

                     BEGIN

                     IF nvl(nBinaNumaratajTipi,0) =  0 THEN sBinaNumaratajTipiAdi := 'Bilinmeyen'; END IF;

                     IF nBinaNumaratajTipi =  1 THEN sBinaNumaratajTipiAdi := 'Bina Ana Giriş'; END IF;
                     IF nBinaNumaratajTipi =  2 THEN sBinaNumaratajTipiAdi := 'Bina Tali Giriş'; END IF;
                     IF nBinaNumaratajTipi =  3 THEN sBinaNumaratajTipiAdi := 'Bağımsız Ana Giriş'; END IF;
                     IF nBinaNumaratajTipi =  4 THEN sBinaNumaratajTipiAdi := 'Bağımsız Tali Giriş'; END IF;
                     IF nBinaNumaratajTipi =  5 THEN sBinaNumaratajTipiAdi := 'Arsa'; END IF;
                     IF nBinaNumaratajTipi =  6 THEN sBinaNumaratajTipiAdi := 'Diğer Yapı Girişi'; END IF;
                     IF nBinaNumaratajTipi =  7 THEN sBinaNumaratajTipiAdi := 'Site Girişi'; END IF;
                     IF nBinaNumaratajTipi =  8 THEN sBinaNumaratajTipiAdi := 'Tahsis'; END IF;
                     IF nBinaNumaratajTipi =  9 THEN sBinaNumaratajTipiAdi := 'Diğer Numarataj'; END IF;
                                         
                     RETURN sBinaNumaratajTipiAdi;
 
                     END;";

            return function;
        }
    }
}
