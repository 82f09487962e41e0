/*
 * Describes an Oracle PL/SQL function, FN_RUHSATTUR, that turns a numeric type code into a text
 * label. DorlezaVtObje only builds and returns the definition as a VtFunction; running the SQL is
 * left to whatever consumes the IVtObje.
 */
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
    public class VtFn_RHTur: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction objeTable = new VtFunction
            {
                ObjeAd = "FN_RUHSATTUR"
            };

            // The IF blocks are separate rather than ELSIF, so every test runs, but the listed
            // codes are distinct, so at most one assigns. A code not listed, such as 2 or 8,
            // leaves sRuhsatTur unassigned and the function returns NULL. CREATE OR REPLACE lets
            // the same text run again over an existing function.
            objeTable.Sql +=
                "CREATE OR REPLACE FUNCTION FN_RUHSATTUR\r\n" +
                "                     (  nTur Number )\r\n" +
                "  \r\n" +
                "                     RETURN VARCHAR2 AS\r\n" +
                "                     sRuhsatTur VARCHAR2(100);\r\n" +
                "\r\n" +
                "                     BEGIN\r\n" +
                "\r\n" +
                "                     IF nTur IS NULL THEN sRuhsatTur := ''; END IF;\r\n" +
                "                     IF nTur =  0 THEN sRuhsatTur := ''; END IF;\r\n" +
                "\r\n" +
                "                     IF nTur =  1 THEN sRuhsatTur := 'İşyeri Ruhsatı'; END IF;\r\n" +
                "                     IF nTur =  3 THEN sRuhsatTur := 'Akaryakıt Ruhsatı'; END IF;\r\n" +
                "                     IF nTur =  4 THEN sRuhsatTur := 'Gsm Ruhsatı'; END IF;\r\n" +
                "                     IF nTur =  5 THEN sRuhsatTur := '2.Sınıf Gsm'; END IF;\r\n" +
                "                     IF nTur =  6 THEN sRuhsatTur := '3.Sınıf Gsm'; END IF;\r\n" +
                "                     IF nTur =  7 THEN sRuhsatTur := 'Umumi Açık Eğlence Yeri'; END IF;\r\n" +
                "                    \r\n" +
                "                     RETURN sRuhsatTur;\r\n" +
                " \r\n" +
                "                     END;";

            return objeTable;
        }
    }
}
