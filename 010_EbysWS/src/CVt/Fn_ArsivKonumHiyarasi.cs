/*
 * Builds the database definition of an Oracle function that takes an EBYSARSIVKONUM id, walks up
 * the PARENTID chain with CONNECT BY, and returns each visited row's "(SIRA) ADI" text joined by
 * '>'. The C# side only fills a VtFunction with the function name and the script text. The IVtObje
 * caller receives it through DorlezaVtObje and decides when the script runs.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class Fn_ArsivKonumHiyarasi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtFunction ebysArsivKonumHiyarasi = new VtFunction()
            {
                ObjeAd = "FN_EBYSARSIVKONUMHIYARASI"
            };
            // The cursor starts at ID=nID, and each PRIOR PARENTID=ID step moves to the parent
            // row; the chain is then sorted by ID. Oracle treats '' as NULL, so the first append
            // gives just '>'||sAdi. For example, ids 1, 3 and 7 named A, B and C with SIRA 1, 2
            // and 3 give ">(1) A>(2) B>(3) C". An id that matches no row returns NULL.
            ebysArsivKonumHiyarasi.Sql +=
                
                "CREATE OR REPLACE FUNCTION FN_EBYSARSIVKONUMHIYARASI\r\n" +
                "                     ( nID NUMBER )\r\n" +
                "  \r\n" +
                "                     RETURN VARCHAR2 AS  sHiyaresiBilgileri VARCHAR2(2000);             \r\n" +
                "                     \r\n" +
                "                      sAdi VARCHAR2(100)  ;    \r\n" +
                "\r\n" +
                "                     BEGIN\r\n" +
                "\r\n" +
                "                     sHiyaresiBilgileri := '';\r\n" +
                "\r\n" +
                "                     DECLARE CURSOR mc IS\r\n" +
                "\r\n" +
                "                        SELECT '('||TO_CHAR(SIRA)||') '||ADI FROM   EBYSARSIVKONUM START WITH ID=nID CONNECT BY PRIOR PARENTID=ID order by ID;\r\n" +
                "\r\n" +
                "                    BEGIN \r\n" +
                "                     OPEN mc; \r\n" +
                "                        LOOP\r\n" +
                "                            sAdi:='';\r\n" +
                "                            FETCH mc INTO sAdi;\r\n" +
                "                            EXIT WHEN mc %NotFound;     \r\n" +
                "                               sHiyaresiBilgileri:=TRIM(sHiyaresiBilgileri||'>'||sAdi);\r\n" +
                "                               \r\n" +
                "                               \r\n" +
                "                        END LOOP;\r\n" +
                "                    CLOSE mc;\r\n" +
                "                    END;\r\n" +
                "\r\n" +
                "                    RETURN sHiyaresiBilgileri;\r\n" +
                " \r\n" +
                "                    END;";
            
            return ebysArsivKonumHiyarasi;
        }
    }
}
