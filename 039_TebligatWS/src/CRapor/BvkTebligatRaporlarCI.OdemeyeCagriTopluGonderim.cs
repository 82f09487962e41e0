/*
 * Builds SQL from a TebligatBorcListesiSorguKriteri, runs it, and returns a DataSet with two
 * tables: a header table named BVKTEBLIGATBASLIK and a detail table named BVKTEBLIGATDETAY.
 * TebligatDurumu picks the source. Value 1 reads the BVKTEBIHBARNAME header and detail tables.
 * Value 2 reads the BVKTEBODEMEYECAGRI tables. Value 3 reads past-due V_BVKBORC rows that have no
 * BVKTEBIHBARNAMEDETAY line; any other value returns an empty DataSet. Each criterion that is set
 * (a non-zero number, non-empty text or a date with a value) adds one AND clause, and in modes 1
 * and 2 the same clauses go into both queries. In mode 3 the header query runs first, and its
 * SICILKODU values (plus NUMBAGIMSIZBOLUMID for AdresTuru 2) become lists that narrow the detail
 * query, while BeyanTipiSayiListesi reshapes the BeyanTipleri text for an IN list.
 */
using Tebligat.Lib.CInterface;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {

        /// <summary>
        /// Tebligat - Ödemeye Çağrı İçin Topluca Gönderilecekler
        /// </summary>
        public static DataSet OdemeyeCagriTopluGonderim(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {

            // Tables are added only inside the three TebligatDurumu branches, so for any other
            // value the caller gets this DataSet with no tables rather than null.
            DataSet ds = new DataSet();
            // One string is reused throughout. In each branch the header SQL is executed before
            // this variable is overwritten with the detail SQL, so that order must be kept when
            // steps are moved.
            string sqlKomut = "";

            // Mode 1 gives one header row per BVKTEBIHBARNAMEBASLIK record, with the detail
            // amounts summed, and every row starts with SEC = '0'. D.BORCTOPLAM > 0 in the WHERE
            // clause also drops headers with no matching detail row, because D's columns are null
            // then, so the LEFT JOIN to D acts as an inner join.
            if (gelenDegiskenler.TebligatDurumu == 1)
            {
                //Ekranda seçilecek olanlar için 0 seçilmeyecek olanlar için 1
                sqlKomut = @"SELECT '0' AS SEC,B.ID BASLIKID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADISOYAD,B.GONDERILDIGIADRES AS ADRES,B.TEBLIGATNO,
                        SUM(D.BORCTUTAR) AS BORCTUTAR , SUM(D.BORCKDV) AS BORCKDV, SUM(D.BORCTOPLAM) AS BORCTOPLAM,B.YILI, SUM(D.BORCGECIKME) AS BORCGECIKME

                        FROM BVKTEBIHBARNAMEBASLIK B
                        LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                        LEFT JOIN  BVKSICIL S ON S.ID =B.BVKSICILID

                        WHERE D.BORCTOPLAM >0 AND B.IPTALDURUMU=0";

                // With TebligatTekrari 0, a detail line is left out when its BVKTAHAKKUKDETAYID
                // already appears in any BVKTEBODEMEYECAGRIDETAY row whose header has IPTALDURUMU
                // = 0. Any other TebligatTekrari value lets such lines be listed again.
                if (gelenDegiskenler.TebligatTekrari == 0)
                    sqlKomut += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEYECAGRIDETAY OD LEFT JOIN BVKTEBODEMEYECAGRIBASLIK X ON X.ID=OD.BVKTEBODEMEYECAGRIBASLIKID" +
                     " WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0) ";

                // Zero means no bound. Either year bound works alone. The year is taken from
                // VADETARIHI as four-digit text and compared with the value rendered by
                // SqlKolonEkle.
                if (gelenDegiskenler.VadeYili != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);
                if (gelenDegiskenler.VadeYili2 != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);
                // BslBelgeNo and BtsBelgeNo form an inclusive TEBLIGATNO range. For example, 100
                // and 150 keep numbers 100 through 150, and setting only one side leaves the other
                // open.
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sqlKomut += "  AND B.YILI =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                // The date bounds are nullable, and only a bound with a value adds a clause, so a
                // range can be open on either end.
                if (gelenDegiskenler.BslVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);
                if (gelenDegiskenler.BtsVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);
                if (gelenDegiskenler.BslTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);
                if (gelenDegiskenler.BtsTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);
                // SicilKodu1 and SicilKodu2 bound the BVKSICIL code inclusively, and zero on
                // either side means that side is open.
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sqlKomut += "  AND S.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sqlKomut += "  AND S.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    sqlKomut += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                // Adi and the four text criteria after it must not be null, because Length is read
                // directly; an empty string skips the filter. The text passes through KentString,
                // each single quote is doubled so it stays inside the literal, and % on both sides
                // matches it anywhere in the column. For example, if KentString yields ab'c, the
                // clause is LIKE '%ab''c%'.
                if (gelenDegiskenler.Adi.Length != 0)
                    sqlKomut += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sqlKomut += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sqlKomut += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sqlKomut += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sqlKomut += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                // The two file-number bounds are separate IN subqueries, not one range test on a
                // single row. A sicil passes when it has some DOSYANO >= DosyaNo1 and some,
                // possibly different, DOSYANO <= DosyaNo2. For example, a sicil with file numbers
                // 5 and 50 passes a 10–20 range, because 50 >= 10 and 5 <= 20.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                // These two filters test > 0 where most others test != 0, so a negative
                // SicilGrubuId or MukellefTipi is treated as unset.
                if (gelenDegiskenler.SicilGrubuId > 0) sqlKomut += " AND S.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId);
                if (gelenDegiskenler.MukellefTipi > 0) sqlKomut += " AND S.MUKELLEFTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi);

                // The GROUP BY lists every non-aggregated select column. The name concatenation
                // must match the select expression exactly, or the query fails. ORDER BY can use
                // the ADISOYAD alias because ORDER BY is evaluated after the select list.
                sqlKomut += " GROUP BY B.ID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.YILI";
                sqlKomut += " ORDER BY ADISOYAD ";

                // The header query is complete at this point and runs now. The table name is set
                // so the table carries the same name in every mode.
                DataTable dtbBaslik = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlKomut);
                dtbBaslik.TableName = "BVKTEBLIGATBASLIK";
                // The detail query is not grouped: it returns one row per BVKTEBIHBARNAMEDETAY
                // line with BASLIKID, which ties each row to its header row. The BOLUMTIPI scalar
                // subquery must yield at most one row per BVKTAHAKKUKDETAYID, or the query fails.
                // FN_THKDETAYIDDOSYANO is evaluated once per line.
                sqlKomut = @"SELECT D.ACIKLAMA VERGIADI,D.YILTAKSIT TAKSITNO,D.TAHAKKUKTARIHI,D.VADETARIHI,
                                D.BORCTUTAR,D.BORCKDV,D.BORCTOPLAM,D.BORCGECIKME,B.ID BASLIKID,B.SICILKODU SICILNO,B.YILI,D.BVKTAHAKKUKDETAYID,
                                (SELECT BOLUMTIPI FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID) BOLUMTIPI,FN_THKDETAYIDDOSYANO(D.BVKTAHAKKUKDETAYID) AS DOSYANO

                                FROM BVKTEBIHBARNAMEBASLIK B
                                LEFT JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                LEFT JOIN  BVKSICIL S ON S.ID=B.BVKSICILID

                                WHERE D.BORCTOPLAM >0 AND B.IPTALDURUMU=0";

                // This filter chain must stay identical to the header chain above. The header sums
                // are built from exactly the lines this query returns, so a filter added on only
                // one side makes header totals disagree with the detail rows listed under them.
                if (gelenDegiskenler.TebligatTekrari == 0)
                    sqlKomut += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEYECAGRIDETAY OD LEFT JOIN BVKTEBODEMEYECAGRIBASLIK X ON X.ID=OD.BVKTEBODEMEYECAGRIBASLIKID" +
                        " WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 ) ";

                if (gelenDegiskenler.VadeYili != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);
                if (gelenDegiskenler.VadeYili2 != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sqlKomut += "  AND B.YILI =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.BslVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);
                if (gelenDegiskenler.BtsVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);
                if (gelenDegiskenler.BslTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);
                if (gelenDegiskenler.BtsTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sqlKomut += "  AND S.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sqlKomut += "  AND S.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    sqlKomut += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sqlKomut += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sqlKomut += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sqlKomut += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sqlKomut += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sqlKomut += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                if (gelenDegiskenler.SicilGrubuId > 0) sqlKomut += " AND S.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId);
                if (gelenDegiskenler.MukellefTipi > 0) sqlKomut += " AND S.MUKELLEFTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi);
                // The detail query runs only after the header query, and sqlKomut has been fully
                // rebuilt for it.
                DataTable dtbDetay = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlKomut);
                dtbDetay.TableName = "BVKTEBLIGATDETAY";

                // The header table is added before the detail table, and both use the same names
                // as in the other modes.
                ds.Tables.Add(dtbBaslik);
                ds.Tables.Add(dtbDetay);
            }

            // Mode 2 repeats mode 1 with the same column list and aliases, but reads
            // BVKTEBODEMEYECAGRIBASLIK and BVKTEBODEMEYECAGRIDETAY. The same SEC, D.BORCTOPLAM > 0
            // and IPTALDURUMU = 0 rules apply.
            if (gelenDegiskenler.TebligatDurumu == 2)
            {
                //Ekranda seçilecek olanlar için 0 seçilmeyecek olanlar için 1
                sqlKomut = @"SELECT '0' AS SEC,B.ID BASLIKID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADISOYAD,B.GONDERILDIGIADRES AS ADRES,B.TEBLIGATNO,
                    SUM(D.BORCTUTAR) AS BORCTUTAR , SUM(D.BORCKDV) AS BORCKDV, SUM(D.BORCTOPLAM) AS BORCTOPLAM,B.YILI, SUM(D.BORCGECIKME) AS BORCGECIKME

                    FROM BVKTEBODEMEYECAGRIBASLIK B
                    LEFT JOIN BVKTEBODEMEYECAGRIDETAY D ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                    LEFT JOIN  BVKSICIL S ON S.ID =B.BVKSICILID

                    WHERE D.BORCTOPLAM >0 AND B.IPTALDURUMU=0";

                // Unlike mode 1, an existing record excludes a line only when its header also has
                // TEBLIGDURUMU 0 or 1. Records with any other TEBLIGDURUMU do not block the line
                // when TebligatTekrari is 0.
                if (gelenDegiskenler.TebligatTekrari == 0)
                    sqlKomut += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEYECAGRIDETAY OD LEFT JOIN BVKTEBODEMEYECAGRIBASLIK X ON X.ID=OD.BVKTEBODEMEYECAGRIBASLIKID" +
                     " WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1)) ";


                // From here the clauses repeat mode 1's criteria one for one, applied to the mode
                // 2 tables aliased B and D.
                if (gelenDegiskenler.VadeYili != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);
                if (gelenDegiskenler.VadeYili2 != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sqlKomut += "  AND B.YILI =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.BslVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);
                if (gelenDegiskenler.BtsVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);
                if (gelenDegiskenler.BslTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);
                if (gelenDegiskenler.BtsTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sqlKomut += "  AND S.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sqlKomut += "  AND S.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    sqlKomut += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sqlKomut += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sqlKomut += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sqlKomut += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sqlKomut += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sqlKomut += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                if (gelenDegiskenler.SicilGrubuId > 0) sqlKomut += " AND S.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId);
                if (gelenDegiskenler.MukellefTipi > 0) sqlKomut += " AND S.MUKELLEFTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi);

                // The grouping matches mode 1, so both modes return header rows with identical
                // column names and shape.
                sqlKomut += " GROUP BY B.ID,B.BVKSICILID,B.SICILKODU,B.TCKIMLIKNO,B.ADI||' '||B.SOYADI,B.GONDERILDIGIADRES,B.TEBLIGATNO,B.YILI";
                sqlKomut += " ORDER BY ADISOYAD ";

                // The header query runs now, before sqlKomut is reassigned to the detail SQL
                // below.
                DataTable dtbBaslik = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlKomut);
                dtbBaslik.TableName = "BVKTEBLIGATBASLIK";
                // The detail columns match mode 1, including BASLIKID as the link to the header
                // rows, so downstream code can treat the two modes alike.
                sqlKomut = @"SELECT D.ACIKLAMA VERGIADI,D.YILTAKSIT TAKSITNO,D.TAHAKKUKTARIHI,D.VADETARIHI,
                                D.BORCTUTAR,D.BORCKDV,D.BORCTOPLAM,D.BORCGECIKME,B.ID BASLIKID,B.SICILKODU SICILNO,B.YILI,D.BVKTAHAKKUKDETAYID,
                                (SELECT BOLUMTIPI FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID) BOLUMTIPI,FN_THKDETAYIDDOSYANO(D.BVKTAHAKKUKDETAYID) AS DOSYANO

                                FROM BVKTEBODEMEYECAGRIBASLIK B
                                LEFT JOIN BVKTEBODEMEYECAGRIDETAY D ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                LEFT JOIN  BVKSICIL S ON S.ID =B.BVKSICILID

                                WHERE D.BORCTOPLAM >0 AND B.IPTALDURUMU=0";

                // This must match the header exclusion above, including the TEBLIGDURUMU
                // condition, so header totals and detail rows cover the same lines.
                if (gelenDegiskenler.TebligatTekrari == 0)
                    sqlKomut += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEYECAGRIDETAY OD LEFT JOIN BVKTEBODEMEYECAGRIBASLIK X ON X.ID=OD.BVKTEBODEMEYECAGRIBASLIKID" +
                        " WHERE OD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1)) ";

                if (gelenDegiskenler.VadeYili != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);
                if (gelenDegiskenler.VadeYili2 != 0)
                    sqlKomut += "  AND TO_CHAR(D.VADETARIHI,'YYYY')<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);
                if (gelenDegiskenler.BslBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0)
                    sqlKomut += "  AND B.TEBLIGATNO <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    sqlKomut += "  AND B.YILI =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                if (gelenDegiskenler.BslVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);
                if (gelenDegiskenler.BtsVadeTarihi.HasValue)
                    sqlKomut += "  AND D.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);
                if (gelenDegiskenler.BslTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);
                if (gelenDegiskenler.BtsTahakkukTarihi.HasValue)
                    sqlKomut += "  AND D.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sqlKomut += "  AND S.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sqlKomut += "  AND S.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    sqlKomut += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sqlKomut += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sqlKomut += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sqlKomut += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sqlKomut += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sqlKomut += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sqlKomut += "  AND B.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                if (gelenDegiskenler.SicilGrubuId > 0) sqlKomut += " AND S.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId);
                if (gelenDegiskenler.MukellefTipi > 0) sqlKomut += " AND S.MUKELLEFTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi);

                // The detail table is filled from the mode 2 detail SQL and named like the mode 1
                // detail table.
                DataTable dtbDetay = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlKomut);
                dtbDetay.TableName = "BVKTEBLIGATDETAY";

                // As in mode 1, the header table is added first and the detail table second.
                ds.Tables.Add(dtbBaslik);
                ds.Tables.Add(dtbDetay);
            }

            if (gelenDegiskenler.TebligatDurumu == 3) //3: Eski Tahakkukları Yükle
            {
                // The grouped query is wrapped in an outer SELECT * so that the BORCTOPLAM and
                // BORCGECIKME aliases can be filtered in an outer WHERE. Aggregate aliases cannot
                // be used in the inner WHERE. The closing parenthesis is added with the GROUP BY
                // further down.
                sqlKomut = @"Select * from (SELECT  '0' AS SEC,V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI AS ADISOYAD,S.ID AS SICILID,
                    SUM(V.BORCTUTAR) AS BORCTUTAR , SUM(V.BORCKDV) AS BORCKDV, SUM(V.BORCTOPLAM) AS BORCTOPLAM,";

                // With GecikmeTipi 1, BORCGECIKME is the sum of FN_GECIKMEHESAP for each detail id
                // at GecikmeTarihi, passed as DD/MM/YYYY text. Otherwise it is SUM(0). The column
                // therefore always exists for the outer limit filter.
                if (gelenDegiskenler.GecikmeTipi == 1)
                {
                    sqlKomut += "  SUM(FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID," +
                     "TO_CHAR(" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ",'DD/MM/YYYY'))) BORCGECIKME,";

                }
                else
                {
                    // The trailing comma is needed because the ADRES column follows. The select
                    // list is only valid when AdresTuru is 1 or 2; with any other value the SQL
                    // ends in a comma before FROM and has no closing GROUP BY.
                    sqlKomut += "  SUM(0) BORCGECIKME,";
                }

                if (gelenDegiskenler.AdresTuru == 1)
                {
                    // FN_BVKSICILADRES takes S.ID, which is in the GROUP BY, so this
                    // non-aggregated expression is allowed. It gives one address per sicil.
                    sqlKomut += "   FN_BVKSICILADRES(S.ID) AS ADRES  "; //Beyan Adresi
                }
                if (gelenDegiskenler.AdresTuru == 2)
                {
                    // For AdresTuru 2, NUMBAGIMSIZBOLUMID is selected and later grouped. The
                    // result is one header row per sicil and NUMBAGIMSIZBOLUMID pair, so a sicil
                    // can appear on several header rows.
                    sqlKomut += "  FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS ADRES,V.NUMBAGIMSIZBOLUMID "; //Harita Adresi
                }

                sqlKomut += " FROM V_BVKBORC V \r\n" +
                 "                LEFT JOIN BVKSICIL S ON V.BVKSICILID = S.ID ";

                // V_NUMBAGIMSIZ is joined as N because the MahalleID and SokakID filters below
                // read N.MAHALLEID and N.CSBMID. The join key depends on AdresTuru: the sicil's
                // address id for 1, the debt row's own NUMBAGIMSIZBOLUMID for 2.
                if (gelenDegiskenler.AdresTuru == 1)
                {
                    sqlKomut += "  LEFT JOIN V_NUMBAGIMSIZ N ON FN_BVKSICILADRESID(S.ID)=N.BAGIMSIZBOLUMID  ";
                }
                if (gelenDegiskenler.AdresTuru == 2)
                {
                    sqlKomut += "  LEFT JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID  ";
                }

                // Mode 3 keeps only V_BVKBORC rows whose BVKTAHAKKUKDETAYID has no
                // BVKTEBIHBARNAMEDETAY line and whose VADETARIHI is before SYSDATE, which is the
                // database's clock rather than the application server's.
                sqlKomut += "    WHERE  NOT  EXISTS (SELECT * FROM BVKTEBIHBARNAMEDETAY T WHERE V.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID " +
                    ") AND V.VADETARIHI < SYSDATE";
                // This uses the same TEBLIGDURUMU 0 or 1 rule as mode 2, but is matched on
                // V.BVKTAHAKKUKDETAYID.
                if (gelenDegiskenler.TebligatTekrari == 0)
                    sqlKomut += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEYECAGRIDETAY OD LEFT JOIN BVKTEBODEMEYECAGRIBASLIK X ON X.ID=OD.BVKTEBODEMEYECAGRIBASLIKID" +
                        " WHERE OD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1) ) ";

                // A header row for AdresTuru 2 needs a NUMBAGIMSIZBOLUMID, both for the map
                // address and for the id list built after the query runs.
                if (gelenDegiskenler.AdresTuru == 2)
                    sqlKomut += "  AND V.NUMBAGIMSIZBOLUMID IS NOT NULL ";

                // MahalleID and SokakID rely on the N join added above, which exists only when
                // AdresTuru is 1 or 2.
                if (gelenDegiskenler.MahalleID != 0)
                    sqlKomut += "  AND N.MAHALLEID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID);


                if (gelenDegiskenler.SokakID != 0)
                    sqlKomut += "  AND N.CSBMID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID);

                if (gelenDegiskenler.BolgeId != 0)
                    sqlKomut += "  AND V.SBTBOLGEID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId);

                // Mode 3 compares the V.VADEYILI column directly, instead of extracting the year
                // from the date as modes 1 and 2 do.
                if (gelenDegiskenler.VadeYili != 0)
                    sqlKomut += "  AND V.VADEYILI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);

                if (gelenDegiskenler.VadeYili2 != 0)
                    sqlKomut += "  AND V.VADEYILI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);

                // TaksitNo and TaksitNo2 are inclusive installment-number bounds, and zero leaves
                // a side open.
                if (gelenDegiskenler.TaksitNo != 0)
                    sqlKomut += "  AND V.TAKSITNO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo);

                if (gelenDegiskenler.TaksitNo2 != 0)
                    sqlKomut += "  AND V.TAKSITNO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo2);

                if (gelenDegiskenler.BslVadeTarihi.HasValue)
                    sqlKomut += "  AND V.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);
                if (gelenDegiskenler.BtsVadeTarihi.HasValue)
                    sqlKomut += "  AND V.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);
                if (gelenDegiskenler.BslTahakkukTarihi.HasValue)
                    sqlKomut += "  AND V.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);
                if (gelenDegiskenler.BtsTahakkukTarihi.HasValue)
                    sqlKomut += "  AND V.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);
                if (gelenDegiskenler.SicilKodu1 != 0)
                    sqlKomut += "  AND S.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    sqlKomut += "  AND S.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    sqlKomut += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sqlKomut += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sqlKomut += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sqlKomut += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sqlKomut += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sqlKomut += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";
                // Here the file-number subqueries test V.BVKSICILID rather than B.BVKSICILID, with
                // the same separate lower and upper checks as in the other modes.
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sqlKomut += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sqlKomut += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";
                if (gelenDegiskenler.SicilGrubuId > 0) sqlKomut += " AND S.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId);
                if (gelenDegiskenler.MukellefTipi > 0) sqlKomut += " AND S.MUKELLEFTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi);
                // BeyanTipleri is reshaped by BeyanTipiSayiListesi, so each entry reaches the IN
                // list as a quoted literal or a parsed integer.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    sqlKomut = sqlKomut + " AND V.BEYANTIPI IN(" + BeyanTipiSayiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }

                // The GROUP BY closes the inner select with ")". It groups by S.ADI and S.SOYADI
                // separately, which also covers the concatenated ADISOYAD expression.
                if (gelenDegiskenler.AdresTuru == 1)
                {
                    sqlKomut += " GROUP BY V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI,S.SOYADI,S.ID)";
                }
                if (gelenDegiskenler.AdresTuru == 2)
                {
                    sqlKomut += " GROUP BY V.BVKSICILID,V.SICILKODU,S.TCKIMLIKNO,S.ADI,S.SOYADI,S.ID,V.NUMBAGIMSIZBOLUMID )";
                }

                // BVKSICILID > 0 starts the outer WHERE, so the optional limit clauses after it
                // can begin with AND. It also drops rows with a null or non-positive BVKSICILID,
                // such as debts the LEFT JOIN left without a sicil.
                sqlKomut += " where BVKSICILID>0 ";
                // The limit applies to BORCTOPLAM plus BORCGECIKME, which is BORCTOPLAM alone when
                // GecikmeTipi is not 1. InvariantCulture fixes the decimal separator: 1250.5 is
                // written as 1250.5, not 1250,5 as a Turkish culture would give, which would break
                // the SQL.
                if (gelenDegiskenler.BslBorcLimiti > 0)
                {

                    sqlKomut = sqlKomut + "  AND (BORCTOPLAM+BORCGECIKME) >=" + (gelenDegiskenler.BslBorcLimiti).ToString(CultureInfo.InvariantCulture);
                }

                // The upper limit is also inclusive. Zero or a negative value leaves it off.
                if (gelenDegiskenler.BtsBorcLimiti > 0)
                {

                    sqlKomut = sqlKomut + "  AND (BORCTOPLAM+BORCGECIKME) <=" + (gelenDegiskenler.BtsBorcLimiti).ToString(CultureInfo.InvariantCulture);
                }
                // The sort uses MahalleID > 0 while the filter used != 0, so a negative MahalleID
                // filters rows but still sorts by name.
                if (gelenDegiskenler.MahalleID > 0)
                    sqlKomut += "   ORDER BY  ADRES";
                else
                    sqlKomut += " ORDER BY ADISOYAD ";


                // The header rows are read first because the detail query below is built from
                // their values.
                DataTable dtbBaslik = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlKomut);
                dtbBaslik.TableName = "BVKTEBLIGATBASLIK";

                // The SICILKODU values of the header rows are joined with commas in row order. For
                // example, rows with 101 and 205 give "101,205". This list carries every
                // header-side filter, including sicil range and debt limits, into the detail
                // query.
                string sicilKodu = "";

                for (int i = 0; i < dtbBaslik.Rows.Count; i++)
                {
                    if (i > 0) sicilKodu += ",";
                    sicilKodu += dtbBaslik.Rows[i]["SICILKODU"].ToString();
                }

                string numBaImsizBolumId = "";
                // With AdresTuru 2, the NUMBAGIMSIZBOLUMID values are collected in the same row
                // order. Because a sicil can have several header rows here, its code also repeats
                // in sicilKodu.
                if (gelenDegiskenler.AdresTuru == 2)  //Harita İle ilgili
                {
                    for (int i = 0; i < dtbBaslik.Rows.Count; i++)
                    {
                        if (i > 0) numBaImsizBolumId += ",";
                        numBaImsizBolumId += dtbBaslik.Rows[i]["NUMBAGIMSIZBOLUMID"].ToString();
                    }
                }

                // The detail rows are not grouped. TAKSITNO is rebuilt as year/installment text:
                // VADEYILI 2020 and TAKSITNO 3 give 2020/3. S.ID is returned as BVKSICILID, which
                // is the link to header rows, since this mode has no BASLIKID.
                sqlKomut = @"SELECT S.ID AS BVKSICILID, V.NUMBAGIMSIZBOLUMID, V.VERGIADI, V.VADETARIHI,TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.VADEYILI,V.TAHAKKUKTARIHI,
                                    V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                                    V.BVKTAHAKKUKDETAYID,S.KODU AS SICILNO, V.SBTVERGIKALEMIID, V.BOLUMTIPI
                                    , FN_BOLUMTIPIDOSYANO(V.BOLUMTIPI,V.BEYANTIPI,V.SBTBOLGEID,V.BVKSICILID) AS DOSYANO,";

                // The delay value uses the same function and GecikmeTarihi as the header, so each
                // sicil's header BORCGECIKME is the sum of these per-row values when the row sets
                // match.
                if (gelenDegiskenler.GecikmeTipi == 1)
                {
                    sqlKomut += "  FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID," +
                    "TO_CHAR(" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GecikmeTarihi) + ",'DD/MM/YYYY')) BORCGECIKME";

                }
                else
                {
                    sqlKomut += "  0 BORCGECIKME";

                }
                // This query uses an INNER JOIN to BVKSICIL where the header used a LEFT JOIN.
                // Only debt rows with a sicil can appear, which fits the sicil-code filter below.
                sqlKomut += " \r\n" +
                    "                        FROM V_BVKBORC V \r\n" +
                    "                        INNER JOIN BVKSICIL S ON V.BVKSICILID = S.ID";
                if (gelenDegiskenler.AdresTuru == 1)
                {
                    // For AdresTuru 1, N is joined only when MahalleID or SokakID is set, since
                    // only those filters read it. When joined, debt rows whose sicil address id
                    // has no V_NUMBAGIMSIZ row are dropped.
                    if(gelenDegiskenler.MahalleID!=0 || gelenDegiskenler.SokakID != 0)
                        sqlKomut += "  INNER JOIN V_NUMBAGIMSIZ N ON FN_BVKSICILADRESID(S.ID)=N.BAGIMSIZBOLUMID  ";
                }
                if (gelenDegiskenler.AdresTuru == 2)
                {
                    sqlKomut += "  INNER JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID ";
                }
                // The base conditions are the same as in the header query, so detail rows come
                // from the same pool of unsent, past-due debt.
                sqlKomut += @"
                        WHERE NOT  EXISTS(SELECT * FROM BVKTEBIHBARNAMEDETAY T WHERE V.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID) 
                        AND V.VADETARIHI < SYSDATE";
                if (gelenDegiskenler.TebligatTekrari == 0)
                    sqlKomut += "  AND NOT EXISTS( SELECT * FROM BVKTEBODEMEYECAGRIDETAY OD LEFT JOIN BVKTEBODEMEYECAGRIBASLIK X ON X.ID=OD.BVKTEBODEMEYECAGRIBASLIKID" +
                        " WHERE OD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND X.IPTALDURUMU=0 AND X.TEBLIGDURUMU IN (0,1) ) ";

                if (gelenDegiskenler.AdresTuru == 2)
                    sqlKomut += "  AND V.NUMBAGIMSIZBOLUMID IS NOT NULL ";

                if (gelenDegiskenler.MahalleID != 0)
                    sqlKomut += "  AND N.MAHALLEID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MahalleID);

                if (gelenDegiskenler.SokakID != 0)
                    sqlKomut += "  AND N.CSBMID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SokakID);

                if (gelenDegiskenler.BolgeId != 0)
                    sqlKomut += "  AND V.SBTBOLGEID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BolgeId);

                if (gelenDegiskenler.VadeYili != 0)
                    sqlKomut += "  AND V.VADEYILI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili);

                if (gelenDegiskenler.VadeYili2 != 0)
                    sqlKomut += "  AND V.VADEYILI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VadeYili2);

                if (gelenDegiskenler.TaksitNo != 0)
                    sqlKomut += "  AND V.TAKSITNO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo);

                if (gelenDegiskenler.TaksitNo2 != 0)
                    sqlKomut += "  AND V.TAKSITNO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TaksitNo2);

                if (gelenDegiskenler.BslVadeTarihi.HasValue)
                    sqlKomut += "  AND V.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVadeTarihi);
                if (gelenDegiskenler.BtsVadeTarihi.HasValue)
                    sqlKomut += "  AND V.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVadeTarihi);
                if (gelenDegiskenler.BslTahakkukTarihi.HasValue)
                    sqlKomut += "  AND V.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTahakkukTarihi);
                if (gelenDegiskenler.BtsTahakkukTarihi.HasValue)
                    sqlKomut += "  AND V.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTahakkukTarihi);

                // When the header query returned no rows, S.KODU < 0 takes the place of the list.
                // This avoids an empty IN list, which is not valid SQL.
                if (sicilKodu.Length > 0)
                    sqlKomut += "  AND " + InListesi("S.KODU", sicilKodu);
                else
                    sqlKomut += "  AND S.KODU<0";

                // The sicil-code and NUMBAGIMSIZBOLUMID lists are checked separately, not as
                // pairs. A row passes when its sicil is in one list and its NUMBAGIMSIZBOLUMID is
                // in the other.
                if (gelenDegiskenler.AdresTuru == 2 && numBaImsizBolumId.Length > 0)
                {
                    sqlKomut = sqlKomut + "  AND " + InListesi("V.NUMBAGIMSIZBOLUMID", numBaImsizBolumId);

                }
                // The sicil range and debt limits are not repeated here because the sicil-code
                // list already reflects them. The name and tax-number filters are repeated.
                if (gelenDegiskenler.VergiNo != 0)
                    sqlKomut += "  AND S.VERGINO =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    sqlKomut += "  AND S.ADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    sqlKomut += "  AND S.SOYADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    sqlKomut += "  AND S.YETKILISI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    sqlKomut += "  AND S.ANAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    sqlKomut += "  AND S.BABAADI LIKE '%" + Kent.Common.ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.SicilGrubuId > 0) sqlKomut += " AND S.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrubuId);
                if (gelenDegiskenler.MukellefTipi > 0) sqlKomut += " AND S.MUKELLEFTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi);

                // This must use the same BeyanTipleri conversion as the header query, or header
                // and detail rows would cover different declaration types.
                if (!string.IsNullOrEmpty(gelenDegiskenler.BeyanTipleri))
                {
                    sqlKomut = sqlKomut + " AND V.BEYANTIPI IN(" + BeyanTipiSayiListesi(gelenDegiskenler.BeyanTipleri) + ")";
                }
                if (gelenDegiskenler.DosyaNo1 != 0)
                    sqlKomut += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo1) + ")";
                if (gelenDegiskenler.DosyaNo2 != 0)
                    sqlKomut += "  AND V.BVKSICILID IN(SELECT BVKSICILID FROM BVKSICILDOSYANO  WHERE DOSYANO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DosyaNo2) + ")";


                // Rows sort by BOLUMTIPI, then due date, then the year/installment text. Because
                // that last key is text, 2020/10 sorts before 2020/2 when the due dates are equal.
                sqlKomut += @"               
                        ORDER BY V.BOLUMTIPI, V.VADETARIHI, TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO)";

                // The detail rows run last, after both id lists have been built from the header
                // table.
                DataTable dtbDetay = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlKomut);
                dtbDetay.TableName = "BVKTEBLIGATDETAY";

                ds.Tables.Add(dtbBaslik);
                ds.Tables.Add(dtbDetay);
            }

            // The DataSet holds two tables after mode 1, 2 or 3, and none for any other
            // TebligatDurumu.
            return ds;
        }

        /// <summary>
        /// Turns a comma-separated BeyanTipleri string into text for an SQL IN list. For example, "
        /// 3, 'x' ,-1" becomes "3,'x',-1".
        /// </summary>
        private static string BeyanTipiSayiListesi(string liste)
        {
            // The string is split on every comma, so an empty part, such as the one after a
            // trailing comma in "1,", reaches long.Parse and throws FormatException before any
            // query runs.
            return string.Join(",", liste.Split(',').Select(parca =>
            {
                // Trimming comes before both checks, so spaces around a quoted value or a number
                // are ignored.
                string deger = parca.Trim();
                // A part wrapped in single quotes stays a quoted literal. Its inner quotes are
                // doubled: 'a'b' becomes 'a''b'. A lone quote is too short for this branch and
                // goes to long.Parse.
                if (deger.Length >= 2 && deger[0] == '\'' && deger[deger.Length - 1] == '\'')
                    return "'" + deger.Substring(1, deger.Length - 2).Replace("'", "''") + "'";
                // Any other part must be an integer with an optional leading sign. Non-numeric
                // text throws FormatException, and a value outside the long range throws
                // OverflowException. The parsed number is written back with InvariantCulture, so
                // +7 becomes 7.
                return long.Parse(deger, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }));
        }
    }
}
