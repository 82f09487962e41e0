/*
 * Builds read-only report queries over rental declarations, accruals, cancellations, collections
 * and debts, runs each one through VtIslem.ExecuteReader, and returns the rows as a named
 * DataTable. Every public method reads the same KiraTahakkukListesiSorguKriteri. Positive codes,
 * and dates that ObjeDonustur.KentIsDate accepts, become optional range bounds, and
 * comma-separated lists pass through GuvenliListe before they enter IN clauses. Most methods first
 * collect these conditions as a string of " AND ..." fragments. They then splice that string into
 * one of three query shapes chosen by RaporTipi: per instalment, per register and tax item, or per
 * tax item only. No state is kept between calls.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Transactions;
using Kira.Lib.CInterface;
using BelmeRo.Lib.Vt;

namespace Kira.WS.CRapor
{
    /// <summary>
    /// Holds only static report builders; each call builds its SQL text from nothing and keeps no
    /// fields.
    /// </summary>
    public class KiraRaporlarCI
    {
        /// <summary>
        /// Beyan Listesi Bilgisi
        /// </summary>
        public static DataTable BeyanListesi( KiraTahakkukListesiSorguKriteri kriter )
        {
            // The scalar subquery attaches the kira menkul code linked to each declaration through
            // BVKBEYANDETAYKIRA, and gives null when no link exists; it expects at most one linked
            // row per declaration. The base condition BVKBEYANID > 0 gives every later fragment a
            // WHERE to follow, which is why each fragment starts with " AND".
            string Sql = @"SELECT V.*,(SELECT K.KODU FROM KIRAMENKULTANIMI  K  INNER JOIN BVKBEYANDETAYKIRA D ON K.ID=D.KIRAMENKULTANIMIID WHERE V.BVKBEYANID=D.BVKBEYANID) AS KIRAMENKULTANIMIKODU
                            FROM V_BVKBEYAN V WHERE V.BVKBEYANID > 0  ";

            // A bound of zero or less means no bound, and the two ends are independent:
            // BslSicilKodu 100 with BtsSicilKodu 0 adds only SICILKODU >= 100.
            if ( kriter.BslSicilKodu > 0 ) { Sql = Sql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu); }
            if ( kriter.BtsSicilKodu > 0 ) { Sql = Sql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu); }
            
            // A date bound is added only when KentIsDate accepts the value, so an empty or
            // unparsable date leaves that end of the range open.
            if ( ObjeDonustur.KentIsDate( kriter.BslKabulTarihi ) )
                Sql = Sql + " AND V.KABULTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslKabulTarihi);
            if ( ObjeDonustur.KentIsDate( kriter.BtsKabulTarihi ) )
                Sql = Sql + " AND V.KABULTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsKabulTarihi);

            // BeyanDurumu 1 keeps open declarations (BEYANKAPANMISMI = 0) and 2 keeps closed ones;
            // any other value adds no filter, so both are returned.
            if ( kriter.BeyanDurumu == 1)
                Sql = Sql + " AND V.BEYANKAPANMISMI = 0 ";
            if ( kriter.BeyanDurumu == 2)
                Sql = Sql + " AND V.BEYANKAPANMISMI = 1 ";

            // Length is read directly, so BolumTipi must not be null; an empty string skips the
            // filter. GuvenliListe normalises the items, so "3, 5" becomes 3,5 and a text item
            // becomes a quoted literal.
            if ( kriter.BolumTipi.Length > 0 )
            {
                Sql = Sql + " AND V.BOLUMTIPI IN  (" + GuvenliListe(kriter.BolumTipi) + ")";
            }

            // The same rules apply to BeyanTipi: a non-null value is required, and blank means no
            // filter.
            if ( kriter.BeyanTipi.Length > 0 )
            {
                Sql = Sql + " AND V.BEYANTIPI IN  (" + GuvenliListe(kriter.BeyanTipi) + ")";
            }

            // SICILBEYANSIRA leads the sort, so the declaration sequence decides row order before
            // the acceptance date, type and register code do.
            Sql = Sql + "  ORDER BY V.SICILBEYANSIRA,V.KABULTARIHI, V.BEYANTIPI, V.SICILKODU";

            DataTable Tablo = new DataTable( "BvkBeyanDetay" );
            Tablo = VtIslem.ExecuteReader( Sql );
            // The name is set after ExecuteReader returns, because the object that call returns is
            // the one handed back to the caller.
            Tablo.TableName = "BvkBeyanDetay";

            return Tablo;
        }

        /// <summary>
        /// Sql collects only filter fragments. Whichever query RaporTipi selects gets them spliced
        /// in right after "WHERE M.BVKBEYANID &gt; 0".
        /// </summary>
        public static DataTable TahakkukListesi( KiraTahakkukListesiSorguKriteri kriter )
        {
            string Sql = "";

            if ( kriter.BslSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if ( kriter.BtsSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);

            // Tax item bounds work like the register bounds: zero or less leaves that end open.
            if ( kriter.BslVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if ( kriter.BtsVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            // Group and kira menkul code bounds refer to M, the derived table joined inside each
            // report query. These fragments therefore only make sense inside queries that define
            // that alias.
            if ( kriter.BslMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulGrupKodu);
            if ( kriter.BtsMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulGrupKodu);

            if ( kriter.BslMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulKodu);
            if ( kriter.BtsMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulKodu);

            // Accrual date and due date ranges act on the view's own columns, and each end is
            // optional.
            if ( ObjeDonustur.KentIsDate( kriter.BslTahakkukTarihi ) )
                Sql = Sql + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if ( ObjeDonustur.KentIsDate( kriter.BtsTahakkukTarihi ) )
                Sql = Sql + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);

            if ( ObjeDonustur.KentIsDate( kriter.BslVadeTarihi ) )
                Sql = Sql + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if ( ObjeDonustur.KentIsDate( kriter.BtsVadeTarihi ) )
                Sql = Sql + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);

            // VergiGrubu is matched against SBTVERGIGRUBUID. Like the other lists it must be
            // non-null, and blank skips it.
            if ( kriter.VergiGrubu.Length > 0 )
                Sql = Sql + " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe(kriter.VergiGrubu) + ")";

            if ( kriter.BolumTipi.Length > 0 )
                Sql = Sql + " AND V.BOLUMTIPI IN  (" + GuvenliListe(kriter.BolumTipi) + ")";

            if ( kriter.BeyanTipi.Length > 0 )
                Sql = Sql + " AND V.BEYANTIPI IN  (" + GuvenliListe(kriter.BeyanTipi) + ")";
            
            // Sql1 stays empty unless RaporTipi is 1, 2 or 3, and that empty text is what reaches
            // ExecuteReader for any other value.
            string Sql1 = "";

            // Type 1 groups by register, accrual date, due date, tax item, due year and
            // instalment, so each output row is one instalment of one tax item. Amounts are net of
            // cancellations: TOPLAM 100 with IPTALTOPLAM 40 gives TAHAKKUKTOPLAM 60. Because the
            // WHERE tests M.BVKBEYANID > 0, the LEFT JOIN acts as an inner join and accruals
            // without a kira menkul link drop out. The outer query drops groups whose net is zero
            // or less, so an instalment that is fully cancelled (100 - 100 = 0) does not appear.
            if ( kriter.RaporTipi == 1 )
            {
                Sql1 = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR)-SUM(V.IPTALTUTAR) AS TUTARTOPLAM, SUM(V.KDV)-SUM(V.IPTALKDV) AS KDVTOPLAM, 
                                   SUM(V.TOPLAM)-SUM(V.IPTALTOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0   " + Sql + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU
                                AND T.TAHAKKUKTOPLAM>0 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }

            // Type 2 leaves the dates out of the grouping, so rows with the same register, tax
            // item, due year and instalment merge across accrual dates. It adds TCKIMLIKNO and
            // sorts by tax item name within each register. The net-of-cancellation sums and the
            // TAHAKKUKTOPLAM > 0 filter still apply.
            if ( kriter.RaporTipi == 2 )
            {
                Sql1 = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR)-SUM(V.IPTALTUTAR) AS TUTARTOPLAM, SUM(V.KDV)-SUM(V.IPTALKDV) AS KDVTOPLAM, 
                                   SUM(V.TOPLAM)-SUM(V.IPTALTOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                                AND T.TAHAKKUKTOPLAM>0 
                          ORDER BY T.SICILKODU, V.ADI";
            }

            // Type 3 sums per tax item only and gives one summary row per item with no register
            // columns. Groups netting to zero or below are dropped here too.
            if ( kriter.RaporTipi == 3 )
            {
                Sql1 = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR)-SUM(V.IPTALTUTAR) AS TUTARTOPLAM, SUM(V.KDV)-SUM(V.IPTALKDV) AS KDVTOPLAM, 
                                   SUM(V.TOPLAM)-SUM(V.IPTALTOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM                                 
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                                AND T.TAHAKKUKTOPLAM>0 
                          ORDER BY V.ADI";
            }

            // The returned table is always named "BvkTahakkukDetay", the same name the
            // cancellation, balance, collection and debt reports give theirs.
            DataTable Tablo = new DataTable("BvkTahakkukDetay");
            Tablo = VtIslem.ExecuteReader(Sql1);
            Tablo.TableName = "BvkTahakkukDetay";

            return Tablo;
        }

        /// <summary>
        /// Lists cancellation detail rows with their header, the accrual detail and the users
        /// involved. Unlike the grouped reports, the base query here is complete, and filters are
        /// appended straight onto its WHERE.
        /// </summary>
        public static DataTable TahakkukIptalListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            string Sql = "";

            // "(+)" is Oracle outer-join syntax, so headers without an approving user still appear
            // with null OK columns. The preparing user is joined inner, so a header needs a
            // matching DUZENLEYENKULLANICIID. KODU is selected from both user tables, once for
            // each role.
            Sql = Sql + @"SELECT B.IPTALTARIHI, B.IPTALACIKLAMA, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, 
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

            // Register and tax item bounds follow the same rule as elsewhere: zero or less means
            // no bound.
            if ( kriter.BslSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if ( kriter.BtsSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);

            if ( kriter.BslVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if ( kriter.BtsVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            // Cancellation date bounds filter on the header's IPTALTARIHI, not on any accrual
            // date.
            if ( ObjeDonustur.KentIsDate(kriter.BslIptalTarihi) )
                Sql = Sql + " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
            if ( ObjeDonustur.KentIsDate(kriter.BtsIptalTarihi) )
                Sql = Sql + " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);

            if ( ObjeDonustur.KentIsDate(kriter.BslVadeTarihi) )
                Sql = Sql + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if ( ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi) )
                Sql = Sql + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);

            // IptalDurumu 1 keeps partly cancelled details, for example BORCTOPLAM 100 against
            // IPTALTOPLAM 40. A value of 2 keeps fully cancelled ones, 100 against 100, and any
            // other value keeps both.
            if ( kriter.IptalDurumu == 1 )
                Sql = Sql + @"      AND D.BORCTOPLAM > D.IPTALTOPLAM ";
            if ( kriter.IptalDurumu == 2 )
                Sql = Sql + @"      AND D.BORCTOPLAM = D.IPTALTOPLAM  ";

            // In this report RaporTipi does not pick a query shape. It filters on
            // BVKTAHAKKUKTECILBASLIKID: 1 keeps details without one, 2 keeps details with one, and
            // anything else keeps all.
            if ( kriter.RaporTipi == 1 )
                Sql = Sql + @"     AND D.BVKTAHAKKUKTECILBASLIKID IS NULL  ";
            if ( kriter.RaporTipi == 2 )
                Sql = Sql + @"      AND D.BVKTAHAKKUKTECILBASLIKID IS NOT NULL  ";

            // OnayDurumu 2 treats a null ONAYDURUMU the same as 0, so headers that were never
            // given an approval state count as unapproved.
            if ( kriter.OnayDurumu == 1 )
                Sql = Sql + @"     AND B.ONAYDURUMU = 1  ";
            if ( kriter.OnayDurumu == 2 )
                Sql = Sql + @"      AND ( B.ONAYDURUMU = 0 OR B.ONAYDURUMU IS NULL )  ";

            // The list filters are built the same way as in the grouped reports and require
            // non-null strings.
            if ( kriter.VergiGrubu.Length > 0 )
                Sql = Sql + " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe(kriter.VergiGrubu) + ")";

            if ( kriter.BolumTipi.Length > 0 )
                Sql = Sql + " AND V.BOLUMTIPI IN  (" + GuvenliListe(kriter.BolumTipi) + ")";

            if ( kriter.BeyanTipi.Length > 0 )
                Sql = Sql + " AND V.BEYANTIPI IN  (" + GuvenliListe(kriter.BeyanTipi) + ")";

            // Rows come out ordered by register and then by cancellation date.
            Sql = Sql + " ORDER BY V.SICILKODU, B.IPTALTARIHI ";

            DataTable Tablo = new DataTable("BvkTahakkukDetay");
            Tablo = VtIslem.ExecuteReader(Sql);
            Tablo.TableName = "BvkTahakkukDetay";

            return Tablo;
        }


        /// <summary>
        /// Reports accrual, cancellation, collection and remaining balance side by side. Sql0 holds
        /// the two quoted date arguments for FN_BVKTAHSILATTOPLAMIEX, so collections are counted
        /// only inside the chosen collection-date window, while the accrual filters go into Sql as
        /// usual.
        /// </summary>
        public static DataTable TahakkukTahsilatBakiyeListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            string Sql0 = "";
            // A custom window needs both collection-date bounds to be accepted; if either fails,
            // neither is used and the fixed default below applies. The dates are formatted by
            // KentDateString and wrapped in single quotes here, instead of going through
            // SqlKolonEkle.
            if ( ObjeDonustur.KentIsDate( kriter.BslTahsilatTarihi ) 
                 && ObjeDonustur.KentIsDate( kriter.BtsTahsilatTarihi ) )
            {
                Sql0 = "'" + ObjeDonustur.KentDateString( kriter.BslTahsilatTarihi ) + "'," +
                       "'" + ObjeDonustur.KentDateString( kriter.BtsTahsilatTarihi ) + "'";
            }
            // The fallback window, used whenever the pair above was not accepted.
            if ( Sql0 == "")
            {
                Sql0 = "'01.01.1980','31.12.2050'";
            }

            string Sql = "";

            // These fragments carry no collection-date condition; that range reaches the query
            // only through Sql0.
            if ( kriter.BslSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if ( kriter.BtsSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);

            if ( kriter.BslVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if ( kriter.BtsVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            if ( kriter.BslMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulGrupKodu);
            if ( kriter.BtsMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulGrupKodu);

            if ( kriter.BslMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulKodu);
            if ( kriter.BtsMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulKodu);


            if ( ObjeDonustur.KentIsDate( kriter.BslTahakkukTarihi ) )
                Sql = Sql + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if ( ObjeDonustur.KentIsDate( kriter.BtsTahakkukTarihi ) )
                Sql = Sql + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);

            if ( ObjeDonustur.KentIsDate( kriter.BslVadeTarihi ) )
                Sql = Sql + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if ( ObjeDonustur.KentIsDate( kriter.BtsVadeTarihi ) )
                Sql = Sql + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);

            // List filters are applied to the accrual view rows before grouping.
            if ( kriter.VergiGrubu.Length > 0 )
                Sql = Sql + " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe(kriter.VergiGrubu) + ")";

            if ( kriter.BolumTipi.Length > 0 )
                Sql = Sql + " AND V.BOLUMTIPI IN  (" + GuvenliListe(kriter.BolumTipi) + ")";

            if ( kriter.BeyanTipi.Length > 0 )
                Sql = Sql + " AND V.BEYANTIPI IN  (" + GuvenliListe(kriter.BeyanTipi) + ")";
            
            // As in the other grouped reports, any RaporTipi other than 1, 2 or 3 leaves Sql1
            // empty.
            string Sql1 = "";

            // Type 1 keeps gross sums and reports cancellations and collections as separate
            // columns. The outer select derives BAKIYE as TAHAKKUKTOPLAM - IPTALTOPLAM - TAHSILAT,
            // so 500 - 100 - 150 gives 250. The function runs once per accrual detail row with the
            // Sql0 window and a fixed 0 argument, and its results are summed per group. There is
            // no positive-total filter, so settled or fully cancelled instalments still appear,
            // with a balance of zero.
            if ( kriter.RaporTipi == 1 )
            {
                Sql1 = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM, 
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + Sql0 + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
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

            // Type 2 groups by register, tax item, due year and instalment, merging accrual dates,
            // and adds TCKIMLIKNO. The balance is derived the same way as in type 1.
            if ( kriter.RaporTipi == 2 )
            {
                Sql1 = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + Sql0 + @", 0 ) ) AS TAHSILAT  
                            FROM V_BVKTAHAKKUKDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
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

            // Type 3 gives one row per tax item with gross, cancelled, collected and balance
            // totals. BAKIYE is listed before TAHSILAT in this select, so the column order differs
            // from the other two types.
            if ( kriter.RaporTipi == 3 )
            {
                Sql1 = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + Sql0 + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,
                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT                                
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            // The table name matches the other accrual-based reports.
            DataTable Tablo = new DataTable("BvkTahakkukDetay");
            Tablo = VtIslem.ExecuteReader(Sql1);
            Tablo.TableName = "BvkTahakkukDetay";

            return Tablo;
        }
        /// <summary>
        /// Collection report over V_BVKTAHSILATMAKBUZDETAY. Its filters mirror the accrual reports,
        /// except that the date range applies to ODEMETARIHI and there is no accrual-date or
        /// due-date filter.
        /// </summary>
        public static DataTable TahsilatListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            string Sql = "";

            if ( kriter.BslSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if ( kriter.BtsSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);

            if ( kriter.BslVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if ( kriter.BtsVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            if ( kriter.BslMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulGrupKodu);
            if ( kriter.BtsMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulGrupKodu);

            if ( kriter.BslMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulKodu);
            if ( kriter.BtsMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulKodu);

            // Each payment date bound is optional and is added only when KentIsDate accepts it.
            if ( ObjeDonustur.KentIsDate( kriter.BslTahsilatTarihi))
            {
                Sql = Sql + " AND V.ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            }
            if ( ObjeDonustur.KentIsDate( kriter.BtsTahsilatTarihi))
            {
                Sql = Sql + " AND V.ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            }

            // OdemeSekli must be non-null because Length is read. ObjeDonustur.KentString converts
            // it before GuvenliListe, so numeric items stay bare and other items become quoted
            // literals in the IN list.
            if (kriter.OdemeSekli.Length>0)
            {
                Sql = Sql + " AND V.ODEMESEKLI IN(" + GuvenliListe(ObjeDonustur.KentString(kriter.OdemeSekli)) + ")";
            }


            // Tax group, section and declaration type lists filter the collection view rows the
            // same way they filter accruals elsewhere.
            if ( kriter.VergiGrubu.Length > 0 )
                Sql = Sql + " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe(kriter.VergiGrubu) + ")";

            if ( kriter.BolumTipi.Length > 0 )
                Sql = Sql + " AND V.BOLUMTIPI IN  (" + GuvenliListe(kriter.BolumTipi) + ")";

            if ( kriter.BeyanTipi.Length > 0 )
                Sql = Sql + " AND V.BEYANTIPI IN  (" + GuvenliListe(kriter.BeyanTipi) + ")";
            
            string Sql1 = "";

            // Type 1 groups by register, tax item, payment date and ACIKLAMA, so payments of one
            // item on the same day with the same description merge into one row. The three sums
            // come from TOPLAM, GECIKME and SONUCTOPLAM. Rows without a kira menkul link drop out
            // because of the M.BVKBEYANID > 0 test. No amount filter is applied.
            if ( kriter.RaporTipi == 1 )
            {
                Sql1 = @"WITH TAHSILAT( SICILKODU, VERGIKODU, ODEMETARIHI, ACIKLAMA,
                                        TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.ODEMETARIHI, V.ACIKLAMA,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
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

            // Type 2 sums per register and tax item across all payment dates, and adds the tax
            // item name as VERGIADI.
            if ( kriter.RaporTipi == 2 )
            {
                Sql1 = @"WITH TAHSILAT( SICILKODU, VERGIKODU, 
                                        TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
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

            // Type 3 sums per tax item only; the common table expression here is named TAHAKKUK
            // but reads collection rows.
            if ( kriter.RaporTipi == 3 )
            {
                Sql1 = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            // The collection rows are returned under the same "BvkTahakkukDetay" table name as the
            // accrual reports.
            DataTable Tablo = new DataTable("BvkTahakkukDetay");
            Tablo = VtIslem.ExecuteReader(Sql1);
            Tablo.TableName = "BvkTahakkukDetay";

            return Tablo;
        }

        /// <summary>
        /// Debt report over V_BVKBORCEX. It uses the same filter set as the accrual report, applied
        /// to debt rows.
        /// </summary>
        public static DataTable TahakkukBorcListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            string Sql = "";

            // Bounds of zero or less are skipped here as in every other report.
            if ( kriter.BslSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if ( kriter.BtsSicilKodu > 0 )
                Sql = Sql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);

            if ( kriter.BslVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if ( kriter.BtsVergiKalemi > 0 )
                Sql = Sql + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            if ( kriter.BslMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulGrupKodu);
            if ( kriter.BtsMenkulGrupKodu > 0 )
                Sql = Sql + " AND M.GRUPKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulGrupKodu);

            if ( kriter.BslMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslMenkulKodu);
            if ( kriter.BtsMenkulKodu > 0 )
                Sql = Sql + " AND M.MENKULKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsMenkulKodu);

            if ( ObjeDonustur.KentIsDate( kriter.BslTahakkukTarihi ) )
                Sql = Sql + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if ( ObjeDonustur.KentIsDate( kriter.BtsTahakkukTarihi ) )
                Sql = Sql + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);

            if ( ObjeDonustur.KentIsDate( kriter.BslVadeTarihi ) )
                Sql = Sql + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if ( ObjeDonustur.KentIsDate( kriter.BtsVadeTarihi ) )
                Sql = Sql + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);

            // The list filters need non-null strings, and blank values skip them.
            if ( kriter.VergiGrubu.Length > 0 )
                Sql = Sql + " AND V.SBTVERGIGRUBUID IN  (" + GuvenliListe(kriter.VergiGrubu) + ")";

            if ( kriter.BolumTipi.Length > 0 )
                Sql = Sql + " AND V.BOLUMTIPI IN  (" + GuvenliListe(kriter.BolumTipi) + ")";

            if ( kriter.BeyanTipi.Length > 0 )
                Sql = Sql + " AND V.BEYANTIPI IN  (" + GuvenliListe(kriter.BeyanTipi) + ")";

            // Sql1 stays empty for any RaporTipi other than 1, 2 or 3.
            string Sql1 = "";

            // Type 1 gives one row per instalment, and GENELBORCTOPLAM is BORCTOPLAM plus GECIKME,
            // so 300 + 12 gives 312. FN_BVKSICILADRES is evaluated for every output row to add the
            // register's address. No positive-balance filter is applied, so every grouped row is
            // returned.
            if ( kriter.RaporTipi == 1 )
            {
                Sql1 = @"WITH BORC( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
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

            // Type 2 merges accrual and due dates per register, tax item, due year and instalment,
            // and adds TCKIMLIKNO and the address.
            if ( kriter.RaporTipi == 2 )
            {
                Sql1 = @"WITH BORC( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                    BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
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

            // Type 3 gives one summary row per tax item, without register or address columns.
            if ( kriter.RaporTipi == 3 )
            {
                Sql1 = @"WITH BORC( VERGIKODU, BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            LEFT JOIN (SELECT BDK.BVKBEYANID,MT.KODU AS MENKULKODU,GT.KODU AS GRUPKODU
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.KIRAMENKULTANIMIID =MT.ID
                                        LEFT JOIN KIRAGRUPTANIMI GT ON MT.KIRAGRUPTANIMIID=GT.ID

                                        WHERE BDK.BVKBEYANID IS NOT NULL) M ON M.BVKBEYANID=V.BVKBEYANID
                            WHERE M.BVKBEYANID > 0 " + Sql + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM                                 
                          FROM BORC T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            // The debt rows are returned under the shared "BvkTahakkukDetay" name.
            DataTable Tablo = new DataTable("BvkTahakkukDetay");
            Tablo = VtIslem.ExecuteReader(Sql1);
            Tablo.TableName = "BvkTahakkukDetay";

            return Tablo;
        }

        /// <summary>
        /// Virgülle ayrılmış IN listesini sayı ya da tırnaklı ve kaçışlı metin öğelerine dönüştürür.
        /// </summary>
        private static string GuvenliListe(string liste)
        {
            // liste must not be null, because Split is called on it. Items are split on commas,
            // trimmed, and blank ones skipped, so "1,,2" gives 1,2 and an input with only blanks
            // returns an empty string. Numeric items are kept as their trimmed original text. Any
            // other item loses one pair of surrounding single quotes, has its inner quotes doubled
            // and is wrapped again: abc becomes 'abc' and 'x'y' becomes 'x''y'.
            List<string> ogeler = new List<string>();
            foreach (string parca in liste.Split(','))
            {
                string oge = parca.Trim();
                if (oge.Length == 0)
                    continue;

                decimal sayi;
                // Invariant culture with NumberStyles.Number makes "12.5" and "-3" count as
                // numbers whatever the server culture is, with the dot as decimal separator.
                if (decimal.TryParse(oge, NumberStyles.Number, CultureInfo.InvariantCulture, out sayi))
                {
                    ogeler.Add(oge);
                    continue;
                }

                // The length check stops a lone quote from being stripped to nothing; a single "'"
                // is instead doubled and wrapped, which gives ''''.
                if (oge.Length >= 2 && oge.StartsWith("'") && oge.EndsWith("'"))
                    oge = oge.Substring(1, oge.Length - 2);

                // Doubling embedded quotes keeps each text item a single SQL string literal.
                ogeler.Add("'" + oge.Replace("'", "''") + "'");
            }
            // Items are joined with bare commas and no spaces, ready to sit inside the callers'
            // "IN (" and ")".
            return string.Join(",", ogeler);
        }


    }

}
