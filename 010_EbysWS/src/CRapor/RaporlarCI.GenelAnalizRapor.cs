/*
 * Builds an analysis report as a DataSet of eight tables, each filled by one Oracle query that
 * counts EBYSEVRAK rows per unit (EBYSBIRIM) or per person (EBYSPERSONEL). The method first
 * reduces the caller's unit id list to digits and commas with the private helper. It then builds
 * each query by appending the same optional filters, a unit id list and an inclusive date range on
 * E.ISLEMTARIHI, before the query's GROUP BY. Each query runs through its own ExecuteReader call,
 * the returned table is renamed, and all eight tables are added to the DataSet at the end in a
 * fixed order.
 */
namespace Ebys.WS.CRapor
{
    using Ebys.Lib.CInterface;
    using System;
    using System.Data;
    using System.Text;

    public partial class RaporlarCI
    {
        /// <summary>
        /// Keeps only the characters 0-9 and comma from the input, then trims commas from both
        /// ends, so the result can be placed directly inside an SQL IN(...) list. Null or empty
        /// input returns an empty string, which the caller treats as "no unit filter".
        /// </summary>
        private static string IdListesiTemizleBosDon(string idler)
        {
            if (string.IsNullOrEmpty(idler))
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in idler)
            {
                // Every other character is dropped rather than rejected, so a minus sign or a
                // space disappears without an error; for example "-3" becomes "3".
                if ((ch >= '0' && ch <= '9') || ch == ',')
                {
                    sb.Append(ch);
                }
            }
            // Only the ends are trimmed. For example, " 12, 5a,,7," keeps "12,5,,7," and the trim
            // then yields "12,5,,7", so the doubled interior comma stays. Input with no digits or
            // commas, such as "abc", yields "".
            return sb.ToString().Trim(',');
        }

        /// <summary>
        /// The eight queries share no results with one another. They only share birimIDler and the
        /// two optional date bounds, which are read from gelenDegiskenler each time a filter is
        /// appended.
        /// </summary>
        public static DataSet GenelAnalizRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dsRapor = new DataSet();
            // gelenDegiskenler is dereferenced here without a check, so a null argument throws
            // NullReferenceException before any query runs.
            string birimIDler = IdListesiTemizleBosDon(gelenDegiskenler.BirimIDler);
            DataTable dt = new DataTable("GIDEN");
            // First query: counts EBYSEVRAK rows with EVRAKTIPI 2 and SAYI above 0 per unit,
            // joined on the document's own EBYSBIRIMID.
            string kmt = " SELECT B.ID,B.ADI,count(*) AS SAYI\r\n            FROM EBYSEVRAK E,EBYSBIRIM B\r\n            WHERE E.EBYSBIRIMID=B.ID AND E.EVRAKTIPI=2 AND E.SAYI>0";
            // An empty id list adds no IN clause, so every unit is counted. In this first query
            // the list is matched against E.EBYSBIRIMID, while the later queries match it against
            // a column of the joined table.
            if (birimIDler != "")
            {
                kmt = kmt + " AND E.EBYSBIRIMID IN(" + birimIDler + ")";
            }
            // Each date bound is optional and applied on its own, and both bounds include their
            // endpoint (>= and <=). With neither bound set, no date condition is added. The SQL
            // text of each bound comes from SqlKolonEkle.
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                kmt = kmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                kmt = kmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            // GROUP BY must come last, after all WHERE conditions have been appended.
            kmt = kmt + " GROUP BY B.ID,B.ADI";
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(kmt);
            // The table returned by ExecuteReader replaces the one created above, so the name is
            // set again here. DataSet.Tables.Add throws on duplicate table names, so each of the
            // eight tables needs its own name.
            dt.TableName = "GIDEN";
            DataTable dtGelen = new DataTable("GELEN");
            // Counts joined rows, not distinct documents. One document with two
            // EBYSEVRAKHAVALEBIRIM rows for the same unit adds 2 to that unit's SAYI. The count is
            // taken on H.EBYSBIRIMID, with rows kept where DURUMU (null read as 0) is 1 and
            // GEREGIBILGI is below 3.
            string kmt2 = " SELECT B.ID,B.ADI ,COUNT(*) AS SAYI\r\n                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H\r\n                        WHERE  H.EBYSBIRIMID=B.ID  AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 AND H.GEREGIBILGI<3";
            if (birimIDler != "")
            {
                kmt2 = kmt2 + " AND H.EBYSBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                kmt2 = kmt2 + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                kmt2 = kmt2 + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            kmt2 = kmt2 + " GROUP BY B.ID,B.ADI";
            dtGelen = BelmeRo.WS.Vt.VtIslem.ExecuteReader(kmt2);
            dtGelen.TableName = "GELEN";
            DataTable dtCevap = new DataTable("CEVAP");
            // Opens "FROM (" around a UNION ALL of two branches, and the outer COUNT(*) counts
            // both branches together. The first branch takes H rows with DURUMU 1, GEREGIBILGI 2
            // and KAPAMA null or 0. It drops any document that is referenced by another EBYSEVRAK
            // through REFERANSEVRAKID or that has any EBYSEVRAKZIMMETPERSONEL row.
            string cevapKmt = " SELECT ID,ADI,COUNT(*) AS SAYI FROM (SELECT B.ID,B.ADI \r\n                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H\r\n                        WHERE  H.EBYSBIRIMID=B.ID  \r\n                        AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 \r\n                        AND H.GEREGIBILGI=2\r\n                        AND NVL(H.KAPAMA,0)=0\r\n                        AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.REFERANSEVRAKID=E.ID ) \r\n                                    AND NOT EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T WHERE T.EBYSEVRAKID=E.ID ) ";
            if (birimIDler != "")
            {
                cevapKmt = cevapKmt + " AND H.EBYSBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                cevapKmt = cevapKmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                cevapKmt = cevapKmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            // The second branch attributes each EBYSEVRAKZIMMETPERSONEL row to
            // H.HAVALEEDENBIRIMID. A null DURUMU passes the != 2 test because NVL turns it into 0.
            // UNION ALL keeps duplicates, so if unit 5 has 3 rows in the first branch and 2 in the
            // second, its SAYI is 5.
            cevapKmt = cevapKmt + " UNION ALL\r\n                        SELECT B.ID,B.ADI \r\n                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL PR\r\n                        WHERE  H.HAVALEEDENBIRIMID=B.ID  \r\n                        AND E.ID=H.EBYSEVRAKID \r\n                        AND H.EBYSPERSONELID=PR.ID                        \r\n                        AND E.SAYI>0\r\n                        AND  NVL(H.DURUMU,0)!=2 \r\n                        AND NVL(H.KAPAMA,0)=0\r\n                        AND  H.GEREGIBILGI=2 \r\n                       AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=H.ID )";
            if (birimIDler != "")
            {
                // The second branch filters on HAVALEEDENBIRIMID, not EBYSBIRIMID, because its
                // unit join goes through that column.
                cevapKmt = cevapKmt + " AND H.HAVALEEDENBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                cevapKmt = cevapKmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                cevapKmt = cevapKmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            cevapKmt = cevapKmt + " ) GROUP BY ID,ADI";
            dtCevap = BelmeRo.WS.Vt.VtIslem.ExecuteReader(cevapKmt);
            dtCevap.TableName = "CEVAP";
            DataTable dtAy = new DataTable("AYLARCEVAP");
            string ayKmt = " SELECT ID,YIL,AY1,AY,ADI,COUNT(*) AS SAYI FROM (SELECT B.ID,TO_CHAR(E.ISLEMTARIHI,'YYYY') AS YIL,TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')) AS AY1 ,DECODE(TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')),1,'Ocak',2,'Şubat',3,'Mart',4,'Nisan',5,'Mayıs',6,'Haziran',7,'Temmuz',8,'Ağustos',9,'Eylül',10,'Ekim',11,'Kasım',12,'Aralık') AS AY,B.ADI \r\n                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H\r\n                        WHERE  H.EBYSBIRIMID=B.ID  \r\n                        AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 \r\n                        AND H.GEREGIBILGI=2\r\n                        AND NVL(H.KAPAMA,0)=0\r\n                        AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.REFERANSEVRAKID=E.ID ) \r\n                                    AND NOT EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T WHERE T.EBYSEVRAKID=E.ID ) ";
            if (birimIDler != "")
            {
                ayKmt = ayKmt + " AND H.EBYSBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                ayKmt = ayKmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                ayKmt = ayKmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            // The second branch must list the same columns in the same order as the first (ID,
            // YIL, AY1, AY, ADI), because UNION ALL matches columns by position.
            ayKmt = ayKmt + " UNION ALL\r\n                        SELECT B.ID,TO_CHAR(E.ISLEMTARIHI,'YYYY') AS YIL ,TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')) AS AY1,DECODE(TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')),1,'Ocak',2,'Şubat',3,'Mart',4,'Nisan',5,'Mayıs',6,'Haziran',7,'Temmuz',8,'Ağustos',9,'Eylül',10,'Ekim',11,'Kasım',12,'Aralık') AS AY,B.ADI \r\n                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL PR\r\n                        WHERE  H.HAVALEEDENBIRIMID=B.ID  \r\n                        AND E.ID=H.EBYSEVRAKID \r\n                        AND H.EBYSPERSONELID=PR.ID                        \r\n                        AND E.SAYI>0\r\n                        AND  NVL(H.DURUMU,0)!=2 \r\n                        AND NVL(H.KAPAMA,0)=0\r\n                        AND  H.GEREGIBILGI=2 \r\n                       AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=H.ID )";
            if (birimIDler != "")
            {
                ayKmt = ayKmt + " AND H.HAVALEEDENBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                ayKmt = ayKmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                ayKmt = ayKmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            // One output row per unit per year-month. A unit with no matching rows in some month
            // has no row for that month.
            ayKmt = ayKmt + " ) GROUP BY ID,YIL,AY1,AY,ADI ";
            dtAy = BelmeRo.WS.Vt.VtIslem.ExecuteReader(ayKmt);
            dtAy.TableName = "AYLARCEVAP";
            DataTable dtBirimKabul = new DataTable("BIRIMKABULBEKLEYEN");
            string kmt3 = " SELECT B.ID,B.ADI ,COUNT(*) AS SAYI\r\n                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H\r\n                        WHERE  H.EBYSBIRIMID=B.ID  AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=0 AND H.GEREGIBILGI<3";
            if (birimIDler != "")
            {
                kmt3 = kmt3 + " AND H.EBYSBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                kmt3 = kmt3 + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                kmt3 = kmt3 + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            kmt3 = kmt3 + " GROUP BY B.ID,B.ADI";
            dtBirimKabul = BelmeRo.WS.Vt.VtIslem.ExecuteReader(kmt3);
            dtBirimKabul.TableName = "BIRIMKABULBEKLEYEN";
            DataTable dtPersonelKabul = new DataTable("PERSONELKABUL");
            // Groups by person, using the display name built as ADI, a space, then SOYADI. Only
            // zimmet rows with DURUMU null or 0 are kept. The inner join to EBYSBIRIM on
            // HAVALEEDENBIRIMID drops rows whose unit id has no EBYSBIRIM match.
            string personelKabulKmt = "  SELECT PR.ID,PR.ADI||' '||PR.SOYADI AS ADI,COUNT(*) AS SAYI\r\n                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL PR\r\n                        WHERE  H.HAVALEEDENBIRIMID=B.ID  \r\n                        AND E.ID=H.EBYSEVRAKID \r\n                        AND H.EBYSPERSONELID=PR.ID                        \r\n                        AND E.SAYI>0\r\n                        AND  NVL(H.DURUMU,0)=0";
            if (birimIDler != "")
            {
                personelKabulKmt = personelKabulKmt + " AND H.HAVALEEDENBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                personelKabulKmt = personelKabulKmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                personelKabulKmt = personelKabulKmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            // The GROUP BY repeats the whole concatenation expression, because Oracle does not
            // accept the ADI alias there.
            personelKabulKmt = personelKabulKmt + " GROUP BY PR.ID,PR.ADI||' '||PR.SOYADI";
            dtPersonelKabul = BelmeRo.WS.Vt.VtIslem.ExecuteReader(personelKabulKmt);
            dtPersonelKabul.TableName = "PERSONELKABUL";
            DataTable dtPersonelCevap = new DataTable("PERSONELCEVAP");
            // Reaches the person through the unit assignment: Z.EBYSHAVALEID links each zimmet row
            // to its H row. The inner join on SERVISKULLANICI drops zimmet rows whose
            // ILKKAYITKULLANICIID has no match. Both KAPAMA columns pass when they are null or any
            // value other than 1. This query filters on EVRAKTIPI and IPTAL and does not test
            // E.SAYI, unlike the queries above.
            string personelCevapKmt = "  SELECT PR.ID,PR.ADI||' '||PR.SOYADI AS ADI,COUNT(*) AS SAYI\r\n            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S,EBYSPERSONEL PR\r\n            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0\r\n            AND Z.EBYSPERSONELID=PR.ID         \r\n            AND H.EBYSBIRIMID=B.ID\r\n            AND Z.EBYSHAVALEID=H.ID\r\n            AND  Z.ILKKAYITKULLANICIID=S.ID\r\n            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1\r\n            AND NVL(Z.GEREGIBILGI,0)=2 \r\n            AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
            // Drops a zimmet row once any EBYSEVRAK points back to it through
            // EBYSEVRAKZIMMETPERSONELID.
            personelCevapKmt = personelCevapKmt + " AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            if (birimIDler != "")
            {
                personelCevapKmt = personelCevapKmt + " AND H.EBYSBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                personelCevapKmt = personelCevapKmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                personelCevapKmt = personelCevapKmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            personelCevapKmt = personelCevapKmt + " GROUP BY PR.ID,PR.ADI||' '||PR.SOYADI";
            dtPersonelCevap = BelmeRo.WS.Vt.VtIslem.ExecuteReader(personelCevapKmt);
            dtPersonelCevap.TableName = "PERSONELCEVAP";
            DataTable dtPersonelAy = new DataTable("PERSONELAYLARAGORECEVAP");
            string personelAyKmt = "  SELECT PR.ID,TO_CHAR(E.ISLEMTARIHI,'YYYY') AS YIL ,TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')) AY1,DECODE(TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')) ,1,'Ocak',2,'Şubat',3,'Mart',4,'Nisan',5,'Mayıs',6,'Haziran',7,'Temmuz',8,'Ağustos',9,'Eylül',10,'Ekim',11,'Kasım',12,'Aralık') AS AY,PR.ADI||' '||PR.SOYADI AS ADI,COUNT(*) AS SAYI\r\n            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S,EBYSPERSONEL PR\r\n            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0\r\n            AND Z.EBYSPERSONELID=PR.ID         \r\n            AND H.EBYSBIRIMID=B.ID\r\n            AND Z.EBYSHAVALEID=H.ID\r\n            AND  Z.ILKKAYITKULLANICIID=S.ID\r\n            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1\r\n            AND NVL(Z.GEREGIBILGI,0)=2 \r\n            AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
            personelAyKmt = personelAyKmt + " AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            if (birimIDler != "")
            {
                personelAyKmt = personelAyKmt + " AND H.EBYSBIRIMID IN(" + birimIDler + ")";
            }
            if (gelenDegiskenler.BslIslemTarihi.HasValue)
            {
                personelAyKmt = personelAyKmt + " AND E.ISLEMTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi.HasValue)
            {
                personelAyKmt = personelAyKmt + " AND E.ISLEMTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }
            // Every non-aggregated select expression, including the full DECODE, is repeated here
            // in the same form. Changing one of them in the SELECT without changing it here makes
            // Oracle reject the query.
            personelAyKmt = personelAyKmt + " GROUP BY PR.ID,TO_CHAR(E.ISLEMTARIHI,'YYYY') ,TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')),DECODE(TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM')) ,1,'Ocak',2,'Şubat',3,'Mart',4,'Nisan',5,'Mayıs',6,'Haziran',7,'Temmuz',8,'Ağustos',9,'Eylül',10,'Ekim',11,'Kasım',12,'Aralık'),PR.ADI||' '||PR.SOYADI ";
            dtPersonelAy = BelmeRo.WS.Vt.VtIslem.ExecuteReader(personelAyKmt);
            dtPersonelAy.TableName = "PERSONELAYLARAGORECEVAP";
            // Tables are added in the order the queries ran, so position 0 is GIDEN and position 7
            // is PERSONELAYLARAGORECEVAP. A consumer may read the tables either by index or by
            // name.
            dsRapor.Tables.Add(dt);
            dsRapor.Tables.Add(dtGelen);
            dsRapor.Tables.Add(dtCevap);
            dsRapor.Tables.Add(dtAy);
            dsRapor.Tables.Add(dtBirimKabul);
            dsRapor.Tables.Add(dtPersonelKabul);
            dsRapor.Tables.Add(dtPersonelCevap);
            dsRapor.Tables.Add(dtPersonelAy);
            // Each table reflects the moment its own query ran, because the eight reads are
            // separate calls.
            return dsRapor;
        }
    }
}
