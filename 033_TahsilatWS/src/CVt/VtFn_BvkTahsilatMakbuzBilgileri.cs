/*
 * Builds the SQL for the FN_BVKTAHSILATMAKBUZBILGILERI database function. For one tahakkuk detail
 * ID, the function returns a single text listing every uncancelled receipt that pays it. Each
 * receipt becomes its vezne code, series, number and payment date joined by '*', and receipts are
 * separated by '@'.
 */
namespace Tahsilat.WS.CVt
{
    public class VtFn_BvkTahsilatMakbuzBilgileri : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction vtFunction1 = new BelmeRo.Lib.Vt.VtFunction();
            vtFunction1.ObjeAd = "FN_BVKTAHSILATMAKBUZBILGILERI";

            // Example: receipts vezne 12, series A, number 345 and vezne 7, series B, number 9
            // give '12*A*345*<date>@7*B*9*<date>@', newest payment date first. GROUP BY merges
            // several detail rows of one receipt into one entry, and only rows with IPTALDURUMU 0
            // and MAKBUZSATIRNOSAYAC 0 count. TRIM strips the sign space that TO_CHAR puts before
            // numbers. A null payment date is replaced by a fixed default date, and dates print in
            // the session's default date format.
            vtFunction1.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKTAHSILATMAKBUZBILGILERI
                     ( nTahakkukDetayID NUMBER )
  
                     RETURN VARCHAR2 AS
		             sMakbuzBilgileri VARCHAR2(250);
                     nVezne NUMBER(5,0); sSeri VARCHAR2(5); nMakbuzNo NUMBER(10,0); dtTarih DATE;

                     BEGIN

                     sMakbuzBilgileri := '';

                     DECLARE CURSOR mc IS

                        SELECT V.KODU AS VEZNEKODU, MB.MAKBUZSERI, MB.MAKBUZNO, MB.ODEMETARIHI
                        FROM BVKTAHSILATMAKBUZBASLIK MB, BVKTAHSILATMAKBUZDETAY MD, TAHSVEZNE V
                        WHERE  MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                           AND MB.TAHSVEZNEID = V.ID
                           AND MD.BVKTAHAKKUKDETAYID = nTahakkukDetayID
                           AND MB.IPTALDURUMU = 0
                           AND MD.MAKBUZSATIRNOSAYAC = 0
                       GROUP BY V.KODU, MB.MAKBUZSERI, MB.MAKBUZNO, MB.ODEMETARIHI
                       ORDER BY MB.ODEMETARIHI DESC, MB.MAKBUZSERI DESC, MB.MAKBUZNO DESC;

                    BEGIN 
                     OPEN mc; 
                        LOOP
                            nVezne := 0; sSeri := ''; nMakbuzNo := 0; dtTarih := null;
                            FETCH mc INTO nVezne, sSeri, nMakbuzNo, dtTarih;
                            EXIT WHEN mc %NotFound; 	
                                IF dtTarih IS Null THEN dtTarih := TO_DATE('01/01/1900', 'DD/MM/YYYY');END IF;
                                sMakbuzBilgileri := sMakbuzBilgileri || TRIM(TO_CHAR(nVezne,'99999') ) || '*' || sSeri || '*' || 
                                                    TRIM(TO_CHAR(nMakbuzNo,'9999999999') ) || '*' || TRIM(TO_CHAR(dtTarih)) || '@';
                        END LOOP;
                    CLOSE mc;
                    END;

                    RETURN sMakbuzBilgileri;
 
                    END;";

            //--------------------------------------------------
            return vtFunction1;
        }
    }
}
