/*
 * Builds Oracle report queries over folder plan records, user login logs and system action logs,
 * and runs each through VtIslem.ExecuteReader. Every base query ends its WHERE clause with an ID>0
 * condition, so each optional filter can be appended as an AND clause. Numeric criteria apply only
 * when greater than zero, and dates only when not null. Each method returns a new DataSet holding
 * one renamed table. SistemLogRapor passes the comma-separated action list through
 * GuvenliIdListesi before placing it in an IN clause.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;
using System;
using System.Data;
using System.Linq;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        #region DosyaTasnifPlanı
        public static DataSet DosyaTasnifPlanıRapor(EbysDosyaTasnifPlaniKriteri gelenDegiskenler)
        {
            var d = new DataSet();
            // The (+) outer join keeps records whose creator ID has no matching user; Oracle
            // treats the null name as empty in ||, so OLUSTURAN then holds only the line break and
            // date text.
            var sql = " SELECT  A.*, S.ADI||' \r\n            Tarih:'||TO_CHAR(A.ILKKAYITTARIHI,'DD.MM.YYYY') AS OLUSTURAN\r\n            FROM EBYSSDP A,SERVISKULLANICI S WHERE A.ILKKAYITKULLANICIID=S.ID(+) AND  A.ID>0  ";

            // Zero or a negative value leaves the type unfiltered; the same rule holds for the
            // user and GIZLILIK criteria below.
            if (gelenDegiskenler.KlasorTur > 0)
            {
                sql += " AND A.TUR=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KlasorTur);
            }

            if (gelenDegiskenler.KullaniciIdler > 0)
            {
                sql += " AND A.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);
            }
            // Opening and closing dates each form an inclusive range, and either end may be left
            // null to keep that side open.
            if (gelenDegiskenler.BslAcmaTarihi != null)
            {
                sql += " AND A.ACILISTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslAcmaTarihi);
            }
            if (gelenDegiskenler.BtsAcmaTarihi != null)
            {
                sql += " AND A.ACILISTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsAcmaTarihi);
            }

            if (gelenDegiskenler.BslKapamaTarihi != null)
            {
                sql += " AND A.KAPANISTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslKapamaTarihi);
            }
            if (gelenDegiskenler.BtsKapamaTarihi != null)
            {
                sql += " AND A.KAPANISTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsKapamaTarihi);
            }

            if (gelenDegiskenler.GuvenlikSeviyesi > 0)
            {
                sql += " AND A.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GuvenlikSeviyesi);
            }
            var dtsdp = new DataTable("SDP");
            // The table returned here replaces the one created above, so the name is set again
            // afterwards for the DataSet to hold a table called SDP.
            dtsdp = VtIslem.ExecuteReader(sql);
            dtsdp.TableName = "SDP";
            d.Tables.Add(dtsdp);
            return d;
        }
        #endregion
        #region Sistem giriş çıkış raporu
        public static DataSet SistemeGirisLogRapor(LogSorguKriteri gelenDegiskenler)
        {
            var d = new DataSet();
            var sql = "SELECT K.ADI,L.SISTEMTARIHI,TO_CHAR(L.SISTEMTARIHI,'HH24:MI:SS') AS SAAT,L.IPADRES,L.MACID FROM SERVISKULLANICI K,DORLEZALOG.SERVISLINK L\r\n            WHERE L.KULLANICIID=K.ID AND L.ID>0";
            if (gelenDegiskenler.BslTarihi != null)
            {
                sql += " AND L.SISTEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTarihi);
            }
            if (gelenDegiskenler.BtsTarihi != null)
            {
                // Here the raw timestamp is compared, unlike the TRUNC comparisons in
                // SistemLogRapor.
                sql += " AND L.SISTEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTarihi);
            }
            if (gelenDegiskenler.KullaniciIdler > 0)
            {
                sql += " AND L.KULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);
            }
            // ORDER BY must come after every appended filter.
            sql += " ORDER BY L.SISTEMTARIHI";
            var dt = new DataTable("SERVISLINK");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "SERVISLINK";
            d.Tables.Add(dt);
            return d;
        }
        public static DataSet SistemLogRapor(LogSorguKriteri gelenDegiskenler)
        {
            var d = new DataSet();
            var sql = "SELECT TO_CHAR(K.ID) AS ID,K.*,L.ADI AS KULLANICIADI,TO_CHAR(K.ILKKAYITTARIHI,'DD-MM-YYYY HH24:MI:SS') AS TARIH,FN_EBYSLOGISLEMTUR(K.AKSIYON) AS ISLEMADI FROM EBYSLOG K,SERVISKULLANICI L\r\n            WHERE K.ILKKAYITKULLANICIID=L.ID AND  K.ID>0";
            // The action filter is skipped when it is unset, empty, or has no part that parses
            // as a number.
            var islemIdler = GuvenliIdListesi(gelenDegiskenler.IslemTipIDler);
            if (islemIdler != "")
            {
                sql += " AND K.AKSIYON IN(" + islemIdler + ")";
            }
            if (gelenDegiskenler.BslTarihi != null)
            {
                // TRUNC compares by calendar day, so a row at 15:30 on the end date still passes
                // the upper bound when that bound is the date at midnight.
                sql += " AND TRUNC(K.ILKKAYITTARIHI)>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTarihi);
            }
            if (gelenDegiskenler.BtsTarihi != null)
            {
                sql += " AND TRUNC(K.ILKKAYITTARIHI)<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTarihi);
            }
            if (gelenDegiskenler.KullaniciIdler > 0)
            {
                sql += " AND K.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);
            }
            sql += " ORDER BY K.ILKKAYITTARIHI";
            var dt = new DataTable("SERVISLINK");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "SERVISLINK";
            d.Tables.Add(dt);
            return d;
        }

        /// <summary>
        /// Splits on commas, trims each part and keeps those that long.TryParse accepts, rejoined
        /// with commas: " 3, x,12 ,,-4" gives "3,12,-4", null gives an empty string, and duplicates
        /// such as "5,5" stay.
        /// </summary>
        private static string GuvenliIdListesi(string idler)
        {
            var sayilar = (idler ?? "").Split(',')
                .Select(x =>
                {
                    long deger;
                    return long.TryParse(x.Trim(), out deger) ? (long?)deger : null;
                })
                .Where(x => x.HasValue)
                .Select(x => x.Value.ToString());
            return String.Join(",", sayilar);
        }
        #endregion
    }
}
