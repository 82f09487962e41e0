/*
 * Builds and runs one SQL report that groups the Reklam amounts by VERGIADI and FIYATGRUBUADI and
 * returns TAHAKKUK, IPTAL, TAHSILAT and BAKIYE per group. The ThkThsBakOlsunMu flag chooses
 * between two query shapes. In both, the sicil-code range filter is optional and the date range is
 * always applied. The SQL is assembled as one string by appending fragments in a fixed order and
 * is then read into a named DataTable.
 */
using System.Data;
using System.ServiceModel;
using BelmeRo.WS.Vt;
using SabitTanitimlar.WS.CIslem;

using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CVt;
using BireyKurum.Lib.CLib;
using Kent.Common;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// PerCall creates a new instance for every call, so no state is shared between requests.
    /// IncludeExceptionDetailInFaults sends exception details back to the client inside faults.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall,
    ConcurrencyMode = ConcurrencyMode.Multiple,
      IncludeExceptionDetailInFaults = true)]
    public class ReklamRapReklamKodunaGoreAnalizSV : Reklam.Lib.CInterface.IReklamRapReklamKodunaGoreAnalizSV
    {
        public DataTable RaporOlustur(Reklam.Lib.CInterface.RapReklamKodunaGoreAnalizSorguKriteri kriter)
        {
            DataTable dt = new DataTable();
            string sql = "";
            // The request check runs before any SQL is built, so a rejected request never reaches
            // the database.
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            // Both branches return the same six column aliases, so the table shape does not depend
            // on the flag. Keep the aliases identical if either query changes.
            if (kriter.ThkThsBakOlsunMu)
            {


                // In this branch only the detail rows' TAHAKKUKTARIHI is filtered by date. IPTAL
                // and TAHSILAT come from the two functions per BVKTAHAKKUKDETAYID. BAKIYE is
                // TAHAKKUK minus IPTAL minus TAHSILAT, so 100, 10 and 30 give 60. The IS NOT NULL
                // condition drops detail rows with no matching reklam row.
                sql = @"SELECT T.VERGIADI,R.FIYATGRUBUADI,SUM(T.TOPLAM) TAHAKKUK,SUM(FN_BVKTAHAKKUKIPTALTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) IPTAL,
                            SUM(FN_BVKTAHSILATTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) TAHSILAT ,
                            SUM(T.TOPLAM) - SUM(FN_BVKTAHAKKUKIPTALTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) - SUM(FN_BVKTAHSILATTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) BAKIYE

                            FROM V_BVKTAHAKKUKDETAY T
                            LEFT JOIN V_REKLAMBEYANDAKIREKLAMLAR R ON R.BVKBEYANID=T.BVKBEYANID 
                                                                   AND R.SBTVERGIKALEMIID=T.SBTVERGIKALEMIID
                                                                   AND R.REKLAMSIRA=T.BEYANALTSIRA
                            WHERE R.BVKBEYANID IS NOT NULL ";

                // A bound is added only when KentLong of it is greater than zero. A zero bound
                // leaves that side of the sicil range open, so both zero means all sicils.
                if (ObjeDonustur.KentLong(kriter.BslSicilKodu) > 0)
                {
                    sql += " AND R.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }
                if (ObjeDonustur.KentLong(kriter.BtsSicilKodu) > 0)
                {
                    sql += " AND R.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }

                // Unlike the sicil bounds, the date bounds are always appended, so both
                // BslIslemTarihi and BtsIslemTarihi must be given.
                sql += @" AND T.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIslemTarihi) + @"
                     AND T.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIslemTarihi);

                sql += " GROUP BY T.VERGIADI,R.FIYATGRUBUADI ";
            }
            else
            {

                // Each CTE repeats the same sicil filter and filters by date on its own column:
                // TAHAKKUK uses TAHAKKUKTARIHI, IPTAL uses IPTALTARIHI and TAHSILAT uses
                // ODEMETARIHI. Because those date conditions sit in WHERE on the joined T side, a
                // group with no T row in the range drops out of that CTE entirely.
                sql = @"WITH TAHAKKUK AS (SELECT V.VERGIADI, V.FIYATGRUBUADI, NVL(SUM(T.TOPLAM),0) TAHAKKUK
                                                         
                            FROM V_REKLAMBEYANDAKIREKLAMLAR V
                            LEFT JOIN V_BVKTAHAKKUKDETAY T ON V.BVKBEYANID = T.BVKBEYANID
                                                           AND V.SBTVERGIKALEMIID=T.SBTVERGIKALEMIID
                                                           AND V.REKLAMSIRA=T.BEYANALTSIRA
                            
                            WHERE V.BVKBEYANID>0";

                if (ObjeDonustur.KentLong(kriter.BslSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }

                if (ObjeDonustur.KentLong(kriter.BtsSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }

                sql += @" AND T.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIslemTarihi) + @"
                     AND T.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIslemTarihi);

                // This fragment closes the TAHAKKUK CTE with its parenthesis and comma and opens
                // IPTAL. The appends must stay in this order for the WITH clause to stay valid.
                sql += @" GROUP BY V.VERGIADI, V.FIYATGRUBUADI 
                          ORDER BY V.VERGIADI, V.FIYATGRUBUADI ), 
                            
                        IPTAL AS (SELECT V.VERGIADI, V.FIYATGRUBUADI, NVL(SUM(T.IPTALTOPLAM),0) IPTAL
                                                         
                            FROM V_REKLAMBEYANDAKIREKLAMLAR V
                            LEFT JOIN V_BVKTAHAKKUKIPTAL T ON V.BVKBEYANID = T.BVKBEYANID
                                                           AND V.SBTVERGIKALEMIID=T.SBTVERGIKALEMIID
                                                           AND V.REKLAMSIRA=T.BEYANALTSIRA 
                            
                            WHERE V.BVKBEYANID>0";

                if (ObjeDonustur.KentLong(kriter.BslSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }

                if (ObjeDonustur.KentLong(kriter.BtsSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }

                sql += @" AND T.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIslemTarihi) + @"
                     AND T.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIslemTarihi);

                // This closes IPTAL and opens TAHSILAT, whose rows come from
                // V_BVKTAHSILATMAKBUZDETAY.
                sql += @" 
                            GROUP BY V.VERGIADI, V.FIYATGRUBUADI 
                          ORDER BY V.VERGIADI, V.FIYATGRUBUADI ),
                            
                        TAHSILAT AS (SELECT V.VERGIADI, V.FIYATGRUBUADI, NVL(SUM(T.TOPLAM),0) TAHSILAT
                                                         
                            FROM V_REKLAMBEYANDAKIREKLAMLAR V
                            LEFT JOIN V_BVKTAHSILATMAKBUZDETAY T ON V.BVKBEYANID = T.BVKBEYANID
                                                           AND V.SBTVERGIKALEMIID=T.SBTVERGIKALEMIID
                                                           AND V.REKLAMSIRA=T.BEYANALTSIRA
                            
                            WHERE V.BVKBEYANID>0";

                if (ObjeDonustur.KentLong(kriter.BslSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }

                if (ObjeDonustur.KentLong(kriter.BtsSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }

                sql += @" AND T.ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIslemTarihi) + @"
                     AND T.ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIslemTarihi);

                // TVERGIADI supplies the group keys: distinct VERGIADI and FIYATGRUBUADI pairs
                // that have a detail row with TAHAKKUKTARIHI in the range. The other CTEs are
                // joined onto these keys.
                sql += @" 
                            GROUP BY V.VERGIADI, V.FIYATGRUBUADI 
                          ORDER BY V.VERGIADI, V.FIYATGRUBUADI ),
                            
                        TVERGIADI AS ( SELECT DISTINCT(V.VERGIADI),V.FIYATGRUBUADI
                                                         
                            FROM V_REKLAMBEYANDAKIREKLAMLAR V
                            LEFT JOIN V_BVKTAHAKKUKDETAY T ON V.BVKBEYANID = T.BVKBEYANID
                                                           AND V.SBTVERGIKALEMIID=T.SBTVERGIKALEMIID
                                                           AND V.REKLAMSIRA=T.BEYANALTSIRA
                            
                            WHERE V.BVKBEYANID>0";

                if (ObjeDonustur.KentLong(kriter.BslSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
                }

                if (ObjeDonustur.KentLong(kriter.BtsSicilKodu) > 0)
                {
                    sql += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
                }

                sql += @" AND T.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIslemTarihi) + @"
                     AND T.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIslemTarihi);
                // This closes TVERGIADI, the last CTE. The main SELECT follows without a comma.
                sql += " )";



                // The left joins plus NVL turn a missing IPTAL or TAHSILAT group into 0, so a
                // group with TAHAKKUK 100 and no rows in the other two gives BAKIYE 100. WHERE
                // T.TAHAKKUK>0 keeps only groups with a positive TAHAKKUK sum.
                sql += @"
                            
                        SELECT V.VERGIADI,V.FIYATGRUBUADI,NVL(T.TAHAKKUK,0) TAHAKKUK,NVL(I.IPTAL,0) IPTAL,NVL(H.TAHSILAT,0) TAHSILAT,
                            NVL(T.TAHAKKUK,0)-NVL(I.IPTAL,0)-NVL(H.TAHSILAT,0) BAKIYE
                            
                            FROM TVERGIADI V
                            LEFT JOIN TAHAKKUK T ON V.VERGIADI=T.VERGIADI AND V.FIYATGRUBUADI=T.FIYATGRUBUADI
                            LEFT JOIN TAHSILAT H ON V.VERGIADI=H.VERGIADI AND V.FIYATGRUBUADI=H.FIYATGRUBUADI
                            LEFT JOIN IPTAL I ON V.VERGIADI=I.VERGIADI AND V.FIYATGRUBUADI=I.FIYATGRUBUADI 
                            
                            WHERE T.TAHAKKUK>0
                            ORDER BY V.VERGIADI, V.FIYATGRUBUADI ";
            }

            dt = VtIslem.ExecuteReader(sql);
            // The table name is set after the read, so callers always see the result under this
            // name.
            dt.TableName = "REKLAMKODUNAGORETAHAKKUKTAHSILAT";
            return dt;
        }
    }
}
