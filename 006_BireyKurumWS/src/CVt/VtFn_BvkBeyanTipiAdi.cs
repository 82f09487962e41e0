/*
 * Produces a VtFunction whose Sql text creates or replaces the Oracle PL/SQL function
 * FN_BVKBEYANTIPIADI, which turns a numeric declaration type code into its display name. Nothing
 * runs here; the object only carries the name and the script. Codes 1 to 6 and 8 to 10 in this
 * list are the same values that FN_BVKSICILDOSYANO branches on.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkBeyanTipiAdi : IVtObje
    {
        /// <summary>
        /// The variable is named tablo but holds a VtFunction. In the script the label variable is
        /// declared VARCHAR2(100), so any label added to the list must fit that declared size.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Each IF in the script stands alone rather than as an ELSIF. Since the listed codes
            // are all distinct, at most one assignment takes effect. A NULL argument makes every
            // equality test unknown, so only the IS NULL branch applies. A code with no branch,
            // such as 7, 16 to 20, 25 to 50 or anything above 72, leaves sBeyanTipiAdi unassigned,
            // so the function returns NULL. For example, the argument 21 returns the label written
            // on the 21 line, while 7 returns NULL. A new code needs its own IF line before
            // RETURN.
            var tablo = new VtFunction
            {
                ObjeAd = "FN_BVKBEYANTIPIADI",

                Sql = @"CREATE OR REPLACE FUNCTION FN_BVKBEYANTIPIADI
                     (  nBeyanTipi Number )
  
                     RETURN VARCHAR2 AS
                     sBeyanTipiAdi VARCHAR2(100);

                     BEGIN

                     IF nBeyanTipi IS NULL THEN sBeyanTipiAdi := ''; END IF;

                     IF nBeyanTipi =  1 THEN sBeyanTipiAdi := 'Bina Beyanı'; END IF;
                     IF nBeyanTipi =  2 THEN sBeyanTipiAdi := 'Arsa Beyanı'; END IF;
                     IF nBeyanTipi =  3 THEN sBeyanTipiAdi := 'Arazi Beyanı'; END IF;
                     IF nBeyanTipi =  4 THEN sBeyanTipiAdi := 'Köy Bina Beyanı'; END IF;
                     IF nBeyanTipi =  5 THEN sBeyanTipiAdi := 'Köy Arsa Beyanı'; END IF;
                     IF nBeyanTipi =  6 THEN sBeyanTipiAdi := 'Köy Arazi Beyanı'; END IF;
                     
                     IF nBeyanTipi =  8 THEN sBeyanTipiAdi := 'Çtv Beyanı'; END IF;
  		             IF nBeyanTipi =  9 THEN sBeyanTipiAdi := 'İlan Reklam Beyanı'; END IF;
                     IF nBeyanTipi = 10 THEN sBeyanTipiAdi := 'Kira Beyanı'; END IF;
                     IF nBeyanTipi = 11 THEN sBeyanTipiAdi := 'Yatırımlara Katılım'; END IF;
          	         IF nBeyanTipi = 12 THEN sBeyanTipiAdi := 'Çalışma Ruhsat Bedeli'; END IF;
                     IF nBeyanTipi = 13 THEN sBeyanTipiAdi := 'Çalışma Ruhsat Bedeli Kabahatler Beyanı'; END IF;
                     IF nBeyanTipi = 14 THEN sBeyanTipiAdi := 'Hal Rusum Beyanı'; END IF;
                     IF nBeyanTipi = 15 THEN sBeyanTipiAdi := 'Emanet'; END IF;

                     IF nBeyanTipi = 21 THEN sBeyanTipiAdi := 'Su Beyanı'; END IF;   
                     IF nBeyanTipi = 22 THEN sBeyanTipiAdi := 'Su Ilk Abone Beyanı'; END IF;   
                     IF nBeyanTipi = 23 THEN sBeyanTipiAdi := 'Su Devir Abone Beyanı'; END IF;   
                     IF nBeyanTipi = 24 THEN sBeyanTipiAdi := 'Su Ek Gelir'; END IF;   

                     IF nBeyanTipi = 51 THEN sBeyanTipiAdi := 'Çeşitli Gelir'; END IF;
                     IF nBeyanTipi = 52 THEN sBeyanTipiAdi := 'Para Cezası Beyanı'; END IF;
                     IF nBeyanTipi = 53 THEN sBeyanTipiAdi := 'Kabahatler Beyanı'; END IF;
                     IF nBeyanTipi = 54 THEN sBeyanTipiAdi := 'İşgaliye Beyanı'; END IF;
                     IF nBeyanTipi = 55 THEN sBeyanTipiAdi := 'Eğlence Vergisi Beyanı'; END IF;
                     IF nBeyanTipi = 56 THEN sBeyanTipiAdi := 'Ecrimisil Beyanı'; END IF;
                     IF nBeyanTipi = 57 THEN sBeyanTipiAdi := 'Yangın Sigorta Beyanı'; END IF;
                     IF nBeyanTipi = 58 THEN sBeyanTipiAdi := 'Otobüs Bilet'; END IF;
                     IF nBeyanTipi = 59 THEN sBeyanTipiAdi := 'Pazaryeri'; END IF;
                     IF nBeyanTipi = 60 THEN sBeyanTipiAdi := 'Tecil'; END IF;
                     IF nBeyanTipi = 61 THEN sBeyanTipiAdi := 'Ekspres Vezne'; END IF;
                     IF nBeyanTipi = 62 THEN sBeyanTipiAdi := 'Yat Limanı Elektrik Beyanı'; END IF;
                     IF nBeyanTipi = 63 THEN sBeyanTipiAdi := 'Yat Limanı Kira Beyanı'; END IF;
                     IF nBeyanTipi = 64 THEN sBeyanTipiAdi := 'Çöp İmha Beyanı'; END IF;
                     IF nBeyanTipi = 65 THEN sBeyanTipiAdi := 'Aykome'; END IF; 
                     IF nBeyanTipi = 66 THEN sBeyanTipiAdi := 'Köy Garajı'; END IF; 
                     IF nBeyanTipi = 67 THEN sBeyanTipiAdi := 'Hasar Bedeli'; END IF;
                     IF nBeyanTipi = 68 THEN sBeyanTipiAdi := 'Zabıta Ruhsat'; END IF; 
                     IF nBeyanTipi = 69 THEN sBeyanTipiAdi := 'Otopark Harcı'; END IF; 
                     IF nBeyanTipi = 70 THEN sBeyanTipiAdi := 'Sulama Suyu'; END IF; 
                     IF nBeyanTipi = 71 THEN sBeyanTipiAdi := 'Tibbi Atık'; END IF; 
                     IF nBeyanTipi = 72 THEN sBeyanTipiAdi := 'Masa Sandalye'; END IF; 

                     RETURN sBeyanTipiAdi;
 
                     END;"
            };
            return tablo;
        }
    }
}
