/*
 * Builds reporting SQL as text for taxpayer records, assessments, cancellations, collections,
 * refunds and debts, runs each statement through VtIslem.ExecuteReader and returns the resulting
 * DataTable. Every public method follows the same path. Set fields of the criteria object become "
 * AND ..." fragments, with scalar values going through SqlVtIslem.SqlKolonEkle and comma-separated
 * id lists through SayiListesi. RaporTipi then picks one of several fixed query templates, and the
 * fragments are spliced into it. The class keeps no state of its own, so each call depends only on
 * the criteria object it receives, though two methods write default tahsilat dates back into that
 * object.
 */
using System;
using System.Linq;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using BireyKurum.Lib.CInterface;

namespace BireyKurum.WS.CRapor
{
    /// <summary>
    /// Static-only container: nothing is instantiated or cached, and the methods can be called in
    /// any order. Most methods take a TahakkukListesiSorguKriteri and read "unset" the same way: a
    /// number at or below zero, a value KentIsDate rejects, or an empty list string adds no
    /// condition for that field.
    /// </summary>
    public class BvkRaporlarCI
    {
        /// <summary>
        /// Keeps only the ASCII digits, commas, spaces and minus signs of liste, in their original
        /// order, so the result can sit inside an SQL IN (...) list. For example "12,a34; -5"
        /// becomes "12,34 -5". Other characters are dropped rather than replaced, so a separator
        /// other than a comma disappears and the numbers on either side join: "1;2" gives "12". A
        /// string with none of the kept characters yields an empty string.
        /// </summary>
        private static string SayiListesi(string liste)
        {
            // The Where over a string enumerates its chars, and ToArray plus the string
            // constructor rebuild the filtered text.
            return new string(liste.Where(k => (k >= '0' && k <= '9') || k == ',' || k == ' ' || k == '-').ToArray());
        }

        /// <summary>
        /// Lists taxpayer (sicil) rows from BVKSICIL with their group name, filtered by whichever
        /// fields of gelenDegiskenler are set, and ordered by KODU. Each filter is appended only
        /// when its field differs from its unset value. A criteria object left entirely at its
        /// defaults therefore returns every record with KODU above zero that has a matching
        /// SBTSICILGRUP row.
        /// </summary>
        public static DataTable SicilListe(BvkSicilSorguKriteri gelenDegiskenler)
        {
            // The inner join to SBTSICILGRUP drops any record whose SBTSICILGRUPID has no group
            // row. DECODE turns MUKELLEFTIPI codes 1–5 into the labels written beside them and
            // gives NULL for any other code. That column has no alias, so its DataTable column
            // name is whatever the database reports. WHERE A.KODU>0 gives every later filter an
            // existing clause to extend with AND.
            string sSQL = "SELECT A.KODU,A.ADI,A.SOYADI,A.TCKIMLIKNO,A.VERGINO,a.BABAADI,a.ANAADI,a.DOGUMTARIHI,FN_BVKSICILADRES(A.ID) SECILIADRES," +
                         "A.CEPTEL,\r\n                         DECODE(A.MUKELLEFTIPI,1,'Gerçek',2,'Tüzel',3,'Kamu',4,'Plaka',5,'Şahıs Şirket') ,G.ADI AS SBTSICILGRUP \r\n                         FROM BVKSICIL A   INNER JOIN SBTSICILGRUP G ON G.ID=A.SBTSICILGRUPID\r\n                         WHERE  A.KODU>0";

            // The start and end code bounds are independent. BslSicilKodu = 100 alone keeps KODU
            // >= 100 with no upper limit, and 100 with BtsSicilKodu = 200 gives the closed range
            // 100..200.
            if (gelenDegiskenler.BslSicilKodu > 0)
            {
                sSQL += " AND A.KODU >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSicilKodu);
            }
            if (gelenDegiskenler.BtsSicilKodu > 0)
            {
                sSQL += " AND A.KODU <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsSicilKodu);
            }
            // MukellefTipi 0 means any type; a positive value matches that code exactly, for
            // example 2 keeps only the rows whose DECODE label column reads Tüzel.
            if (gelenDegiskenler.MukellefTipi > 0)
            {
                sSQL += " AND A.MUKELLEFTIPI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.MukellefTipi);
            }
            // The TC identity number bounds behave like the code bounds above: each side is added
            // only when its value is positive.
            if (gelenDegiskenler.BslTCKimlikNo > 0)
            {
                sSQL += " AND A.TCKIMLIKNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTCKimlikNo);
            }
            if (gelenDegiskenler.BtsTCKimlikNo > 0)
            {
                sSQL += " AND A.TCKIMLIKNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTCKimlikNo);
            }
            // Text filters are prefix matches: Adi = "ab" adds A.ADI LIKE 'ab%'. Single quotes are
            // doubled after KentString, so "a'b" becomes 'a''b%' inside the literal. The test is
            // against the empty string only, so the filter is skipped just for ""; any other text,
            // including spaces, is applied.
            if (gelenDegiskenler.Adi != "")
            {
                sSQL += " AND A.ADI LIKE '" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%' ";
            }
            // SOYADI uses the same prefix match and quote doubling as ADI.
            if (gelenDegiskenler.Soyadi != "")
            {
                sSQL += " AND A.SOYADI LIKE '" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%' ";
            }
            // YETKILISI is filtered the same way, though it is not one of the selected columns.
            if (gelenDegiskenler.Yetkilisi != "")
            {
                sSQL += " AND A.YETKILISI LIKE '" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%' ";
            }

            // BABAADI, ANAADI and DOGUMYERI below all use the same prefix LIKE; only BABAADI and
            // ANAADI appear in the output.
            if (gelenDegiskenler.BabaAdi != "")
            {
                sSQL += " AND A.BABAADI LIKE '" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%' ";
            }

            if (gelenDegiskenler.AnaAdi != "")
            {
                sSQL += " AND A.ANAADI LIKE '" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%' ";
            }
            if (gelenDegiskenler.DogumYeri != "")
            {
                sSQL += " AND A.DOGUMYERI LIKE '" + ObjeDonustur.KentString(gelenDegiskenler.DogumYeri).Replace("'", "''") + "%' ";
            }
            // DOGUMTARIHI must equal the given value exactly. This filter is skipped only when
            // DogumTarih is null.
            if (gelenDegiskenler.DogumTarih != null)
            {
                sSQL += " AND A.DOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.DogumTarih);

            }
            // Cinsiyet 0 adds no filter; any positive value must match CINSIYETI exactly.
            if(gelenDegiskenler.Cinsiyet>0)
            {
                sSQL += " AND A.CINSIYETI ="+SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Cinsiyet);
            }
            // OlumDurumu uses -1 as its unset value, unlike the other numeric fields, so 0 is a
            // real filter. OlumDurumu = 0 adds A.OLUMDURUMU = 0, while -1 adds nothing.
            if(gelenDegiskenler.OlumDurumu>-1)
            {
                sSQL += " AND A.OLUMDURUMU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.OlumDurumu);
            }

            // SicilGrup matches the group id on the record itself, which is the same column the
            // inner join uses.
            if (gelenDegiskenler.SicilGrup > 0)
            {
                sSQL += " AND A.SBTSICILGRUPID ="+ SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilGrup);
            }

            // Keeps only records whose CEPTEL is exactly 10 characters long. A null CEPTEL gives a
            // null LENGTH and is excluded as well.
            if (gelenDegiskenler.CepTelefonOlanlar)
            {
                sSQL += " AND LENGTH(A.CEPTEL)=10 ";
            }

            sSQL += " ORDER BY A.KODU";
            // The ORDER BY has to be the last thing appended, because every filter above extends
            // the WHERE clause.
            DataTable dt = VtIslem.ExecuteReader(sSQL);
            // The returned table is named BvkSicil no matter which filters were applied.
            dt.TableName = "BvkSicil";
            return dt;
        }

        /// <summary>
        /// Returns assessment (tahakkuk) totals from V_BVKTAHAKKUK at one of four grouping levels
        /// chosen by RaporTipi. The filter fragment sSorgu is built first and then spliced into the
        /// WHERE of the TAHAKKUK CTE in the chosen template. Filters therefore act on detail rows
        /// before they are summed, and every template keeps only rows with BVKBEYANID &gt; 0.
        /// </summary>
        public static DataTable TahakkukListesi(TahakkukListesiSorguKriteri kriter)
        {
            // sSorgu starts empty and only ever gains " AND ..." pieces, so it can follow the
            // fixed "V.BVKBEYANID > 0" in any template.
            string sSorgu = "";
            // These fragments are qualified with V. because each template aliases V_BVKTAHAKKUK as
            // V inside the CTE. The outer queries reuse V for SBTVERGIKALEMI, but sSorgu never
            // reaches them.
            if (kriter.BslSicilKodu > 0) sSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) sSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolgeId > 0) sSorgu += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.SicilGrubuId > 0) sSorgu += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            if (kriter.BslVergiKalemi > 0) sSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) sSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            // A date bound is added only when KentIsDate accepts the value, so an unset date
            // leaves that side of the range open. Assessment-date and due-date ranges can be
            // combined.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) sSorgu += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) sSorgu += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            // List fields are turned into IN lists: VergiGrubu "3,5" becomes V.SBTVERGIGRUBUID IN
            // (3,5). BolumTipi and BeyanTipi work the same way on their own columns.
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            // RaporTipi selects one template through independent ifs. A value outside 1–4 leaves
            // sSQL as the empty string it starts with.
            string sSQL = "";
            // Type 1 returns one row per sicil, assessment date, due date, tax item, due year and
            // installment. ACIKLAMA joins the due year, installment number and tax item name with
            // spaces, so year Y, installment 3 and item N give "Y 3 N". TAHAKKUKTOPLAM in the
            // output is TUTARTOPLAM + KDVTOPLAM, for example 100 + 18 = 118.
            if (kriter.RaporTipi == 1)
            {
                sSQL = "WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, \r\n                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                                                              \r\n                            FROM V_BVKTAHAKKUK V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO) \r\n                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,\r\n                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM,\r\n                                 (T.TUTARTOPLAM+T.KDVTOPLAM) TAHAKKUKTOPLAM,\r\n                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n                          WHERE T.SICILKODU = S.KODU\r\n                                AND T.VERGIKODU = V.KODU\r\n                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }

            // Type 2 drops both dates from the grouping, so rows with the same sicil, tax item,
            // due year and installment merge. The output adds TCKIMLIKNO and is sorted by sicil,
            // then item name.
            if (kriter.RaporTipi == 2)
            {
                sSQL = "WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, \r\n                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                                                                            \r\n                            FROM V_BVKTAHAKKUK V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO) \r\n                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,\r\n                                 T.TUTARTOPLAM , T.KDVTOPLAM,\r\n                                 (T.TUTARTOPLAM+T.KDVTOPLAM) TAHAKKUKTOPLAM,\r\n                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n                          WHERE T.SICILKODU = S.KODU\r\n                                AND T.VERGIKODU = V.KODU \r\n                          ORDER BY T.SICILKODU, V.ADI";
            }

            // Type 3 collapses the data to one row per tax item code, named from SBTVERGIKALEMI
            // and sorted by that name. A code with no SBTVERGIKALEMI row drops out of the join.
            if (kriter.RaporTipi == 3)
            {
                sSQL = "WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT V.VERGIKODU, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                                                                            \r\n                            FROM V_BVKTAHAKKUK V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.VERGIKODU) \r\n                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,\r\n                                 T.TUTARTOPLAM , T.KDVTOPLAM,\r\n                                 (T.TUTARTOPLAM+T.KDVTOPLAM) TAHAKKUKTOPLAM                                 \r\n                          FROM TAHAKKUK T, SBTVERGIKALEMI V\r\n                          WHERE T.VERGIKODU = V.KODU \r\n                          ORDER BY V.ADI";
            }

            // Type 4 groups by the DECODE label, which maps BOLUMTIPI 1–10 to the names written
            // there. All codes outside that set fall into a single group with a NULL label, and
            // the rows are sorted by label text, not by code.
            if (kriter.RaporTipi == 4)
            {
                sSQL = "WITH TAHAKKUK( BOLUMTIPI, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                                                                            \r\n                            FROM V_BVKTAHAKKUK V\r\n                            WHERE V.BVKBEYANID > 0  " + sSorgu + "\r\n                            GROUP BY V.BOLUMTIPI) \r\n                          SELECT T.BOLUMTIPI,\r\n                                 T.TUTARTOPLAM , T.KDVTOPLAM,\r\n                                 (T.TUTARTOPLAM+T.KDVTOPLAM) TAHAKKUKTOPLAM                                 \r\n                          FROM TAHAKKUK T\r\n                          \r\n                          ORDER BY T.BOLUMTIPI";
            }
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            // The name is set after ExecuteReader, so the returned table is always called
            // BvkTahakkukDetay whatever RaporTipi chose.
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Lists cancellation (iptal) records for assessment details. RaporTipi 1 gives one row per
        /// cancelled detail, and every other value gives totals per section type. Both branches
        /// join V_BVKTAHAKKUKDETAY to cancellation header B and detail D on their ids. Each branch
        /// also appends the same filter list straight onto sSQL instead of building a separate
        /// fragment.
        /// </summary>
        public static DataTable TahakkukIptalListesi(TahakkukListesiSorguKriteri kriter)
        {
            string sSQL = "";
            // Only 1 is tested here; 0, 2 or any other RaporTipi takes the summary branch, so this
            // method never returns an empty statement.
            if (kriter.RaporTipi == 1)
            {
                // INDIRIM repeats the cancelled amount when the detail has
                // PESINODEMEINDIRIMIUYGULANIR = 1 and is 0 otherwise; IPTALTOPLAM 40 gives INDIRIM
                // 40 on such a line. ISLEMYAPAN and ONAYLAYAN are FN_SERVISKULLANICIADI applied to
                // the header's DUZENLEYENKULLANICIID and ONAYLAYANKULLANICIID.
                sSQL += "SELECT B.IPTALTARIHI, B.IPTALACIKLAMA, B.ISLEMNO, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, \r\n                             V.SICILTCKIMLIKNO, V.SICILVERGINO,\r\n                             V.TAHAKKUKTARIHI, V.VADETARIHI, D.BORCTOPLAM, D.IPTALTOPLAM, \r\n                             CASE WHEN V.PESINODEMEINDIRIMIUYGULANIR=1 THEN D.IPTALTOPLAM ELSE 0 END INDIRIM,\r\n                             V.VADEYILI||'/'||V.TAKSITNO||' '|| V.VERGIADI AS ACIKLAMA,\r\n                             FN_SERVISKULLANICIADI(B.DUZENLEYENKULLANICIID) ISLEMYAPAN,FN_SERVISKULLANICIADI(B.ONAYLAYANKULLANICIID) ONAYLAYAN\r\n                     FROM V_BVKTAHAKKUKDETAY V, \r\n                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D\r\n                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID\r\n                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID  ";

                // Filters are appended straight after the join conditions, which end the fixed
                // WHERE, so each one starts with AND.
                if (kriter.BslSicilKodu > 0) sSQL += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                if (kriter.BtsSicilKodu > 0) sSQL += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                if (kriter.BolgeId > 0) sSQL += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
                if (kriter.SicilGrubuId > 0) sSQL += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
                if (kriter.BslVergiKalemi > 0) sSQL += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
                if (kriter.BtsVergiKalemi > 0) sSQL += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
                // Cancellation-date bounds filter the header's IPTALTARIHI, while assessment-date
                // bounds filter the view's TAHAKKUKTARIHI. Both pairs can be used together.
                if (ObjeDonustur.KentIsDate(kriter.BslIptalTarihi)) sSQL += " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
                if (ObjeDonustur.KentIsDate(kriter.BtsIptalTarihi)) sSQL += " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);
                if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) sSQL += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
                if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sSQL += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);

                // IptalDurumu 1 keeps lines where the cancelled amount is below the debt, such as
                // BORCTOPLAM 100 with IPTALTOPLAM 30. IptalDurumu 2 keeps lines where the two are
                // equal, and any other value adds no condition.
                if (kriter.IptalDurumu == 1) sSQL += "      AND D.BORCTOPLAM > D.IPTALTOPLAM ";
                if (kriter.IptalDurumu == 2) sSQL += "      AND D.BORCTOPLAM = D.IPTALTOPLAM  ";
                // IptalTipi 1 requires no BVKTAHAKKUKTECILBASLIKID and a BEYANTIPI other than 60.
                // IptalTipi 2 requires either a BVKTAHAKKUKTECILBASLIKID or BEYANTIPI 60. A line
                // with NULL BEYANTIPI and no such id meets neither condition, because both
                // comparisons with NULL are unknown.
                if (kriter.IptalTipi == 1) sSQL += "     AND D.BVKTAHAKKUKTECILBASLIKID IS NULL  AND V.BEYANTIPI !=60 ";
                if (kriter.IptalTipi == 2) sSQL += "   AND  (D.BVKTAHAKKUKTECILBASLIKID IS NOT NULL OR V.BEYANTIPI =60)    ";
                // OnayDurumu 1 keeps headers with ONAYDURUMU = 1. OnayDurumu 2 keeps 0 or NULL, so
                // a header that was never given a status counts with the 0 ones.
                if (kriter.OnayDurumu == 1) sSQL += "     AND B.ONAYDURUMU = 1  ";
                if (kriter.OnayDurumu == 2) sSQL += "      AND ( B.ONAYDURUMU = 0 OR B.ONAYDURUMU IS NULL )  ";
                // These list filters go through SayiListesi like everywhere else. Here they are
                // appended before ORDER BY, so they still land inside the WHERE.
                if (kriter.VergiGrubu.Length > 0) sSQL += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
                if (kriter.BolumTipi.Length > 0) sSQL += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
                if (kriter.BeyanTipi.Length > 0) sSQL += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
                // Detail rows come out per sicil code, then in cancellation-date order.
                sSQL += " ORDER BY V.SICILKODU, B.IPTALTARIHI ";
            }
            else
            {


                // The summary branch sums per BOLUMTIPI, using NVL so that a null BORCTOPLAM or
                // IPTALTOPLAM counts as 0. INDIRIM sums the same per-line rule as the detail
                // branch. GROUP BY and ORDER BY use the numeric code while the selected column is
                // the DECODE label, so rows come out in code order.
                sSQL += "SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI,  \r\n                             SUM(NVL(D.BORCTOPLAM,0)) BORCTOPLAM , SUM(NVL(D.IPTALTOPLAM,0))IPTALTOPLAM,\r\n                             SUM(CASE WHEN V.PESINODEMEINDIRIMIUYGULANIR=1 THEN D.IPTALTOPLAM ELSE 0 END) INDIRIM\r\n                     FROM V_BVKTAHAKKUKDETAY V,  \r\n                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D\r\n                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID\r\n                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID  ";

                if (kriter.BslSicilKodu > 0) sSQL += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                if (kriter.BtsSicilKodu > 0) sSQL += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                if (kriter.BolgeId > 0) sSQL += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
                if (kriter.SicilGrubuId > 0) sSQL += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
                if (kriter.BslVergiKalemi > 0) sSQL += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
                if (kriter.BtsVergiKalemi > 0) sSQL += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
                // The summary branch accepts exactly the same criteria as the detail branch, so
                // switching RaporTipi does not change which lines are counted.
                if (ObjeDonustur.KentIsDate(kriter.BslIptalTarihi)) sSQL += " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
                if (ObjeDonustur.KentIsDate(kriter.BtsIptalTarihi)) sSQL += " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);
                if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) sSQL += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
                if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sSQL += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);

                // Cancellation-state, type and approval filters repeat the detail branch's rules
                // unchanged.
                if (kriter.IptalDurumu == 1) sSQL += "      AND D.BORCTOPLAM > D.IPTALTOPLAM ";
                if (kriter.IptalDurumu == 2) sSQL += "      AND D.BORCTOPLAM = D.IPTALTOPLAM  ";
                if (kriter.IptalTipi == 1) sSQL += "     AND D.BVKTAHAKKUKTECILBASLIKID IS NULL  AND V.BEYANTIPI !=60";
                if (kriter.IptalTipi == 2) sSQL += "    AND (D.BVKTAHAKKUKTECILBASLIKID IS NOT NULL OR V.BEYANTIPI =60)  ";
                if (kriter.OnayDurumu == 1) sSQL += "     AND B.ONAYDURUMU = 1  ";
                if (kriter.OnayDurumu == 2) sSQL += "      AND ( B.ONAYDURUMU = 0 OR B.ONAYDURUMU IS NULL )  ";
                if (kriter.VergiGrubu.Length > 0) sSQL += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
                if (kriter.BolumTipi.Length > 0) sSQL += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
                if (kriter.BeyanTipi.Length > 0) sSQL += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
                // GROUP BY has to come after all appended filters, because each filter extends the
                // WHERE with AND.
                sSQL += " GROUP BY V.BOLUMTIPI ORDER BY V.BOLUMTIPI ";

            }
            // The name BvkTahakkukDetay is set after execution for both branches.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BvkTahakkukDetay";
            return dt;

        }

        /// <summary>
        /// Builds an assessment / collection / balance (bakiye) report at seven grouping levels. It
        /// first fixes a tahsilat date window, then builds the filter fragment, then splices both
        /// into the chosen template. The window only goes into the FN_BVKTAHSILATTOPLAMIEX calls.
        /// So it limits which collections count toward TAHSILAT, but not which assessments are
        /// listed.
        /// </summary>
        public static DataTable TahakkukTahsilatBakiyeListesi(TahakkukListesiSorguKriteri kriter)
        {
            #region Tahsilat Tarihi
            // A missing start or end tahsilat date is replaced by a wide fixed bound, which makes
            // the window effectively open on that side. The defaults are written back into kriter,
            // so the caller's object holds them after the call.
            if (!ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {
                kriter.BslTahsilatTarihi = new DateTime(1980, 01, 01);
            }
            if (!ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                kriter.BtsTahsilatTarihi = new DateTime(2050, 12, 31);
            }
            // gelenTarih is two quoted date strings separated by a comma. It fills the second and
            // third arguments of FN_BVKTAHSILATTOPLAMIEX(detailId, start, end, 0). The date format
            // is whatever ObjeDonustur.KentDateString produces.
            string gelenTarih = "'" + ObjeDonustur.KentDateString(kriter.BslTahsilatTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsTahsilatTarihi) + "'";
            #endregion



            // This uses the same filter set as TahakkukListesi, plus neighbourhood and CSBM
            // filters further down.
            string sSorgu = "";
            if (kriter.BslSicilKodu > 0) sSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) sSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolgeId > 0) sSorgu += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.SicilGrubuId > 0) sSorgu += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            if (kriter.BslVergiKalemi > 0) sSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) sSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            // Assessment-date and due-date bounds narrow the listed details, independent of the
            // tahsilat window above.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) sSorgu += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) sSorgu += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            // Neighbourhood and CSBM id lists are checked with EXISTS against V_NUMBAGIMSIZ on the
            // detail's NUMBAGIMSIZBOLUMID. A detail with no linked unit never passes either
            // filter, and a unit that appears in several view rows still does not repeat the
            // detail.
            if (kriter.MahalleIdler.Length > 0) sSorgu += " AND EXISTS (SELECT * FROM V_NUMBAGIMSIZ N WHERE N.MAHALLEID IN  (" + SayiListesi(kriter.MahalleIdler) + ") AND N.BAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID )";
            if (kriter.CsbmIdler.Length > 0) sSorgu += " AND EXISTS (SELECT * FROM V_NUMBAGIMSIZ N WHERE N.CSBMID IN  (" + SayiListesi(kriter.CsbmIdler) + ") AND N.BAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID )";


            // The branches are independent ifs on RaporTipi 1–7; any other value leaves sSQL
            // empty.
            string sSQL = "";
            if (kriter.RaporTipi == 1)
            {

                // Type 1 works per assessment detail without grouping, and filters on V.TOPLAM > 0
                // instead of BVKBEYANID > 0. Left joins add the encumen date and number and the
                // penalty item code and name. A detail without a penalty row still appears with
                // those columns NULL, and a declaration with several penalty rows repeats the
                // detail once per row. BAKIYE = TAHAKKUKTOPLAM - IPTALTOPLAM - TAHSILAT, for
                // example 1000 - 100 - 250 = 650.
                sSQL = "WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, \r\n                                        TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT , BEYANACIKLAMA,ENCUMENTARIHI,ENCUMENNO,CEZANEDENIKODU ,CEZANEDENI) \r\nAS ( \r\n\r\n                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n                                   V.TUTAR AS TUTARTOPLAM, V.KDV AS KDVTOPLAM, V.TOPLAM AS TAHAKKUKTOPLAM,\r\n                                   V.IPTALTOPLAM,                                     \r\n                                   FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 )  AS TAHSILAT,\r\n                                    V.BEYANACIKLAMA,C.ENCUMENTARIHI,C.ENCUMENNO,CM.KODU CEZANEDENIKODU ,CM.ADI CEZANEDENI\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                             LEFT JOIN  BVKBEYANDETAYPARACEZALARI C ON V.BVKBEYANID = C.BVKBEYANID\r\n                             LEFT JOIN  SBTCEZAMADDESI CM ON C.SBTCEZAMADDESIID=CM.ID\r\n                            WHERE V.TOPLAM > 0 " + sSorgu + "\r\n\r\n                            ) \r\n                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,\r\n                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,                                 \r\n                                 T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, \r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,\r\n                                   TO_CHAR(T.VADEYILI) || ' ' || TO_CHAR(T.TAKSITNO) || ' ' || V.ADI  AS ACIKLAMA ,T.BEYANACIKLAMA,\r\n                                   ENCUMENTARIHI,ENCUMENNO,CEZANEDENIKODU ,CEZANEDENI\r\n                        FROM TAHAKKUK T \r\n                         INNER JOIN BVKSICIL S ON T.SICILKODU = S.KODU\r\n                        INNER JOIN SBTVERGIKALEMI V ON T.VERGIKODU = V.KODU\r\n                          ORDER BY T.SICILKODU, V.ADI, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }

            // Type 2 sums per sicil, tax item, due year and installment. TAHSILAT is the sum of
            // the per-detail function results, and BAKIYE is computed from the sums, which gives
            // the same value as adding up the per-detail balances.
            if (kriter.RaporTipi == 2)
            {
                sSQL = "WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, \r\n                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) \r\n                         AS ( \r\n\r\n                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT  \r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO\r\n\r\n                            ) \r\n                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM,T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, \r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,\r\n                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n                          WHERE T.SICILKODU = S.KODU\r\n                                AND T.VERGIKODU = V.KODU \r\n                          ORDER BY T.SICILKODU, V.ADI";
            }

            // Type 3 returns one row per tax item across all taxpayers, sorted by item name.
            // BAKIYE is placed before TAHSILAT in its column list.
            if (kriter.RaporTipi == 3)
            {
                sSQL = "WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) \r\n                         AS ( \r\n\r\n                            SELECT V.VERGIKODU, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                             WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.VERGIKODU\r\n                            ) \r\n                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT                               \r\n                          FROM TAHAKKUK T, SBTVERGIKALEMI V\r\n                          WHERE T.VERGIKODU = V.KODU \r\n                          ORDER BY V.ADI";
            }

            // Type 4 groups by SBTVERGIGRUBUID and shows that group's KODU and ADI. Details whose
            // group id is NULL or has no SBTVERGIGRUBU row drop out of the join.
            if (kriter.RaporTipi == 4)
            {
                sSQL = "WITH TAHAKKUK( SBTVERGIGRUBUID, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) \r\n                         AS ( \r\n\r\n                            SELECT V.SBTVERGIGRUBUID , \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                             WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SBTVERGIGRUBUID\r\n                            ) \r\n                          SELECT G.KODU GRUPKODU, G.ADI AS GRUPADI,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT                               \r\n                          FROM TAHAKKUK T, SBTVERGIGRUBU G\r\n                          WHERE T.SBTVERGIGRUBUID= G.ID\r\n                          ORDER BY G.KODU,G.ADI";
            }

            // Type 5 groups by the DECODE section label, so codes outside 1–10 share one group
            // with a NULL label.
            if (kriter.RaporTipi == 5)
            {
                sSQL = "WITH TAHAKKUK( BOLUMTIPI, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) \r\n                         AS ( \r\n\r\n                            SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                             WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.BOLUMTIPI\r\n                            ) \r\n                          SELECT T.BOLUMTIPI,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT                               \r\n                          FROM TAHAKKUK T\r\n                          ORDER BY T.BOLUMTIPI";
            }

            // Type 6 groups per sicil and numeric section type, and returns the label as ACIKLAMA.
            // Sorting is by sicil, then label text.
            if (kriter.RaporTipi == 6)
            {
                sSQL = "WITH TAHAKKUK( SICILKODU,BOLUMTIPI, BOLUMTIPIADI,  \r\n                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) \r\n                         AS ( \r\n\r\n                            SELECT V.SICILKODU,V.BOLUMTIPI, DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPIADI,\r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT  \r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SICILKODU, V.BOLUMTIPI\r\n                            ) \r\n                           SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM,T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, \r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,\r\n                                 T.BOLUMTIPIADI  AS ACIKLAMA\r\n                          FROM TAHAKKUK T,  BVKSICIL S\r\n                          WHERE T.SICILKODU = S.KODU\r\n                               \r\n                          ORDER BY T.SICILKODU, T.BOLUMTIPIADI";
            }

            // Type 7 groups by numeric BOLUMTIPI and VERGIKODU, adds the section label only in the
            // outer query, and sorts by code. The inner join drops any item with no SBTVERGIKALEMI
            // row.
            if (kriter.RaporTipi == 7)
            {
                // YUZDE is the collected share of the net assessment, rounded to 2 decimals:
                // TAHSILAT * 100 / (TAHAKKUKTOPLAM - IPTALTOPLAM). For example, 250 * 100 / (1000
                // - 0) = 25.00. When nothing is collected, or the whole assessment is cancelled, it is
                // set to 0 without dividing.
                sSQL = "WITH TAHAKKUK( BOLUMTIPI,VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) \r\n                         AS ( \r\n\r\n                            SELECT v.BOLUMTIPI, V.VERGIKODU, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                             WHERE V.BVKBEYANID > 0   " + sSorgu + "\r\n                            GROUP BY v.BOLUMTIPI,V.VERGIKODU\r\n                            ) \r\n                          SELECT BOLUMTIPI,DECODE(BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPIADI, T.VERGIKODU, V.ADI AS VERGIADI,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT ,\r\n                                  CASE WHEN  T.TAHSILAT=0 OR T.TAHAKKUKTOPLAM=T.IPTALTOPLAM THEN 0 ELSE\r\n                                 ROUND(((T.TAHSILAT) *100) /(T.TAHAKKUKTOPLAM-T.IPTALTOPLAM),2) \r\n                                 END  YUZDE                             \r\n                          FROM TAHAKKUK T \r\n                          INNER JOIN  SBTVERGIKALEMI V ON T.VERGIKODU = V.KODU \r\n                          ORDER BY BOLUMTIPI,T.VERGIKODU";
            }
            // Every report type returns its table under the same name, BvkTahakkukDetay.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Works like TahakkukTahsilatBakiyeListesi at six levels, except that each template also
        /// returns GECIKME from FN_GECIKMEHESAP and a TOPLAM equal to BAKIYE + GECIKME. The late
        /// charge is computed for the database's current day, SYSDATE formatted as DD/MM/YYYY. It
        /// does not depend on the tahsilat window or on any date in kriter.
        /// </summary>
        public static DataTable TahakkukTahsilatBakiyeGecikmeListesi(TahakkukListesiSorguKriteri kriter)
        {
            #region Tahsilat Tarihi
            // The same open-window defaults are applied here, and they are also written back into
            // kriter.
            if (!ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {
                kriter.BslTahsilatTarihi = new DateTime(1980, 01, 01);
            }
            if (!ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                kriter.BtsTahsilatTarihi = new DateTime(2050, 12, 31);
            }
            // As above, gelenTarih becomes the start and end arguments of every
            // FN_BVKTAHSILATTOPLAMIEX call in the templates below.
            string gelenTarih = "'" + ObjeDonustur.KentDateString(kriter.BslTahsilatTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsTahsilatTarihi) + "'";
            #endregion



            // The filter fragment is identical to the one in the balance report, so both reports
            // select the same details for the same criteria.
            string sSorgu = "";
            if (kriter.BslSicilKodu > 0) sSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) sSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolgeId > 0) sSorgu += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.SicilGrubuId > 0) sSorgu += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            if (kriter.BslVergiKalemi > 0) sSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) sSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) sSorgu += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) sSorgu += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            // Neighbourhood and CSBM filters use EXISTS here too, so they do not multiply rows.
            if (kriter.MahalleIdler.Length > 0) sSorgu += " AND EXISTS (SELECT * FROM V_NUMBAGIMSIZ N WHERE N.MAHALLEID IN  (" + SayiListesi(kriter.MahalleIdler) + ") AND N.BAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID )";
            if (kriter.CsbmIdler.Length > 0) sSorgu += " AND EXISTS (SELECT * FROM V_NUMBAGIMSIZ N WHERE N.CSBMID IN  (" + SayiListesi(kriter.CsbmIdler) + ") AND N.BAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID )";


            string sSQL = "";
            // RaporTipi 1–6 are handled; a value of 7 or any other leaves sSQL empty.
            if (kriter.RaporTipi == 1)
            {

                // Type 1 works per detail and requires both BVKBEYANID > 0 and V.TOPLAM > 0.
                // TOPLAM = BAKIYE + GECIKME, for example 650 + 12 = 662.
                sSQL = "WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, \r\n                                        TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT,GECIKME ) \r\n                         AS ( \r\n\r\n                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n                                   V.TUTAR AS TUTARTOPLAM, V.KDV AS KDVTOPLAM, V.TOPLAM AS TAHAKKUKTOPLAM,\r\n                                   V.IPTALTOPLAM,                                     \r\n                                   FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 )  AS TAHSILAT,\r\n                                   FN_GECIKMEHESAP (V.BVKTAHAKKUKDETAYID, TO_CHAR (SYSDATE, 'DD/MM/YYYY')) AS GECIKME\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            WHERE V.BVKBEYANID > 0  AND V.TOPLAM>0 " + sSorgu + "\r\n\r\n                            ) \r\n                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,\r\n                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,                                 \r\n                                 T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, \r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.GECIKME, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT+T.GECIKME) TOPLAM,\r\n                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n                          WHERE T.SICILKODU = S.KODU\r\n                                AND T.VERGIKODU = V.KODU \r\n                          ORDER BY T.SICILKODU, V.ADI, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }

            if (kriter.RaporTipi == 2)
            {
                // Type 2 sums assessment, cancellation, collection and late charge per sicil, tax
                // item, due year and installment. TOPLAM is built from those sums.
                sSQL = "WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, \r\n                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT,GECIKME ) \r\n                         AS ( \r\n\r\n                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT  ,\r\n                                   sum(FN_GECIKMEHESAP (V.BVKTAHAKKUKDETAYID, TO_CHAR (SYSDATE, 'DD/MM/YYYY'))) AS GECIKME\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO\r\n\r\n                            ) \r\n                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM,T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, T.GECIKME, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT+T.GECIKME) TOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,\r\n                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n                          WHERE T.SICILKODU = S.KODU\r\n                                AND T.VERGIKODU = V.KODU \r\n                          ORDER BY T.SICILKODU, V.ADI";
            }

            if (kriter.RaporTipi == 3)
            {
                // Type 3 totals per tax item across all taxpayers, sorted by item name.
                sSQL = "WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT,GECIKME ) \r\n                         AS ( \r\n\r\n                            SELECT V.VERGIKODU, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT,\r\n                                   SUM(FN_GECIKMEHESAP (V.BVKTAHAKKUKDETAYID, TO_CHAR (SYSDATE, 'DD/MM/YYYY'))) AS GECIKME\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.VERGIKODU\r\n                            ) \r\n                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT ,T.GECIKME, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT+T.GECIKME) TOPLAM                              \r\n                          FROM TAHAKKUK T, SBTVERGIKALEMI V\r\n                          WHERE T.VERGIKODU = V.KODU \r\n                          ORDER BY V.ADI";
            }

            if (kriter.RaporTipi == 4)
            {
                // Type 4 totals per tax group and shows the group's KODU and ADI. Groups missing
                // from SBTVERGIGRUBU drop out.
                sSQL = "WITH TAHAKKUK( SBTVERGIGRUBUID, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT,GECIKME ) \r\n                         AS ( \r\n\r\n                            SELECT V.SBTVERGIGRUBUID , \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT,\r\n                                   SUM(FN_GECIKMEHESAP (V.BVKTAHAKKUKDETAYID, TO_CHAR (SYSDATE, 'DD/MM/YYYY'))) AS GECIKME\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SBTVERGIGRUBUID\r\n                            ) \r\n                          SELECT G.KODU GRUPKODU, G.ADI AS GRUPADI,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT,T.GECIKME, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT+T.GECIKME) TOPLAM                               \r\n                          FROM TAHAKKUK T, SBTVERGIGRUBU G\r\n                          WHERE T.SBTVERGIGRUBUID= G.ID\r\n                          ORDER BY G.KODU,G.ADI";
            }

            if (kriter.RaporTipi == 5)
            {
                // Type 5 totals per section label; codes outside 1–10 share a NULL-labelled group.
                sSQL = "WITH TAHAKKUK( BOLUMTIPI, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT,GECIKME ) \r\n                         AS ( \r\n\r\n                            SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI, \r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT,\r\n                                   SUM(FN_GECIKMEHESAP (V.BVKTAHAKKUKDETAYID, TO_CHAR (SYSDATE, 'DD/MM/YYYY'))) AS GECIKME\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.BOLUMTIPI\r\n                            ) \r\n                          SELECT T.BOLUMTIPI,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT,T.GECIKME, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT+T.GECIKME) TOPLAM                                \r\n                          FROM TAHAKKUK T\r\n                          ORDER BY T.BOLUMTIPI";
            }

            if (kriter.RaporTipi == 6)
            {
                // Type 6 totals per sicil and numeric section type, with the label returned as
                // ACIKLAMA.
                sSQL = "WITH TAHAKKUK( SICILKODU, BOLUMTIPI, BOLUMTIPIADI, \r\n                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT,GECIKME ) \r\n                         AS ( \r\n\r\n                            SELECT V.SICILKODU, V.BOLUMTIPI, DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPIADI,\r\n                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + gelenTarih + ",0 ) ) AS TAHSILAT  ,\r\n                                   sum(FN_GECIKMEHESAP (V.BVKTAHAKKUKDETAYID, TO_CHAR (SYSDATE, 'DD/MM/YYYY'))) AS GECIKME\r\n                            FROM V_BVKTAHAKKUKDETAY V\r\n                            LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID\r\n                            WHERE V.BVKBEYANID > 0 " + sSorgu + "\r\n                            GROUP BY V.SICILKODU, V.BOLUMTIPI\r\n                            ) \r\n                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,\r\n                                 T.TUTARTOPLAM, T.KDVTOPLAM,T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, T.GECIKME, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT+T.GECIKME) TOPLAM,\r\n                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,\r\n                                 T.BOLUMTIPIADI  AS ACIKLAMA\r\n                          FROM TAHAKKUK T,  BVKSICIL S\r\n                          WHERE T.SICILKODU = S.KODU\r\n                          ORDER BY T.SICILKODU, T.BOLUMTIPIADI ";
            }

            // The returned table is named BvkTahakkukDetay, as in the other tahakkuk reports.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Lists collections tied to assessment details, read from V_BVKTAHSILATMAKBUZDETAY, at
        /// seven levels. Filter columns are unqualified, so they resolve against whatever the FROM
        /// clause of each template provides. Every template starts from the base condition
        /// BVKTAHAKKUKDETAYID&gt;0.
        /// </summary>
        public static DataTable TahakkukaBagliTahsilatListesi(TahakkukListesiSorguKriteri kriter)
        {
            // Sicil bounds use BVKSICILKODU, which is the column name this view exposes, rather
            // than SICILKODU.
            string sSorgu = "";
            if (kriter.BslSicilKodu > 0) sSorgu += " AND BVKSICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) sSorgu += " AND BVKSICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolgeId > 0) sSorgu += " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.SicilGrubuId > 0) sSorgu += " AND SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            if (kriter.BslVergiKalemi > 0) sSorgu += " AND VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) sSorgu += " AND VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            // Here the tahsilat bounds filter MAKBUZTARIHI directly, unlike the balance reports,
            // where they only feed the collection function.
            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi)) sSorgu += " AND MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi)) sSorgu += " AND MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) sSorgu += " AND TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sSorgu += " AND TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) sSorgu += " AND VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) sSorgu += " AND VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
            // The neighbourhood filter refers to alias M, which exists only in the RaporTipi 7
            // template, so it is added only for that type. For every other type MahalleIdler is
            // ignored.
            if (kriter.RaporTipi == 7)
                if (kriter.MahalleIdler.Length > 0) sSorgu += " AND M.MAHALLEID IN  (" + SayiListesi(kriter.MahalleIdler) + ")";

            // Branches below cover RaporTipi 1–7; any other value leaves sSQL empty.
            string sSQL = "";

            if (kriter.RaporTipi == 1)
            {
                // Type 1 lists each collection line with BUTCEKODU rewritten by due date relative
                // to SYSDATE. For codes starting '120': a due year after the current year gives
                // '220' plus the rest, so '12001' becomes '22001'; the same year and not yet due
                // keeps '120'; already due gives '121'. Codes starting '127' follow the same rule
                // with '227', '127' and '121'. Other codes pass through unchanged, and a NULL
                // VADETARIHI makes the rewritten code NULL.
                sSQL = @"SELECT TMD.BVKSICILKODU,TMD.BVKSICILADI||' '||TMD.BVKSICILSOYADI AS ADISOYADI,
                            CASE
                        WHEN SUBSTR(BUTCEKODU,1,3)='120'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                    
                        WHEN SUBSTR(BUTCEKODU,1,3)='127'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                        ELSE BUTCEKODU   
                        END BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,
                            MAKBUZTARIHI,ODEMETARIHI,TOPLAM,GECIKME,SONUCTOPLAM

                            FROM V_BVKTAHSILATMAKBUZDETAY TMD

                            WHERE BVKTAHAKKUKDETAYID>0                                     
                                    " + sSorgu + @"

                            ORDER BY BVKSICILKODU,ADISOYADI,BUTCEKODU,VERGIKODU";




            }

            if (kriter.RaporTipi == 2)
            {
                // Type 2 applies the same budget-code rewrite inside the TABLO CTE. It then sums
                // TOPLAM, GECIKME and SONUCTOPLAM per sicil, rewritten code and tax item. Lines of
                // one item can therefore split across '120', '121' and '220' style codes according
                // to their due dates.
                sSQL = @"WITH TABLO AS(SELECT TMD.BVKSICILKODU,TMD.BVKSICILADI||' '||TMD.BVKSICILSOYADI AS ADISOYADI,
                            CASE
                        WHEN SUBSTR(BUTCEKODU,1,3)='120'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                    
                        WHEN SUBSTR(BUTCEKODU,1,3)='127'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                        ELSE BUTCEKODU   
                        END BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,
                            TOPLAM, GECIKME, SONUCTOPLAM

                            FROM V_BVKTAHSILATMAKBUZDETAY TMD
                            WHERE BVKTAHAKKUKDETAYID>0 " + sSorgu + " )\r\n                            SELECT BVKSICILKODU,ADISOYADI,BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,\r\n                            SUM(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME, SUM(SONUCTOPLAM) AS SONUCTOPLAM \r\n\r\n                            FROM TABLO\r\n\r\n                            GROUP BY BVKSICILKODU,ADISOYADI ,BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI\r\n\r\n                            ORDER BY BVKSICILKODU,ADISOYADI,BUTCEKODU";
            }

            if (kriter.RaporTipi == 3)
            {
                // Type 3 drops the sicil columns and totals per rewritten budget code and tax item
                // across all taxpayers, sorted by budget code.
                sSQL = @"WITH TABLO AS(SELECT CASE
                        WHEN SUBSTR(BUTCEKODU,1,3)='120'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                    
                        WHEN SUBSTR(BUTCEKODU,1,3)='127'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                        ELSE BUTCEKODU   
                        END BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,
                            TOPLAM, GECIKME, SONUCTOPLAM

                            FROM V_BVKTAHSILATMAKBUZDETAY TMD
                            WHERE BVKTAHAKKUKDETAYID>0 " + sSorgu + ")\r\n                            \r\n                            SELECT BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,SUM(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME, SUM(SONUCTOPLAM) AS SONUCTOPLAM\r\n\r\n                            FROM TABLO\r\n\r\n                            GROUP BY BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI\r\n\r\n                            ORDER BY BUTCEKODU";
            }

            if (kriter.RaporTipi == 4)
            {
                // Type 4 totals per tax group name through a left join, without the budget-code
                // rewrite. Lines with no matching SBTVERGIGRUBU row are summed under a NULL name.
                sSQL = @"SELECT VG.ADI,SUM(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME, SUM(SONUCTOPLAM) AS SONUCTOPLAM

                            FROM V_BVKTAHSILATMAKBUZDETAY TMD
                            LEFT JOIN SBTVERGIGRUBU VG ON TMD.SBTVERGIGRUBUID=VG.ID

                            WHERE BVKTAHAKKUKDETAYID>0 " + sSorgu + @"
                            
                            GROUP BY VG.ADI

                            ORDER BY VG.ADI";
            }

            if (kriter.RaporTipi == 5)
            {
                // Type 5 totals per section type. Its labels are upper case and differ in wording
                // from the DECODE labels in the other methods. Grouping and sorting use the
                // numeric code, so rows come out in code order.
                sSQL = @"SELECT DECODE(BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUHSAT',9,'HAL',10,'EMANET') AS BOLUMTIPI
                            ,SUM(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME, SUM(SONUCTOPLAM) AS SONUCTOPLAM

                            FROM V_BVKTAHSILATMAKBUZDETAY TMD

                            WHERE BVKTAHAKKUKDETAYID>0 " + sSorgu + @"
                            
                            GROUP BY BOLUMTIPI

                            ORDER BY BOLUMTIPI";
            }

            if (kriter.RaporTipi == 6)
            {
                // Type 6 totals per rewritten budget code and budget name only, with no tax item
                // or taxpayer split.
                sSQL = @"WITH TABLO AS(SELECT CASE
                        WHEN SUBSTR(BUTCEKODU,1,3)='120'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                    
                        WHEN SUBSTR(BUTCEKODU,1,3)='127'
                        THEN
                            CASE 
                            WHEN TO_CHAR(VADETARIHI,'YYYY') >TO_CHAR(SYSDATE,'YYYY')
                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 

                            WHEN  TO_CHAR(VADETARIHI,'YYYY') =TO_CHAR(SYSDATE,'YYYY') 
                                AND VADETARIHI>= SYSDATE
                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)

                            WHEN VADETARIHI < SYSDATE
                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) 
                            END
                        ELSE BUTCEKODU   
                        END BUTCEKODU ,BUTCEADI,TOPLAM, GECIKME, SONUCTOPLAM

                            FROM V_BVKTAHSILATMAKBUZDETAY TMD
                            WHERE BVKTAHAKKUKDETAYID>0 " + sSorgu + ")\r\n                            \r\n                            SELECT BUTCEKODU,BUTCEADI,SUM(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME, SUM(SONUCTOPLAM) AS SONUCTOPLAM\r\n\r\n                            FROM TABLO\r\n\r\n                             \r\n                            \r\n                            GROUP BY BUTCEKODU,BUTCEADI\r\n\r\n                            ORDER BY BUTCEKODU,BUTCEADI";
            }

            if (kriter.RaporTipi == 7)
            {
                // Type 7 starts from declarations that have a NUMBAGIMSIZBOLUMID, attaches the
                // neighbourhood name and id, then adds collection lines by BVKBEYANID and totals
                // per neighbourhood. The WHERE on BVKTAHAKKUKDETAYID>0 removes declarations
                // without collection lines despite the LEFT JOIN, because their joined columns are
                // NULL.
                sSQL = @"WITH TABLO AS(SELECT MAHALLEADI, MAHALLEID,
                            TOPLAM, GECIKME, SONUCTOPLAM
                            FROM (SELECT B.ID AS BVKBEYANID, N.MAHALLEADI, N.MAHALLEID 
                                        FROM BVKBEYAN B
                                        LEFT JOIN V_NUMBAGIMSIZ N ON B.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID WHERE B.NUMBAGIMSIZBOLUMID IS NOT NULL) M 
                            LEFT JOIN  V_BVKTAHSILATMAKBUZDETAY TMD ON M.BVKBEYANID=TMD.BVKBEYANID
                            WHERE BVKTAHAKKUKDETAYID>0 " + sSorgu + " )\r\n                            SELECT MAHALLEADI, MAHALLEID,\r\n                            SUM(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME, SUM(SONUCTOPLAM) AS SONUCTOPLAM \r\n                            FROM TABLO\r\n                            GROUP BY MAHALLEADI, MAHALLEID\r\n                            ORDER BY MAHALLEADI, MAHALLEID";
            }

            // The table name is set after execution, so every report type comes back as
            // BvkTahakkukDetay.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Lists collection receipts from V_BVKTAHSILATMAKBUZDETAY with IPTALDURUMU = 0, at six
        /// levels. Filtering happens in two stages. sSorgu goes inside the CTE, before grouping.
        /// The BslTahsilatTutari and BtsTahsilatTutari bounds are appended after the template and
        /// compare the grouped TAHSILATTOPLAM, so they limit group totals, not single lines.
        /// </summary>
        public static DataTable TahsilatListesi(TahakkukListesiSorguKriteri kriter)
        {
            // Braced ifs here build the same kind of fragment as the one-line ifs in the other
            // methods.
            string sSorgu = "";
            if (kriter.BslSicilKodu > 0)
            {
                sSorgu += " AND V.BVKSICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if (kriter.BtsSicilKodu > 0)
            {
                sSorgu += " AND V.BVKSICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            if (kriter.BolgeId > 0)
            {
                sSorgu += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            }
            if (kriter.SicilGrubuId > 0)
            {
                sSorgu += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            }
            if (kriter.BslVergiKalemi > 0)
            {
                sSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }
            if (kriter.BtsVergiKalemi > 0)
            {
                sSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }
            // Receipt-date bounds compare MAKBUZTARIHI, and each side is added only when
            // KentIsDate accepts it.
            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {

                sSorgu += " AND V.MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            }
            if (ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                sSorgu += " AND V.MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            }

            // OdemeSekli passes through KentString before SayiListesi, so "1,3" gives V.ODEMESEKLI
            // IN(1,3).
            if (kriter.OdemeSekli.Length > 0)
            {
                sSorgu += " AND V.ODEMESEKLI IN(" + SayiListesi(ObjeDonustur.KentString(kriter.OdemeSekli)) + ")";

                // BankaId is checked only inside the payment-method block, so a bank filter takes
                // effect only when payment methods are given too.
                if (kriter.BankaId > 0)
                {
                    sSorgu += " AND V.SBTBANKAID = " + SqlVtIslem.SqlKolonEkle(kriter.BankaId);
                }
            }
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
            // Vezne ids filter VEZNEID in the same IN-list form as the other lists.
            if (kriter.Vezne.Length > 0) sSorgu += " AND V.VEZNEID IN  (" + SayiListesi(kriter.Vezne) + ")";

            string sSQL = "";
            if (kriter.RaporTipi == 1)
            {
                // Type 1 groups per sicil id, code, item, receipt date, receipt number and
                // description. ADISOYADI uses SICILADI and SICILSOYADI when SICILID is 1, and the
                // BVKSICIL name columns otherwise. BOLGEADI is looked up by a scalar subquery on
                // SBTBOLGEID. The outer WHERE T.VERGIKODU = V.KODU is what lets the amount bounds
                // follow with AND.
                sSQL = "WITH TAHSILAT AS ( \r\n                            SELECT V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI, V.ACIKLAMA  || ' ' ||V.BEYANACIKLAMA ACIKLAMA,V.MAKBUZNO,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI\r\n                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI \r\n                            END ADISOYADI,\r\n                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,\r\n                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            WHERE V.IPTALDURUMU=0  " + sSorgu + "\r\n                            GROUP BY V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI, V.MAKBUZNO,V.ACIKLAMA,V.BEYANACIKLAMA,SICILADI,SICILSOYADI,BVKSICILADI,BVKSICILSOYADI,V.SBTBOLGEID\r\n                            ) \r\n\r\n                          SELECT T.SICILID,T.BVKSICILKODU,T.ADISOYADI,T.MAKBUZTARIHI,T.MAKBUZNO, T.VERGIKODU, V.ADI, T.ACIKLAMA,\r\n                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI                                 \r\n                          FROM TAHSILAT T,SBTVERGIKALEMI V\r\n                          WHERE  T.VERGIKODU = V.KODU ";

                // Amount bounds apply to the grouped total: BslTahsilatTutari 100 adds
                // TAHSILATTOPLAM >= 100. Each bound is skipped when it is zero or below.
                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }



                // ORDER BY is appended last, after the optional amount bounds, for the same reason
                // as elsewhere.
                sSQL += " ORDER BY T.SICILID, T.MAKBUZTARIHI, V.ADI";
            }

            if (kriter.RaporTipi == 2)
            {
                // Type 2 groups per sicil code and tax item. TCKIMLIKNO follows the same SICILID =
                // 1 rule, taking the value either from the view or from BVKSICIL through a left
                // join. WHERE 1=1 gives the amount bounds a clause to extend.
                sSQL = "WITH TAHSILAT \r\n                         AS ( \r\n                            SELECT V.BVKSICILKODU, V.VERGIKODU,V.VERGIADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI\r\n                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI \r\n                            END ADISOYADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO\r\n                            ELSE S.TCKIMLIKNO \r\n                            END TCKIMLIKNO,\r\n                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,\r\n                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            LEFT JOIN BVKSICIL S ON S.ID=V.SICILID\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + "\r\n                           GROUP BY V.BVKSICILKODU, V.VERGIKODU,V.VERGIADI,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID \r\n                            ) \r\n                          SELECT T.BVKSICILKODU,T.ADISOYADI,T.TCKIMLIKNO,\r\n                                 T.VERGIKODU, T.VERGIADI ACIKLAMA, \r\n                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI    \r\n                          FROM TAHSILAT T WHERE 1=1 ";

                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                // Type 2 rows are sorted by sicil code and then tax item name.
                sSQL += " ORDER BY T.BVKSICILKODU, T.VERGIADI";
            }

            if (kriter.RaporTipi == 3)
            {
                // Type 3 totals per tax item across all taxpayers, named from SBTVERGIKALEMI.
                // Items missing from that table drop out.
                sSQL = "WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT V.VERGIKODU, \r\n                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU ";
                // The amount bounds use the same rule as types 1 and 2, applied here to per-item
                // totals.
                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY V.ADI";
            }

            if (kriter.RaporTipi == 4)
            {
                // Type 4 groups per sicil code and section type. The section code is returned
                // under the column name VERGIKODU and its label under ACIKLAMA, reusing the column
                // names of type 2.
                sSQL = "WITH TAHSILAT \r\n                         AS ( \r\n                            SELECT V.BVKSICILKODU, V.BOLUMTIPI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI\r\n                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI \r\n                            END ADISOYADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO\r\n                            ELSE S.TCKIMLIKNO \r\n                            END TCKIMLIKNO,\r\n                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,\r\n                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            LEFT JOIN BVKSICIL S ON S.ID=V.SICILID\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + "\r\n                           GROUP BY V.BVKSICILKODU, V.BOLUMTIPI,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID \r\n                            ) \r\n                           SELECT T.BVKSICILKODU,T.ADISOYADI,T.TCKIMLIKNO,\r\n                                 T.BOLUMTIPI VERGIKODU, DECODE(t.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS ACIKLAMA, \r\n                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI    \r\n                          FROM TAHSILAT T WHERE 1=1";

                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY T.BVKSICILKODU, T.BOLUMTIPI";
            }

            if (kriter.RaporTipi == 5)
            {
                // Type 5 totals per section label. Its base condition T.TUTARTOPLAM>=0 also drops
                // any group whose total is negative.
                sSQL = "WITH TAHAKKUK( BOLUMTIPI, TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI, \r\n                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + @"
                            GROUP BY V.BOLUMTIPI
                            ) 
                          SELECT T.BOLUMTIPI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                          FROM TAHAKKUK T
                          WHERE T.TUTARTOPLAM>=0 ";

                // The amount bounds apply to each section's total.
                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY T.BOLUMTIPI";
            }

            if (kriter.RaporTipi == 6)
            {
                // Type 6 groups per sicil code and receipt date, so one taxpayer gets one row per
                // day with receipts.
                sSQL = "WITH TAHSILAT \r\n                         AS ( \r\n                            SELECT V.BVKSICILKODU, V.MAKBUZTARIHI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI\r\n                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI \r\n                            END ADISOYADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO\r\n                            ELSE S.TCKIMLIKNO \r\n                            END TCKIMLIKNO,\r\n                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,\r\n                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            LEFT JOIN BVKSICIL S ON S.ID=V.SICILID\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + "\r\n                           GROUP BY V.BVKSICILKODU, V.MAKBUZTARIHI,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID \r\n                            ) \r\n                          SELECT T.BVKSICILKODU,T.ADISOYADI,T.TCKIMLIKNO,T.MAKBUZTARIHI, \r\n                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI    \r\n                          FROM TAHSILAT T WHERE 1=1 ";

                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY T.BVKSICILKODU, T.MAKBUZTARIHI";
            }
            // The returned table is named BvkTahakkukDetay after execution.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }



        /// <summary>
        /// Lists refund (iade) lines from V_BVKTAHSILATIADEDETAY, shaped like TahsilatListesi: the
        /// same filter fragment, the same six RaporTipi levels and the same output column names.
        /// Here TUTARTOPLAM, GECIKMETOPLAM and TAHSILATTOPLAM are sums of IADETOPLAM, IADEGECIKME
        /// and IADESONUCTOPLAM. The amount bounds therefore apply to refund totals.
        /// </summary>
        public static DataTable TahsilatIadeListesi(TahakkukListesiSorguKriteri kriter)
        {
            // This fragment matches TahsilatListesi except for the added refund-date bounds.
            string sSorgu = "";
            if (kriter.BslSicilKodu > 0)
            {
                sSorgu += " AND V.BVKSICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if (kriter.BtsSicilKodu > 0)
            {
                sSorgu += " AND V.BVKSICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            if (kriter.BolgeId > 0)
            {
                sSorgu += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            }
            if (kriter.SicilGrubuId > 0)
            {
                sSorgu += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            }
            if (kriter.BslVergiKalemi > 0)
            {
                sSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }
            if (kriter.BtsVergiKalemi > 0)
            {
                sSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }
            // The Iptal date fields of the criteria are reused here as refund-date bounds on
            // IADETARIHI.
            if (ObjeDonustur.KentIsDate(kriter.BslIptalTarihi))
            {
                sSorgu += " AND V.IADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
            }
            if (ObjeDonustur.KentIsDate(kriter.BtsIptalTarihi))
            {
                sSorgu += " AND V.IADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);
            }
            // Receipt-date bounds still filter MAKBUZTARIHI, so refunds can be narrowed by both
            // refund date and original receipt date.
            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {
                sSorgu += " AND V.MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            }
            if (ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                sSorgu += " AND V.MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            }

            // The payment-method and nested bank filter behave as in TahsilatListesi.
            if (kriter.OdemeSekli.Length > 0)
            {
                sSorgu += " AND V.ODEMESEKLI IN(" + SayiListesi(ObjeDonustur.KentString(kriter.OdemeSekli)) + ")";

                if (kriter.BankaId > 0)
                {
                    sSorgu += " AND V.SBTBANKAID = " + SqlVtIslem.SqlKolonEkle(kriter.BankaId);
                }
            }
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
            // Vezne ids filter VEZNEID in IN-list form.
            if (kriter.Vezne.Length > 0) sSorgu += " AND V.VEZNEID IN  (" + SayiListesi(kriter.Vezne) + ")";

            string sSQL = "";
            if (kriter.RaporTipi == 1)
            {
                // Type 1 adds refund date, refund description, YILI and ISLEMNO to both the
                // grouping and the output. Each refund operation on a receipt line therefore stays
                // on its own row.
                sSQL = @"WITH TAHSILAT AS ( 
                       SELECT V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI, V.ACIKLAMA  || ' ' ||V.BEYANACIKLAMA ACIKLAMA,V.MAKBUZNO,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI
                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI 
                            END ADISOYADI,V.IADETARIHI,V.IADEACIKLAMA,V.YILI,V.ISLEMNO,
                                   SUM(V.IADETOPLAM) AS TUTARTOPLAM, 
                                   SUM(V.IADEGECIKME) AS GECIKMETOPLAM,
                                    SUM(V.IADESONUCTOPLAM) AS TAHSILATTOPLAM,
                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI
                            FROM V_BVKTAHSILATIADEDETAY V
                            WHERE V.IPTALDURUMU=0  " + sSorgu + @"
                            GROUP BY V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI, V.MAKBUZNO,V.ACIKLAMA,V.BEYANACIKLAMA,V.IADETARIHI,V.IADEACIKLAMA,V.YILI,V.ISLEMNO,SICILADI,SICILSOYADI,BVKSICILADI,BVKSICILSOYADI,V.SBTBOLGEID
                            ) 

                          SELECT T.SICILID,T.BVKSICILKODU,T.ADISOYADI,T.MAKBUZTARIHI,T.MAKBUZNO, T.VERGIKODU, V.ADI, T.ACIKLAMA,T.IADETARIHI,T.IADEACIKLAMA,T.YILI,T.ISLEMNO,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI                                 
                          FROM TAHSILAT T,SBTVERGIKALEMI V
                          WHERE  T.VERGIKODU = V.KODU ";

                // The amount bounds compare the summed IADESONUCTOPLAM, exposed here as
                // TAHSILATTOPLAM.
                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }



                sSQL += " ORDER BY T.SICILID, T.MAKBUZTARIHI, V.ADI";
            }

            if (kriter.RaporTipi == 2)
            {
                // Type 2 totals refunds per sicil code and tax item, using the same SICILID = 1
                // name and identity rule as the collection report.
                sSQL = "WITH TAHSILAT \r\n                         AS ( \r\n                            SELECT V.BVKSICILKODU, V.VERGIKODU,V.VERGIADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI\r\n                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI \r\n                            END ADISOYADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO\r\n                            ELSE S.TCKIMLIKNO \r\n                            END TCKIMLIKNO,\r\n                                             SUM(V.IADETOPLAM) AS TUTARTOPLAM, \r\n                                   SUM(V.IADEGECIKME) AS GECIKMETOPLAM,\r\n                                    SUM(V.IADESONUCTOPLAM) AS TAHSILATTOPLAM,\r\n                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI\r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            LEFT JOIN BVKSICIL S ON S.ID=V.SICILID\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + "\r\n                           GROUP BY V.BVKSICILKODU, V.VERGIKODU,V.VERGIADI,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID \r\n                            ) \r\n                          SELECT T.BVKSICILKODU,T.ADISOYADI,T.TCKIMLIKNO,\r\n                                 T.VERGIKODU, T.VERGIADI ACIKLAMA, \r\n                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI    \r\n                          FROM TAHSILAT T WHERE 1=1 ";

                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY T.BVKSICILKODU, T.VERGIADI";
            }

            if (kriter.RaporTipi == 3)
            {
                // Type 3 totals refunds per tax item across all taxpayers.
                sSQL = "WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT V.VERGIKODU, \r\n                                                                   SUM(V.IADETOPLAM) AS TUTARTOPLAM, \r\n                                   SUM(V.IADEGECIKME) AS GECIKMETOPLAM,\r\n                                    SUM(V.IADESONUCTOPLAM) AS TAHSILATTOPLAM                    \r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU ";
                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY V.ADI";
            }

            if (kriter.RaporTipi == 4)
            {
                // Type 4 joins BVKSICIL with INNER JOIN, so refund lines whose SICILID has no
                // BVKSICIL row are left out. Types 2 and 6 keep such lines through a LEFT JOIN.
                sSQL = "WITH TAHSILAT \r\n                         AS ( \r\n                            SELECT V.BVKSICILKODU, V.BOLUMTIPI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI\r\n                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI \r\n                            END ADISOYADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO\r\n                            ELSE S.TCKIMLIKNO \r\n                            END TCKIMLIKNO,\r\n                                          SUM(V.IADETOPLAM) AS TUTARTOPLAM, \r\n                                   SUM(V.IADEGECIKME) AS GECIKMETOPLAM,\r\n                                    SUM(V.IADESONUCTOPLAM) AS TAHSILATTOPLAM,\r\n                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI\r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            INNER JOIN BVKSICIL S ON S.ID=V.SICILID\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + "\r\n                           GROUP BY V.BVKSICILKODU, V.BOLUMTIPI,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID \r\n                            ) \r\n                           SELECT T.BVKSICILKODU,T.ADISOYADI,T.TCKIMLIKNO,\r\n                                 T.BOLUMTIPI VERGIKODU, DECODE(t.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS ACIKLAMA, \r\n                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI    \r\n                          FROM TAHSILAT T WHERE 1=1";

                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY T.BVKSICILKODU, T.BOLUMTIPI";
            }

            if (kriter.RaporTipi == 5)
            {
                // Type 5 totals refunds per section label, and drops groups with a negative refund
                // total.
                sSQL = "WITH TAHAKKUK( BOLUMTIPI, TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) \r\n                         AS ( \r\n\r\n                            SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI, \r\n                                                                    SUM(V.IADETOPLAM) AS TUTARTOPLAM, \r\n                                   SUM(V.IADEGECIKME) AS GECIKMETOPLAM,\r\n                                    SUM(V.IADESONUCTOPLAM) AS TAHSILATTOPLAM\r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + @"
                            GROUP BY V.BOLUMTIPI
                            ) 
                          SELECT T.BOLUMTIPI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                          FROM TAHAKKUK T
                          WHERE T.TUTARTOPLAM>=0 ";

                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY T.BOLUMTIPI";
            }

            if (kriter.RaporTipi == 6)
            {
                // Type 6 totals refunds per sicil code and receipt date.
                sSQL = "WITH TAHSILAT \r\n                         AS ( \r\n                            SELECT V.BVKSICILKODU, V.MAKBUZTARIHI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI\r\n                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI \r\n                            END ADISOYADI,\r\n                            CASE \r\n                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO\r\n                            ELSE S.TCKIMLIKNO \r\n                            END TCKIMLIKNO,\r\n                                               SUM(V.IADETOPLAM) AS TUTARTOPLAM, \r\n                                   SUM(V.IADEGECIKME) AS GECIKMETOPLAM,\r\n                                    SUM(V.IADESONUCTOPLAM) AS TAHSILATTOPLAM,\r\n                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI\r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            LEFT JOIN BVKSICIL S ON S.ID=V.SICILID\r\n                            WHERE V.IPTALDURUMU=0 " + sSorgu + "\r\n                           GROUP BY V.BVKSICILKODU, V.MAKBUZTARIHI,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID \r\n                            ) \r\n                          SELECT T.BVKSICILKODU,T.ADISOYADI,T.TCKIMLIKNO,T.MAKBUZTARIHI, \r\n                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI    \r\n                          FROM TAHSILAT T WHERE 1=1 ";

                if (kriter.BslTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTutari);
                }

                if (kriter.BtsTahsilatTutari > 0)
                {
                    sSQL += " AND T.TAHSILATTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTutari);
                }

                sSQL += " ORDER BY T.BVKSICILKODU, T.MAKBUZTARIHI";
            }
            // The table name is set after execution, so it does not depend on which report type
            // ran.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }




        /// <summary>
        /// Lists outstanding debt from V_BVKBORC (and V_BVKBORCEX for one case) at eight levels,
        /// with an optional late charge. The flow starts with the sCorgu filter fragment. Then a
        /// template whose CTEs pick late-charge parameters per declaration is chosen. Next,
        /// GecikmeliMi switches between FN_GECIKME and a constant 0. Last come limit filters on
        /// either the debt or the debt plus charge.
        /// </summary>
        public static DataTable TahakkukBorcListesi(TahakkukListesiSorguKriteri kriter)
        {
            // These fragments are qualified with V., which every template uses as its alias for
            // the debt view.
            string sSorgu = "";
            if (kriter.BslSicilKodu > 0) sSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) sSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolgeId > 0) sSorgu += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.SicilGrubuId > 0) sSorgu += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            if (kriter.BslVergiKalemi > 0) sSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) sSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sSorgu += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) sSorgu += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) sSorgu += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            string sSQL = "";
            // RaporTipi 1–8 each build their own statement; any other value leaves sSQL empty.
            if (kriter.RaporTipi == 1)
            {
                // GECIKMEISLEMKODU is a one-row constant table with TIP 2, HESAPTURU 1 and
                // HESAPTIPI 0. GECIKMEHESAPTIPORAN joins it to BVKBEYANDETAYKIRA on
                // GECIKMEHESAPTURU, so a declaration with GECIKMEHESAPTURU 1 gets TIP 2 and
                // HESAPTIPI 0, while any other value gets NULLs. NVL(GECIKMEORANI,0) replaces a
                // missing rate. REKLAMTARIH gives each BVKBEYANKAPSAMREKLAM row its BASLAMATARIHI,
                // or BEYANTARIHI when that is null.
                sSQL = @"WITH GECIKMEISLEMKODU AS (SELECT 2 TIP,1 HESAPTURU,0 HESAPTIPI FROM DUAL),
                            GECIKMEHESAPTIPORAN AS( SELECT GECIKMEHESAPTURU, NVL(GECIKMEORANI,0) AS GECIKMEORANI, BVKBEYANID, G.TIP,G.HESAPTIPI
                                                       FROM BVKBEYANDETAYKIRA K
                                                       LEFT JOIN GECIKMEISLEMKODU G ON G.HESAPTURU=K.GECIKMEHESAPTURU),
                            REKLAMTARIH as (SELECT case when BASLAMATARIHI is null then BEYANTARIHI else BASLAMATARIHI end TARIH,BASLAMATARIHI, BEYANTARIHI, BVKBEYANID, REKLAMSIRA
                                                       FROM BVKBEYANKAPSAMREKLAM),
                            BORC AS( 
                            SELECT V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI AS ADISOYADI,V.TAHAKKUKTARIHI,V.VADETARIHI,V.VERGIKODU,V.BORCTOPLAM AS BORCTOPLAM,
                            V.VADEYILI || ' ' || V.TAKSITNO || ' ' || V.VERGIADI AS ACIKLAMA, FN_BVKSICILADRES(V.SICILID) AS SICILADRES,";
                if (kriter.GecikmeliMi == 1)
                {
                    // Each line's charge comes from FN_GECIKME with NVL fallbacks. A line with no
                    // GECIKMEHESAPTIPORAN match uses TIP 1, its own VERGIGECIKMETIPI and rate 0.
                    // The start date is r.tarih when the REKLAMTARIH join matched, and VADETARIHI
                    // otherwise. The end date is kriter.Istek.SistemTarih.
                    sSQL += "    FN_GECIKME(NVL(G.TIP,1),NVL(G.HESAPTIPI,V.VERGIGECIKMETIPI),NVL(G.GECIKMEORANI,0),V.BORCTOPLAM,nvl(r.tarih,V.VADETARIHI)," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.Istek.SistemTarih)) + " ) AS GECIKMETOPLAM ";
                }
                else
                {
                    // Without the late charge the column is still produced as 0, so the outer
                    // SELECT and the limit filters keep the same shape.
                    sSQL += "   0 AS GECIKMETOPLAM";
                }
                // The REKLAMTARIH join matches only when REKLAMSIRA equals the line's BEYANALTSIRA
                // and the due date is earlier than TARIH. The charge therefore starts from
                // whichever is later, the due date or TARIH. When the due date is on or after
                // TARIH the join fails and VADETARIHI is used.
                sSQL += @"
                            FROM V_BVKBORC V
                            LEFT JOIN GECIKMEHESAPTIPORAN G ON G.BVKBEYANID = V.BVKBEYANID
                            left join REKLAMTARIH r on r.BVKBEYANID=V.BVKBEYANID and r.REKLAMSIRA=V.BEYANALTSIRA and V.VADETARIHI<r.tarih

                            WHERE V.SICILKODU>0 " + sSorgu;

                // Type 1 closes the BORC CTE and selects its rows, adding GENELBORCTOPLAM =
                // GECIKMETOPLAM + BORCTOPLAM, for example 500 + 20 = 520. WHERE SICILKODU>0 gives
                // the limit filters a clause to extend.
                sSQL += " ORDER BY ADISOYADI,V.VERGIKODU,V.VADETARIHI)\r\n                            SELECT SICILKODU,ADISOYADI,TAHAKKUKTARIHI,VADETARIHI,VERGIKODU,BORCTOPLAM,ACIKLAMA,SICILADRES,GECIKMETOPLAM,GECIKMETOPLAM+ BORCTOPLAM GENELBORCTOPLAM \r\n                            FROM BORC\r\n                            WHERE SICILKODU>0";

                // With the late charge on, the limits test BORCTOPLAM + GECIKMETOPLAM; without it
                // they test BORCTOPLAM alone. BslBorcLimiti 500 on a line with debt 480 and charge
                // 30 keeps the line when GecikmeliMi is 1 (510 >= 500) and drops it otherwise.
                if (kriter.BslBorcLimiti > 0)
                {
                    if (kriter.GecikmeliMi == 1) sSQL += " AND BORCTOPLAM + GECIKMETOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                    else sSQL += " AND BORCTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                // The upper limit follows the same switch between debt plus charge and debt alone.
                if (kriter.BtsBorcLimiti > 0)
                {
                    if (kriter.GecikmeliMi == 1) sSQL += " AND BORCTOPLAM + GECIKMETOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                    else sSQL += " AND BORCTOPLAM<= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }
            }

            if (kriter.RaporTipi == 2)
            {
                // Type 2 sums per sicil code and tax item. HAVING SUM(BORCTOPLAM)>=0 drops groups
                // with a net negative debt. The outer WHERE then also drops groups whose debt plus
                // charge is not above zero.
                sSQL = @"WITH GECIKMEISLEMKODU AS (SELECT 2 TIP,1 HESAPTURU,0 HESAPTIPI FROM DUAL),
                            GECIKMEHESAPTIPORAN AS( SELECT GECIKMEHESAPTURU, NVL(GECIKMEORANI,0) AS GECIKMEORANI, BVKBEYANID, G.TIP,G.HESAPTIPI
                                                       FROM BVKBEYANDETAYKIRA K
                                                       LEFT JOIN GECIKMEISLEMKODU G ON G.HESAPTURU=K.GECIKMEHESAPTURU),
                            REKLAMTARIH as (SELECT case when BASLAMATARIHI is null then BEYANTARIHI else BASLAMATARIHI end TARIH, BVKBEYANID, REKLAMSIRA
                                                       FROM BVKBEYANKAPSAMREKLAM),
                            BORC AS (
                                    SELECT V.SICILKODU, V.VERGIKODU, V.VERGIADI,
                                        SUM( V.BORCTOPLAM ) AS BORCTOPLAM,";
                // When GecikmeliMi is 1 the per-line FN_GECIKME results are summed per group, with
                // the same NVL fallbacks and start-date rule as in type 1.
                if (kriter.GecikmeliMi == 1)
                {
                    sSQL += "    SUM(FN_GECIKME(nvl(g.tip,1),nvl(g.hesaptipi,V.VERGIGECIKMETIPI),nvl(g.GECIKMEORANI,0),v.borctoplam,nvl(r.tarih, V.VADETARIHI)," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.Istek.SistemTarih)) + " )) AS GECIKMETOPLAM,";
                }
                else
                {
                    sSQL += "   0 AS GECIKMETOPLAM, ";
                }
                // IPTALTOPLAM is summed into the CTE but is not selected by type 2's outer query.
                sSQL += @" SUM(V.IPTALTOPLAM) AS IPTALTOPLAM                                                    
                            FROM V_BVKBORC V
                            LEFT JOIN GECIKMEHESAPTIPORAN G ON G.BVKBEYANID = V.BVKBEYANID
                            LEFT JOIN REKLAMTARIH R ON R.BVKBEYANID=V.BVKBEYANID AND R.REKLAMSIRA=V.BEYANALTSIRA AND V.VADETARIHI<R.TARIH
                            WHERE V.SICILKODU > 0 " + sSorgu + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU,V.VERGIADI
                            HAVING (SUM(V.BORCTOPLAM)>=0)) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.BORCTOPLAM BORCTOPLAM, T.GECIKMETOPLAM AS GECIKMETOPLAM , T.BORCTOPLAM+T.GECIKMETOPLAM GENELBORCTOPLAM, 
                                 t.VERGIADI AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM BORC T,  BVKSICIL S
                          WHERE T.SICILKODU = S.KODU
                                                              AND (T.BORCTOPLAM+T.GECIKMETOPLAM)>0  ";

                // Here the limits always test debt plus charge. When GecikmeliMi is not 1 the
                // charge is 0, so this is the same as testing the debt alone.
                if (kriter.BslBorcLimiti > 0)
                {
                    sSQL += " AND (T.BORCTOPLAM+T.GECIKMETOPLAM) >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                if (kriter.BtsBorcLimiti > 0)
                {
                    sSQL += " AND (T.BORCTOPLAM+T.GECIKMETOPLAM) <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }

                sSQL += @"       ORDER BY T.SICILKODU, T.VERGIADI";
            }

            if (kriter.RaporTipi == 3)
            {
                // Type 3 totals per tax item across all taxpayers, with NVL guards on the debt and
                // IPTALTOPLAM, and keeps only items with a positive debt plus charge.
                sSQL = @"WITH GECIKMEISLEMKODU AS (SELECT 2 TIP,1 HESAPTURU,0 HESAPTIPI FROM DUAL),
                            GECIKMEHESAPTIPORAN AS( SELECT GECIKMEHESAPTURU, NVL(GECIKMEORANI,0) AS GECIKMEORANI, BVKBEYANID, G.TIP,G.HESAPTIPI
                                                       FROM BVKBEYANDETAYKIRA K
                                                       LEFT JOIN GECIKMEISLEMKODU G ON G.HESAPTURU=K.GECIKMEHESAPTURU),
                            REKLAMTARIH as (SELECT case when BASLAMATARIHI is null then BEYANTARIHI else BASLAMATARIHI end TARIH, BVKBEYANID, REKLAMSIRA
                                                       FROM BVKBEYANKAPSAMREKLAM),
                            BORC AS ( 
                            SELECT V.VERGIKODU, V.VERGIADI,
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM,";
                // The same GecikmeliMi switch as the other grouped types, summing FN_GECIKME per
                // tax item.
                if (kriter.GecikmeliMi == 1)
                {
                    sSQL += "    SUM(FN_GECIKME(nvl(g.tip,1),nvl(g.hesaptipi,V.VERGIGECIKMETIPI),nvl(g.GECIKMEORANI,0),v.borctoplam,nvl(r.tarih,V.VADETARIHI)," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.Istek.SistemTarih)) + " )) AS GECIKMETOPLAM, ";
                }
                else
                {
                    sSQL += "   0 AS GECIKMETOPLAM, ";
                }
                sSQL += @" SUM(V.IPTALTOPLAM) AS IPTALTOPLAM                                                    
                            FROM V_BVKBORC V
                            LEFT JOIN GECIKMEHESAPTIPORAN G ON G.BVKBEYANID = V.BVKBEYANID
                            LEFT JOIN REKLAMTARIH R ON R.BVKBEYANID=V.BVKBEYANID AND R.REKLAMSIRA=V.BEYANALTSIRA AND V.VADETARIHI<R.TARIH
                            WHERE V.SICILKODU > 0 " + sSorgu + @"
                            GROUP BY V.VERGIKODU,V.VERGIADI
                            HAVING (SUM(V.BORCTOPLAM)>=0)) 
                          SELECT T.VERGIKODU, T.VERGIADI,
                                    NVL(T.BORCTOPLAM,0) BORCTOPLAM, GECIKMETOPLAM, NVL(T.IPTALTOPLAM,0) IPTALTOPLAM, 
                                NVL(T.BORCTOPLAM,0) + GECIKMETOPLAM GENELBORCTOPLAM                                
                          FROM BORC T
                          WHERE NVL(T.BORCTOPLAM,0) + GECIKMETOPLAM >0";

                // The limits compare the item's debt plus charge, with NVL treating a null debt as
                // 0.
                if (kriter.BslBorcLimiti > 0)
                {
                    sSQL += " AND NVL(T.BORCTOPLAM,0) + GECIKMETOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                if (kriter.BtsBorcLimiti > 0)
                {
                    sSQL += " AND NVL(T.BORCTOPLAM,0) + GECIKMETOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }

                sSQL += "ORDER BY T.VERGIKODU, T.VERGIADI";
            }

            if (kriter.RaporTipi == 4)
            {
                // Type 4 groups by SICILID and joins BVKSICIL on ID. It returns one row per
                // taxpayer with identity, CEPTEL, BABAADI, ANAADI, DOGUMTARIHI and address
                // columns, sorted by ADSOYAD.
                sSQL = @"WITH GECIKMEISLEMKODU AS (SELECT 2 TIP,1 HESAPTURU,0 HESAPTIPI FROM DUAL),
                            GECIKMEHESAPTIPORAN AS( SELECT GECIKMEHESAPTURU, NVL(GECIKMEORANI,0) AS GECIKMEORANI, BVKBEYANID, G.TIP,G.HESAPTIPI
                                                       FROM BVKBEYANDETAYKIRA K
                                                       LEFT JOIN GECIKMEISLEMKODU G ON G.HESAPTURU=K.GECIKMEHESAPTURU),
                            REKLAMTARIH as (SELECT case when BASLAMATARIHI is null then BEYANTARIHI else BASLAMATARIHI end TARIH, BVKBEYANID, REKLAMSIRA
                                                       FROM BVKBEYANKAPSAMREKLAM),
                            BORC AS ( 
                            SELECT V.SICILID, 
                            SUM( V.BORCTOPLAM ) AS BORCTOPLAM, ";
                // The late charge is summed per taxpayer id when GecikmeliMi is 1, and 0
                // otherwise.
                if (kriter.GecikmeliMi == 1)
                {
                    sSQL += "    SUM(FN_GECIKME(nvl(g.tip,1),nvl(g.hesaptipi,V.VERGIGECIKMETIPI),nvl(g.GECIKMEORANI,0),v.borctoplam,nvl(r.tarih,V.VADETARIHI)," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.Istek.SistemTarih)) + " )) AS GECIKMETOPLAM, ";
                }
                else
                {
                    sSQL += " 0 AS GECIKMETOPLAM, ";
                }
                sSQL += @"  SUM(V.IPTALTOPLAM) AS IPTALTOPLAM                                                    
                            FROM V_BVKBORC V
                            LEFT JOIN GECIKMEHESAPTIPORAN G ON G.BVKBEYANID = V.BVKBEYANID
                            LEFT JOIN REKLAMTARIH R ON R.BVKBEYANID=V.BVKBEYANID AND R.REKLAMSIRA=V.BEYANALTSIRA AND V.VADETARIHI<R.TARIH
                            WHERE V.SICILKODU > 0  " + sSorgu + @"
                            GROUP BY V.SICILID
                            HAVING (SUM(V.BORCTOPLAM)>=0)) 
                          SELECT S.KODU AS SICILKODU, S.ADI||' '||S.SOYADI AS ADSOYAD, S.TCKIMLIKNO AS SICILTCKIMLIKNO,S.VERGINO AS SICILVERGINO,S.CEPTEL,S.BABAADI,S.ANAADI,S.DOGUMTARIHI,
                                 NVL(T.BORCTOPLAM,0) BORCTOPLAM, NVL(T.GECIKMETOPLAM,0) GECIKMETOPLAM, NVL(T.IPTALTOPLAM,0) IPTALTOPLAM, 
                                NVL(T.BORCTOPLAM,0) + GECIKMETOPLAM GENELBORCTOPLAM ,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM BORC T,BVKSICIL S
                          WHERE T.SICILID=S.ID 
                          AND T.BORCTOPLAM + GECIKMETOPLAM >0";

                // The limits compare each taxpayer's total debt plus charge.
                if (kriter.BslBorcLimiti > 0)
                {
                    sSQL += " AND T.BORCTOPLAM + GECIKMETOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                if (kriter.BtsBorcLimiti > 0)
                {
                    sSQL += " AND T.BORCTOPLAM + GECIKMETOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }

                sSQL += "ORDER BY ADSOYAD";
            }

            if (kriter.RaporTipi == 5)
            {
                // Type 5 groups per sicil code and numeric section type, and returns the section
                // label as ACIKLAMA.
                sSQL = @"WITH GECIKMEISLEMKODU AS (SELECT 2 TIP,1 HESAPTURU,0 HESAPTIPI FROM DUAL),
                            GECIKMEHESAPTIPORAN AS( SELECT GECIKMEHESAPTURU, NVL(GECIKMEORANI,0) AS GECIKMEORANI, BVKBEYANID, G.TIP,G.HESAPTIPI
                                                       FROM BVKBEYANDETAYKIRA K
                                                       LEFT JOIN GECIKMEISLEMKODU G ON G.HESAPTURU=K.GECIKMEHESAPTURU),
                            REKLAMTARIH as (SELECT case when BASLAMATARIHI is null then BEYANTARIHI else BASLAMATARIHI end TARIH, BVKBEYANID, REKLAMSIRA
                                                       FROM BVKBEYANKAPSAMREKLAM),
                            BORC AS (
                                    SELECT V.SICILKODU, V.BOLUMTIPI, 
                                        SUM( V.BORCTOPLAM ) AS BORCTOPLAM,";
                if (kriter.GecikmeliMi == 1)
                {
                    sSQL += "    SUM(FN_GECIKME(nvl(g.tip,1),nvl(g.hesaptipi,V.VERGIGECIKMETIPI),nvl(g.GECIKMEORANI,0),v.borctoplam,nvl(r.tarih, V.VADETARIHI)," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.Istek.SistemTarih)) + " )) AS GECIKMETOPLAM,";
                }
                else
                {
                    sSQL += "   0 AS GECIKMETOPLAM, ";
                }
                // The same reklam start-date join feeds the summed charge here as well.
                sSQL += @" SUM(V.IPTALTOPLAM) AS IPTALTOPLAM                                                    
                            FROM V_BVKBORC V
                            LEFT JOIN GECIKMEHESAPTIPORAN G ON G.BVKBEYANID = V.BVKBEYANID
                            LEFT JOIN REKLAMTARIH R ON R.BVKBEYANID=V.BVKBEYANID AND R.REKLAMSIRA=V.BEYANALTSIRA AND V.VADETARIHI<R.TARIH
                            WHERE V.SICILKODU > 0 " + sSorgu + @"
                            GROUP BY V.SICILKODU, V.BOLUMTIPI
                            HAVING (SUM(V.BORCTOPLAM)>=0)) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.BORCTOPLAM BORCTOPLAM, T.GECIKMETOPLAM AS GECIKMETOPLAM , T.BORCTOPLAM+T.GECIKMETOPLAM GENELBORCTOPLAM, 
                                 DECODE(t.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM BORC T,  BVKSICIL S
                          WHERE T.SICILKODU = S.KODU
                                AND (T.BORCTOPLAM+T.GECIKMETOPLAM)>0  ";

                if (kriter.BslBorcLimiti > 0)
                {
                    sSQL += " AND (T.BORCTOPLAM+T.GECIKMETOPLAM) >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                if (kriter.BtsBorcLimiti > 0)
                {
                    sSQL += " AND (T.BORCTOPLAM+T.GECIKMETOPLAM) <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }

                sSQL += @"       ORDER BY T.SICILKODU, T.BOLUMTIPI";
            }

            if (kriter.RaporTipi == 6)
            {
                // Type 6 reads a per-line GECIKME from V_BVKBORCEX when GecikmeliMi is 1, and uses
                // V_BVKBORC with a 0 charge otherwise. It groups per sicil, BEYANTIPI,
                // SICILBEYANSIRA and NUMBAGIMSIZBOLUMID. Section and declaration type names come
                // from FN_BVKBEYANBOLUMTIPIADI and FN_BVKBEYANTIPIADI applied to BEYANTIPI, and
                // the address from FN_NUMADRES. This type uses none of the late-charge CTEs and
                // does not pass kriter.Istek.SistemTarih.
                if (kriter.GecikmeliMi == 1)
                {
                    sSQL = @"WITH TABLO AS ( SELECT V.SICILKODU, V.SICILADI || ' ' || V.SICILSOYADI AS ADISOYADI, V.SICILTCKIMLIKNO TCKIMLIKNO,FN_BVKBEYANBOLUMTIPIADI(BEYANTIPI) BOLUMTIPI,
                            FN_BVKBEYANTIPIADI(BEYANTIPI) BEYANTIPI,V.SICILBEYANSIRA,SUM(V.BORCTOPLAM) BORCTOPLAM,SUM(GECIKME)  GECIKMETOPLAM, SUM(V.BORCTOPLAM)+SUM(GECIKME) GENELBORCTOPLAM,FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) ADRES
                            FROM V_BVKBORCEX V WHERE V.SICILKODU > 0" + sSorgu + @"
                           GROUP BY  V.SICILKODU, V.SICILADI , V.SICILSOYADI , V.SICILTCKIMLIKNO,V.BEYANTIPI,V.SICILBEYANSIRA,V.NUMBAGIMSIZBOLUMID
                        ORDER BY V.SICILKODU,V.BEYANTIPI,V.SICILBEYANSIRA  )
                        SELECT SICILKODU,ADISOYADI,TCKIMLIKNO,BOLUMTIPI,BEYANTIPI,SICILBEYANSIRA,BORCTOPLAM,GECIKMETOPLAM,GENELBORCTOPLAM,ADRES FROM TABLO T WHERE T.SICILKODU>0";
                }
                else
                {
                    // The non-late branch has the same column list, with GECIKMETOPLAM fixed at 0
                    // and GENELBORCTOPLAM equal to the debt.
                    sSQL = @"WITH TABLO AS ( SELECT V.SICILKODU, V.SICILADI || ' ' || V.SICILSOYADI AS ADISOYADI, V.SICILTCKIMLIKNO TCKIMLIKNO,FN_BVKBEYANBOLUMTIPIADI(BEYANTIPI) BOLUMTIPI,
                            FN_BVKBEYANTIPIADI(BEYANTIPI) BEYANTIPI,V.SICILBEYANSIRA,SUM(V.BORCTOPLAM) BORCTOPLAM,0 GECIKMETOPLAM, SUM(V.BORCTOPLAM) GENELBORCTOPLAM,FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) ADRES
                            FROM V_BVKBORC V WHERE V.SICILKODU > 0" + sSorgu + @"
                           GROUP BY  V.SICILKODU, V.SICILADI , V.SICILSOYADI , V.SICILTCKIMLIKNO,V.BEYANTIPI,V.SICILBEYANSIRA,V.NUMBAGIMSIZBOLUMID
                        ORDER BY V.SICILKODU,V.BEYANTIPI,V.SICILBEYANSIRA  )
                        SELECT SICILKODU,ADISOYADI,TCKIMLIKNO,BOLUMTIPI,BEYANTIPI,SICILBEYANSIRA,BORCTOPLAM,GECIKMETOPLAM,GENELBORCTOPLAM,ADRES FROM TABLO T WHERE T.SICILKODU>0";
                }


                // The limits switch on GecikmeliMi exactly as in type 1.
                if (kriter.BslBorcLimiti > 0)
                {
                    if (kriter.GecikmeliMi == 1) sSQL += " AND BORCTOPLAM + GECIKMETOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                    else sSQL += " AND BORCTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                if (kriter.BtsBorcLimiti > 0)
                {
                    if (kriter.GecikmeliMi == 1) sSQL += " AND BORCTOPLAM + GECIKMETOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                    else sSQL += " AND BORCTOPLAM<= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }
            }
            if (kriter.RaporTipi == 7)
            {
                // Type 7 totals per section label across all taxpayers, and keeps only labels with
                // a positive debt plus charge.
                sSQL = @"WITH GECIKMEISLEMKODU AS (SELECT 2 TIP,1 HESAPTURU,0 HESAPTIPI FROM DUAL),
                            GECIKMEHESAPTIPORAN AS( SELECT GECIKMEHESAPTURU, NVL(GECIKMEORANI,0) AS GECIKMEORANI, BVKBEYANID, G.TIP,G.HESAPTIPI
                                                       FROM BVKBEYANDETAYKIRA K
                                                       LEFT JOIN GECIKMEISLEMKODU G ON G.HESAPTURU=K.GECIKMEHESAPTURU),
                            REKLAMTARIH as (SELECT case when BASLAMATARIHI is null then BEYANTARIHI else BASLAMATARIHI end TARIH, BVKBEYANID, REKLAMSIRA
                                                       FROM BVKBEYANKAPSAMREKLAM),
                            BORC AS ( 

                            SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI, 
                                 SUM( V.BORCTOPLAM ) AS BORCTOPLAM,";
                if (kriter.GecikmeliMi == 1)
                {
                    sSQL += "    SUM(FN_GECIKME(nvl(g.tip,1),nvl(g.hesaptipi,V.VERGIGECIKMETIPI),nvl(g.GECIKMEORANI,0),v.borctoplam,nvl(r.tarih,V.VADETARIHI)," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.Istek.SistemTarih)) + " )) AS GECIKMETOPLAM, ";
                }
                else
                {
                    sSQL += "   0 AS GECIKMETOPLAM, ";
                }
                // IPTALTOPLAM is summed here and returned with an NVL guard, unlike in type 2.
                sSQL += @" SUM(V.IPTALTOPLAM) AS IPTALTOPLAM                                                    
                            FROM V_BVKBORC V
                            LEFT JOIN GECIKMEHESAPTIPORAN G ON G.BVKBEYANID = V.BVKBEYANID
                            LEFT JOIN REKLAMTARIH R ON R.BVKBEYANID=V.BVKBEYANID AND R.REKLAMSIRA=V.BEYANALTSIRA AND V.VADETARIHI<R.TARIH
                            WHERE V.SICILKODU > 0 " + sSorgu + @"
                            GROUP BY V.BOLUMTIPI
                            HAVING (SUM(V.BORCTOPLAM)>=0)) 
                          SELECT T.BOLUMTIPI,
                                 NVL(T.BORCTOPLAM,0) BORCTOPLAM, NVL(T.GECIKMETOPLAM,0) GECIKMETOPLAM, NVL(T.IPTALTOPLAM,0) IPTALTOPLAM, 
                                NVL(T.BORCTOPLAM,0) + GECIKMETOPLAM GENELBORCTOPLAM                                
                          FROM BORC T
                          WHERE (T.BORCTOPLAM + GECIKMETOPLAM )>0";

                // The limits compare each section's debt plus charge.
                if (kriter.BslBorcLimiti > 0)
                {
                    sSQL += " AND T.BORCTOPLAM + GECIKMETOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                if (kriter.BtsBorcLimiti > 0)
                {
                    sSQL += " AND T.BORCTOPLAM + GECIKMETOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }

                sSQL += "ORDER BY BOLUMTIPI";
            }

            if (kriter.RaporTipi == 8)
            {
                // Type 8 uses only lines whose VADETARIHI is on or before kriter.Istek.SistemTarih
                // (passed through KentDbDate). It groups them per taxpayer, and SAYI counts those
                // lines. The whole WITH query is wrapped in SELECT * FROM (...) B so that the
                // outer WHERE can filter on the aggregated columns.
                sSQL = @"SELECT * FROM (
                            WITH GECIKMEISLEMKODU AS (SELECT 2 TIP,1 HESAPTURU,0 HESAPTIPI FROM DUAL),
                            GECIKMEHESAPTIPORAN AS( SELECT GECIKMEHESAPTURU, NVL(GECIKMEORANI,0) AS GECIKMEORANI, BVKBEYANID, G.TIP,G.HESAPTIPI
                                                       FROM BVKBEYANDETAYKIRA K
                                                       LEFT JOIN GECIKMEISLEMKODU G ON G.HESAPTURU=K.GECIKMEHESAPTURU),
                            REKLAMTARIH as (SELECT case when BASLAMATARIHI is null then BEYANTARIHI else BASLAMATARIHI end TARIH,BASLAMATARIHI, BEYANTARIHI, BVKBEYANID, REKLAMSIRA
                                                       FROM BVKBEYANKAPSAMREKLAM),
                            BORC AS( 
                            SELECT V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI AS ADISOYADI,V.BORCTOPLAM AS BORCTOPLAM,
                            FN_BVKSICILADRES(V.SICILID) AS SICILADRES,";
                // The per-line charge uses the same FN_GECIKME call and fallbacks as type 1,
                // before the per-taxpayer sums.
                if (kriter.GecikmeliMi == 1)
                {
                    sSQL += "    FN_GECIKME(NVL(G.TIP,1),NVL(G.HESAPTIPI,V.VERGIGECIKMETIPI),NVL(G.GECIKMEORANI,0),V.BORCTOPLAM,nvl(r.tarih,V.VADETARIHI)," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.Istek.SistemTarih)) + " ) AS GECIKMETOPLAM ";
                }
                else
                {
                    sSQL += "   0 AS GECIKMETOPLAM";
                }
                sSQL += @"
                            FROM V_BVKBORC V
                            LEFT JOIN GECIKMEHESAPTIPORAN G ON G.BVKBEYANID = V.BVKBEYANID
                            left join REKLAMTARIH r on r.BVKBEYANID=V.BVKBEYANID and r.REKLAMSIRA=V.BEYANALTSIRA and V.VADETARIHI<r.tarih

                            WHERE V.SICILKODU>0  AND V.VADETARIHI <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbDate(kriter.Istek.SistemTarih)) + " " + sSorgu;

                // This closes BORC and sums debt, charge and their total per sicil code, name and
                // address. COUNT(*) gives SAYI, the number of due lines each taxpayer has.
                sSQL += " ORDER BY ADISOYADI,V.VERGIKODU,V.VADETARIHI)\r\n                             SELECT SICILKODU,ADISOYADI,SICILADRES,SUM(BORCTOPLAM) BORCTOPLAM, SUM(GECIKMETOPLAM)GECIKMETOPLAM,SUM(GECIKMETOPLAM+ BORCTOPLAM) GENELBORCTOPLAM,COUNT(*) SAYI \r\n                            FROM BORC ";
                // The closing parenthesis and alias B end the wrapped subquery, so everything
                // appended after this filters the per-taxpayer totals.
                sSQL += "      GROUP BY  SICILKODU,ADISOYADI,SICILADRES ) B";
                sSQL += "         WHERE SICILKODU>0 ";
                // The limits switch between debt plus charge and debt alone, as in type 1, but
                // here they compare per-taxpayer sums.
                if (kriter.BslBorcLimiti > 0)
                {
                    if (kriter.GecikmeliMi == 1) sSQL += " AND BORCTOPLAM + GECIKMETOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                    else sSQL += " AND BORCTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBorcLimiti);
                }

                if (kriter.BtsBorcLimiti > 0)
                {
                    if (kriter.GecikmeliMi == 1) sSQL += " AND BORCTOPLAM + GECIKMETOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                    else sSQL += " AND BORCTOPLAM<= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBorcLimiti);
                }

                // TaksitSayisi is a strict lower bound on SAYI: TaksitSayisi 2 keeps taxpayers
                // with three or more due lines.
                if (kriter.TaksitSayisi > 0)
                {
                    sSQL += " AND SAYI >" + SqlVtIslem.SqlKolonEkle((kriter.TaksitSayisi));
                }
                sSQL += @"       ORDER BY SICILKODU";
            }
            // The table name is set after execution for every debt report type.
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }


        /// <summary>
        /// Returns the KODU values of BVKSICIL in code order, limited by the optional start and end
        /// codes. WHERE ID&gt;0 gives the bounds a clause to extend.
        /// </summary>
        public static DataTable SicilAraligi(TahakkukListesiSorguKriteri kriter)
        {
            string sSQL = "SELECT KODU  FROM BVKSICIL WHERE ID>0 ";
            if (kriter.BslSicilKodu > 0) sSQL += " AND KODU>= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) sSQL += " AND KODU<= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            sSQL += " ORDER BY KODU ";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sSQL);
            // The result is named BVKSICIL, unlike the report tables above.
            dt.TableName = "BVKSICIL" ;
            return dt;
        }

        /// <summary>
        /// Returns each taxpayer's assessment, cancellation, collection, refund and remaining
        /// balance as of kriter.RaporTarihi. Each assessment detail up to that date is joined to
        /// three pre-summed subqueries, each limited to RaporTarihi: cancellations by approval
        /// date, collections by payment date and refunds by refund date. The outer query then sums
        /// per sicil code and name.
        /// </summary>
        public static DataTable SicilThkTahsBakListesi(SicilThkTahsBakType kriter)
        {
            // Only code, region, group, tax item and list filters are offered. The report date
            // does the time limiting inside the statement.
            string sSorgu = "";
            if (kriter.BslSicilKodu > 0) sSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) sSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolgeId > 0) sSorgu += " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.SicilGrubuId > 0) sSorgu += " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);
            if (kriter.BslVergiKalemi > 0) sSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) sSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            if (kriter.VergiGrubu.Length > 0) sSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) sSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) sSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            string sSQL = "";
            // The outer select is assembled in parts because the TAHSILAT and BAKIYE columns
            // depend on GecikmeliMi.
            sSQL = @"SELECT T.SICILKODU, T.ADISOYADI, SUM(TAHAKKUKTOPLAM) AS TAHAKKUKTOPLAM, SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                        SUM(KALAN) AS KALAN, SUM(GECIKME) AS GECIKME,";

            // With GecikmeliMi 1 the late charge is added to both TAHSILAT and BAKIYE: for KALAN
            // 350, TAHSILAT 600 and GECIKME 15 they become 615 and 365. Otherwise they are the
            // plain sums. In the gecikmeli case, a row whose GECIKME is NULL adds nothing to those
            // two sums, because a number plus NULL is NULL and SUM skips it.
            if (kriter.GecikmeliMi == 1) sSQL += " SUM(TAHSILAT+GECIKME) AS TAHSILAT,SUM(IADE) AS IADE,SUM(KALAN+GECIKME) BAKIYE ";
            else sSQL += " SUM(TAHSILAT) AS TAHSILAT,SUM(IADE) AS IADE,SUM(KALAN) BAKIYE ";

            // KALAN = TOPLAM - (IPTAL + TAHSILAT - IADE), for example 1000 - (100 + 600 - 50) =
            // 350, and missing cancellations, collections or refunds count as 0 through NVL.
            // GECIKME is 0 when VERGIGECIKMEALINIRMI is 0, and FN_GECIKME(1, 1, 0, remaining,
            // VADETARIHI, RaporTarihi) when it is 1. For any other value it is NULL, because the
            // CASE has no ELSE. The left join to BVKSICIL leaves code and name NULL for details
            // without a taxpayer row, and those rows group together.
            sSQL += @" 
                        FROM (SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI, V.TOPLAM TAHAKKUKTOPLAM, 
                        NVL(IP.IPTALTOPLAM,0) IPTALTOPLAM, NVL(MD.TAHSILATTOPLAM,0) TAHSILAT,  NVL(TID.IADE,0) IADE,
                        (V.TOPLAM - (NVL(IP.IPTALTOPLAM,0) +  NVL(MD.TAHSILATTOPLAM,0)-NVL(TID.IADE,0))) AS KALAN ,

                        CASE V.VERGIGECIKMEALINIRMI WHEN 0 THEN  0
                        WHEN 1 THEN  ( FN_GECIKME(1, 1, 0,(NVL(V.TOPLAM,0) - NVL(IP.IPTALTOPLAM,0) - NVL(MD.TAHSILATTOPLAM,0)+NVL(TID.IADE,0)),
                        V.VADETARIHI," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.RaporTarihi)) + @"  )) 
                        END GECIKME 

                        FROM V_BVKTAHAKKUKDETAY V
                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID,SUM(NVL(IPTALTOPLAM,0)) IPTALTOPLAM

                        FROM V_BVKTAHAKKUKIPTAL  

                        WHERE ONAYTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + @"

                        GROUP BY BVKTAHAKKUKDETAYID) IP ON IP.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID 
                        LEFT JOIN ( SELECT BVKTAHAKKUKDETAYID,SUM(NVL(TOPLAM,0)) TAHSILATTOPLAM

                        FROM V_BVKTAHSILATMAKBUZDETAY 

                        WHERE ODEMETARIHI <=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + @" 

                        GROUP BY BVKTAHAKKUKDETAYID ) MD ON MD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                        LEFT JOIN ( SELECT BVKTAHAKKUKDETAYID,SUM(NVL(IADETOPLAM,0)) IADE

                        FROM V_BVKTAHSILATIADEDETAY 

                        WHERE IADETARIHI <=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + @" 

                        GROUP BY BVKTAHAKKUKDETAYID ) TID ON TID.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID

                        LEFT JOIN BVKSICIL S ON S.ID=V.BVKSICILID

                        WHERE V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + sSorgu + @") T

                        GROUP BY T.SICILKODU, T.ADISOYADI";
            // The table is named TAHSILAT after execution, which sets it apart from the
            // BvkTahakkukDetay reports.
            DataTable dt = new DataTable("TAHSILAT");
            dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "TAHSILAT";
            return dt;
        }
    }
}
