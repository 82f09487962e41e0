/*
 * Builds, without running it, the definition of a stored Oracle function that checks a T.C.
 * identity number; the returned VtFunction carries the object name and the full CREATE OR REPLACE
 * text.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_TCNODOGRUMU, which gives 1 for a well-formed T.C. identity number (eleven
    /// digits, no leading zero, the two check digits right) and 0 otherwise.
    /// </summary>
    public class VtFn_TcnoDogrulama : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_TCNODOGRUMU";
            // The digit loop runs before any TO_NUMBER, so a non-digit gives 0 instead of a
            // conversion error. Worked case 12345678950: odd places 1+3+5+7+9=25, even places
            // 2+4+6+8=20, MOD(25*7-20,10)=5 matches digit ten; digits one to ten sum to 50, MOD 10
            // gives 0, matching digit eleven, so the result is 1.
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_TCNODOGRUMU
                     ( pTcNo VARCHAR2 )
                     RETURN NUMBER AS
                     xTek NUMBER; xCift NUMBER; xToplam NUMBER;

                     BEGIN
                     IF pTcNo IS NULL OR LENGTH(pTcNo) <> 11 OR SUBSTR(pTcNo, 1, 1) = '0' THEN
                        Return 0;
                     END IF;
                     FOR i IN 1..11 LOOP
                        IF INSTR('0123456789', SUBSTR(pTcNo, i, 1)) = 0 THEN Return 0; END IF;
                     END LOOP;
                     xTek := 0; xCift := 0; xToplam := 0;
                     FOR i IN 1..9 LOOP
                        IF MOD(i, 2) = 1 THEN xTek := xTek + TO_NUMBER(SUBSTR(pTcNo, i, 1));
                        ELSE xCift := xCift + TO_NUMBER(SUBSTR(pTcNo, i, 1)); END IF;
                     END LOOP;
                     FOR i IN 1..10 LOOP
                        xToplam := xToplam + TO_NUMBER(SUBSTR(pTcNo, i, 1));
                     END LOOP;
                     IF MOD(xTek * 7 - xCift, 10) <> TO_NUMBER(SUBSTR(pTcNo, 10, 1)) THEN Return 0; END IF;
                     IF MOD(xToplam, 10) <> TO_NUMBER(SUBSTR(pTcNo, 11, 1)) THEN Return 0; END IF;
                     Return 1;
                     END;";
            return vtFonk;
        }
    }
}
