/*
 * Lists budget code rows whose name contains the requested text. It queries SBTBUTCEKODU directly
 * and returns the result as table BUTCEKODU in the reply's Data.
 */
using System;
using System.Data;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;



using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar;
using SabitTanitimlar.WS.CIslem;

using SabitTanitimlar.WS;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntButceAdiSV:ITntButceAdiSV
    {
        // Servis fonks
        public SbtButceAdiType ButceAdiDoldur(SbtButceAdiType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            SbtButceAdiType hspType = new SbtButceAdiType();

            // ButceAdi must not be null, because it is upper-cased before the empty check.
            string paylasimDesen = gType.ButceAdi.ToUpper();
            string sqlStr = "";
            sqlStr = @"SELECT ID,KODU,ADI
                        FROM SBTBUTCEKODU 
                        WHERE ADI IS NOT NULL ";
            if (gType.ButceAdi != "")
            {
                // The pattern is already upper-case, so only the column is wrapped in UPPER. For
                // example, "ab" becomes LIKE '%AB%'.
                sqlStr += " AND UPPER(ADI) LIKE '%" + paylasimDesen.ToUpper().Replace("'", "''") + "%' ";
            }
            sqlStr += " ORDER BY ID";

            DataTable nufusSayim = VtIslem.ExecuteReader(sqlStr);
            nufusSayim.TableName = "BUTCEKODU";

            hspType.Data.Tables.Add(nufusSayim);
            return hspType;
        }
    }
}
