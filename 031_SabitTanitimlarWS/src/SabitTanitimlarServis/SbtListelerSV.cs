/*
 * Serves lookup lists of fixed definitions, each method querying one reference table for ID, KODU
 * and ADI rows. Every method follows the same path. It validates the request's ServisKontrol, then
 * builds a SELECT with optional code and name filters taken from the request. It runs the query
 * through VtIslem.ExecuteReader, names the resulting table and returns it inside the Data set of a
 * fresh SbtListelerType. No state is shared between calls, and the request object only supplies
 * filters; it is never modified.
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
    public class SbtListelerSV: ISbtListelerSV
    {
        // Servis fonks

        public SbtListelerType InsaatTuruListesi(SbtListelerType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtListelerType a = new SbtListelerType();
            string sorgu = "";
            // ID>0 is the base condition, so each optional filter below can be appended with a
            // leading AND. Rows with ID zero or below are never listed.
            sorgu = @"SELECT ID,KODU,ADI

                        FROM SBTINSAATTURU
                
                        WHERE ID>0 ";
            // A Kodu of zero or less adds no code filter. Any positive value restricts the list to
            // that exact code.
            if (pType.Kodu > 0) sorgu += " AND KODU = " + SqlVtIslem.SqlKolonEkle(pType.Kodu);
            // A non-empty Adi becomes a case-insensitive contains match. For example, Adi "ab"
            // yields UPPER(ADI) LIKE UPPER('%ab%'), which matches "Cab" or "ABC". Single quotes
            // are doubled so the text stays inside the quoted pattern.
            if (pType.Adi != "") sorgu += " AND UPPER(ADI) LIKE UPPER('%" + Kent.Common.ObjeDonustur.KentString(pType.Adi).Replace("'", "''") + "%') ";
            sorgu += " ORDER BY KODU ";

            DataTable tablo = new DataTable();
            tablo = VtIslem.ExecuteReader(sorgu);
            // The table name lets callers find this list by name in the returned DataSet. Each
            // sibling method sets its own name on the same pattern.
            tablo.TableName = "INSAATTURU";

            a.Data.Tables.Add(tablo);
            return a;
        }

        public SbtListelerType InsaatSinifiListesi(SbtListelerType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtListelerType a = new SbtListelerType();
            string sorgu = "";
            sorgu = @"SELECT ID,KODU,ADI

                        FROM SBTINSAATSINIFI
                
                        WHERE ID>0 ";
            if (pType.Kodu > 0) sorgu += " AND KODU = " + SqlVtIslem.SqlKolonEkle(pType.Kodu);
            if (pType.Adi != "") sorgu += " AND UPPER(ADI) LIKE UPPER('%" + Kent.Common.ObjeDonustur.KentString(pType.Adi).Replace("'", "''") + "%') ";
            sorgu += " ORDER BY KODU ";

            DataTable tablo = new DataTable();
            tablo = VtIslem.ExecuteReader(sorgu);
            tablo.TableName = "INSAATSINIFI";

            a.Data.Tables.Add(tablo);
            return a;
        }

        public SbtListelerType AraziKoduListesi(SbtListelerType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtListelerType a = new SbtListelerType();
            string sorgu = "";
            sorgu = @"SELECT ID,KODU,ADI

                        FROM SBTARAZITIPI
                
                        WHERE ID>0 ";
            if (pType.Kodu > 0) sorgu += " AND KODU = " + SqlVtIslem.SqlKolonEkle(pType.Kodu);
            if (pType.Adi != "") sorgu += " AND UPPER(ADI) LIKE UPPER('%" + Kent.Common.ObjeDonustur.KentString(pType.Adi).Replace("'", "''") + "%') ";
            sorgu += " ORDER BY KODU ";

            DataTable tablo = new DataTable();
            tablo = VtIslem.ExecuteReader(sorgu);
            tablo.TableName = "ARAZITIPI";

            a.Data.Tables.Add(tablo);
            return a;
        }

        public SbtListelerType KullanimTuruListesi(SbtListelerType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtListelerType a = new SbtListelerType();
            string sorgu = "";
            sorgu = @"SELECT ID,KODU,ADI

                        FROM SBTKULLANIMTURU
                
                        WHERE ID>0 ";
            if (pType.Kodu > 0) sorgu += " AND KODU = " + SqlVtIslem.SqlKolonEkle(pType.Kodu);
            if (pType.Adi != "") sorgu += " AND UPPER(ADI) LIKE UPPER('%" + Kent.Common.ObjeDonustur.KentString(pType.Adi).Replace("'", "''") + "%') ";
            sorgu += " ORDER BY KODU ";

            DataTable tablo = new DataTable();
            tablo = VtIslem.ExecuteReader(sorgu);
            tablo.TableName = "KULLANIMTURU";

            a.Data.Tables.Add(tablo);
            return a;
        }
    }
}
