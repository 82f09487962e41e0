/*
 * Returns, as a DataTable named REKLAMKULLANICILARI, the ID, code and name of service users for
 * whom FN_SERVISKULLANICIYETKI with arguments 1 and 110 returns 1, sorted by name.
 */
#region NameSpaceler

using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Reklam.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Kent.Common;

#endregion

namespace Reklam.WS.CIslem
{
    public class ReklamIslemleriCI
    {
        #region "Tablolar"

        public DataTable ReklamKullanicilariTable()
        {
            DataTable dt = new DataTable();

            string Sql = "";

            Sql = @"SELECT K.ID, K.KODU, K.ADI FROM SERVISKULLANICI K 
                     WHERE FN_SERVISKULLANICIYETKI ( K.ID, 1, 110 ) = 1
                     ORDER BY K.ADI";

            dt = VtIslem.ExecuteReader(Sql);

            // Callers can look the result up by this table name.
            dt.TableName = "REKLAMKULLANICILARI";

            return dt;
        }
        #endregion
    }
}
