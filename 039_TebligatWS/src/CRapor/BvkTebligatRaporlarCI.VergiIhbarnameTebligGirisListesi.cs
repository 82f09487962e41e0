/*
 * Builds a two-table report of tax notice headers and their detail lines, filtered by the criteria
 * object. One method assembles two SQL strings with the same WHERE filters. The first groups each
 * header with its summed debt amounts. The second returns the raw joined header, detail and
 * registry rows. Both results go into one DataSet under fixed table names, so the detail rows
 * always come from the same filtered set as the header rows.
 */
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Tebligat.Lib.CInterface;
using Kent.Common;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
        /// <summary>
        /// Expects a non-null criteria object whose Adi, Soyadi, Yetkilisi, AnaAdi and BabaAdi
        /// strings are also non-null, because their Length is read directly. Numeric criteria equal
        /// to zero and date criteria without a value add no filter.
        /// </summary>
        public static DataSet VergiIhbarnameTebligGirisListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {




            // Header and detail tables are added in that order, so the header table is Tables[0]
            // and the detail table is Tables[1].
            DataSet dsSonuc = new DataSet();
            // Joins headers to their detail rows and registry records and skips rows whose
            // IPTALDURUMU is not 0. Each header yields one row whose three debt columns sum its
            // detail lines; for example, detail BORCTUTAR values of 100 and 50 give 150. DEGISTI
            // is always the constant '0'.
            string strSql = @"SELECT B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI
            FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBIHBARNAMEBASLIKID AND B.BVKSICILID=S.ID  AND B.IPTALDURUMU=0";
            // TebligatDurumu 2 keeps only rows with a TEBLIGTARIHI, and only then are the
            // TEBLIGTARIHI bounds applied. A value of 1 keeps only rows without one. Any other
            // value leaves TEBLIGTARIHI unfiltered, and the date bounds are then ignored.
            if (gelenDegiskenler.TebligatDurumu == 2)
            {
                strSql += "  AND TEBLIGTARIHI IS NOT NULL";
                if (gelenDegiskenler.BslTebligTarihi.HasValue)
                    strSql += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                if (gelenDegiskenler.BtsTebligTarihi.HasValue)
                    strSql += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);
            }
            if (gelenDegiskenler.TebligatDurumu == 1) strSql += "  AND TEBLIGTARIHI IS NULL";
            // Each pair of lower and upper bounds works on its own, so setting only one gives an
            // open-ended range, and a zero bound means no limit on that side.
            if (gelenDegiskenler.SicilKodu1 != 0) strSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
            if (gelenDegiskenler.SicilKodu2 != 0) strSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
            if (gelenDegiskenler.VergiNo != 0) strSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
            // Name fields match as substrings with surrounding % wildcards. A single quote in the
            // converted input is doubled, so O'Brien becomes LIKE '%O''Brien%' and stays inside
            // the string literal.
            if (gelenDegiskenler.Adi.Length > 0) strSql += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.Soyadi.Length > 0) strSql += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.Yetkilisi.Length > 0) strSql += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.AnaAdi.Length > 0) strSql += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.BabaAdi.Length > 0) strSql += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.BslBelgeTarihi.HasValue) strSql += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
            if (gelenDegiskenler.BtsBelgeTarihi.HasValue) strSql += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
            if (gelenDegiskenler.BslTebligatDuzenlemeTarihi.HasValue) strSql += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
            if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi.HasValue) strSql += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
            if (gelenDegiskenler.BslBelgeNo != 0) strSql += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
            if (gelenDegiskenler.BtsBelgeNo != 0) strSql += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
            if (gelenDegiskenler.BelgeYili != 0) strSql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
            // Lists every non-aggregated column of the first query, including the same name
            // concatenation expression; adding a selected column without adding it here would make
            // the grouped query invalid.
            strSql += " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";


            // Sorting is applied only to the header table; the detail query below has no ORDER BY.
            strSql += "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

            // The table name set here is the key that consumers of the DataSet use to find the
            // grouped header rows.
            DataTable dtAna = VtIslem.ExecuteReader(strSql);
            dtAna.TableName = "BVKTEBLIGATBASLIK";
            dsSonuc.Tables.Add(dtAna);

            // Returns every column of the three joined tables, one row per detail line, without
            // grouping. The filter chain that follows repeats the header query's filters and must
            // stay identical to them, or detail rows would no longer match the listed headers.
            string strSql2 = @"SELECT * 
            FROM BVKTEBIHBARNAMEBASLIK B,BVKTEBIHBARNAMEDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBIHBARNAMEBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0";

            if (gelenDegiskenler.TebligatDurumu == 2)
            {
                strSql2 += "  AND TEBLIGTARIHI IS NOT NULL";
                if (gelenDegiskenler.BslTebligTarihi.HasValue)
                    strSql2 += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                if (gelenDegiskenler.BtsTebligTarihi.HasValue)
                    strSql2 += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);
            }
            if (gelenDegiskenler.TebligatDurumu == 1) strSql2 += "  AND TEBLIGTARIHI IS NULL";
            if (gelenDegiskenler.SicilKodu1 != 0) strSql2 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
            if (gelenDegiskenler.SicilKodu2 != 0) strSql2 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
            if (gelenDegiskenler.VergiNo != 0) strSql2 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
            if (gelenDegiskenler.Adi.Length > 0) strSql2 += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.Soyadi.Length > 0) strSql2 += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.Yetkilisi.Length > 0) strSql2 += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.AnaAdi.Length > 0) strSql2 += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.BabaAdi.Length > 0) strSql2 += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
            if (gelenDegiskenler.BslBelgeTarihi.HasValue) strSql2 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
            if (gelenDegiskenler.BtsBelgeTarihi.HasValue) strSql2 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
            if (gelenDegiskenler.BslTebligatDuzenlemeTarihi.HasValue) strSql2 += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
            if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi.HasValue) strSql2 += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
            if (gelenDegiskenler.BslBelgeNo != 0) strSql2 += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
            if (gelenDegiskenler.BtsBelgeNo != 0) strSql2 += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
            if (gelenDegiskenler.BelgeYili != 0) strSql2 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

            // Runs only after the header query has finished, and appends its result as the detail
            // table.
            DataTable dtAna2 = VtIslem.ExecuteReader(strSql2);
            dtAna2.TableName = "BVKTEBLIGATDETAY";
            dsSonuc.Tables.Add(dtAna2);

            // When no row matches, the DataSet still holds both tables, each with zero rows.
            return dsSonuc;
        }
    }
}
