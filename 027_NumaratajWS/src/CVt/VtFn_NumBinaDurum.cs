/*
 * Wraps the Oracle PL/SQL source of FN_NUMBINADURUMU, which turns a numeric building status code
 * into its display name.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtFn_NumBinaDurum : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction()
            {
                ObjeAd = "FN_NUMBINADURUMU"
            };
            // A zero or null code yields an empty name, and codes 1 to 7 map to the listed names.
            // Any other code leaves sBinaDurumuAdi unassigned, so the function returns NULL.
            function.Sql +=

            @"CREATE OR REPLACE FUNCTION FN_NUMBINADURUMU
                     (  nBinaDurumu Number )
  
                     RETURN VARCHAR2 AS
                     sBinaDurumuAdi VARCHAR2(100);

                     BEGIN

                     IF nvl(nBinaDurumu,0) =  0 THEN sBinaDurumuAdi := ''; END IF;

                     IF nBinaDurumu =  1 THEN sBinaDurumuAdi := 'Bilinmeyen'; END IF;
                     IF nBinaDurumu =  2 THEN sBinaDurumuAdi := 'Proje'; END IF;
                     IF nBinaDurumu =  3 THEN sBinaDurumuAdi := 'İnşaat'; END IF;
                     IF nBinaDurumu =  4 THEN sBinaDurumuAdi := 'İskan'; END IF;
                     IF nBinaDurumu =  5 THEN sBinaDurumuAdi := 'Ruhsatsız'; END IF;
                     IF nBinaDurumu =  6 THEN sBinaDurumuAdi := 'Kısmi İskan'; END IF;
                     IF nBinaDurumu =  7 THEN sBinaDurumuAdi := 'Yanan Yıkılan'; END IF;
                    
                     RETURN sBinaDurumuAdi;
 
                     END;";

            return function;
        }
    }
}
