/*
 * Supplies the definition of an Oracle function that turns a numeric status code into a Turkish
 * label, returned as a VtFunction whose Sql carries the CREATE OR REPLACE text.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtFn_NumBagimsizBolumDurum : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var function = new VtFunction
            {
                ObjeAd = "FN_NUMBAGIMSIZBOLUMDURUMU"
            };

            // nvl turns NULL into 1, so NULL and 1 both give 'Bilinmeyen'. Codes 2 to 6 each get
            // one label. Any other number, such as 7, passes every IF and the function returns
            // NULL.
            function.Sql += @"CREATE OR REPLACE FUNCTION FN_NUMBAGIMSIZBOLUMDURUMU
                     (  nBagimsizBolumDurumu Number )
  
                     RETURN VARCHAR2 AS
                     sBagimsizBolumDurumuAdi VARCHAR2(100);

                     BEGIN


                     IF nvl(nBagimsizBolumDurumu,1) =  1 THEN sBagimsizBolumDurumuAdi := 'Bilinmeyen'; END IF;
                     IF nBagimsizBolumDurumu =  2 THEN sBagimsizBolumDurumuAdi := 'Proje'; END IF;
                     IF nBagimsizBolumDurumu =  3 THEN sBagimsizBolumDurumuAdi := 'İnşaat'; END IF;
                     IF nBagimsizBolumDurumu =  4 THEN sBagimsizBolumDurumuAdi := 'İskan'; END IF;
                     IF nBagimsizBolumDurumu =  5 THEN sBagimsizBolumDurumuAdi := 'Ruhsatsız'; END IF;
                     IF nBagimsizBolumDurumu =  6 THEN sBagimsizBolumDurumuAdi := 'Yanan Yıkılan'; END IF;
                     
                     RETURN sBagimsizBolumDurumuAdi;
 
                     END;";

            return function;
        }

    }
}
