/*
 * Builds filtered report queries over the decision table YAZIENCUMEN and the agenda table
 * YAZIENCUMENGUNDEM. Each method starts from a base SELECT ending in WHERE A.ID>0, so every
 * optional criterion from the shared EcumenMeclisSorguKriteri can be appended as another " AND
 * ..." clause in turn. The finished SQL text runs through VtIslem.ExecuteReader, and the DataTable
 * it returns is named after its source table before being handed back.
 */
using BelmeRo.WS.Vt;
using System;
using System.Data;
using Kent.Common;
using EncumenMeclis.Lib.CInterface;
using BelmeRo.Lib.Vt;

namespace EncumenMeclis.WS.CRapor
{
    public class EncumenMeclisRaporlarCI
    {
        /// <summary>
        /// Returns decision rows that match every supplied criterion, ordered by year and then
        /// code. Criteria left at zero, null or empty add no clause. The decision type is the
        /// exception: it adds a filter whenever it converts to 0, 1 or 2.
        /// </summary>
        public static DataTable EncumenMeclisListesi(EcumenMeclisSorguKriteri gelenDegiskenler)
        {

            var V1 = new VtBaglan();
            V1.Open();

            DataTable Sd;

            // DECODE maps type 1 to 'Encümen' and type 2 to 'Meclis'; any other value, including
            // null, gives a null KARARTIPIADI. The scalar subquery fetches the unit name for each
            // row and yields null when SBTBIRIMID has no match in SBTBIRIM.
            var Sql = "SELECT A.*,DECODE(A.KARARTIPI,1,'Encümen',2,'Meclis') AS KARARTIPIADI,(SELECT ADI FROM SBTBIRIM WHERE ID=A.SBTBIRIMID) AS BIRIMADI FROM YAZIENCUMEN A  WHERE A.ID>0 ";
            V1.CmdIslem.CommandText = Sql;
            V1.Close();

            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YIL=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Yil);
            }
            // NVL counts a null KARARTIPI as 0, so type 0 also matches rows that have no type. A
            // type that converts to, say, 3 hits none of the three branches, which leaves the type
            // unfiltered.
            if (ObjeDonustur.KentInt(gelenDegiskenler.KararTipi) == 0)
            {
                Sql += " AND NVL(A.KARARTIPI,0) =0";
            }
            if (ObjeDonustur.KentInt(gelenDegiskenler.KararTipi) == 1)
            {
                Sql += " AND NVL(A.KARARTIPI,0) =1";
            }
            if (ObjeDonustur.KentInt(gelenDegiskenler.KararTipi) == 2)
            {
                Sql += " AND NVL(A.KARARTIPI,0) =2";

            }
            // Only an empty string skips a text filter, so callers must pass non-null text. The
            // input is uppercased and its single quotes are doubled. NLS_UPPER with the XTURKISH
            // sort folds the column with Turkish rules, and LIKE '%...%' makes it a substring
            // match, so 'yol' finds 'KARAYOLU'.
            if (gelenDegiskenler.Konusu != "")
            {
                Sql = Sql + " AND NLS_UPPER(A.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.Konusu.ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.KararOzeti != "")
            {
                Sql = Sql + " AND NLS_UPPER(A.KARAROZU,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.KararOzeti.ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.Icerik != "")
            {
                Sql = Sql + " AND NLS_UPPER(A.KARARTEXT,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.Icerik.ToUpper().Replace("'", "''") + "%'";
            }
            // The two dates are inclusive bounds, and either one may be given alone to get an
            // open-ended range.
            if (gelenDegiskenler.KararTarihi1 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KararTarihi1);
            }
            if (gelenDegiskenler.KararTarihi2 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KararTarihi2);
            }
            if (gelenDegiskenler.GeldigiBirim > 0)
            {
                Sql = Sql + " AND A.SBTBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GeldigiBirim);
            }
            // Ordering by YIL, then KODU, lists each year's decisions by code, with both types
            // interleaved within a year.
            Sql += " ORDER BY A.YIL,A.KODU";
            Sd = new DataTable("YAZIENCUMEN");
            Sd = VtIslem.ExecuteReader(Sql);
            // The name is set on the table that ExecuteReader returns, so callers always see
            // YAZIENCUMEN as its TableName.
            Sd.TableName = "YAZIENCUMEN";

            return Sd;

        }

        /// <summary>
        /// Same query shape, but for agenda rows. The date bounds apply to TARIHI, and a
        /// meeting-place filter takes the place of the subject, summary and unit filters. No
        /// unit-name column is added.
        /// </summary>
        public static DataTable EncumenMeclisGundemListesi(EcumenMeclisSorguKriteri gelenDegiskenler)
        {

            var V1 = new VtBaglan();
            V1.Open();

            DataTable Sd;

            var Sql = "SELECT A.*,DECODE(A.KARARTIPI,1,'Encümen',2,'Meclis') AS KARARTIPIADI FROM YAZIENCUMENGUNDEM A  WHERE A.ID>0 ";
            V1.CmdIslem.CommandText = Sql;
            V1.Close();

            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YIL=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Yil);
            }
            if (ObjeDonustur.KentInt(gelenDegiskenler.KararTipi) == 0)
            {
                Sql += " AND NVL(A.KARARTIPI,0) =0";
            }
            if (ObjeDonustur.KentInt(gelenDegiskenler.KararTipi) ==1)
            {
                Sql += " AND NVL(A.KARARTIPI,0) =1";
            }
            if (ObjeDonustur.KentInt(gelenDegiskenler.KararTipi) == 2)
            {
                Sql += " AND NVL(A.KARARTIPI,0) =2";

            }
            if (gelenDegiskenler.Icerik != "")
            {
                Sql = Sql + " AND NLS_UPPER(A.KARARTEXT,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.Icerik.ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.KararTarihi1 != null)
            {
                // Agenda rows keep their date in TARIHI, so KararTarihi1 and KararTarihi2 bound
                // that column here.
                Sql = Sql + " AND A.TARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KararTarihi1);
            }
            if (gelenDegiskenler.KararTarihi2 != null)
            {
                Sql = Sql + " AND A.TARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KararTarihi2);
            }
            // ToplantiYeri follows the same rule as the other text filters: an empty string skips
            // the filter, and null is not accepted.
            if (gelenDegiskenler.ToplantiYeri != "")
            {
                Sql = Sql + " AND NLS_UPPER(A.TOPLANTIYERI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.ToplantiYeri.ToUpper().Replace("'", "''") + "%'";
            }

            Sql += " ORDER BY A.YIL,A.KODU";
            Sd = new DataTable("YAZIENCUMENGUNDEM");
            Sd = VtIslem.ExecuteReader(Sql);
            Sd.TableName = "YAZIENCUMENGUNDEM";

            return Sd;

        }
    }
}
