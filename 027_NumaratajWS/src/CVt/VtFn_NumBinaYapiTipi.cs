/*
 * Wraps the Oracle PL/SQL source of FN_NUMBINAYAPITIPI, which turns a numeric building
 * structure-type code into its display name.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtFn_NumBinaYapiTipi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction function = new VtFunction()
            {
                ObjeAd = "FN_NUMBINAYAPITIPI"
            };
            // A zero or null code returns 'Bilinmeyen', and codes 1 to 10 map to the listed names,
            // for example 8 gives 'Site Veya Site Girişi'. Any other value, including negative
            // codes, leaves sBinaYapiTipi unassigned, so NULL is returned.
            function.Sql +=

            @"CREATE OR REPLACE FUNCTION FN_NUMBINAYAPITIPI
                     (  nBinaYapiTipi Number )
  
                     RETURN VARCHAR2 AS
                     sBinaYapiTipi VARCHAR2(100);

                     BEGIN

                     IF nvl(nBinaYapiTipi,0) =  0 THEN sBinaYapiTipi := 'Bilinmeyen'; END IF;

                     IF nBinaYapiTipi =  1 THEN sBinaYapiTipi := 'Mesken'; END IF;
                     IF nBinaYapiTipi =  2 THEN sBinaYapiTipi := 'Kamu'; END IF;
                     IF nBinaYapiTipi =  3 THEN sBinaYapiTipi := 'İşyeri'; END IF;
                     IF nBinaYapiTipi =  4 THEN sBinaYapiTipi := 'Büfe'; END IF;
                     IF nBinaYapiTipi =  5 THEN sBinaYapiTipi := 'Diğer'; END IF;
                     IF nBinaYapiTipi =  6 THEN sBinaYapiTipi := 'Geçici Yerleşim Yeri'; END IF;
                     IF nBinaYapiTipi =  7 THEN sBinaYapiTipi := 'Seyyar Satış Yeri'; END IF;
                     IF nBinaYapiTipi =  8 THEN sBinaYapiTipi := 'Site Veya Site Girişi'; END IF;
                     IF nBinaYapiTipi =  9 THEN sBinaYapiTipi := 'Yeraltı Çarşısı'; END IF;
                     IF nBinaYapiTipi =  10 THEN sBinaYapiTipi := 'Bina Dışı Yapı'; END IF;
                    
                     RETURN sBinaYapiTipi;
 
                     END;";

            return function;
        }
    }
}
