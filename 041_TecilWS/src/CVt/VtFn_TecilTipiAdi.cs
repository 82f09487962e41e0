/*
 * Supplies FN_BVKTECILTIPIADI, an Oracle function that maps a deferral type number to its display
 * label.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtFn_TecilTipiAdi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction fonk = new VtFunction() { ObjeAd = "FN_BVKTECILTIPIADI" };

            // Codes 1 to 6 each get a fixed label. Any other non-null code matches no IF and
            // leaves sTecilTipiAdi unassigned, so the function returns NULL. Every label must fit
            // the VARCHAR2(150) variable. Every IF is evaluated, and at most one can match because
            // the conditions exclude one another.
            fonk.Sql = @"
                     CREATE OR REPLACE FUNCTION FN_BVKTECILTIPIADI
                     (  nTecilTipi Number )
  
                     RETURN VARCHAR2 AS
                     sTecilTipiAdi VARCHAR2(150);

                     BEGIN

                     IF nTecilTipi IS NULL THEN sTecilTipiAdi := ''; END IF;

                     IF nTecilTipi =  1 THEN sTecilTipiAdi := '6183/48. Maddeye Göre'; END IF;
                     IF nTecilTipi =  2 THEN sTecilTipiAdi := '6111 Sayılı Kanuna Göre Yap.2011'; END IF;
                     IF nTecilTipi =  3 THEN sTecilTipiAdi := '6552 Sayılı Kanuna Göre Yap.2014'; END IF;
                     IF nTecilTipi =  4 THEN sTecilTipiAdi := '6736 Sayılı Kanuna Göre Yap.2016'; END IF;
                     IF nTecilTipi =  5 THEN sTecilTipiAdi := '7020 Sayılı Kanuna Göre Yap.2017'; END IF;
                     IF nTecilTipi =  6 THEN sTecilTipiAdi := '7143 Sayılı Kanuna Göre Yap.2018'; END IF;

                    RETURN sTecilTipiAdi;
 
                     END;                   
                    ";
            return fonk;

        }
    }
}
