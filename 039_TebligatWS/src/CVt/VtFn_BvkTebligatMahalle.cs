/*
 * Wraps the DDL for the Oracle function FN_BVKTEBLIGATMAH as a VtFunction. Given an
 * independent-unit id, the function returns the neighbourhood name. To get it, the function walks
 * from the unit to its building, then the CSBM, the neighbourhood, the village, the bucak, the
 * district and the province. Because every join is an inner join, the whole chain must exist for a
 * name to be found.
 */
using BelmeRo.Lib.Vt;
using System.Security.Cryptography;
using System.Transactions;
using Oracle.DataAccess.Client;

namespace Tebligat.WS.CVt
{
    public class VtFn_BvkTebligatMahalle : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // ObjeAd matches the function name in the CREATE statement.
            var obj = new VtFunction { ObjeAd = "FN_BVKTEBLIGATMAH" };
            // The DDL text is appended to Sql. Input of 0 or NULL returns '', which Oracle treats
            // as NULL. Any error from SELECT INTO, such as no row or more than one row, is
            // swallowed by WHEN OTHERS, and the function then returns NULL.
            obj.Sql += "CREATE OR REPLACE FUNCTION FN_BVKTEBLIGATMAH\r\n" +
                       "            (  nBagimsizBolumID Number ) \r\n" +
                       "   \r\n" +
                       "            RETURN VARCHAR2 AS   \r\n" +
                       "             xMahalleAdi VARCHAR2(100);\r\n" +
                       "             xBulundu NUMBER(1,0); \r\n" +
                       "            BEGIN  \r\n" +
                       " \r\n" +
                       "            IF nBagimsizBolumID = 0 OR nBagimsizBolumID IS NULL THEN Return '';\r\n" +
                       "             END IF;  \r\n" +
                       "            xBulundu := 1; \r\n" +
                       "            BEGIN \r\n" +
                       "             SELECT M.ADI AS MAHALLEADI\r\n" +
                       "             INTO  xMahalleAdi\r\n" +
                       "               FROM NUMCSBM C,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I,NUMIL IL,NUMBINA BN,NUMBAGIMSIZBOLUM BB\r\n" +
                       "            WHERE BB.ID = nBagimsizBolumID             \r\n" +
                       "            AND C.NUMMAHALLEID=M.ID\r\n" +
                       "            AND M.NUMKOYID=K.ID\r\n" +
                       "            AND K.NUMBUCAKID=B.ID\r\n" +
                       "            AND I.NUMILID=IL.ID\r\n" +
                       "            AND B.NUMILCEID=I.ID\r\n" +
                       "            AND C.ID=BN.NUMCSBMID\r\n" +
                       "            AND BN.ID=BB.NUMBINAID; \r\n" +
                       "            EXCEPTION WHEN OTHERS THEN xBulundu := 0;  \r\n" +
                       "            END; \r\n" +
                       "             Return xMahalleAdi; \r\n" +
                       " \r\n" +
                       "            END;\r\n" +
                       "            \r\n" +
                       "        ";
            // Only the function object is returned, with no table, index or constraint attached.
            return obj;
        }
    }
}
