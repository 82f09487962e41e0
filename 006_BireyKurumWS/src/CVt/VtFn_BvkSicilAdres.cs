/*
 * Supplies the definition of an Oracle function that builds one address string for a registry row.
 * The row's YAZISMAADRESI value picks which address source is read, and the result is trimmed and
 * cut to at most 250 characters. DorlezaVtObje returns the name and CREATE OR REPLACE text as a
 * VtFunction, and that SQL calls the database function FN_NUMADRES.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt {
    public class VtFn_BvkSicilAdres : IVtObje {
        public VtObje DorlezaVtObje() {
            // The selector is read into a NUMBER(1,0), so a missing row, or a value that does not
            // fit in one digit, is caught and returns the empty string. Values 1 to 4 read
            // NUMBAGIMSIZBOLUMID through NUMBAGIMSIZBOLUMID4 and pass that ID to FN_NUMADRES, 5
            // reads ILDISIADRESI and 6 reads DUZADRES directly. A NULL or other selector leaves
            // the address NULL. Errors in these second lookups are not caught and reach the
            // caller.
            return new VtFunction {
                ObjeAd = "FN_BVKSICILADRES",
                Sql = @"CREATE OR REPLACE FUNCTION FN_BVKSICILADRES
                     (  nSicilID Number )
  
                  
                     RETURN VARCHAR2 AS
                     xAdres VARCHAR(250);
                     xDuzAdres VARCHAR2(250); xBagimsizBolumID NUMBER(18,0);
                     xBulundu NUMBER(1,0);
                    
                     BEGIN
                     xBulundu := 1;
                     BEGIN
                     SELECT S.YAZISMAADRESI INTO  xBulundu FROM BVKSICIL S  WHERE S.ID = nSicilID;
                     
                     EXCEPTION WHEN OTHERS THEN xBulundu := 0;
                     END;

                     IF xBulundu = 0 THEN Return ''; END IF;

                     IF xBulundu  = 1 THEN
                      SELECT S.NUMBAGIMSIZBOLUMID INTO  xBagimsizBolumID FROM BVKSICIL S WHERE S.ID = nSicilID;
                        xAdres := FN_NUMADRES( xBagimsizBolumID);
                     END
                      IF;
                      IF xBulundu  = 2 THEN
                      SELECT S.NUMBAGIMSIZBOLUMID2 INTO  xBagimsizBolumID FROM BVKSICIL S WHERE S.ID = nSicilID;
                        xAdres := FN_NUMADRES( xBagimsizBolumID);
                     END
                      IF; 
                         
                      IF xBulundu  = 3 THEN
                      SELECT S.NUMBAGIMSIZBOLUMID3 INTO  xBagimsizBolumID FROM BVKSICIL S WHERE S.ID = nSicilID;
                        xAdres := FN_NUMADRES( xBagimsizBolumID);
                     END
                      IF; 
                      
                        IF xBulundu  = 4 THEN
                      SELECT S.NUMBAGIMSIZBOLUMID4 INTO  xBagimsizBolumID FROM BVKSICIL S WHERE S.ID = nSicilID;
                        xAdres := FN_NUMADRES( xBagimsizBolumID);
                     END
                      IF; 
                        IF xBulundu  = 5 THEN
                      SELECT S.ILDISIADRESI INTO  xAdres FROM BVKSICIL S WHERE S.ID = nSicilID;
                        
                     END
                      IF; 
                     IF xBulundu  = 6 THEN
                       SELECT S.DUZADRES INTO  xAdres FROM BVKSICIL S WHERE S.ID = nSicilID;
                       
                     END
                      IF; 
                     xAdres := LTRIM( RTRIM( xAdres ) );
                     xAdres := SUBSTR( xAdres, 0, 250 );

                     Return xAdres;
        
                     END;"
            };
        }
    }
}
