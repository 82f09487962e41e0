/*
 * Builds a report as a DataSet of two tables. The header table has one row per non-cancelled
 * notice, with its debt amounts summed over its detail rows. The detail table holds the raw joined
 * rows of BVKTEBODEMEYECAGRIBASLIK, BVKTEBODEMEYECAGRIDETAY and BVKSICIL. TebligatDurumu picks the
 * branch: 1 keeps notices whose TEBLIGTARIHI is null, and 2 keeps notices where it is set and also
 * accepts a TEBLIGTARIHI range. In each branch the header SQL and the detail SQL get the same
 * filter fragments and run in turn through VtIslem.ExecuteReader, so both tables cover the same
 * notices. Any other status value returns a DataSet with no tables.
 */
using System;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tebligat.WS.CRapor
{
    // ReSharper disable once InconsistentNaming
    public partial class BvkTebligatRaporlarCI
    {
        /// <summary>
        /// Ödemeye Çağrı Tebligat girişi raporunun detaylarını WEB SERVİS katmanından sorgular.
        /// </summary>
        /// <param name="gelenDegiskenler">Sorgulanacak Kayıtlar İçin Gelen Kriterler.</param>
        /// <returns>Veri Seti</returns>
        public static DataSet OdemeyeCagriTebligGirisListesi(Lib.CInterface.TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // The DataSet starts empty and gets tables only inside the two status branches. With
            // TebligatDurumu of 0 or 3, the caller gets no tables, so a lookup of
            // Tables["BVKTEBLIGATBASLIK"] on the result finds nothing.
            var veriSeti = new DataSet();

            #region Tebligat Durumu Girip Girmeme Durumuna Göre Sorgulamalar

            //Eğer tebligat girilmemişse
            if (gelenDegiskenler.TebligatDurumu == 1)
            {
                #region Sql Sorgusu Yazılıyor

                // This is the header query. It joins header B to detail D on
                // BVKTEBODEMEYECAGRIBASLIKID and to registry S on BVKSICILID, and leaves out
                // cancelled headers (IPTALDURUMU=0). The three SUMs add up each notice's detail
                // amounts: two detail rows with BORCTUTAR 100 and 50 give one header row with
                // BORCTUTAR 150. DEGISTI is a constant '0' on every row. Each filter below adds
                // its condition with a leading space, so the pieces join into valid SQL.
                var sql =
                    "SELECT B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,\r\n                                S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,\r\n                                B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,\r\n                                SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI\r\n            FROM BVKTEBODEMEYECAGRIBASLIK B,BVKTEBODEMEYECAGRIDETAY D,BVKSICIL S\r\n            WHERE B.ID=D.BVKTEBODEMEYECAGRIBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0 ";

                // Tebligat Durumu Girilmemiş Olduğu için Tebligat Tarihinin boş olmasını Sorgu'ya Ekliyorum
                if (gelenDegiskenler.TebligatDurumu == 1)
                    sql += "  AND TEBLIGTARIHI IS NULL";
                //Sicil Koduna Göre Sorgu 
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                // The sicil code filters form an inclusive range, and each end is added only when
                // it is non-zero. For example, SicilKodu1=100 with SicilKodu2=0 gives only
                // S.KODU>=100. Because zero means "no filter", there is no way to filter for a
                // code of exactly 0.
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                //Vergi Numarasına Göre Süzme
                if (gelenDegiskenler.VergiNo != 0)
                    sql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                //Adi ile Sorgu
                if (gelenDegiskenler.Adi.Length != 0)
                    sql += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                //Soyadi Ile Sorgu
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sql += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                //Yetkili İle Sorgu
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sql += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                //Ana Adı İle Sorgu
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sql += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                //Baba adı İle Sorgu
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sql += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sql += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sql += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    sql += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    sql += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                //Belge No ile Sorgula
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sql += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                // The notice-number range works like the sicil range: each bound is inclusive and
                // is skipped when zero. The text filters above require Adi, Soyadi, Yetkilisi,
                // AnaAdi and BabaAdi to be non-null, because .Length is read on them directly.
                // Each text value has its single quotes doubled so it stays inside the '%...%'
                // LIKE literal.
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sql += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                //Belge Yılına Göre Süzme
                if (gelenDegiskenler.BelgeYili != 0)
                    sql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // The GROUP BY has to list every non-aggregated expression of the SELECT,
                // including the ADI||' '||SOYADI concatenation. If you add a plain column to the
                // SELECT above, add it here too, or the aggregate query fails. The constant
                // DEGISTI needs no entry.
                sql +=
                    " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";
                // Rows come out in notice-number order. Ties are broken by document date, issue
                // date and then the registry fields.
                sql +=
                    "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

                #endregion

                // The filtered, grouped header rows come back as a DataTable, which is stored
                // under a fixed name.
                var dt = VtIslem.ExecuteReader(sql);
                // Both branches use the same table names, so consumers can read the result by name
                // whatever the status.
                dt.TableName = "BVKTEBLIGATBASLIK";
                // The header table is added first, so it is at index 0 and the detail table at
                // index 1.
                veriSeti.Tables.Add(dt);

                // This is the detail query. It uses the same join and cancellation filter as the
                // header query but has no grouping or ordering, so it returns one row per detail
                // record with every column of the three tables. Its WHERE fragments below copy the
                // header filters one for one. A change to one list must be made in the other, or
                // detail rows will not match the header rows.
                var sql2 =
                    "SELECT * \r\n            FROM BVKTEBODEMEYECAGRIBASLIK B,BVKTEBODEMEYECAGRIDETAY D,BVKSICIL S\r\n            WHERE B.ID=D.BVKTEBODEMEYECAGRIBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0";

                // Tebligat Durumu Girilmemiş Olduğu için Tebligat Tarihinin boş olmasını Sorgu'ya Ekliyorum
                if (gelenDegiskenler.TebligatDurumu == 1)
                    sql2 += "  AND TEBLIGTARIHI IS NULL";
                //Sicil Koduna Göre Sorgu 
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sql2 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                // This is the upper sicil bound for the detail query. It is inclusive and skipped
                // when zero, as in the header query.
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sql2 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                //Vergi Numarasına Göre Süzme
                if (gelenDegiskenler.VergiNo != 0)
                    sql2 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                //Adi ile Sorgu
                if (gelenDegiskenler.Adi.Length != 0)
                    sql2 += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                //Soyadi Ile Sorgu
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sql2 += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                //Yetkili İle Sorgu
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sql2 += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                //Ana Adı İle Sorgu
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sql2 += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                //Baba adı İle Sorgu
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sql2 += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sql2 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sql2 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    sql2 += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    sql2 += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                //Belge No ile Sorgula
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sql2 += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                // This is the upper notice-number bound for the detail query. Like the others, it
                // is skipped when BtsBelgeNo is zero.
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sql2 += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                //Belge Yılına Göre Süzme
                if (gelenDegiskenler.BelgeYili != 0)
                    sql2 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // The detail query runs only after the header table is in the DataSet, and it runs
                // on its own. If the data changes between the two calls, the tables can differ.
                var dt2 = VtIslem.ExecuteReader(sql2);
                // This name pairs with BVKTEBLIGATBASLIK, so the caller can find the detail rows
                // of each header row in the result.
                dt2.TableName = "BVKTEBLIGATDETAY";
                // Only one branch can run for a given TebligatDurumu, so the DataSet never gets a
                // second table with either name.
                veriSeti.Tables.Add(dt2);

            }

            //Eğer Tebligat Girilmişse
            if (gelenDegiskenler.TebligatDurumu == 2)
            {
                #region Sql Sorgusu Yazılıyor

                // This branch's header query matches status 1 except for SICILKODU: here it is
                // read from B.SICILKODU, not S.KODU, in the SELECT, the GROUP BY and the ORDER BY.
                var sql =
                    "SELECT B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,\r\n                                S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,\r\n                                B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI\r\n                            FROM BVKTEBODEMEYECAGRIBASLIK B,BVKTEBODEMEYECAGRIDETAY D,BVKSICIL S\r\n                            WHERE B.ID=D.BVKTEBODEMEYECAGRIBASLIKID AND B.BVKSICILID=S.ID  AND B.IPTALDURUMU=0"; 

                // Status 2 keeps only notices that already have a TEBLIGTARIHI. That makes it the
                // complement of status 1 over the same non-cancelled notices.
                sql += "  AND TEBLIGTARIHI IS NOT NULL";
                //Tebligat Tarihi Etiketlerine Göre Sorgu
                if (gelenDegiskenler.BslTebligTarihi != null)
                    sql += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                // The TEBLIGTARIHI range is offered only in this branch, since status 1 rows have
                // no such date. Each bound is added only when it is non-null, and both are
                // inclusive.
                if (gelenDegiskenler.BtsTebligTarihi != null)
                    sql += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);
                //Sicil Koduna Göre Sorgu 
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                // The sicil range still filters on S.KODU, even though this branch selects and
                // groups by B.SICILKODU.
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                //Vergi Numarasına Göre Süzme
                if (gelenDegiskenler.VergiNo != 0)
                    sql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                //Adi ile Sorgu
                if (gelenDegiskenler.Adi.Length != 0)
                    sql += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                //Soyadi Ile Sorgu
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sql += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                //Yetkili İle Sorgu
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sql += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                //Ana Adı İle Sorgu
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sql += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                //Baba adı İle Sorgu
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sql += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sql += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sql += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    sql += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    sql += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                //Belge No ile Sorgula
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sql += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                // The upper notice-number bound is inclusive and skipped when zero.
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sql += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                //Belge Yılına Göre Süzme
                if (gelenDegiskenler.BelgeYili != 0)
                    sql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // The GROUP BY must list every non-aggregated SELECT column in this branch's form
                // (B.SICILKODU). The embedded line breaks are whitespace to SQL.
                sql +=
                    " GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,\r\n                            S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";
                // The ordering matches status 1, with B.SICILKODU in place of S.KODU.
                sql +=
                    "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,S.TCKIMLIKNO,S.VERGINO,\r\n                            S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

                #endregion

                // The header rows for notices that have a TEBLIGTARIHI are loaded here under the
                // same table name as in status 1.
                var dt = VtIslem.ExecuteReader(sql);
                // Keeping the same name means the consumer's code does not depend on the branch.
                dt.TableName = "BVKTEBLIGATBASLIK";
                // As in the other branch, the header table is added before the detail table.
                veriSeti.Tables.Add(dt);

                // This is the detail query for status 2. Its filters below, including the
                // TEBLIGTARIHI range, must stay in step with the header query so that both tables
                // cover the same notices.
                var sql2 =
                    "SELECT * \r\n                            FROM BVKTEBODEMEYECAGRIBASLIK B,BVKTEBODEMEYECAGRIDETAY D,BVKSICIL S\r\n                            WHERE B.ID=D.BVKTEBODEMEYECAGRIBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0 ";

                // This is the same condition as in the header query, so detail rows also come only
                // from notices that have a TEBLIGTARIHI.
                sql2 += "  AND TEBLIGTARIHI IS NOT NULL";
                //Tebligat Etiketlerine Göre Sorgu
                if (gelenDegiskenler.BslTebligTarihi != null)
                    sql2 += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                // The upper TEBLIGTARIHI bound is inclusive and added only when it is non-null.
                if (gelenDegiskenler.BtsTebligTarihi != null)
                    sql2 += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);

                //Sicil Koduna Göre Sorgu 
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sql2 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                // This is the upper sicil bound, skipped when SicilKodu2 is zero.
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sql2 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                //Vergi Numarasına Göre Süzme
                if (gelenDegiskenler.VergiNo != 0)
                    sql2 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                //Adi ile Sorgu
                if (gelenDegiskenler.Adi.Length != 0)
                    sql2 += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                //Soyadi Ile Sorgu
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sql2 += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                //Yetkili İle Sorgu
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sql2 += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                //Ana Adı İle Sorgu
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sql2 += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                //Baba adı İle Sorgu
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sql2 += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BslBelgeTarihi != null)
                    sql2 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                //Belge Tarihi İle Sorgu
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    sql2 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null)
                    sql2 += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                //Tebligat DüzenlemeTarihi ile Sorgu
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null)
                    sql2 += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                //Belge No ile Sorgula
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sql2 += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                // This is the upper notice-number bound, skipped when zero, as in the header
                // query.
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sql2 += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                //Belge Yılına Göre Süzme
                if (gelenDegiskenler.BelgeYili != 0)
                    sql2 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                // The ungrouped detail rows run as a second, separate query after the header rows.
                var dt2 = VtIslem.ExecuteReader(sql2);
                // This name matches the status 1 detail table.
                dt2.TableName = "BVKTEBLIGATDETAY";
                // The DataSet now holds two tables, header first and detail second.
                veriSeti.Tables.Add(dt2);
            }

            #endregion

            // The DataSet holds either the two named tables or, for an unrecognised
            // TebligatDurumu, none at all.
            return veriSeti;
        }
    }
}
