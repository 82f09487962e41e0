/*
 * Reads every V_BVKTAHAKKUKTAHSILATDETAY row for one declaration id, sorted by TAHAKKUKTARIHI,
 * VERGIKODU, VADETARIHI and TAKSITNO, and returns it as table BVKTAHAKKUKFISI. An id with no rows
 * gives an empty table.
 */
using System.Data;
using System.Data.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt; 
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;


namespace BireyKurum.WS.CIslem
{
     public class BvkBeyanTahakkukFisiCI
    {
        public DataTable TahakkukDetayBeyandanOku(long paramBeyanId)
        {
            string SqlStr = "";

            SqlStr = @" SELECT * FROM V_BVKTAHAKKUKTAHSILATDETAY 
                      WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId) + @"
                      ORDER BY  TAHAKKUKTARIHI, VERGIKODU, VADETARIHI, TAKSITNO ";

            DataTable Dt = VtIslem.ExecuteReader(SqlStr);

            Dt.TableName = "BVKTAHAKKUKFISI";

            return Dt;
        }
    }
}
