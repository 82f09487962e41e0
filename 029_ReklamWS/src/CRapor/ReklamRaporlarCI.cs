// Reklam Raporlar

using System;
using System.Data;
using System.Globalization;

using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

using Kent.Common;

using Reklam.Lib.CInterface;

namespace Reklam.WS.CRapor
{
    /// <summary>
    /// Builds SELECT text over V_BVKBEYAN, V_BVKTAHAKKUKDETAY, the cancellation tables,
    /// V_BVKTAHSILATMAKBUZDETAY and V_BVKBORCEX, runs it and returns the rows as a DataTable,
    /// mostly as grouped sums. Each public method reads one ReklamTahakkukListesiSorguKriteri and
    /// turns its filled fields into a run of conditions that each begin with AND. It then places
    /// them after a fixed first condition in a query text, which in most methods is chosen by
    /// RaporTipi. It runs the text through VtIslem.ExecuteReader and renames the returned table.
    /// Single values go through SqlVtIslem.SqlKolonEkle, comma-separated lists through the private
    /// InListesiOlustur, and the methods share no state.
    /// </summary>
    public class ReklamRaporlarCI
    {

        /// <summary>
        /// Joins V_BVKBEYAN to BVKBEYANKAPSAMREKLAM on BVKBEYANID, so a row appears once for every
        /// matching row in the second table. Filters are concatenated onto the base text in a fixed
        /// order. The sort keys are appended at the very end, because SQL requires ORDER BY to
        /// follow the whole WHERE clause.
        /// </summary>
        public static DataTable BeyanListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {

            // WHERE V.BVKBEYANID > 0 gives every later filter an existing WHERE to attach to with
            // AND, so any combination of filters, including none at all, still yields valid SQL.
            string SQL = "SELECT SICILKODU,SICILADI,SICILSOYADI,KABULTARIHI,SICILTCKIMLIKNO,SICILVERGINO,V.BEYANTARIHI,BEYANADRES,BEYANACIKLAMA FROM\r\n" +
                        "                            V_BVKBEYAN V INNER JOIN BVKBEYANKAPSAMREKLAM R ON R.BVKBEYANID=V.BVKBEYANID WHERE V.BVKBEYANID > 0 ";

            // Only the value 1 restricts rows to R.MOBILREKLAM = 1. Any other value adds no
            // condition, so rows with either MOBILREKLAM value are listed.
            if (kriter.MobilReklamMi == 1)
            {
                SQL += " AND R.MOBILREKLAM = 1 ";
            }

            // SICILKODU bounds are inclusive and independent, and a value of zero or below skips
            // that side. For example, BslSicilKodu 100 with BtsSicilKodu 0 keeps every code from
            // 100 upward, while 100 and 200 keep 100 through 200.
            if (kriter.BslSicilKodu > 0)
            {
                SQL = SQL + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle((kriter.BslSicilKodu));
            }
            if (kriter.BtsSicilKodu > 0)
            {
                SQL = SQL + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle((kriter.BtsSicilKodu));
            }
            // Matches the input anywhere inside SICILADI and SICILSOYADI joined by one space, with
            // UPPER on both sides so case does not matter. Every single quote in the input is
            // doubled before it is placed in the literal, so ab'c is searched as ab''c and stays
            // inside the quotes.
            if (kriter.SicilAdi != "")
            {
                SQL = SQL + " AND UPPER(SICILADI||' '||SICILSOYADI) LIKE UPPER('%" + (kriter.SicilAdi ?? "").Replace("'", "''") + "%') ";
            }
            // A date bound is added only when KentIsDate accepts the value, so an unset date
            // leaves that side of the KABULTARIHI range open.
            if ((ObjeDonustur.KentIsDate((kriter.BslKabulTarihi))))
            {
                SQL = SQL + " AND V.KABULTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslKabulTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsKabulTarihi))))
            {
                SQL = SQL + " AND V.KABULTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsKabulTarihi);
            }
            // BeyanDurumu 1 keeps rows with BEYANKAPANMISMI = 0, and 2 keeps rows with
            // BEYANKAPANMISMI = 1. Any other value adds neither condition, so both states are
            // listed.
            if ((kriter.BeyanDurumu == 1))
            {
                SQL = SQL + " AND V.BEYANKAPANMISMI = 0 ";
            }
            if (kriter.BeyanDurumu == 2)
            {
                SQL = SQL + " AND V.BEYANKAPANMISMI = 1 ";
            }

            // BolumTipi and BeyanTipi are comma-separated strings that InListesiOlustur turns into
            // the contents of IN (...). An empty string adds no condition at all, so the column is
            // not restricted.
            if ((kriter.BolumTipi.Length > 0))
            {
                SQL = SQL + " AND V.BOLUMTIPI IN  (" + InListesiOlustur(kriter.BolumTipi) + ")";
            }
            if ((kriter.BeyanTipi.Length > 0))
            {
                SQL = SQL + " AND V.BEYANTIPI IN  (" + InListesiOlustur(kriter.BeyanTipi) + ")";
            }

            // Appended only after every filter, because the ORDER BY clause has to close the
            // statement.
            SQL = SQL + "  ORDER BY V.KABULTARIHI, V.BEYANTIPI, V.SICILKODU";

            DataTable dto = new DataTable("BvkBeyanDetay");
            dto = VtIslem.ExecuteReader(SQL);
            // The table returned by ExecuteReader is renamed, so this method's result always
            // carries the name BvkBeyanDetay.
            dto.TableName = "BvkBeyanDetay";
            return dto;
        }




        /// <summary>
        /// Sums TUTAR, KDV and TOPLAM minus IPTALTOPLAM from V_BVKTAHAKKUKDETAY at the grouping
        /// level that RaporTipi picks. All filters are collected first in SQLCUM and then inserted
        /// inside the WITH TAHAKKUK subquery, so they narrow single detail rows before any SUM is
        /// taken. A RaporTipi other than 1, 2 or 3 leaves SQL as an empty string, and that empty
        /// string is what ExecuteReader receives.
        /// </summary>
        public static DataTable TahakkukListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            // Every piece added to SQLCUM begins with AND, because it is spliced directly after
            // WHERE V.BVKBEYANID > 0 in whichever query text is chosen below.
            string SQLCUM = "";

            // Equality filter on SBTBOLGEID. A BolgeId of zero or below leaves every SBTBOLGEID in
            // the result.
            if (kriter.BolgeId > 0)
                SQLCUM = SQLCUM + " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);


            if ((kriter.BslSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if ((kriter.BtsSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            // VERGIKODU bounds follow the same rule as the SICILKODU bounds: each side is
            // inclusive, optional and skipped when it is not above zero.
            if ((kriter.BslVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }
            if ((kriter.BtsVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }
            // TAHAKKUKTARIHI and VADETARIHI each get their own optional lower and upper bound. A
            // side is used only when KentIsDate accepts that date.
            if ((ObjeDonustur.KentIsDate((kriter.BslTahakkukTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsTahakkukTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BslVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }
            // A VergiGrubu list restricts SBTVERGIGRUBUID through IN. The items are formatted by
            // InListesiOlustur, so numeric ids stay unquoted.
            if ((kriter.VergiGrubu.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.SBTVERGIGRUBUID IN  (" + InListesiOlustur(kriter.VergiGrubu) + ")";
            }
            if ((kriter.BolumTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BOLUMTIPI IN  (" + InListesiOlustur(kriter.BolumTipi) + ")";
            }
            if ((kriter.BeyanTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BEYANTIPI IN  (" + InListesiOlustur(kriter.BeyanTipi) + ")";
            }

            // Keeps only rows whose BVKTAHAKKUKILKKULLANICIID equals KullaniciId. A value of zero
            // or below applies no such filter.
            if ((kriter.KullaniciId > 0))
            {
                SQLCUM = SQLCUM + " AND V.BVKTAHAKKUKILKKULLANICIID = " + SqlVtIslem.SqlKolonEkle(kriter.KullaniciId);
            }

            // SQL stays empty unless one of the three RaporTipi branches below assigns it.
            string SQL = "";
            // Groups by SICILKODU, both dates, VERGIKODU, VADEYILI, TAKSITNO, SBTBOLGEID and
            // NUMBAGIMSIZBOLUMID. TAHAKKUKTOPLAM subtracts IPTALTOPLAM on each row before summing,
            // so rows with TOPLAM 100 and 50 and IPTALTOPLAM 0 and 20 give 130. SBTBOLGEID has to
            // be in GROUP BY for the correlated SBTBOLGE lookup to work. The comma joins with
            // WHERE equalities act as inner joins, so a group with no V_NUMBAGIMSIZ row for its
            // NUMBAGIMSIZBOLUMID is dropped.
            if ((kriter.RaporTipi == 1))
            {
                SQL = "WITH TAHAKKUK AS ( \r\n" +
                            "                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n" +
                            "                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM-V.IPTALTOPLAM) AS TAHAKKUKTOPLAM,\r\n" +
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI,V.NUMBAGIMSIZBOLUMID\r\n" +
                            "                            FROM V_BVKTAHAKKUKDETAY V\r\n" +
                            "                            WHERE V.BVKBEYANID > 0  " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SBTBOLGEID,V.NUMBAGIMSIZBOLUMID\r\n" +
                            "\r\n                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,T.BOLGEADI,\r\n" +
                            "                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,\r\n" +
                            "                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, \r\n" +
                            "                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,\r\n" +
                            "                                 N.DUZADRES\r\n" +
                            "                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V, V_NUMBAGIMSIZ N\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU \r\n" +
                            "                                AND T.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID\r\n"+
                            "                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // Leaves both dates and NUMBAGIMSIZBOLUMID out of the grouping, so all rows of one
            // SICILKODU, VERGIKODU, VADEYILI and TAKSITNO in one SBTBOLGEID add into a single row.
            // This branch shows S.TCKIMLIKNO instead of an address and sorts by SICILKODU, then by
            // the SBTVERGIKALEMI name.
            if ((kriter.RaporTipi == 2))
            {
                SQL = "WITH TAHAKKUK AS ( \r\n" +
                            "                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n" +
                            "                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM-V.IPTALTOPLAM) AS TAHAKKUKTOPLAM ,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI                                                                                                                              \r\n" +
                            "                            FROM V_BVKTAHAKKUKDETAY V\r\n" +
                            "                            WHERE V.BVKBEYANID > 0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SBTBOLGEID\r\n" +
                            "\r\n                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,T.BOLGEADI,\r\n" +
                            "                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, \r\n" +
                            "                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n"+
                            "                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU \r\n" +
                            "                                AND T.VERGIKODU = V.KODU \r\n" +
                            "                          ORDER BY T.SICILKODU, V.ADI";
            }
            // Groups by VERGIKODU and SBTBOLGEID only and does not join BVKSICIL. The result is
            // one total per VERGIKODU per SBTBOLGEID, sorted by the SBTVERGIKALEMI name.
            if ((kriter.RaporTipi == 3))
            {
                SQL = "WITH TAHAKKUK AS ( \r\n" +
                            "                            SELECT V.VERGIKODU, \r\n" +
                            "                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM-V.IPTALTOPLAM) AS TAHAKKUKTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI                                                                                                                                \r\n" +
                            "                            FROM V_BVKTAHAKKUKDETAY V\r\n" +
                            "                            WHERE V.BVKBEYANID > 0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.VERGIKODU,V.SBTBOLGEID\r\n" +
                            "\r\n                            ) \r\n" +
                            "                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,T.BOLGEADI,\r\n" +
                            "                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM                                 \r\n" +
                            "                          FROM TAHAKKUK T, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.VERGIKODU = V.KODU \r\n" +
                            "                          ORDER BY V.ADI";
            }

            DataTable dto = new DataTable("BvkTahakkukDetay");
            dto = VtIslem.ExecuteReader(SQL);
            // Every method in this class except BeyanListesi names its result BvkTahakkukDetay,
            // whatever query it ran.
            dto.TableName = "BvkTahakkukDetay";
            return dto;

        }


        /// <summary>
        /// Lists rows of BVKTAHAKKUKIPTALDETAY with their header, the V_BVKTAHAKKUKDETAY row and
        /// two user names. Unlike the other methods, SQLCUM here starts out as the complete query,
        /// and each filter and the ORDER BY are appended straight onto it. RaporTipi only adds a
        /// condition in this method and does not choose a query text.
        /// </summary>
        public static DataTable TahakkukIptalListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            string SQLCUM = "";
            // SERVISKULLANICI is joined twice: as DK on DUZENLEYENKULLANICIID and as OK on
            // ONAYLAYANKULLANICIID. The Oracle (+) marks OK as the optional side of an outer join,
            // so a header with no matching ONAYLAYANKULLANICIID still appears, with null OK
            // columns. The (+) condition is last, so appended filters begin with AND.
            SQLCUM = SQLCUM + "SELECT B.IPTALTARIHI, B.IPTALACIKLAMA, B.ISLEMNO, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, \r\n" +
                             "                             V.SICILTCKIMLIKNO, V.SICILVERGINO,\r\n" +
                             "                             V.TAHAKKUKTARIHI, V.VADETARIHI, D.BORCTOPLAM, D.IPTALTOPLAM, \r\n" +
                             "                             V.VADEYILI||'/'||V.TAKSITNO||' '|| V.VERGIADI AS ACIKLAMA,\r\n" +
                             "                             DK.KODU, DK.ADI AS ISLEMYAPAN, OK.KODU, OK.ADI AS ONAYLAYAN\r\n" +
                             "                     FROM V_BVKTAHAKKUKDETAY V, SERVISKULLANICI DK, SERVISKULLANICI OK, \r\n" +
                             "                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D\r\n" +
                             "                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID\r\n" +
                             "                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID\r\n" +
                             "                           AND B.DUZENLEYENKULLANICIID = DK.ID\r\n" +
                             "                           AND B.ONAYLAYANKULLANICIID = OK.ID (+) ";

            if ((kriter.BslSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if ((kriter.BtsSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            if ((kriter.BslVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }
            if ((kriter.BtsVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }
            // The cancellation date bounds apply to B.IPTALTARIHI on the header. Either side is
            // used only when KentIsDate accepts that date.
            if ((ObjeDonustur.KentIsDate((kriter.BslIptalTarihi))))
            {
                SQLCUM = SQLCUM + " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsIptalTarihi))))
            {
                SQLCUM = SQLCUM + " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BslVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }
            // IptalDurumu 1 keeps details whose BORCTOPLAM is greater than IPTALTOPLAM (for
            // example 100 against 40). IptalDurumu 2 keeps details where the two are equal (100
            // against 100). Any other value keeps both.
            if ((kriter.IptalDurumu == 1))
            {
                SQLCUM = SQLCUM + "      AND D.BORCTOPLAM > D.IPTALTOPLAM ";
            }
            if ((kriter.IptalDurumu == 2))
            {
                SQLCUM = SQLCUM + "      AND D.BORCTOPLAM = D.IPTALTOPLAM  ";
            }
            // RaporTipi 1 keeps details whose BVKTAHAKKUKTECILBASLIKID is null, and RaporTipi 2
            // keeps details where it is set. Any other value adds no condition on that column.
            if ((kriter.RaporTipi == 1))
            {
                SQLCUM = SQLCUM + "     AND D.BVKTAHAKKUKTECILBASLIKID IS NULL  ";
            }
            if ((kriter.RaporTipi == 2))
            {
                SQLCUM = SQLCUM + "      AND D.BVKTAHAKKUKTECILBASLIKID IS NOT NULL ";
            }
            // OnayDurumu 1 keeps headers with ONAYDURUMU = 1. OnayDurumu 2 treats 0 and NULL as
            // the same state, so headers whose ONAYDURUMU was never set are listed with the zeros.
            if ((kriter.OnayDurumu == 1))
            {
                SQLCUM = SQLCUM + "     AND B.ONAYDURUMU = 1  ";
            }
            if ((kriter.OnayDurumu == 2))
            {
                SQLCUM = SQLCUM + "      AND ( B.ONAYDURUMU = 0 OR B.ONAYDURUMU IS NULL )  ";
            }

            if ((kriter.VergiGrubu.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.SBTVERGIGRUBUID IN  (" + InListesiOlustur(kriter.VergiGrubu) + ")";
            }
            if ((kriter.BolumTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BOLUMTIPI IN  (" + InListesiOlustur(kriter.BolumTipi) + ")";
            }
            if ((kriter.BeyanTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BEYANTIPI IN  (" + InListesiOlustur(kriter.BeyanTipi) + ")";
            }

            // Sorts by SICILKODU, then by B.IPTALTARIHI. It must come after every filter appended
            // above.
            SQLCUM = SQLCUM + " ORDER BY V.SICILKODU, B.IPTALTARIHI ";

            DataTable dto = new DataTable("BvkTahakkukDetay");
            // SQLCUM is run as it stands, because in this method it holds the whole statement
            // rather than a fragment.
            dto = VtIslem.ExecuteReader(SQLCUM);
            dto.TableName = "BvkTahakkukDetay";

            return dto;

        }



        /// <summary>
        /// Reports summed TOPLAM, IPTALTOPLAM and collections from V_BVKTAHAKKUKDETAY. The outer
        /// SELECT then derives BAKIYE as TAHAKKUKTOPLAM − IPTALTOPLAM − TAHSILAT, so 500, 100 and
        /// 150 give 250. Unlike TahakkukListesi, TAHAKKUKTOPLAM here is the plain SUM(TOPLAM), and
        /// cancellations are subtracted only once, inside BAKIYE. The filters narrow detail rows
        /// inside WITH TAHAKKUK as in TahakkukListesi, and the two EXISTS filters are added on top.
        /// </summary>
        public static DataTable TahakkukTahsilatBakiyeListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            string SQLCUM = "";

            // TahsilatTarihi is text holding two quoted date literals joined by a comma. It is
            // inserted directly as the second and third arguments of FN_BVKTAHSILATTOPLAMIEX.
            string TahsilatTarihi = "";

            // The collection window is used only when both dates pass KentIsDate, each formatted
            // by KentDateString. If only one is set, it is ignored and the fixed range below is
            // used instead.
            if ((ObjeDonustur.KentIsDate((kriter.BslTahsilatTarihi))) && (ObjeDonustur.KentIsDate((kriter.BtsTahsilatTarihi))))
            {
                TahsilatTarihi =
                    "'" + ObjeDonustur.KentDateString(kriter.BslTahsilatTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsTahsilatTarihi) + "'";
            }

            // The fallback keeps the function call valid by always passing it two date literals,
            // spanning a fixed wide range.
            if (TahsilatTarihi == "")
            {
                TahsilatTarihi = "'01.01.1980','31.12.2050'";
            }



            // This filter and the ones below apply to the detail rows, before grouping. The
            // collection window above affects only the TAHSILAT sums, not which rows are selected.
            if (kriter.BolgeId>0)
                SQLCUM = SQLCUM + " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);

            if ((kriter.BslSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if ((kriter.BtsSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            if ((kriter.BslVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }
            if ((kriter.BtsVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BslTahakkukTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsTahakkukTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }

            if ((ObjeDonustur.KentIsDate((kriter.BslVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }

            if ((kriter.VergiGrubu.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.SBTVERGIGRUBUID IN  (" + InListesiOlustur(kriter.VergiGrubu) + ")";
            }
            if ((kriter.BolumTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BOLUMTIPI IN  (" + InListesiOlustur(kriter.BolumTipi) + ")";
            }
            if ((kriter.BeyanTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BEYANTIPI IN  (" + InListesiOlustur(kriter.BeyanTipi) + ")";
            }

            // MahalleIdler and CsbmIdler are checked with EXISTS against V_NUMBAGIMSIZ, matched on
            // NUMBAGIMSIZBOLUMID. A detail row then stays exactly once if its unit has any
            // matching MAHALLEID or CSBMID, whereas a join could repeat it and inflate the sums.
            if ((kriter.MahalleIdler.Length > 0))
            {
                SQLCUM = SQLCUM + " AND EXISTS (SELECT * FROM V_NUMBAGIMSIZ N WHERE N.MAHALLEID IN  (" + InListesiOlustur(kriter.MahalleIdler) + ") AND N.BAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID )";
            }
            if ((kriter.CsbmIdler.Length > 0))
            {
                SQLCUM = SQLCUM + " AND EXISTS (SELECT * FROM V_NUMBAGIMSIZ N WHERE N.CSBMID IN  (" + InListesiOlustur(kriter.CsbmIdler) + ") AND N.BAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID )";
            }

            string SQL = "";
            // Uses the grouping of TahakkukListesi type 1 without NUMBAGIMSIZBOLUMID and without
            // the address join. FN_BVKTAHSILATTOPLAMIEX runs once for each detail row inside SUM,
            // so the group's TAHSILAT is the total of its rows' collections within the window.
            if ((kriter.RaporTipi == 1))
            {
                SQL = "WITH TAHAKKUK AS ( \r\n\r\n" +
                            "                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n" +
                            "                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n" +
                            "                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,                                     \r\n"+
                            "                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + TahsilatTarihi + ", 0 ) ) AS TAHSILAT,\r\n" +
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n" +
                            "                            FROM V_BVKTAHAKKUKDETAY V\r\n" +
                            "                            WHERE V.BVKBEYANID > 0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SBTBOLGEID\r\n" +
                            "\r\n                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,T.BOLGEADI,\r\n" +
                            "                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,                                 \r\n"+
                            "                                 T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, \r\n" +
                            "                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,\r\n" +
                            "                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n" +
                            "                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU \r\n\r\n" +

                            "                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // Groups by SICILKODU, VERGIKODU, VADEYILI, TAKSITNO and SBTBOLGEID, merging dates.
            // This branch also shows TUTARTOPLAM, KDVTOPLAM and S.TCKIMLIKNO, with BAKIYE derived
            // the same way as in type 1.
            if ((kriter.RaporTipi == 2))
            {
                SQL = "WITH TAHAKKUK AS ( \r\n\r\n" +
                            "                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n" +
                            "                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n"+
                            "                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n"+
                            "                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + TahsilatTarihi + ", 0 ) ) AS TAHSILAT,\r\n" +
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI  \r\n" +
                            "                            FROM V_BVKTAHAKKUKDETAY V\r\n" +
                            "                            WHERE V.BVKBEYANID > 0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SBTBOLGEID\r\n" +
                            "\r\n                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,T.BOLGEADI,\r\n" +
                            "                                 T.TUTARTOPLAM, T.KDVTOPLAM,                                 \r\n" +
                            "                                 T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, \r\n" +
                            "                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,\r\n" +
                            "                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA\r\n" +
                            "                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU \r\n\r\n" +

                            "                          ORDER BY T.SICILKODU, V.ADI";
            }
            // Gives one row per VERGIKODU and SBTBOLGEID, with no BVKSICIL join, sorted by the
            // SBTVERGIKALEMI name.
            if ((kriter.RaporTipi == 3))
            {
                SQL = "WITH TAHAKKUK AS ( \r\n\r\n" +
                            "                            SELECT V.VERGIKODU, \r\n" +
                            "                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,\r\n"+
                            "                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,\r\n"+
                            "                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + TahsilatTarihi + ", 0 ) ) AS TAHSILAT,\r\n" +
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n" +
                            "                            FROM V_BVKTAHAKKUKDETAY V\r\n" +
                            "                            WHERE V.BVKBEYANID > 0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.VERGIKODU,V.SBTBOLGEID\r\n" +
                            "                            ) \r\n" +
                            "                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,T.BOLGEADI,\r\n" +
                            "                                 T.TUTARTOPLAM, T.KDVTOPLAM,                                  \r\n" +
                            "                                 T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, \r\n" +
                            "                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE                              \r\n" +
                            "                          FROM TAHAKKUK T, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.VERGIKODU = V.KODU \r\n" +
                            "\r\n                          ORDER BY V.ADI";
            }


            DataTable dto = new DataTable("BvkTahakkukDetay");
            dto = VtIslem.ExecuteReader(SQL);
            // The result is named BvkTahakkukDetay, like the other report methods apart from
            // BeyanListesi.
            dto.TableName = "BvkTahakkukDetay";
            return dto;

        }




        /// <summary>
        /// Reports V_BVKTAHSILATMAKBUZDETAY sums, always limited to SICILKODU &gt; 0 and
        /// IPTALDURUMU = 0, and SQLCUM is appended after those two conditions. Here
        /// BslTahsilatTarihi and BtsTahsilatTarihi bound ODEMETARIHI separately, so a single date
        /// still applies. In TahakkukTahsilatBakiyeListesi, by contrast, both dates must be
        /// present.
        /// </summary>
        public static DataTable TahsilatListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            string SQLCUM = "";

            if (kriter.BolgeId>0)
                SQLCUM = SQLCUM + " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);

            if ((kriter.BslSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if ((kriter.BtsSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            if ((kriter.BslVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }
            if ((kriter.BtsVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            if ((ObjeDonustur.KentIsDate((kriter.BslTahsilatTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsTahsilatTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            }
            // The OdemeSekli value, after KentString, is split on commas by InListesiOlustur into
            // an ODEMESEKLI IN list.
            if (kriter.OdemeSekli.Length > 0)
            {
                SQLCUM += " AND V.ODEMESEKLI IN(" + InListesiOlustur(ObjeDonustur.KentString(kriter.OdemeSekli)) + ")";
            }

            if ((kriter.VergiGrubu.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.SBTVERGIGRUBUID IN  (" + InListesiOlustur(kriter.VergiGrubu) + ")";
            }
            if ((kriter.BolumTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BOLUMTIPI IN  (" + InListesiOlustur(kriter.BolumTipi) + ")";
            }
            if ((kriter.BeyanTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BEYANTIPI IN  (" + InListesiOlustur(kriter.BeyanTipi) + ")";
            }

            string SQL = "";
            // Groups by SICILKODU, VERGIKODU, ODEMETARIHI, ACIKLAMA and SBTBOLGEID, so receipt
            // lines with identical ACIKLAMA on one payment date add into one row. TUTARTOPLAM,
            // GECIKMETOPLAM and TAHSILATTOPLAM sum TOPLAM, GECIKME and SONUCTOPLAM.
            if ((kriter.RaporTipi == 1))
            {
                SQL = "WITH TAHSILAT AS ( \r\n\r\n" +
                            "                            SELECT V.SICILKODU, V.VERGIKODU, V.ODEMETARIHI, V.ACIKLAMA,\r\n" +
                            "                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n"+
                            "                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n" +
                            "                            WHERE V.SICILKODU > 0\r\n" +
                            "                                AND V.IPTALDURUMU=0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.VERGIKODU, V.ODEMETARIHI, V.ACIKLAMA,V.SBTBOLGEID\r\n" +
                            "\r\n" +
                            "                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,T.BOLGEADI,\r\n" +
                            "                                 T.ODEMETARIHI, T.VERGIKODU, V.ADI, T.ACIKLAMA,\r\n" +
                            "                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM                                 \r\n"+
                            "                          FROM TAHSILAT T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU \r\n" +

                            "                          ORDER BY T.SICILKODU, T.ODEMETARIHI, V.ADI";
            }
            // Merges payment dates and ACIKLAMA, giving one row per SICILKODU, VERGIKODU and
            // SBTBOLGEID. The rows are sorted by SICILKODU, then by the SBTVERGIKALEMI name.
            if ((kriter.RaporTipi == 2))
            {
                SQL = "WITH TAHSILAT AS ( \r\n\r\n" +
                            "                            SELECT V.SICILKODU, V.VERGIKODU,\r\n" +
                            "                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n"+
                            "                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n" +
                            "                            WHERE V.SICILKODU > 0\r\n" +
                            "                                AND V.IPTALDURUMU=0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.VERGIKODU,V.SBTBOLGEID\r\n" +
                            "\r\n" +
                            "                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,T.BOLGEADI,\r\n" +
                            "                                 T.VERGIKODU, V.ADI AS VERGIADI, \r\n" +
                            "                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM   \r\n"+
                            "                          FROM TAHSILAT T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU \r\n" +

                            "                          ORDER BY T.SICILKODU, V.ADI";
            }
            // The subquery is named TAHAKKUK but reads the same collection view. The name only has
            // to match the FROM TAHAKKUK T below, and the result is one row per VERGIKODU and
            // SBTBOLGEID.
            if ((kriter.RaporTipi == 3))
            {
                SQL = "WITH TAHAKKUK AS ( \r\n\r\n" +
                            "                            SELECT V.VERGIKODU, \r\n" +
                            "                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n"+
                            "                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n" +
                            "                            WHERE V.SICILKODU > 0\r\n" +
                            "                                AND V.IPTALDURUMU=0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.VERGIKODU,V.SBTBOLGEID\r\n" +
                            "\r\n" +
                            "                            ) \r\n" +
                            "                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,T.BOLGEADI,\r\n" +
                            "                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM\r\n" +
                            "                          FROM TAHAKKUK T, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.VERGIKODU = V.KODU \r\n" +
                            "                          ORDER BY V.ADI";
            }


            DataTable dto = new DataTable("BvkTahakkukDetay");
            dto = VtIslem.ExecuteReader(SQL);
            // The returned table carries the shared name BvkTahakkukDetay.
            dto.TableName = "BvkTahakkukDetay";
            return dto;
        }

        /// <summary>
        /// Sums open amounts from V_BVKBORCEX, keeping only rows where BORCTOPLAM − IPTALTOPLAM
        /// &gt; 0. It then adds GECIKME to give GENELBORCTOPLAM. The filters in SQLCUM narrow rows
        /// inside WITH BORC. BorcAltSinir and BorcUstSinir are applied later, in the outer WHERE,
        /// to the grouped totals. RaporTipi 1 to 4 choose the grouping, and each branch appends its
        /// own limits and ORDER BY.
        /// </summary>
        public static DataTable TahakkukBorcListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            string SQLCUM = "";

            if (kriter.BolgeId>0)
                SQLCUM = SQLCUM + " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);

            if ((kriter.BslSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if ((kriter.BtsSicilKodu > 0))
            {
                SQLCUM = SQLCUM + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }
            if ((kriter.BslVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }
            if ((kriter.BtsVergiKalemi > 0))
            {
                SQLCUM = SQLCUM + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BslTahakkukTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsTahakkukTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BslVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            }
            if ((ObjeDonustur.KentIsDate((kriter.BtsVadeTarihi))))
            {
                SQLCUM = SQLCUM + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);
            }
            if ((kriter.VergiGrubu.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.SBTVERGIGRUBUID IN  (" + InListesiOlustur(kriter.VergiGrubu) + ")";
            }
            if ((kriter.BolumTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BOLUMTIPI IN  (" + InListesiOlustur(kriter.BolumTipi) + ")";
            }
            if ((kriter.BeyanTipi.Length > 0))
            {
                SQLCUM = SQLCUM + " AND V.BEYANTIPI IN  (" + InListesiOlustur(kriter.BeyanTipi) + ")";
            }


            string SQL = "";
            if ((kriter.RaporTipi == 1))
            {
                // The net debt is worked out on each row before summing, and GECIKME is added
                // afterwards. For example, a group with net 300 and GECIKME 45 gets
                // GENELBORCTOPLAM 345. SICILADRES comes from FN_BVKSICILADRES(S.ID) for each
                // output row.
                SQL = "WITH BORC AS ( \r\n\r\n" +
                            "                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n" +
                            "                            FROM V_BVKBORCEX V\r\n" +
                            "                            WHERE (V.BORCTOPLAM-V.IPTALTOPLAM)>0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SBTBOLGEID\r\n" +
                            "\r\n" +
                            "                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,T.BOLGEADI,\r\n" +
                            "                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,\r\n" +
                            "                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, \r\n" +
                            "                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,\r\n" +
                            "                                 FN_BVKSICILADRES(S.ID) AS SICILADRES\r\n"+
                            "                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU";

                // Both limits are inclusive, and each is skipped when it is not above zero. They
                // test the grouped GENELBORCTOPLAM rather than single rows: with BorcAltSinir
                // 1000, a group of two 600 rows (1200) is kept, even though neither row reaches
                // 1000 alone.
                if (kriter.BorcAltSinir > 0)
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BorcAltSinir);
                }
                if ((kriter.BorcUstSinir > 0))
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BorcUstSinir);
                }

                // Appended after the optional limits, since ORDER BY must close the statement.
                SQL = SQL + " ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // Groups by SICILKODU, VERGIKODU, VADEYILI, TAKSITNO and SBTBOLGEID, with both dates
            // merged. It adds S.TCKIMLIKNO, and the limits again test the grouped GENELBORCTOPLAM.
            if ((kriter.RaporTipi == 2))
            {
                SQL = "WITH BORC  AS ( \r\n\r\n" +
                            "                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n" +
                            "                            FROM V_BVKBORCEX V\r\n" +
                            "                            WHERE (V.BORCTOPLAM-V.IPTALTOPLAM)>0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SBTBOLGEID\r\n" +
                            "\r\n                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,T.BOLGEADI,\r\n" +
                            "                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, \r\n" +
                            "                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,\r\n" +
                            "                                 FN_BVKSICILADRES(S.ID) AS SICILADRES\r\n" +
                            "                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU";

                if (kriter.BorcAltSinir > 0)
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BorcAltSinir);
                }
                if ((kriter.BorcUstSinir > 0))
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BorcUstSinir);
                }

                SQL = SQL + " ORDER BY T.SICILKODU, V.ADI";
            }
            // Has no BVKSICIL join, so the limits are compared with each VERGIKODU and SBTBOLGEID
            // total.
            if ((kriter.RaporTipi == 3))
            {
                SQL = "WITH BORC AS ( \r\n\r\n" +
                            "                            SELECT V.VERGIKODU, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n" +
                            "                            FROM V_BVKBORCEX V\r\n" +
                            "                            WHERE (V.BORCTOPLAM-V.IPTALTOPLAM)>0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.VERGIKODU,V.SBTBOLGEID\r\n" +
                            "\r\n" +
                            "                            ) \r\n" +
                            "                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,T.BOLGEADI,\r\n" +
                            "                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM                                 \r\n" +
                            "                          FROM BORC T, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.VERGIKODU = V.KODU ";
                if (kriter.BorcAltSinir > 0)
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BorcAltSinir);
                }
                if ((kriter.BorcUstSinir > 0))
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BorcUstSinir);
                }
                SQL = SQL + " ORDER BY V.ADI";
            }
            // Groups by SICILKODU, VERGIKODU and SBTBOLGEID, so all VADEYILI and TAKSITNO of one
            // VERGIKODU merge. ACIKLAMA therefore holds only the SBTVERGIKALEMI name.
            if ((kriter.RaporTipi == 4))
            {
                SQL = "WITH BORC  AS ( \r\n\r\n" +
                            "                            SELECT V.SICILKODU, V.VERGIKODU, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, \r\n" +
                            "                                   SUM( V.BORCTOPLAM-V.IPTALTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM,\r\n"+
                            "                                   (SELECT ADI FROM SBTBOLGE B WHERE B.ID=V.SBTBOLGEID) BOLGEADI\r\n" +
                            "                            FROM V_BVKBORCEX V\r\n" +
                            "                            WHERE (V.BORCTOPLAM-V.IPTALTOPLAM)>0 " + SQLCUM + "\r\n" +
                            "                            GROUP BY V.SICILKODU, V.VERGIKODU,V.SBTBOLGEID\r\n" +
                            "\r\n                            ) \r\n" +
                            "                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,T.BOLGEADI,\r\n" +
                            "                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM,V.ADI AS ACIKLAMA,\r\n" +
                            "                                 FN_BVKSICILADRES(S.ID) AS SICILADRES\r\n" +
                            "                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V\r\n" +
                            "                          WHERE T.SICILKODU = S.KODU\r\n" +
                            "                                AND T.VERGIKODU = V.KODU";

                if (kriter.BorcAltSinir > 0)
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM >= " + SqlVtIslem.SqlKolonEkle(kriter.BorcAltSinir);
                }
                if ((kriter.BorcUstSinir > 0))
                {
                    SQL = SQL + " AND T.GENELBORCTOPLAM <= " + SqlVtIslem.SqlKolonEkle(kriter.BorcUstSinir);
                }

                SQL = SQL + " ORDER BY T.SICILKODU, V.ADI";
            }


            DataTable dto = new DataTable("BvkTahakkukDetay");
            dto = VtIslem.ExecuteReader(SQL);
            // The result is renamed to the same BvkTahakkukDetay used by the other report methods.
            dto.TableName = "BvkTahakkukDetay";
            return dto;

        }

        /// <summary>
        /// Turns a comma-separated string into the contents of an SQL IN (...) clause. Each item is
        /// trimmed and then either written back as a bare number or wrapped as a quoted literal
        /// with inner quotes doubled. Example: " 3, -1.50,ab,'x'" gives 3,-1.50,'ab','x'.
        /// </summary>
        private static string InListesiOlustur(string liste)
        {
            // A null list is treated as empty. An empty string still splits into one empty item,
            // which comes out as '', and a trailing comma likewise adds a trailing ''.
            string[] ogeler = (liste ?? "").Split(',');
            for (int i = 0; i < ogeler.Length; i++)
            {
                string oge = ogeler[i].Trim();
                decimal sayi;
                // Only a leading sign and a decimal point are allowed, parsed in the invariant
                // culture. So 1e3 or 1 000 fall through to the quoted branch. Writing sayi back
                // with InvariantCulture keeps the point as "." and the scale of the input, so 1.50
                // stays 1.50.
                if (decimal.TryParse(oge, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out sayi))
                {
                    ogeler[i] = sayi.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // An item that is already wrapped in single quotes loses the wrapper, and its
                    // doubled quotes are undone. As a result, 'o''k' and o'k both end as 'o''k'
                    // instead of gaining a second layer of quotes. A lone ' is too short to be
                    // stripped and becomes ''''.
                    if (oge.Length >= 2 && oge.StartsWith("'") && oge.EndsWith("'"))
                        oge = oge.Substring(1, oge.Length - 2).Replace("''", "'");
                    ogeler[i] = "'" + oge.Replace("'", "''") + "'";
                }
            }
            // Items are joined with bare commas, in their original order. Duplicates are kept as
            // they are.
            return string.Join(",", ogeler);
        }


    }
}
