/*
 * Builds SQL report queries from one CtvTahakkukListesiSorguKriteri, runs each through
 * VtIslem.ExecuteReader and hands back the resulting DataTable under a fixed table name. Every
 * public method starts from a base WHERE clause and appends an " AND ..." condition only for the
 * criteria that are set, so an unset field widens the result instead of narrowing it. Four of the
 * six report methods collect those conditions in sqlOrtak and splice it into a WITH query chosen
 * by RaporTipi: type 1 groups at the finest level, type 2 drops the date columns, and type 3 sums
 * per VERGIKODU only. Each comma-separated list criterion passes through GuvenliListe before it is
 * placed inside IN (...), and GuvenliListe relies on SayiMi and TirnakliDegerMi to keep only plain
 * integers or simple single-quoted tokens. The methods share no state; each call builds its own
 * string and table.
 */
#region

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ctv.Lib.CInterface;
using Kent.Common;
using System.Collections.Generic;
using System.Data;

#endregion

namespace Ctv.WS.CRapor
{
    /// <summary>
    /// All members are static and hold no fields, so callers invoke the reports directly with a
    /// criteria object and receive a new table from each call.
    /// </summary>
    public class CtvRaporlarCI
    {
        //------------------------------------------------------------------------
        // BVK Beyan Listesi
        //------------------------------------------------------------------------
        public static DataTable BeyanListesi( CtvTahakkukListesiSorguKriteri kriter )
        {

            // DECODE maps BEYANKAPANMISMI 0 to 'A' and 1 to 'P', and any other value, including
            // NULL, to NULL. The always-true "BVKBEYANID > 0" base condition exists so that every
            // optional filter below can begin with " AND " without checking whether it is the
            // first condition.
            string sql = "SELECT V.*," +
                       "DECODE(V.BEYANKAPANMISMI,0,'A',1,'P') BEYANDURUMU "+
                       "FROM V_BVKBEYAN V " +
                       "WHERE V.BVKBEYANID > 0 ";


            #region -SIGORTALI KODU-

            // A bound of 0 or less means "not set", and each end of the range is independent. For
            // example, BslSicilKodu 100 with BtsSicilKodu 0 adds only "SICILKODU >= 100", which
            // gives an open-ended range.
            if( kriter.BslSicilKodu > 0 ) {
                sql += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle( kriter.BslSicilKodu );
            }

            if( kriter.BtsSicilKodu > 0 ) {
                sql += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsSicilKodu );
            }

            #endregion

            
            #region -KABUL TARIHI-

            // A date bound is applied only when KentIsDate accepts it, so an empty or invalid
            // start or end date leaves that side of the KABULTARIHI range open.
            if( ObjeDonustur.KentIsDate( kriter.BslKabulTarihi ) )
            {
                sql += " AND V.KABULTARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslKabulTarihi );
            }

            if ( ObjeDonustur.KentIsDate( kriter.BtsKabulTarihi ) )
            {
                sql += " AND V.KABULTARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsKabulTarihi );
            }

            #endregion
            #region -BEYAN DURUMU-

            // BeyanDurumu 1 keeps only declarations whose BEYANKAPANMISMI is 0 ('A' in
            // BEYANDURUMU), and 2 keeps only those with 1 ('P'). Any other value, such as 0, adds
            // no filter and returns both.
            if( kriter.BeyanDurumu == 1 ) sql += " AND V.BEYANKAPANMISMI = 0 ";
            if( kriter.BeyanDurumu == 2 ) sql += " AND V.BEYANKAPANMISMI = 1 ";

            #endregion
            #region -BOLUM TIPI-

            // An empty BolumTipi adds no condition. A non-empty one that contains no acceptable
            // token becomes "IN (NULL)" through GuvenliListe, and that matches no rows at all, so
            // the filter is not simply skipped.
            if ( kriter.BolumTipi.Length > 0 ) {
                sql += " AND V.BOLUMTIPI IN  (" + GuvenliListe( kriter.BolumTipi ) + ")";
            }

            #endregion
            #region -BEYAN TIPI-

            if ( kriter.BeyanTipi.Length > 0 )
            {
                sql += " AND V.BEYANTIPI IN  (" + GuvenliListe( kriter.BeyanTipi ) + ")";
            }
            #endregion

            #region -SIRALAMA-

            // The ordering is appended after every filter on purpose, because ORDER BY must close
            // the statement; a condition added after it would produce invalid SQL.
            sql += "  ORDER BY V.SICILKODU";

            #endregion

            // The caller receives the table that ExecuteReader returns, so the name is set again
            // after the call to make sure the result carries "BvkBeyanDetay" whatever name
            // ExecuteReader gave it.
            var tablo = new DataTable("BvkBeyanDetay");
            tablo = VtIslem.ExecuteReader( sql );
            tablo.TableName = "BvkBeyanDetay";

            return tablo;

        }

        //------------------------------------------------------------------------
        // Ctv Tahakkuk Listesi
        //------------------------------------------------------------------------
        public static DataTable TahakkukListesi( CtvTahakkukListesiSorguKriteri kriter )
        {
            #region -SORGU TANIMI-

            // sqlOrtak holds only " AND ..." fragments. It is inserted into each RaporTipi query
            // right after "WHERE V.BVKBEYANID > 0", so the same filters apply to the detail rows
            // before any grouping happens.
            string sqlOrtak = "";

            #region -SIGORTALI KODU-

            if( kriter.BslSicilKodu > 0 ) sqlOrtak += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle( kriter.BslSicilKodu );
            if( kriter.BtsSicilKodu > 0 ) sqlOrtak += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsSicilKodu );
            #endregion
            #region -VERGI KALEMI-

            // The tax-item range works like the sicil range: a bound of 0 or less is ignored, and
            // the bounds compare against VERGIKODU on the detail view.
            if( kriter.BslVergiKalemi > 0 ) sqlOrtak += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi );
            if( kriter.BtsVergiKalemi > 0 ) sqlOrtak += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi );
            #endregion
            #region -TAHAKKUK TARIHI-

            // Accrual-date and due-date ranges are independent of each other. Each side is added
            // only when KentIsDate accepts the value, so any mix of the four bounds is allowed.
            if( ObjeDonustur.KentIsDate( kriter.BslTahakkukTarihi ) ) sqlOrtak += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslTahakkukTarihi );
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) sqlOrtak += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsTahakkukTarihi );
            #endregion
            #region -VADE TARIHI-

            if( ObjeDonustur.KentIsDate( kriter.BslVadeTarihi ) ) sqlOrtak += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslVadeTarihi );
            if( ObjeDonustur.KentIsDate( kriter.BtsVadeTarihi ) ) sqlOrtak += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsVadeTarihi );
            #endregion
            #region -VERGI GRUBU-

            // VergiGrubu, BolumTipi and BeyanTipi each become an IN list. An empty string skips
            // the filter, but a non-empty string with no valid token turns into "IN (NULL)" and
            // empties the report.
            if( kriter.VergiGrubu.Length > 0 ) sqlOrtak += " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe( kriter.VergiGrubu ) + ")";
            #endregion
            #region -BEYAN TURU-

            if( kriter.BolumTipi.Length > 0 ) sqlOrtak += " AND V.BOLUMTIPI IN  (" + GuvenliListe( kriter.BolumTipi ) + ")";
            #endregion
            #region -BEYANNAME TIPI-


            if( kriter.BeyanTipi.Length > 0 ) sqlOrtak += " AND V.BEYANTIPI IN  (" + GuvenliListe( kriter.BeyanTipi ) + ")";
            #endregion
            #region -RAPOR TIPI-

            // Only RaporTipi values 1, 2 and 3 assign a query. For any other value sqlRapor stays
            // an empty string, and that empty string is what gets passed to ExecuteReader.
            string sqlRapor = "";
            // Type 1 groups the detail rows by sicil, accrual date, due date, tax code, due year
            // and installment. It then joins the register and tax-item tables for the name,
            // description and FN_BVKSICILADRES address. Because these are inner joins, any group
            // whose SICILKODU or VERGIKODU has no matching row is dropped.
            if( kriter.RaporTipi == 1 ) {
                sqlRapor = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }


            // Type 2 drops both dates from the grouping, so installments with the same sicil, tax
            // code, year and number are summed into one row even when their dates differ. It also
            // adds TCKIMLIKNO from the register.
            if( kriter.RaporTipi==2 )
            {
                sqlRapor = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }


            // Type 3 sums each tax code across all sicils and joins only SBTVERGIKALEMI for the
            // name, so this variant has no person or address columns.
            if( kriter.RaporTipi == 3 ) {
                sqlRapor = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlOrtak + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM                                 
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            #endregion
            #endregion

            // The returned table is the one produced by ExecuteReader; TableName is set afterwards
            // so that every call yields "BvkTahakkukDetay".
            var tablo = new DataTable("BvkTahakkukDetay");
            tablo = VtIslem.ExecuteReader( sqlRapor );
            tablo.TableName = "BvkTahakkukDetay";

            return tablo;
        }

        //------------------------------------------------------------------------
        // Tahakkuk Iptal Raporu
        //------------------------------------------------------------------------
        public static DataTable TahakkukIptalListesi( CtvTahakkukListesiSorguKriteri kriter )
        {
            #region -SORGU TANIMI-

            // This report uses no sqlOrtak or WITH clause. Its filters are appended straight onto
            // one join of detail rows, cancel details, cancel headers and the users who created
            // and approved each cancellation.
            string sql = "";
            // The "(+)" marks an Oracle outer join on the approving user. Headers with no
            // ONAYLAYANKULLANICIID are kept, and OK.KODU and ISLEMYAPAN/ONAYLAYAN columns from OK
            // come back NULL for them. The creating user (DK) is an inner join, so a header
            // without a matching creator is dropped.
            sql += @"SELECT B.IPTALTARIHI, B.IPTALACIKLAMA, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, 
                             V.SICILTCKIMLIKNO, V.SICILVERGINO,
                             V.TAHAKKUKTARIHI, V.VADETARIHI, D.BORCTOPLAM, D.IPTALTOPLAM, 
                             V.VADEYILI||'/'||V.TAKSITNO||' '|| V.VERGIADI AS ACIKLAMA,
                             DK.KODU, DK.ADI AS ISLEMYAPAN, OK.KODU, OK.ADI AS ONAYLAYAN
                     FROM V_BVKTAHAKKUKDETAY V, SERVISKULLANICI DK, SERVISKULLANICI OK, 
                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D
                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID
                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID
                           AND B.DUZENLEYENKULLANICIID = DK.ID
                           AND B.ONAYLAYANKULLANICIID = OK.ID (+) ";
            #region -SIGORTALI KODU-

            // Sicil and tax-item ranges behave as in the other reports: each bound is applied only
            // when it is greater than 0.
            if( kriter.BslSicilKodu > 0 ) sql += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if( kriter.BtsSicilKodu > 0 ) sql += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            #endregion
            #region -VERGI KALEMI-

            if( kriter.BslVergiKalemi > 0 ) sql += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi );
            if( kriter.BtsVergiKalemi > 0 ) sql += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi );
            #endregion
            #region -IPTAL TARIHI-

            // The cancellation-date range compares the header's IPTALTARIHI, while the due-date
            // range below compares the detail view's VADETARIHI, so both can restrict the result
            // at the same time.
            if( ObjeDonustur.KentIsDate( kriter.BslIptalTarihi ) ) sql += " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslIptalTarihi );
            if( ObjeDonustur.KentIsDate( kriter.BtsIptalTarihi ) ) sql += " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsIptalTarihi );
            #endregion
            #region -VADE TARIHI-

            if( ObjeDonustur.KentIsDate( kriter.BslVadeTarihi ) ) sql += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslVadeTarihi );
            if( ObjeDonustur.KentIsDate( kriter.BtsVadeTarihi ) ) sql += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsVadeTarihi );
            #endregion
            #region -IPTAL DURUMU-
            // 0 : Hepsi; 1 : Aktif; 2 : Yalnızca İptal
            if( kriter.IptalDurumu == 1 ) sql += "      AND D.BORCTOPLAM > D.IPTALTOPLAM ";
            // For example, with BORCTOPLAM 500 and IPTALTOPLAM 200 the row counts as active (1),
            // while IPTALTOPLAM 500 counts as fully cancelled (2). IptalDurumu 0 or any other
            // value keeps both.
            if( kriter.IptalDurumu == 2 ) sql += "      AND D.BORCTOPLAM = D.IPTALTOPLAM  ";

            #endregion
            #region -TAHAKKUK TIPI-
            // 1 : Normal, 2 : Tecil, 3 : Tümü
             if( kriter.RaporTipi == 1 ) sql += "     AND  D.BVKTAHAKKUKTECILBASLIKID IS NULL  ";
             // In this method RaporTipi does not select a query shape. It filters on whether the
             // cancel detail is linked to a deferment header: 1 keeps rows without the link and 2
             // keeps rows with it, while 3 or any other value adds nothing.
             if( kriter.RaporTipi == 2 ) sql += "     AND D.BVKTAHAKKUKTECILBASLIKID IS NOT NULL  ";

             #endregion
            #region -ONAY DURUMU-

             // OnayDurumu 1 keeps only headers with ONAYDURUMU exactly 1. Value 2 treats both 0
             // and NULL as not approved, so headers that were never given a status still appear.
             // Any other value applies no approval filter.
             if( kriter.OnayDurumu == 1 ) sql += "     AND B.ONAYDURUMU = 1  ";
             if( kriter.OnayDurumu == 2 ) sql += "      AND ( B.ONAYDURUMU = 0 OR B.ONAYDURUMU IS NULL )  ";
             #endregion

            #region -VERGI GRUBU-

            if( kriter.VergiGrubu.Length > 0 ) sql += " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe( kriter.VergiGrubu ) + ")";
            #endregion
            #region -BEYAN TURU-

            if( kriter.BolumTipi.Length > 0 ) sql += " AND V.BOLUMTIPI IN  (" + GuvenliListe( kriter.BolumTipi ) + ")";
            #endregion
            #region -BEYANNAME TIPI-


            if( kriter.BeyanTipi.Length > 0 ) sql += " AND V.BEYANTIPI IN  (" + GuvenliListe( kriter.BeyanTipi ) + ")";
            #endregion

            // Rows are ordered by sicil and then cancellation date. The ORDER BY has to come after
            // all the appended conditions.
            sql += " ORDER BY V.SICILKODU, B.IPTALTARIHI ";
            
            #endregion

            // The name is set after ExecuteReader so that the returned table is always called
            // "BvkTahakkukDetay", the same name the accrual reports use.
            var tablo = new DataTable("BvkTahakkukDetay");
            tablo = VtIslem.ExecuteReader( sql );
            tablo.TableName = "BvkTahakkukDetay";

            return tablo;
        }

        //------------------------------------------------------------------------
        // Ctv Tahakkuk Tahsilat Bakiye Listesi
        //------------------------------------------------------------------------
        public static DataTable TahakkukTahsilatBakiyeListesi( CtvTahakkukListesiSorguKriteri kriter )
        {

            #region -TAHSILAT TARIHLERI-

            // sqlTahsilatTarihi is not a WHERE condition. It becomes the two quoted date arguments
            // spliced into each FN_BVKTAHSILATTOPLAMIEX call below, so it only changes how
            // collections are summed per detail row, not which rows are selected.
            string sqlTahsilatTarihi = "";
            // Both bounds must be valid dates for the given range to be used. If only one is set,
            // for example just BslTahsilatTarihi, the pair is discarded and the fixed default
            // range below is used.
            if ( ObjeDonustur.KentIsDate( kriter.BslTahsilatTarihi ) &&
                ObjeDonustur.KentIsDate( kriter.BtsTahsilatTarihi ) ) {
                // The dates are formatted with KentDateString and wrapped in single quotes by
                // hand, because they end up as literal function arguments inside the SQL text
                // rather than going through SqlKolonEkle.
                sqlTahsilatTarihi = "'" + ObjeDonustur.KentDateString( kriter.BslTahsilatTarihi ) + "'" +
                                    "," +
                                    "'" + ObjeDonustur.KentDateString( kriter.BtsTahsilatTarihi ) + "'";
            }
            // This runs whenever the pair above was not built, so the function always receives two
            // date arguments and the SQL never contains an empty argument list.
            if( sqlTahsilatTarihi=="" ) {
                sqlTahsilatTarihi = "'01.01.1980','31.12.2050'";
            }

            #endregion

            #region -SORGU TANIMI-

            // These filters select which accrual detail rows are summed. The collection dates
            // above only affect the TAHSILAT column computed for each row.
            string sqlOrtak = "";

            #region -SIGORTALI KODU-

            if( kriter.BslSicilKodu > 0 ) sqlOrtak += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if( kriter.BtsSicilKodu > 0 ) sqlOrtak += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            #endregion
            #region -VERGI KALEMI-

            if( kriter.BslVergiKalemi > 0 ) sqlOrtak += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi );
            if( kriter.BtsVergiKalemi > 0 ) sqlOrtak += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi );
            #endregion
            #region -TAHAKKUK TARIHI-

            if( ObjeDonustur.KentIsDate( kriter.BslTahakkukTarihi ) ) sqlOrtak += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslTahakkukTarihi );
            if( ObjeDonustur.KentIsDate( kriter.BtsTahakkukTarihi ) ) sqlOrtak += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsTahakkukTarihi );
            #endregion
            #region -VADE TARIHI-

            if( ObjeDonustur.KentIsDate( kriter.BslVadeTarihi ) ) sqlOrtak += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslVadeTarihi );
            if( ObjeDonustur.KentIsDate( kriter.BtsVadeTarihi ) ) sqlOrtak += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsVadeTarihi );
            #endregion
            #region -VERGI GRUBU-

            if( kriter.VergiGrubu.Length > 0 ) sqlOrtak += " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe( kriter.VergiGrubu ) + ")";
            #endregion
            #region -BEYAN TURU-

            if( kriter.BolumTipi.Length > 0 ) sqlOrtak += " AND V.BOLUMTIPI IN  (" + GuvenliListe( kriter.BolumTipi ) + ")";
            #endregion
            #region -BEYANNAME TIPI-


            if( kriter.BeyanTipi.Length > 0 ) sqlOrtak += " AND V.BEYANTIPI IN  (" + GuvenliListe( kriter.BeyanTipi ) + ")";
            #endregion
            #region -RAPOR TIPI-

            string sqlRapor = "";
            // Type 1 adds IPTALTOPLAM and the function-based TAHSILAT to the usual accrual sums.
            // BAKIYE is computed as TAHAKKUKTOPLAM − IPTALTOPLAM − TAHSILAT. For example, 1000
            // accrued, 200 cancelled and 300 collected gives a BAKIYE of 500. If any of the three
            // sums is NULL, BAKIYE is NULL, because SQL arithmetic with NULL yields NULL.
            if( kriter.RaporTipi == 1 ) {
                sqlRapor = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM, 
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlTahsilatTarihi + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM,
                                T.IPTALTOPLAM, T.TAHSILAT, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }


            // Type 2 uses the same balance formula but groups without the accrual and due dates,
            // so one row covers each sicil, tax code, year and installment. It adds TCKIMLIKNO but
            // has no address column.
            if( kriter.RaporTipi == 2 ) {
                sqlRapor = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlTahsilatTarihi + @", 0 ) ) AS TAHSILAT  
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, 
                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }


            // Type 3 totals the balance per tax code across all sicils. The column order differs
            // from types 1 and 2, with BAKIYE placed before TAHSILAT.
            if( kriter.RaporTipi == 3 ) {
                sqlRapor = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + sqlTahsilatTarihi + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + sqlOrtak + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,
                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT                                
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            #endregion
            #endregion

            // The caller gets the table returned by ExecuteReader, renamed to "BvkTahakkukDetay"
            // after the call.
            var tablo = new DataTable("BvkTahakkukDetay");
            tablo = VtIslem.ExecuteReader( sqlRapor );
            tablo.TableName = "BvkTahakkukDetay";

            return tablo;
        }


        //------------------------------------------------------------------------
        // Ctv Tahsilat Listesi
        //------------------------------------------------------------------------
        public static DataTable TahsilatListesi( CtvTahakkukListesiSorguKriteri kriter )
        {
            #region -SORGU TANIMI-

            // Collection reports read the receipt-detail view instead of the accrual view. The
            // filters here are appended after "WHERE V.SICILKODU > 0", which also excludes rows
            // with a sicil code of 0 or less.
            string sqlOrtak = "";

            #region -SIGORTALI KODU-

            if( kriter.BslSicilKodu > 0 ) {
                sqlOrtak += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle( kriter.BslSicilKodu );
            }
            if( kriter.BtsSicilKodu > 0 ) {
                sqlOrtak += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsSicilKodu );
            }
            #endregion
            #region -VERGI KALEMI-

            if( kriter.BslVergiKalemi > 0 )
            {
                sqlOrtak += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle( kriter.BslVergiKalemi );
            }
            if( kriter.BtsVergiKalemi > 0 )
            {
                sqlOrtak += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsVergiKalemi );
            }
            #endregion
            #region -TAHSILAT TARIHI-

            // Unlike TahakkukTahsilatBakiyeListesi, this report filters rows directly on
            // ODEMETARIHI, and each bound is applied on its own when KentIsDate accepts it.
            if( ObjeDonustur.KentIsDate( kriter.BslTahsilatTarihi ) ) {
                sqlOrtak += " AND V.ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle( kriter.BslTahsilatTarihi );
            }
            if( ObjeDonustur.KentIsDate( kriter.BtsTahsilatTarihi ) ) {
                sqlOrtak += " AND V.ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle( kriter.BtsTahsilatTarihi );
            }
            #endregion
            #region -ODEME SEKLI-


            // OdemeSekli is first converted with KentString and then filtered by GuvenliListe. The
            // IN list therefore only receives integers or simple quoted tokens; anything else
            // collapses to "IN (NULL)".
            if ( kriter.OdemeSekli.Length > 0 ) {
                sqlOrtak += " AND V.ODEMESEKLI IN(" + GuvenliListe( ObjeDonustur.KentString( kriter.OdemeSekli ) ) + ")";
            }
            #endregion
            #region -VERGI GRUBU-

            if( kriter.VergiGrubu.Length > 0 ) sqlOrtak += " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe( kriter.VergiGrubu ) + ")";
            #endregion
            #region -BEYAN TURU-

            if( kriter.BolumTipi.Length > 0 ) sqlOrtak += " AND V.BOLUMTIPI IN  (" + GuvenliListe( kriter.BolumTipi ) + ")";
            #endregion
            #region -BEYANNAME TIPI-


            if( kriter.BeyanTipi.Length > 0 ) sqlOrtak += " AND V.BEYANTIPI IN  (" + GuvenliListe( kriter.BeyanTipi ) + ")";
            #endregion
            #region -RAPOR TIPI-

            string sqlRapor = "";
            // Type 1 groups by sicil, tax code, payment date and the receipt's ACIKLAMA.
            // Collections on the same day with different descriptions therefore stay on separate
            // rows.
            if( kriter.RaporTipi == 1 ) {
                sqlRapor = @"WITH TAHSILAT( SICILKODU, VERGIKODU, ODEMETARIHI, ACIKLAMA,
                                        TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.ODEMETARIHI, V.ACIKLAMA,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            WHERE V.SICILKODU > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.ODEMETARIHI, V.ACIKLAMA

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.ODEMETARIHI, T.VERGIKODU, V.ADI, T.ACIKLAMA,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM                                 
                          FROM TAHSILAT T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.ODEMETARIHI, V.ADI";
            }


            // Type 2 sums each sicil and tax code over all payment dates and descriptions, so the
            // period total comes only from the ODEMETARIHI filter.
            if( kriter.RaporTipi == 2 ) {
                sqlRapor = @"WITH TAHSILAT( SICILKODU, VERGIKODU, 
                                        TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            WHERE V.SICILKODU > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.VERGIKODU, V.ADI AS VERGIADI, 
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM   
                          FROM TAHSILAT T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }

            // Type 3 sums per tax code only, and joins just SBTVERGIKALEMI for VERGIADI. The CTE
            // name is only a label for this query.
            if (kriter.RaporTipi == 3)
            {
                sqlRapor = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            WHERE V.SICILKODU > 0 " + sqlOrtak + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            #endregion
            #endregion

            // The returned table comes from ExecuteReader and is renamed to "BvkTahakkukDetay"
            // after the call, like the other reports.
            var tablo = new DataTable("BvkTahakkukDetay");
            tablo = VtIslem.ExecuteReader( sqlRapor );
            tablo.TableName = "BvkTahakkukDetay";

            return tablo;

        }


        //------------------------------------------------------------------------
        // BVK Tahakkuk Borc Listesi
        //------------------------------------------------------------------------
        public static DataTable TahakkukBorcListesi( CtvTahakkukListesiSorguKriteri kriter )
        {
            #region -SORGU TANIMI-

            // Debt reports read V_BVKBORCEX. Their base condition is "SICILKODU > 0", so rows with
            // a sicil code of 0 or less never appear, even when no range is set.
            string sqlOrtak = "";

            #region -SIGORTALI KODU-

            if( kriter.BslSicilKodu > 0 ) sqlOrtak += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if( kriter.BtsSicilKodu > 0 ) sqlOrtak += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            #endregion
            #region -VERGI KALEMI-

            if( kriter.BslVergiKalemi > 0 ) sqlOrtak += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi );
            if( kriter.BtsVergiKalemi > 0 ) sqlOrtak += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi );
            #endregion
            #region -TAHAKKUK TARIHI-

            if( ObjeDonustur.KentIsDate( kriter.BslTahakkukTarihi ) ) sqlOrtak += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi ) ;
            if( ObjeDonustur.KentIsDate( kriter.BtsTahakkukTarihi ) ) sqlOrtak += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi ) ;
            #endregion
            #region -VADE TARIHI-

            if( ObjeDonustur.KentIsDate( kriter.BslVadeTarihi ) ) sqlOrtak += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi );
            if( ObjeDonustur.KentIsDate( kriter.BtsVadeTarihi ) ) sqlOrtak += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi );
            #endregion
            #region -VERGI GRUBU-

            if( kriter.VergiGrubu.Length > 0 ) sqlOrtak += " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe( kriter.VergiGrubu ) + ")";
            #endregion
            #region -BEYAN TURU-

            if( kriter.BolumTipi.Length > 0 ) sqlOrtak += " AND V.BOLUMTIPI IN  (" + GuvenliListe( kriter.BolumTipi ) + ")";
            #endregion
            #region -BEYANNAME TIPI-


            if( kriter.BeyanTipi.Length > 0 ) sqlOrtak += " AND V.BEYANTIPI IN  (" + GuvenliListe( kriter.BeyanTipi ) + ")";
            #endregion
            #region -RAPOR TIPI-

            string sqlRapor = "";
            // GENELBORCTOPLAM adds the debt and late-charge sums per group. For example,
            // BORCTOPLAM 800 with GECIKME 50 gives 850, and if either sum is NULL the total is
            // NULL. Type 1 keeps dates, installment and address per row.
            if( kriter.RaporTipi == 1 ) {
                sqlRapor = @"WITH BORC( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }


            // Type 2 merges rows that differ only in accrual or due date. It keeps TCKIMLIKNO and
            // the address and orders by sicil and tax-item name.
            if( kriter.RaporTipi == 2 ) {
                sqlRapor = @"WITH BORC( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                    BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + sqlOrtak + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA,
                                 FN_BVKSICILADRES(S.ID) AS SICILADRES
                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }

            // Type 3 gives one debt line per tax code, with no sicil, name or address columns.
            if( kriter.RaporTipi == 3 ) {
                sqlRapor = @"WITH BORC( VERGIKODU, BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + sqlOrtak + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM                                 
                          FROM BORC T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            #endregion
            #endregion

            // The name is set after ExecuteReader, so the debt report also comes back as
            // "BvkTahakkukDetay".
            var tablo = new DataTable("BvkTahakkukDetay");
            tablo = VtIslem.ExecuteReader( sqlRapor );
            tablo.TableName = "BvkTahakkukDetay";

            return tablo;
        }

        //------------------------------------------------------------------------
        // IN listesi icin yalnizca sayi veya tirnakli basit degerleri birakir
        //------------------------------------------------------------------------
        private static string GuvenliListe( string liste )
        {
            // Values are kept in their original order, and duplicates are not removed. For
            // example, "1,1" stays "1,1", which does not change what an IN list matches.
            var degerler = new List<string>();
            // A null or empty input skips the loop and falls through to the "NULL" result below.
            if( !string.IsNullOrEmpty( liste ) ) {
                foreach( string parca in liste.Split( ',' ) ) {
                    string deger = parca.Trim();
                    // Tokens are trimmed before testing, so " 5 " is accepted as "5". Tokens that
                    // fail both tests are dropped silently. For example, "1, 2,x,'A'" becomes
                    // "1,2,'A'".
                    if( SayiMi( deger ) || TirnakliDegerMi( deger ) ) {
                        degerler.Add( deger );
                    }
                }
            }

            // Returning "NULL" keeps the SQL valid as "IN (NULL)", which matches no row, instead
            // of producing an empty "IN ()".
            if( degerler.Count == 0 ) return "NULL";

            // The kept tokens are joined with bare commas, and the caller supplies the surrounding
            // parentheses.
            return string.Join( ",", degerler );
        }

        /// <summary>
        /// A token counts as an integer when, after an optional leading '-', it has at least one
        /// character and every remaining character passes char.IsDigit. Decimal points, '+' signs
        /// and inner spaces are rejected.
        /// </summary>
        private static bool SayiMi( string deger )
        {
            // The start index skips a leading minus sign, so "-12" is checked from its second
            // character.
            int baslangic = deger.StartsWith( "-" ) ? 1 : 0;
            // This rejects both "" and a lone "-". For "" the length 0 is not above 0, and for "-"
            // the length 1 is not above the start index 1.
            if( deger.Length <= baslangic ) return false;

            // The check stops at the first non-digit, so "12a" fails at 'a' and "007" passes.
            for( int i = baslangic; i < deger.Length; i++ ) {
                if( !char.IsDigit( deger[i] ) ) return false;
            }

            return true;
        }

        /// <summary>
        /// A token is accepted as a quoted value only when it begins and ends with a single quote
        /// and every character between the quotes is a letter, a digit, a space or '_'.
        /// </summary>
        private static bool TirnakliDegerMi( string deger )
        {
            // With fewer than two characters there cannot be both an opening and a closing quote.
            // "''" passes this check and has no inner characters, so it is accepted as an empty
            // quoted value.
            if( deger.Length < 2 || deger[0] != '\'' || deger[deger.Length - 1] != '\'' ) return false;

            // Only the inner characters are scanned, so a quote inside the value fails. For
            // example, "'A B'" and "'X_1'" pass, while "'O''K'" and "'A-B'" are rejected.
            for( int i = 1; i < deger.Length - 1; i++ ) {
                char karakter = deger[i];
                if( !char.IsLetterOrDigit( karakter ) && karakter != ' ' && karakter != '_' ) return false;
            }

            return true;
        }
    }
}
