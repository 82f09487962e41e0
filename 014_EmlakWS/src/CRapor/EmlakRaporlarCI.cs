/*
 * Builds and runs the SQL text for a set of real estate tax reports: declaration lists, building
 * cost totals, accrual, cancellation, collection, balance and debt lists. Every public method
 * takes the same EmlakTahakkukListesiSorguKriteri object, picks a query shape from RaporTipi, then
 * appends one " AND ..." fragment for each criterion that is set. Scalar values go through
 * SqlVtIslem.SqlKolonEkle, and comma-separated lists go through SayiListesi. The finished string
 * runs through VtIslem.ExecuteReader, and the returned DataTable is given a fixed name. The
 * methods share no state, so they can be called in any order.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Emlak.Lib.CInterface;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Emlak.WS.CRapor
{
    /// <summary>
    /// Stateless static report builder. Each method stands alone and shares only the private
    /// SayiListesi helper.
    /// </summary>
    public class EmlakRaporlarCI
    {
        /// <summary>
        /// Declaration report. RaporTipi 1 returns one row per declaration from V_BVKBEYAN.
        /// RaporTipi 2 and 3 return counts grouped by declaration type and usage from
        /// V_EMLAKBEYANHESAP. Any other RaporTipi leaves SQLSorgu as initialised, and that string
        /// is still passed to ExecuteReader.
        /// </summary>
        public static DataTable BeyanListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            //KARAR SORGULAR
            string SQLSorgu = "";
            // The base condition V.BVKBEYANID > 0 is always present, so every optional filter
            // below can start with " AND" no matter which filters are set.
            if (kriter.RaporTipi == 1)
            {
                // BEYANTIPI 1, 2 and 3 become the labels 'BİNA', 'ARSA' and 'ARAZİ' in the column
                // BEYANTURADI. Any other value, including NULL, falls to 'X'.
                SQLSorgu = @"SELECT CASE
                                WHEN V.BEYANTIPI=1 THEN 'BİNA'
                                WHEN V.BEYANTIPI=2 THEN 'ARSA'
                                WHEN V.BEYANTIPI=3 THEN 'ARAZİ'
                                ELSE 'X'
                                END BEYANTURADI,V.SICILKODU,V.SICILADI,V.SICILSOYADI,V.KABULTARIHI,V.BEYANTARIHI,V.BEYANACIKLAMA,V.BEYANADRES

                            FROM V_BVKBEYAN V WHERE V.BVKBEYANID > 0 ";

                // A bound of 0 or less means no bound. Setting only BslSicilKodu = 100 gives
                // "SICILKODU >= 100" with no upper limit. Both bounds are inclusive.
                if (kriter.BslSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }
                if (kriter.BtsSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }
                // Date bounds are added only when KentIsDate accepts the value, so an empty or
                // invalid date silently drops that side of the range rather than failing the
                // query.
                if (ObjeDonustur.KentIsDate(kriter.BslKabulTarihi))
                {
                    SQLSorgu += " AND V.KABULTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslKabulTarihi);
                }
                if (ObjeDonustur.KentIsDate(kriter.BtsKabulTarihi))
                {
                    SQLSorgu += " AND V.KABULTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsKabulTarihi);
                }
                // BeyanDurumu 1 keeps rows with BEYANKAPANMISMI = 0 and 2 keeps rows with 1. Any
                // other value adds neither filter, so both states are returned.
                if (kriter.BeyanDurumu == 1) SQLSorgu += " AND V.BEYANKAPANMISMI = 0 ";
                if (kriter.BeyanDurumu == 2) SQLSorgu += " AND V.BEYANKAPANMISMI = 1 ";

                // The list text is checked and rebuilt by SayiListesi before it enters the IN
                // clause. A value such as "1, '3'" becomes IN (1,3), and a non-numeric entry
                // throws ArgumentException before any SQL runs.
                if (kriter.BolumTipi.Length > 0)
                {
                    SQLSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
                }
                if (kriter.BeyanTipi.Length > 0)
                {
                    SQLSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
                }
                // Rows come back in acceptance-date order, then by declaration type, then by
                // registry code.
                SQLSorgu += @"  ORDER BY V.KABULTARIHI, V.BEYANTIPI, V.SICILKODU";
            }

            // Summary form: it counts declarations per type and usage, limited to the single year
            // that FN_EMLAKBEYANSONYILI returns for each declaration. Without that limit, a
            // declaration with several yearly rows would be counted once per year.
            if (kriter.RaporTipi == 2)
            {
                // The second CASE fills KULLANIMTURU from a different source per type: the usage
                // column for type 1, the fixed text 'ARSA' for type 2, ARAZITIPI for type 3, and
                // 'X' otherwise.
                SQLSorgu = @"SELECT CASE WHEN V.BEYANTIPI=1 THEN 'BİNA'
                                WHEN V.BEYANTIPI=2  THEN 'ARSA'
                                WHEN V.BEYANTIPI=3  THEN 'ARAZİ'
                                ELSE 'X'
                                END BEYANTURADI,  CASE WHEN V.BEYANTIPI=1 THEN KULLANIMTURU
                                WHEN V.BEYANTIPI=2  THEN 'ARSA'
                                WHEN V.BEYANTIPI=3  THEN  V.ARAZITIPI
                                ELSE 'X'
                                END KULLANIMTURU  ,COUNT(*) SAYI 
                        FROM V_EMLAKBEYANHESAP V  WHERE V.BVKBEYANID > 0   AND V.YILI=FN_EMLAKBEYANSONYILI(V.BVKBEYANID) ";

                if (kriter.BslSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }
                if (kriter.BtsSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }
                if (ObjeDonustur.KentIsDate(kriter.BslKabulTarihi))
                {
                    SQLSorgu += " AND V.KABULTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslKabulTarihi);
                }
                if (ObjeDonustur.KentIsDate(kriter.BtsKabulTarihi))
                {
                    SQLSorgu += " AND V.KABULTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsKabulTarihi);
                }
                if (kriter.BeyanDurumu == 1) SQLSorgu += " AND V.BEYANKAPANMISMI = 0 ";
                if (kriter.BeyanDurumu == 2) SQLSorgu += " AND V.BEYANKAPANMISMI = 1 ";

                if (kriter.BolumTipi.Length > 0)
                {
                    SQLSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
                }
                if (kriter.BeyanTipi.Length > 0)
                {
                    SQLSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
                }
                // ARAZITIPI must be in GROUP BY because the KULLANIMTURU CASE reads it. Grouping
                // by raw columns means two land types can produce separate rows under the same
                // type label.
                SQLSorgu += @"  GROUP BY BEYANTIPI,KULLANIMTURU,V.ARAZITIPI
                            ORDER BY BEYANTIPI,KULLANIMTURU";
            }


            // This branch builds exactly the same counting query and filters as RaporTipi 2, so
            // the two values return the same result.
            if (kriter.RaporTipi == 3)
            {
                SQLSorgu = @"SELECT CASE WHEN V.BEYANTIPI=1 THEN 'BİNA'
                                WHEN V.BEYANTIPI=2  THEN 'ARSA'
                                WHEN V.BEYANTIPI=3  THEN 'ARAZİ'
                                ELSE 'X'
                                END BEYANTURADI,  CASE WHEN V.BEYANTIPI=1 THEN KULLANIMTURU
                                WHEN V.BEYANTIPI=2  THEN 'ARSA'
                                WHEN V.BEYANTIPI=3  THEN  V.ARAZITIPI
                                ELSE 'X'
                                END KULLANIMTURU  ,COUNT(*) SAYI 
                        FROM V_EMLAKBEYANHESAP V  WHERE V.BVKBEYANID > 0   AND V.YILI=FN_EMLAKBEYANSONYILI(V.BVKBEYANID) ";

                if (kriter.BslSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }
                if (kriter.BtsSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }
                if (ObjeDonustur.KentIsDate(kriter.BslKabulTarihi))
                {
                    SQLSorgu += " AND V.KABULTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslKabulTarihi);
                }
                if (ObjeDonustur.KentIsDate(kriter.BtsKabulTarihi))
                {
                    SQLSorgu += " AND V.KABULTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsKabulTarihi);
                }
                if (kriter.BeyanDurumu == 1) SQLSorgu += " AND V.BEYANKAPANMISMI = 0 ";
                if (kriter.BeyanDurumu == 2) SQLSorgu += " AND V.BEYANKAPANMISMI = 1 ";

                if (kriter.BolumTipi.Length > 0)
                {
                    SQLSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
                }
                if (kriter.BeyanTipi.Length > 0)
                {
                    SQLSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";
                }
                SQLSorgu += @"  GROUP BY BEYANTIPI,KULLANIMTURU,V.ARAZITIPI
                            ORDER BY BEYANTIPI,KULLANIMTURU";
            }


            // The DataTable built here is replaced by the one ExecuteReader returns. The name is
            // therefore set again on the returned table, so callers can rely on "BvkBeyanDetay".
            DataTable dt = new DataTable("BvkBeyanDetay");
            dt = VtIslem.ExecuteReader(SQLSorgu);
            dt.TableName = "BvkBeyanDetay";
            return dt;
        }

     
        /// <summary>
        /// Sums BORCTOPLAM from V_BVKBORC per usage type. Only the registry code range is applied
        /// here; the other criteria fields of kriter are ignored by this method.
        /// </summary>
        public static DataTable RapInsaatMaliyet(EmlakTahakkukListesiSorguKriteri kriter)
        {
            //RAPOR TİPİ: 1 - SicilTarifeGruBu göre
            //RAPOR TİPİ: 2 - Tarife Bazlı Toplu Liste
            //KARAR SORGULAR
            string SQLSorgu = "";
            // RaporTipi 1 gives one row per registry holder and usage type name, with their total
            // debt.
            if (kriter.RaporTipi == 1)
            {
                // The join to BVKBEYANHESAPEMLAK matches on both BVKBEYANID and YILI. Each debt
                // row therefore takes the usage type recorded for the same year, not every year of
                // the declaration.
                SQLSorgu = @"SELECT V.SICILKODU,V.SICILADI, V.SICILSOYADI ,K.ADI KULLANIMTURU  ,SUM(V.BORCTOPLAM) BORCTOPLAM FROM SBTKULLANIMTURU K
                        INNER JOIN BVKBEYANHESAPEMLAK E ON K.ID=E.SBTKULLANIMTURUID
                        INNER JOIN V_BVKBORC V ON E.BVKBEYANID=V.BVKBEYANID AND E.YILI = V.YILI  WHERE V.SICILKODU > 0 ";

                if (kriter.BslSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }
                if (kriter.BtsSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }
                // The name columns are grouped along with SICILKODU because they are selected
                // unaggregated. Rows come out in registry code order.
                SQLSorgu += @"  GROUP BY  V.SICILKODU,V.SICILADI, V.SICILSOYADI ,K.ADI
                            ORDER BY  V.SICILKODU";
            }
            // RaporTipi 2 drops the per-person columns and totals debt per usage type code and
            // name across all selected registries.
            if (kriter.RaporTipi == 2)
            {
                SQLSorgu = @"SELECT K.KODU, K.ADI,SUM(V.BORCTOPLAM) BORCTOPLAM FROM SBTKULLANIMTURU K
                        INNER JOIN BVKBEYANHESAPEMLAK E ON K.ID=E.SBTKULLANIMTURUID
                        INNER JOIN V_BVKBORC V ON E.BVKBEYANID=V.BVKBEYANID AND E.YILI = V.YILI  WHERE V.SICILKODU > 0  ";

                if (kriter.BslSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }
                if (kriter.BtsSicilKodu > 0)
                {
                    SQLSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }

                // Output is ordered by the usage type code K.KODU.
                SQLSorgu += @"  GROUP BY  K.KODU, K.ADI
                            ORDER BY  K.KODU";

            }

            // The result table is renamed after ExecuteReader for the same reason as in
            // BeyanListesi.
            DataTable dt = new DataTable("BvkBeyanDetay");
            dt = VtIslem.ExecuteReader(SQLSorgu);
            dt.TableName = "BvkBeyanDetay";
            return dt;
        }

        /// <summary>
        /// Accrual list. One WHERE fragment is built first and spliced into the CTE of whichever of
        /// the three query shapes RaporTipi selects. The filters therefore behave the same in every
        /// shape; only the grouping level changes.
        /// </summary>
        public static DataTable TahakkukListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            //Ortak WHERE Parçaları
            string SQLWhere = "";
            // Registry code, declaration order (SICILBEYANSIRA) and tax code ranges are each
            // applied only when positive. A range such as 5..5 selects a single value.
            if (kriter.BslSicilKodu > 0) SQLWhere += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) SQLWhere += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBeyanSira);
            if (kriter.BtsBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBeyanSira);
            if (kriter.BslVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            // Accrual date and due date ranges are independent. Either side may be given alone,
            // and invalid dates are skipped by KentIsDate.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) SQLWhere += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) SQLWhere += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) SQLWhere += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) SQLWhere += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);

            // The tax group, section type and declaration type lists all pass through SayiListesi,
            // so each one becomes a plain numeric IN list.
            if (kriter.VergiGrubu.Length > 0) SQLWhere += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) SQLWhere += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) SQLWhere += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            //KARAR SORGULAR
            string SQLSorgu = "";
            // RaporTipi 1 lists every detail row without aggregation. The CTE only renames TUTAR,
            // KDV and TOPLAM to the *TOPLAM columns so the three shapes share column names.
            if (kriter.RaporTipi == 1)
            {
                // The CTE result is joined to BVKSICIL for the holder name and to SBTVERGIKALEMI
                // for the tax item name. A detail row whose registry or tax code has no match in
                // those tables drops out of the report. ACIKLAMA reads "<due year> <installment>
                // <tax name> BYN:<declaration order>".
                SQLSorgu = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ,SICILBEYANSIRA) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   V.TUTAR AS TUTARTOPLAM, V.KDV AS KDVTOPLAM, V.TOPLAM AS TAHAKKUKTOPLAM,V.SICILBEYANSIRA                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + SQLWhere + @"

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI ||' BYN:' || T.SICILBEYANSIRA AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // RaporTipi 2 sums per registry, tax code, due year and installment. All declarations
            // of one holder are merged, which is why the BYN suffix is absent from ACIKLAMA here.
            if (kriter.RaporTipi == 2)
            {
                // Grouping leaves out dates, so installments of the same year and number with
                // different accrual dates are added together into one row.
                SQLSorgu = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + SQLWhere + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }
            // RaporTipi 3 collapses everything to one total per tax code. Output is ordered by tax
            // item name, not by code.
            if (kriter.RaporTipi == 3)
            {
                SQLSorgu = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + SQLWhere + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM                                 
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            // The result table is renamed after ExecuteReader so callers always see
            // "BvkTahakkukDetay".
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(SQLSorgu);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Cancellation list. It joins each cancelled accrual detail to its cancellation header and
        /// to the users who prepared and approved it. All filters are appended straight onto a
        /// single fixed query, ending with one ORDER BY.
        /// </summary>
        public static DataTable TahakkukIptalListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            //KARAR SORGULAR
            string SQLSorgu = "";
            // The Oracle "(+)" on OK.ID makes the approver an outer join, so cancellations with no
            // approving user still appear, with the OK columns NULL. The preparing user is an
            // inner join, so a header without DUZENLEYENKULLANICIID is excluded.
            SQLSorgu += @"SELECT B.IPTALTARIHI, B.IPTALACIKLAMA, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, 
                             V.SICILTCKIMLIKNO, V.SICILVERGINO,
                             V.TAHAKKUKTARIHI, V.VADETARIHI, D.BORCTOPLAM, D.IPTALTOPLAM, 
                             V.VADEYILI||'/'||V.TAKSITNO||' '|| V.VERGIADI ||' BYN:' || V.SICILBEYANSIRA AS ACIKLAMA,
                             DK.KODU, DK.ADI AS ISLEMYAPAN, OK.KODU, OK.ADI AS ONAYLAYAN
                     FROM V_BVKTAHAKKUKDETAY V, SERVISKULLANICI DK, SERVISKULLANICI OK, 
                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D
                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID
                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID
                           AND B.DUZENLEYENKULLANICIID = DK.ID
                           AND B.ONAYLAYANKULLANICIID = OK.ID (+) ";

            // The range filters work as in the other lists: a value of 0 or less leaves that side
            // open.
            if (kriter.BslSicilKodu > 0) SQLSorgu += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) SQLSorgu += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslBeyanSira > 0) SQLSorgu += " AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBeyanSira);
            if (kriter.BtsBeyanSira > 0) SQLSorgu += " AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBeyanSira);
            if (kriter.BslVergiKalemi > 0) SQLSorgu += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) SQLSorgu += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            // The cancellation date filters apply to the header column B.IPTALTARIHI. The due date
            // filters apply to the accrual view.
            if (ObjeDonustur.KentIsDate(kriter.BslIptalTarihi)) SQLSorgu += " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsIptalTarihi)) SQLSorgu += " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) SQLSorgu += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) SQLSorgu += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);

            // IptalDurumu 1 keeps details where BORCTOPLAM exceeds IPTALTOPLAM (debt 500 with 200
            // cancelled is kept), and 2 keeps fully cancelled ones (500 with 500). Other values
            // keep both.
            if (kriter.IptalDurumu == 1) SQLSorgu += @"      AND D.BORCTOPLAM > D.IPTALTOPLAM ";
            if (kriter.IptalDurumu == 2) SQLSorgu += @"      AND D.BORCTOPLAM = D.IPTALTOPLAM  ";

            // Here RaporTipi does not change the query shape; it only filters on whether a
            // BVKTAHAKKUKTECILBASLIKID is present. Any value other than 1 or 2 applies neither
            // filter.
            if (kriter.RaporTipi == 1) SQLSorgu += @"     AND  D.BVKTAHAKKUKTECILBASLIKID IS NULL  ";
            if (kriter.RaporTipi == 2) SQLSorgu += @"      AND D.BVKTAHAKKUKTECILBASLIKID IS NOT NULL ";

            // OnayDurumu 2 treats a NULL ONAYDURUMU the same as 0, so headers whose status was
            // never set count as not approved.
            if (kriter.OnayDurumu == 1) SQLSorgu += @"     AND B.ONAYDURUMU = 1  ";
            if (kriter.OnayDurumu == 2) SQLSorgu += @"      AND ( B.ONAYDURUMU = 0 OR B.ONAYDURUMU IS NULL )  ";

            if (kriter.VergiGrubu.Length > 0) SQLSorgu += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) SQLSorgu += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) SQLSorgu += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            // ORDER BY must be appended last, after every optional AND, or the WHERE fragments
            // would land after it.
            SQLSorgu += " ORDER BY V.SICILKODU, B.IPTALTARIHI ";

            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(SQLSorgu);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Accrual, collection and balance list. It has the same shapes and filters as
        /// TahakkukListesi, plus a cancelled total and a collected amount from
        /// FN_BVKTAHSILATTOPLAMIEX for each detail row.
        /// </summary>
        public static DataTable TahakkukTahsilatBakiyeListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            //Ortak WHERE Parçaları
            string SQLTahTarih = "";
            // The collection date window is used only when both ends are valid dates. If only one
            // end is given, the code falls through to the fixed wide window below rather than
            // using a half-open range.
            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi) && ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                SQLTahTarih = "'" + ObjeDonustur.KentDateString(kriter.BslTahsilatTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsTahsilatTarihi) + "'";
            }
            // The fallback window is written as two quoted literals, so the function call always
            // gets the same number of arguments whether or not dates were supplied.
            if (SQLTahTarih == "")
            {
                SQLTahTarih = "'01.01.1980','31.12.2050'";
            }

            // The collection dates limit only what the function adds up. They never filter rows;
            // row selection comes entirely from this WHERE fragment.
            string SQLWhere = "";
            if (kriter.BslSicilKodu > 0) SQLWhere += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) SQLWhere += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBeyanSira);
            if (kriter.BtsBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBeyanSira);
            if (kriter.BslVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) SQLWhere += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) SQLWhere += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BslVadeTarihi)) SQLWhere += " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsVadeTarihi)) SQLWhere += " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVadeTarihi);


            if (kriter.VergiGrubu.Length > 0) SQLWhere += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) SQLWhere += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) SQLWhere += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            //KARAR SORGULAR
            string SQLSorgu = "";
            // RaporTipi 1 groups at detail level: registry, dates, tax code, year, installment and
            // declaration order. Splitting detail rows of one installment is therefore summed into
            // one line.
            if (kriter.RaporTipi == 1)
            {
                // BAKIYE is TAHAKKUKTOPLAM minus IPTALTOPLAM minus TAHSILAT. With 1000 accrued,
                // 200 cancelled and 300 collected in the window, it shows 500. A narrow collection
                // window can therefore leave a larger balance than the real open debt.
                SQLSorgu = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT,SICILBEYANSIRA ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM, 
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + SQLTahTarih + @", 0 ) ) AS TAHSILAT,V.SICILBEYANSIRA  
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + SQLWhere + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SICILBEYANSIRA  

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM,
                                T.IPTALTOPLAM, T.TAHSILAT, (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI ||' BYN:' || T.SICILBEYANSIRA AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // RaporTipi 2 merges dates and declarations per registry, tax code, year and
            // installment. It adds TCKIMLIKNO and drops the BYN suffix.
            if (kriter.RaporTipi == 2)
            {
                SQLSorgu = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + SQLTahTarih + @", 0 ) ) AS TAHSILAT  
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + SQLWhere + @"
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
            // RaporTipi 3 totals per tax code only. In its SELECT list, BAKIYE appears before
            // TAHSILAT.
            if (kriter.RaporTipi == 3)
            {
                // The function is still called once per detail row inside SUM. The cost grows with
                // the number of matching detail rows even though only one row per tax code is
                // returned.
                SQLSorgu = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM, IPTALTOPLAM, TAHSILAT ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM,
                                   SUM(V.IPTALTOPLAM) AS IPTALTOPLAM,
                                   SUM( FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + SQLTahTarih + @", 0 ) ) AS TAHSILAT
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + SQLWhere + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, T.IPTALTOPLAM,
                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,T.TAHSILAT                                
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            // The result table is renamed after ExecuteReader so callers always see
            // "BvkTahakkukDetay".
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(SQLSorgu);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }


        /// <summary>
        /// Collection list read from V_BVKTAHSILATMAKBUZDETAY. The same shared-WHERE pattern is
        /// used, but the base condition is SICILKODU &gt; 0 and the date filters apply to the
        /// payment date ODEMETARIHI.
        /// </summary>
        public static DataTable TahsilatListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            //Ortak WHERE Parçaları
            string SQLWhere = "";
            if (kriter.BslSicilKodu > 0) SQLWhere += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) SQLWhere += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBeyanSira);
            if (kriter.BtsBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBeyanSira);
            if (kriter.BslVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            // Either end of the payment date range may be used alone; each side is checked
            // separately by KentIsDate.
            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi)) SQLWhere += " AND V.ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi)) SQLWhere += " AND V.ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);

            // OdemeSekli goes through ObjeDonustur.KentString first, and the result is validated
            // by SayiListesi like the other lists.
            if (kriter.OdemeSekli.Length > 0) SQLWhere += " AND V.ODEMESEKLI IN(" + SayiListesi(ObjeDonustur.KentString(kriter.OdemeSekli)) + ")";

            if (kriter.VergiGrubu.Length > 0) SQLWhere += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) SQLWhere += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) SQLWhere += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";


            //KARAR SORGULAR
            string SQLSorgu = "";
            // RaporTipi 1 keeps one row per registry, tax code, payment date, declaration order
            // and receipt description. TUTARTOPLAM, GECIKMETOPLAM and TAHSILATTOPLAM are the
            // summed TOPLAM, GECIKME and SONUCTOPLAM columns.
            if (kriter.RaporTipi == 1)
            {
                // ACIKLAMA is built inside the CTE as " BYN:<declaration order> <description>".
                // Grouping on both source columns keeps different receipts' descriptions apart.
                SQLSorgu = @"WITH TAHSILAT( SICILKODU, VERGIKODU, ODEMETARIHI, ACIKLAMA,
                                        TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.ODEMETARIHI, ' BYN:' || V.SICILBEYANSIRA || ' ' || V.ACIKLAMA AS ACIKLAMA,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            WHERE V.SICILKODU > 0 " + SQLWhere + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.ODEMETARIHI,V.SICILBEYANSIRA, V.ACIKLAMA

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.ODEMETARIHI, T.VERGIKODU, V.ADI, T.ACIKLAMA,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM                                 
                          FROM TAHSILAT T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.ODEMETARIHI, V.ADI";
            }

            // RaporTipi 2 totals per registry and tax code across all dates and declarations,
            // ordered by holder then tax item name.
            if (kriter.RaporTipi == 2)
            {
                SQLSorgu = @"WITH TAHSILAT( SICILKODU, VERGIKODU, 
                                        TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            WHERE V.SICILKODU > 0 " + SQLWhere + @"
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

            // RaporTipi 3 gives one total per tax code. The CTE is named TAHAKKUK in this branch,
            // and the outer SELECT refers to it by that name.
            if (kriter.RaporTipi == 3)
            {
                SQLSorgu = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, GECIKMETOPLAM, TAHSILATTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            WHERE V.SICILKODU > 0 " + SQLWhere + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(SQLSorgu);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Debt list read from V_BVKBORCEX. The filters are the same as in TahakkukListesi except
        /// that there is no due date range. Each shape reports the debt, the delay charge and their
        /// sum.
        /// </summary>
        public static DataTable TahakkukBorcListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            //Ortak WHERE Parçaları
            string SQLWhere = "";
            if (kriter.BslSicilKodu > 0) SQLWhere += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0) SQLWhere += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBeyanSira);
            if (kriter.BtsBeyanSira > 0) SQLWhere += " AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBeyanSira);
            if (kriter.BslVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            if (kriter.BtsVergiKalemi > 0) SQLWhere += " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);

            // Only the accrual date range is offered here; due date fields on kriter are not read
            // by this method.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi)) SQLWhere += " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi)) SQLWhere += " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);

            if (kriter.VergiGrubu.Length > 0) SQLWhere += " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";
            if (kriter.BolumTipi.Length > 0) SQLWhere += " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";
            if (kriter.BeyanTipi.Length > 0) SQLWhere += " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";

            //KARAR SORGULAR
            string SQLSorgu = "";
            // RaporTipi 1 reports each installment line per registry and declaration order.
            if (kriter.RaporTipi == 1)
            {
                // GENELBORCTOPLAM is the sum of the two group sums. For a group with 800 debt and
                // 40 delay charge, it shows 840.
                SQLSorgu = @"WITH BORC( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM,SICILBEYANSIRA ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM,
                                   V.SICILBEYANSIRA
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + SQLWhere + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO,V.SICILBEYANSIRA  

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI || ' BYN:' || T.SICILBEYANSIRA AS ACIKLAMA
                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // RaporTipi 2 merges dates and declarations per registry, tax code, year and
            // installment. It adds TCKIMLIKNO and drops the BYN suffix.
            if (kriter.RaporTipi == 2)
            {
                SQLSorgu = @"WITH BORC( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                    BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + SQLWhere + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM BORC T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }
            // RaporTipi 3 gives one row per tax code with the three totals, ordered by tax item
            // name.
            if (kriter.RaporTipi == 3)
            {
                SQLSorgu = @"WITH BORC( VERGIKODU, BORCTOPLAM, GECIKMETOPLAM, GENELBORCTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM( V.BORCTOPLAM ) AS BORCTOPLAM, SUM( V.GECIKME ) AS GECIKMETOPLAM, SUM( V.BORCTOPLAM )+SUM( V.GECIKME ) AS GENELBORCTOPLAM
                            FROM V_BVKBORCEX V
                            WHERE V.SICILKODU > 0 " + SQLWhere + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.BORCTOPLAM, T.GECIKMETOPLAM, T.GENELBORCTOPLAM                                 
                          FROM BORC T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }

            // The result table is renamed after ExecuteReader so callers always see
            // "BvkTahakkukDetay".
            DataTable dt = new DataTable("BvkTahakkukDetay");
            dt = VtIslem.ExecuteReader(SQLSorgu);
            dt.TableName = "BvkTahakkukDetay";
            return dt;
        }

        /// <summary>
        /// Turns a comma-separated list into a canonical list of integers for an SQL IN clause.
        /// Each item is trimmed of spaces and single quotes, parsed as a long and written back in
        /// invariant form. For example, " 7,'12', -3" becomes "7,12,-3".
        /// </summary>
        private static string SayiListesi(string liste)
        {
            List<string> sayilar = new List<string>();
            // An empty string still splits into one empty item, which fails to parse, and so does
            // an empty item such as the middle one in "1,,2". In both cases the method throws.
            // Callers avoid the first case by checking Length > 0 before calling.
            foreach (string parca in liste.Split(','))
            {
                long sayi;
                // Only the outer spaces and quotes are removed. NumberStyles.Integer allows a
                // leading sign and surrounding whitespace but no thousands separators or decimals,
                // so "1.5" and "1 000" are rejected.
                if (!long.TryParse(parca.Trim().Trim('\''), NumberStyles.Integer, CultureInfo.InvariantCulture, out sayi))
                    throw new ArgumentException("Liste yalnızca sayısal değerler içermelidir.", "liste");
                sayilar.Add(sayi.ToString(CultureInfo.InvariantCulture));
            }
            // The output never contains quotes or spaces, so the IN list holds only the parsed
            // numeric values.
            return string.Join(",", sayilar);
        }
    }
}
