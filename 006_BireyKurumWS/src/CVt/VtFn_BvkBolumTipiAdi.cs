/*
 * Supplies the Oracle DDL for the function FN_BVKBEYANBOLUMTIPIADI, which maps a declaration type
 * number to a section name. The function runs a series of separate IF checks, and each check
 * assigns the name only when its own condition holds.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkBolumTipiAdi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtFunction Obje = new VtFunction();
            Obje.ObjeAd = "FN_BVKBEYANBOLUMTIPIADI";
            // Types 1 to 6 give Emlak, 21 to 24 Su, 8 Çtv, 9 İlan/Reklam, 10 Kira, 11 Yatırımlara
            // Katılım, 12 and 13 Araç Çalışma Ruhsatı, 14 Hal, 15 Emanet, and any value above 50
            // Genel Tahakkuk. A null type assigns the number 0, which Oracle converts to the text
            // '0'. Any other value, such as 7 or 30, matches no check and returns null.
            Obje.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKBEYANBOLUMTIPIADI
                     (  nBeyanTipi Number )
  
                     RETURN VARCHAR2 AS
		             sBolumTipiAdi VARCHAR2(100);

                     BEGIN

                     IF nBeyanTipi IS NULL THEN sBolumTipiAdi := 0; END IF;

                     IF nBeyanTipi = 1 THEN sBolumTipiAdi := 'Emlak'; END IF;
                     IF nBeyanTipi = 2 THEN sBolumTipiAdi := 'Emlak'; END IF;
                     IF nBeyanTipi = 3 THEN sBolumTipiAdi := 'Emlak'; END IF;

                     IF nBeyanTipi = 4 THEN sBolumTipiAdi := 'Emlak'; END IF;
                     IF nBeyanTipi = 5 THEN sBolumTipiAdi := 'Emlak'; END IF;
                     IF nBeyanTipi = 6 THEN sBolumTipiAdi := 'Emlak'; END IF;
            
                     IF nBeyanTipi = 21 THEN sBolumTipiAdi := 'Su'; END IF;
                     IF nBeyanTipi = 22 THEN sBolumTipiAdi := 'Su'; END IF;
                     IF nBeyanTipi = 23 THEN sBolumTipiAdi := 'Su'; END IF;
                     IF nBeyanTipi = 24 THEN sBolumTipiAdi := 'Su'; END IF;
    
                     IF nBeyanTipi = 8 THEN sBolumTipiAdi := 'Çtv'; END IF;
    
                     IF nBeyanTipi = 9 THEN sBolumTipiAdi := 'İlan/Reklam'; END IF;

                     IF nBeyanTipi > 50 THEN sBolumTipiAdi := 'Genel Tahakkuk'; END IF;

                     IF nBeyanTipi = 10 THEN sBolumTipiAdi := 'Kira'; END IF;

                     IF nBeyanTipi = 11 THEN sBolumTipiAdi := 'Yatırımlara Katılım'; END IF;

                     IF nBeyanTipi = 12 THEN sBolumTipiAdi := 'Araç Çalışma Ruhsatı'; END IF;

                     IF nBeyanTipi = 13 THEN sBolumTipiAdi := 'Araç Çalışma Ruhsatı'; END IF;

                     IF nBeyanTipi = 14 THEN sBolumTipiAdi := 'Hal'; END IF;

                     IF nBeyanTipi = 15 THEN sBolumTipiAdi := 'Emanet'; END IF;
                
                     

                     RETURN sBolumTipiAdi;
 
                     END;";

            return Obje;
        }
    }
}
