/*
 * Builds report queries over the BVKTEBHACIZ tables by string concatenation and runs each one
 * through VtIslem.ExecuteReader. HacizVarakasiTebligGirisListesi returns a DataSet with a header
 * table and a detail table for one serving state, and both tables are built from the same optional
 * filters. HacizTakipCetveliListesi returns a single table for real estate, vehicle or bank
 * entries, chosen by RaporTipi, and keeps only entries whose HACIZKALDIRILDIGITARIHI is null. Each
 * filter is added only when its value is nonzero, non-empty or non-null. Text filters pass through
 * LikeDegeri before being wrapped in a '%...%' pattern. The results carry the fixed table names
 * BVKTEBLIGATBASLIK, BVKTEBLIGATDETAY and TEBLIGAT.
 */
using System;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Tebligat.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using System.Data;
using System.Transactions;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted LIKE literal it is pasted
        /// into; for example, O'Neil becomes O''Neil. If KentString yields null, null is returned
        /// unchanged instead of calling Replace.
        /// </summary>
        private static string LikeDegeri(string deger)
        {
            string metin = ObjeDonustur.KentString(deger);
            return metin == null ? metin : metin.Replace("'", "''");
        }

        #region Haciz Varakası Liste
        /// <summary>
        /// LİSTE İÇİN
        /// </summary>
        /// <param name="gelenDegiskenler">HACİZ VARAKASI</param>
        /// <returns></returns>
        public static DataSet HacizVarakasiTebligGirisListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // Starts with no tables. If TebligatDurumu matches neither block below, it is returned
            // empty.
            DataSet dv = new DataSet();
            #region TEBLİGATLI LİSTESİ
            // Only the not-yet-served state enters this block. The served state has its own block
            // further down, and any other value adds nothing.
            if (gelenDegiskenler.TebligatDurumu == Enumlar.TebligatDurumu.TebligEdilmemiş)
            {
                // Joins header, detail and registry rows and collapses each notice to one row,
                // summing BORCTUTAR, BORCGECIKME and BORCTOPLAM over its detail lines. DEGISTI is
                // the constant '0' on every row. B.IPTALDURUMU=0 leaves out cancelled headers.
                String strSqlDosyaCetveli = "SELECT B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,"
                + "S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, "
                + " B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,"
                + "sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,"
                + "SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI"
                + @"
            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBHACIZBASLIKID AND B.BVKSICILID=S.ID  AND B.IPTALDURUMU=0 ";

                if (gelenDegiskenler.TebligatDurumu == Enumlar.TebligatDurumu.TebligEdilmemiş)
                    strSqlDosyaCetveli += "  AND TEBLIGTARIHI IS NULL";
                //Eklenî Kriterler
                if (gelenDegiskenler.SicilKodu1 != 0)
                    strSqlDosyaCetveli += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                // Zero means no bound, so each end of the sicil code range works alone. With
                // SicilKodu1 = 100 and SicilKodu2 = 0, only S.KODU>=100 is added. Both ends are
                // inclusive.
                if (gelenDegiskenler.SicilKodu2 != 0)
                    strSqlDosyaCetveli += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    strSqlDosyaCetveli += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                // An empty string skips the filter, and a value such as ali becomes S.ADI LIKE
                // '%ali%', a substring match. Length is read directly, so a null criterion throws
                // here.
                if (gelenDegiskenler.Adi.Length != 0)
                    strSqlDosyaCetveli += "  AND S.ADI LIKE '%" + LikeDegeri(gelenDegiskenler.Adi) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    strSqlDosyaCetveli += "  AND S.SOYADI LIKE '%" + LikeDegeri(gelenDegiskenler.Soyadi) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    strSqlDosyaCetveli += "  AND S.YETKILISI LIKE '%" + LikeDegeri(gelenDegiskenler.Yetkilisi) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    strSqlDosyaCetveli += "  AND S.ANAADI LIKE '%" + LikeDegeri(gelenDegiskenler.AnaAdi) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    strSqlDosyaCetveli += "  AND S.BABAADI LIKE '%" + LikeDegeri(gelenDegiskenler.BabaAdi) + "%'";

                // Each date bound is optional and inclusive. A null bound adds no clause, so a
                // range can be open on either side.
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    strSqlDosyaCetveli += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    strSqlDosyaCetveli += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    strSqlDosyaCetveli += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    strSqlDosyaCetveli += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                // The notice number range is matched against TEBLIGATNO, and BelgeYili must equal
                // B.YILI. A zero in either skips its clause.
                if (gelenDegiskenler.BslBelgeNo != 0)
                    strSqlDosyaCetveli += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    strSqlDosyaCetveli += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    strSqlDosyaCetveli += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                // Every non-aggregate select expression, including the concatenated name, is
                // repeated in GROUP BY so the sums are taken per notice. If a column is added to
                // the select list without being added here, the statement no longer groups
                // correctly.
                strSqlDosyaCetveli += " GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,"
                    + "S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,"
                    + "B.TEBLIGEDEN,B.TEBLIGALAN";
                // Sorted by notice number first, then by the remaining header fields, so rows with
                // equal numbers still come out in a stable order.
                strSqlDosyaCetveli += "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,"
                    + "S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

                // Renamed so the DataSet holds the result as BVKTEBLIGATBASLIK, whatever name
                // ExecuteReader gave it.
                System.Data.DataTable dvDosyaCetveli = VtIslem.ExecuteReader(strSqlDosyaCetveli);
                dvDosyaCetveli.TableName = "BVKTEBLIGATBASLIK";
                dv.Tables.Add(dvDosyaCetveli);
                #region Detay
                // Returns every column of the three joined tables, one row per detail line, with
                // no grouping or ordering. It repeats the header's filters so both tables cover
                // the same notices.
                string strSqDetay = "SELECT * " + @"
            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBHACIZBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0";

                if (gelenDegiskenler.TebligatDurumu == Enumlar.TebligatDurumu.TebligEdilmemiş)
                    strSqDetay += "  AND TEBLIGTARIHI IS NULL";
                //Eklenî Kriterler
                if (gelenDegiskenler.SicilKodu1 != 0)
                    strSqDetay += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    strSqDetay += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    strSqDetay += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    strSqDetay += "  AND S.ADI LIKE '%" + LikeDegeri(gelenDegiskenler.Adi) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    strSqDetay += "  AND S.SOYADI LIKE '%" + LikeDegeri(gelenDegiskenler.Soyadi) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    strSqDetay += "  AND S.YETKILISI LIKE '%" + LikeDegeri(gelenDegiskenler.Yetkilisi) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    strSqDetay += "  AND S.ANAADI LIKE '%" + LikeDegeri(gelenDegiskenler.AnaAdi) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    strSqDetay += "  AND S.BABAADI LIKE '%" + LikeDegeri(gelenDegiskenler.BabaAdi) + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null)
                    strSqDetay += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    strSqDetay += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    strSqDetay += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    strSqDetay += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BslBelgeNo != 0)
                    strSqDetay += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    strSqDetay += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    strSqDetay += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // Added second, so the DataSet order is header then detail.
                System.Data.DataTable dvDoayCetveliDetay = VtIslem.ExecuteReader(strSqDetay);
                dvDoayCetveliDetay.TableName = "BVKTEBLIGATDETAY";
                dv.Tables.Add(dvDoayCetveliDetay);
                #endregion

            }
            #endregion
            #region TEBLİGATSIZ LİSTESİ
            // Served state: the same two queries, but they require a serving date and also apply
            // the serving date range.
            if (gelenDegiskenler.TebligatDurumu == Enumlar.TebligatDurumu.TebligEdilmiş)
            {

                // Same select list and grouping as the not-yet-served header, so callers get
                // identical columns in both states.
                String strSqlDosyaCetveli1 = "SELECT B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,"
                + "S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, "
                + " B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,"
                + "sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,"
                + "SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI"
                + @"
            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBHACIZBASLIKID AND B.BVKSICILID=S.ID  AND B.IPTALDURUMU=0";
                // Added unconditionally, because this block is entered only for the served state.
                strSqlDosyaCetveli1 += "  AND TEBLIGTARIHI IS NOT NULL";

                // The serving date bounds are read only in this block; in the other state
                // TEBLIGTARIHI is null, so they would match nothing. Both bounds are inclusive and
                // optional.
                if (gelenDegiskenler.BslTebligTarihi != null)
                    strSqlDosyaCetveli1 += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                if (gelenDegiskenler.BtsTebligTarihi != null)
                    strSqlDosyaCetveli1 += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);

                //Eklenî Kriterler
                if (gelenDegiskenler.SicilKodu1 != 0)
                    strSqlDosyaCetveli1 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    strSqlDosyaCetveli1 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    strSqlDosyaCetveli1 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    strSqlDosyaCetveli1 += "  AND S.ADI LIKE '%" + LikeDegeri(gelenDegiskenler.Adi) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    strSqlDosyaCetveli1 += "  AND S.SOYADI LIKE '%" + LikeDegeri(gelenDegiskenler.Soyadi) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    strSqlDosyaCetveli1 += "  AND S.YETKILISI LIKE '%" + LikeDegeri(gelenDegiskenler.Yetkilisi) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    strSqlDosyaCetveli1 += "  AND S.ANAADI LIKE '%" + LikeDegeri(gelenDegiskenler.AnaAdi) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    strSqlDosyaCetveli1 += "  AND S.BABAADI LIKE '%" + LikeDegeri(gelenDegiskenler.BabaAdi) + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null)
                    strSqlDosyaCetveli1 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    strSqlDosyaCetveli1 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    strSqlDosyaCetveli1 += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    strSqlDosyaCetveli1 += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BslBelgeNo != 0)
                    strSqlDosyaCetveli1 += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    strSqlDosyaCetveli1 += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    strSqlDosyaCetveli1 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                // Grouping must list the same expressions as the select list, as in the other
                // block.
                strSqlDosyaCetveli1 += " GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,"
                    + "S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,"
                    + "B.TEBLIGEDEN,B.TEBLIGALAN";
                strSqlDosyaCetveli1 += "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,"
                    + "S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

                // Uses the same table name as the other state, so the DataSet shape does not
                // depend on TebligatDurumu.
                System.Data.DataTable dvDosyaCetveli1 = VtIslem.ExecuteReader(strSqlDosyaCetveli1);
                dvDosyaCetveli1.TableName = "BVKTEBLIGATBASLIK";
                dv.Tables.Add(dvDosyaCetveli1);
                #region Detay
                // Detail rows for served notices repeat every header filter, including the serving
                // date range, so detail lines match the listed headers.
                string strSqDetay1 = "SELECT * " + @"
            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBHACIZBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0";
                strSqDetay1 += "  AND TEBLIGTARIHI IS NOT NULL";
                if (gelenDegiskenler.BslTebligTarihi != null)
                    strSqDetay1 += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                if (gelenDegiskenler.BtsTebligTarihi != null)
                    strSqDetay1 += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);

                //Eklenî Kriterler
                if (gelenDegiskenler.SicilKodu1 != 0)
                    strSqDetay1 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    strSqDetay1 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    strSqDetay1 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);

                if (gelenDegiskenler.Adi.Length != 0)
                    strSqDetay1 += "  AND S.ADI LIKE '%" + LikeDegeri(gelenDegiskenler.Adi) + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    strSqDetay1 += "  AND S.SOYADI LIKE '%" + LikeDegeri(gelenDegiskenler.Soyadi) + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    strSqDetay1 += "  AND S.YETKILISI LIKE '%" + LikeDegeri(gelenDegiskenler.Yetkilisi) + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    strSqDetay1 += "  AND S.ANAADI LIKE '%" + LikeDegeri(gelenDegiskenler.AnaAdi) + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    strSqDetay1 += "  AND S.BABAADI LIKE '%" + LikeDegeri(gelenDegiskenler.BabaAdi) + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null)
                    strSqDetay1 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    strSqDetay1 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    strSqDetay1 += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    strSqDetay1 += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BslBelgeNo != 0)
                    strSqDetay1 += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    strSqDetay1 += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    strSqDetay1 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // Named BVKTEBLIGATDETAY and added after the header, like the other state.
                System.Data.DataTable dvDoayCetveliDetay1 = VtIslem.ExecuteReader(strSqDetay1);
                dvDoayCetveliDetay1.TableName = "BVKTEBLIGATDETAY";
                dv.Tables.Add(dvDoayCetveliDetay1);
                #endregion
            }
            #endregion
            // Contains either no tables or exactly the header and detail tables for the chosen
            // state.
            return dv;

        }
        #endregion

        #region HACIZ TAKIP CETVELI
        /// <summary>
        /// Builds one shared filter string, then picks the query by RaporTipi: 1 reads
        /// BVKTEBHACIZGAYRIMENKUL, 2 reads BVKTEBHACIZARAC and 3 reads BVKTEBHACIZBANKA. Each query
        /// joins header, detail and BVKTAHAKKUKDETAY rows and totals D.BORCTUTAR per group.
        /// </summary>
        public static DataTable HacizTakipCetveliListesi(TebligatListesiSorguKriteri kriter)
        {
            // Every clause starts with AND, so the string can be appended straight after the fixed
            // WHERE of any report type. An empty string means no extra filtering.
            string strWhere = "";
            // Sicil code bounds count only when positive. Zero or a negative value leaves that end
            // open, and both ends are inclusive.
            if (kriter.BslSicilKodu > 0)
            {
                strWhere += " AND B.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if (kriter.BtsSicilKodu > 0)
            {
                strWhere += " AND B.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            // A bound is applied only when KentIsDate accepts it, and both bounds are compared
            // against B.BELGETARIHI.
            if (ObjeDonustur.KentIsDate(kriter.BslDuzenTarihi))
            {
                strWhere += " AND B.BELGETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslDuzenTarihi);
            }
            if (ObjeDonustur.KentIsDate(kriter.BtsDuzenTarihi))
            {
                strWhere += " AND B.BELGETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsDuzenTarihi);
            }
            // Applied only when positive. The value is compared as a single id against the user
            // who first saved the header.
            if (kriter.KullaniciIdler > 0)
            {

                strWhere += " AND B.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(kriter.KullaniciIdler);

            }

            string strSQL = "";
            // Real estate entries: each group is one notice combined with one property row, and
            // TAHAKKUKTOPLAM sums D.BORCTUTAR over that notice's detail lines.
            if (kriter.RaporTipi == 1)
            {
                strSQL = "SELECT TEBLIGATNO,BELGETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,SUM(D.BORCTUTAR) AS TAHAKKUKTOPLAM,G.IL,G.ILCE,G.MAHALLEKOY,G.MEVKI,G.ALAN,G.PAFTA,G.ADA,G.PARSEL,G.NITELIK,G.HACIZVERILDIGITARIHI,G.HACIZKALDIRILDIGITARIHI"
            + @"
            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKTAHAKKUKDETAY TD,BVKTEBHACIZGAYRIMENKUL G
            WHERE D.BVKTEBHACIZBASLIKID=B.ID
            AND B.ID= G.BVKTEBHACIZBASLIKID
            AND  D.BVKTAHAKKUKDETAYID=TD.ID AND G.HACIZKALDIRILDIGITARIHI IS NULL ";
                strSQL += strWhere;
                strSQL += " GROUP BY  TEBLIGATNO,BELGETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,G.IL,G.ILCE,G.MAHALLEKOY,G.MEVKI,G.ALAN,G.PAFTA,G.ADA,G.PARSEL,G.NITELIK,G.HACIZVERILDIGITARIHI,G.HACIZKALDIRILDIGITARIHI";
                strSQL += " ORDER BY  BELGETARIHI,SICILKODU";

            }
            // Vehicle entries: the three plate parts are joined with spaces, so parts 34, AB and
            // 123 give '34 AB 123'. The same expression is repeated in GROUP BY so it is a valid
            // group key.
            if (kriter.RaporTipi == 2)
            {
                strSQL = "SELECT TEBLIGATNO,BELGETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,SUM(D.BORCTUTAR) AS TAHAKKUKTOPLAM,G.PLAKA1||' '||G.PLAKA2||' '||G.PLAKA3 AS PLAKA,G.HACIZVERILDIGITARIHI,G.HACIZKALDIRILDIGITARIHI"
                + @"
            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKTAHAKKUKDETAY TD,BVKTEBHACIZARAC G
            WHERE D.BVKTEBHACIZBASLIKID=B.ID
            AND B.ID= G.BVKTEBHACIZBASLIKID
            AND  D.BVKTAHAKKUKDETAYID=TD.ID  AND G.HACIZKALDIRILDIGITARIHI IS NULL ";
                strSQL += strWhere;
                strSQL += "   GROUP BY  TEBLIGATNO,BELGETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,G.PLAKA1||' '||G.PLAKA2||' '||G.PLAKA3,G.HACIZVERILDIGITARIHI,G.HACIZKALDIRILDIGITARIHI";
                strSQL += "  ORDER BY  BELGETARIHI,SICILKODU";

            }
            // Bank entries add account and instruction columns. G.TUTAR and G.TALIMATTUTAR are
            // grouped as they are, so only BORCTUTAR is totalled.
            if (kriter.RaporTipi == 3)
            {
                strSQL = "SELECT TEBLIGATNO,BELGETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,SUM(D.BORCTUTAR) AS TAHAKKUKTOPLAM,G.BANKAADI,G.HESAPNO,G.SUBE,G.HACIZVERILDIGITARIHI,G.HACIZKALDIRILDIGITARIHI,G.TUTAR,G.TALIMATTUTAR,G.TALIMATTARIH,G.TALIMATILGI"
                + @"
            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKTAHAKKUKDETAY TD,BVKTEBHACIZBANKA G
            WHERE D.BVKTEBHACIZBASLIKID=B.ID
            AND B.ID= G.BVKTEBHACIZBASLIKID
            AND  D.BVKTAHAKKUKDETAYID=TD.ID  AND G.HACIZKALDIRILDIGITARIHI IS NULL ";
                strSQL += strWhere;
                strSQL += "   GROUP BY  TEBLIGATNO,BELGETARIHI,SICILKODU,TCKIMLIKNO,VERGINO,B.ADI,SOYADI,FIRMAYETKILISI,GONDERILDIGIADRES,G.BANKAADI,G.HESAPNO,G.SUBE,G.HACIZVERILDIGITARIHI,G.HACIZKALDIRILDIGITARIHI,G.TUTAR,G.TALIMATTUTAR,G.TALIMATTARIH,G.TALIMATILGI";
                strSQL += "  ORDER BY  BELGETARIHI,SICILKODU";

            }
            // The table created here is replaced by the ExecuteReader result, which is why the
            // name is set again afterwards.
            DataTable dv = new DataTable("TEBLIGAT");
            dv = VtIslem.ExecuteReader(strSQL);
            dv.TableName = "TEBLIGAT";
            return dv;
        }
        #endregion

    }
}
