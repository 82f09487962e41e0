/*
 * Wraps the DDL for the Oracle function FN_BVKTEBLIGATCSBM as a VtFunction. The function takes an
 * independent-unit id and returns the name of its CSBM record (C.ADI). It uses the same join chain
 * as the neighbourhood function: unit, building, CSBM, neighbourhood, village, bucak, district and
 * province, so a gap anywhere in that chain gives no result.
 */
using BelmeRo.Lib.Vt;
using System.Security.Cryptography;
using System.Transactions;
using Oracle.DataAccess.Client;

namespace Tebligat.WS.CVt
{
    public class VtFn_BvkTebligatSokak : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The object name is FN_BVKTEBLIGATCSBM, and this is the name the SQL below creates.
            var obj = new VtFunction { ObjeAd = "FN_BVKTEBLIGATCSBM" };
            // 0 or NULL input returns '', which Oracle stores as NULL. A missing link, a duplicate
            // match or any other error inside the inner block is caught by WHEN OTHERS, so the
            // function returns NULL instead of raising.
            obj.Sql += "CREATE OR REPLACE FUNCTION FN_BVKTEBLIGATCSBM\r\n" +
                       "            (  nBagimsizBolumID Number ) \r\n" +
                       "   \r\n" +
                       "            RETURN VARCHAR2 AS   \r\n" +
                       "             xCsbmAdi VARCHAR2(100);\r\n" +
                       "             xBulundu NUMBER(1,0); \r\n" +
                       "            BEGIN  \r\n" +
                       " \r\n" +
                       "            IF nBagimsizBolumID = 0 OR nBagimsizBolumID IS NULL THEN Return '';\r\n" +
                       "             END IF;  \r\n" +
                       "            xBulundu := 1; \r\n" +
                       "            BEGIN \r\n" +
                       "             SELECT C.ADI AS CSBMADI\r\n" +
                       "             INTO  xCsbmAdi\r\n" +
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
                       "             Return xCsbmAdi; \r\n" +
                       " \r\n" +
                       "            END;\r\n" +
                       "            \r\n" +
                       "        ";
            // The caller receives only the function definition, and its SQL holds the full CREATE
            // OR REPLACE text.
            return obj;
        }
    }
}
