 /*
  * Builds one report table of numbered documents (E.SAYI > 0) for the query kind chosen by the
  * SorguTur value of an EbysSorguKriteri, and returns it inside a DataSet. Each branch starts from
  * a fixed Oracle SELECT and appends optional filters: a unit or personnel id, an inclusive
  * ISLEMTARIHI range and, in some branches, a year and month. It then runs the text through
  * BelmeRo.WS.Vt.VtIslem.ExecuteReader and adds the result under a fixed table name. SorguTur is
  * tested with separate equality checks, so at most one branch runs. Every branch turns the
  * numeric arrival type, urgency and secrecy codes into Turkish labels and builds a creator text
  * from the user name, the first-record date and the creation time.
  */
 using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using System.Data;
using System.Transactions;
using System.Web;
using System.Web.Script.Serialization;
using Ebys.Lib.CInterface;
namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        #region Rapor

        /// <summary>
        /// The result holds zero or one table, depending on SorguTur. Its name tells which query
        /// produced it: GIDEN, GELEN, CEVAP, BIRIMAYLARAGORECEVAP, BIRIMKABULBEKLEYEN,
        /// PERSONELKABUL or PERSONELCEVAP.
        /// </summary>
        public static DataSet GenelAnalizListeRapor(EbysSorguKriteri gelenDegiskenler)
        {
            // This DataSet is shared by all branches, but since only one equality test on SorguTur
            // can match, a single table is added. A SorguTur value not tested below, such as 0 or
            // 8, returns it empty rather than raising an error.
            DataSet GenelAnalizListeRaporDS = new DataSet();

            // Kind 1 reads documents directly by their own unit (E.EBYSBIRIMID joined to
            // EBYSBIRIM), limited to EVRAKTIPI 2. It does not go through any forwarding table, so
            // each document yields at most one row.
            if (gelenDegiskenler.SorguTur == 1)
            {
                // Oracle DECODE returns NULL for a code not listed, so an unknown GELISTIPI gives
                // an empty GELISTIPIADI. OLUSTURAN is built by concatenation inside a verbatim
                // string. The line breaks and indentation between the quotes become part of the
                // value: user name, a line break, "Tarih:" with the date as DD.MM.YYYY, another
                // line break, then "Saat :" and OLUSTURMASAAT. Oracle treats a NULL operand of ||
                // as empty text, so a missing user only drops the name part.
                string sql = @" SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI
            FROM EBYSEVRAK E,EBYSBIRIM B
            WHERE  E.EBYSBIRIMID=B.ID AND E.EVRAKTIPI=2 AND E.SAYI>0";
                // A unit id of zero or less means no unit filter, so every unit's documents are
                // returned. Here the filter applies to the document's own unit, unlike the
                // branches that filter on a forwarding row.
                if (gelenDegiskenler.PersonelBirimID > 0)
                {
                    sql += " AND E.EBYSBIRIMID=" + gelenDegiskenler.PersonelBirimID.ToString();
                }
                // Each date bound is optional and inclusive. Giving only one produces an
                // open-ended range. SqlVtIslem.SqlKolonEkle turns the value into the SQL text that
                // follows the comparison operator.
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }

                // ExecuteReader hands back its own table. The TableName set afterwards is the name
                // under which the table appears in the returned DataSet.
                DataTable GidenDT = new DataTable("GIDEN");
                GidenDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                GidenDT.TableName = "GIDEN";
                GenelAnalizListeRaporDS.Tables.Add(GidenDT);
            }

            // Kind 2 reaches documents through EBYSEVRAKHAVALEBIRIM. A document forwarded to
            // several units yields one row per matching forwarding row. NVL counts a NULL DURUMU
            // as 0, which fails the "= 1" test. A NULL GEREGIBILGI also fails "< 3", because a
            // comparison with NULL is never true.
            if (gelenDegiskenler.SorguTur == 2)
            {
                string sql = @" SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI
                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H
                        WHERE  H.EBYSBIRIMID=B.ID  AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 AND H.GEREGIBILGI<3";
                // The unit filter uses the forwarding row's unit (H), which is the unit joined as
                // B, not the document's own EBYSBIRIMID.
                if (gelenDegiskenler.PersonelBirimID > 0)
                {
                    sql += " AND H.EBYSBIRIMID=" + gelenDegiskenler.PersonelBirimID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }

                // The result is stored under the table name "GELEN".
                DataTable GelenDT = new DataTable("GELEN");
                GelenDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                GelenDT.TableName = "GELEN";
                GenelAnalizListeRaporDS.Tables.Add(GelenDT);
            }

            // Kind 3 combines two sources with UNION ALL. Forwarding-to-unit rows and
            // assignment-to-personnel rows are both restricted to GEREGIBILGI 2. Each source also
            // excludes documents that already have a linked EBYSEVRAK record.
            if (gelenDegiskenler.SorguTur == 3)
            {
                // The branches before this one use E.*, but this one lists explicit columns
                // because both halves of the UNION ALL must produce the same number and order of
                // columns. The outer "SELECT * FROM (" is closed only after the second half's
                // filters have been appended. The first half keeps rows whose KAPAMA is NULL or 0.
                // It also drops a document that is referenced by another document through
                // REFERANSEVRAKID or that has any personnel assignment.
                string sql = @" SELECT * FROM (SELECT  E.ID,E.ISLEMTARIHI,E.SAYI,E.SAYIYILI,E.SAYITARIHI,E.SAYISAATI,E.EBYSKURUMADI,E.KONUSU,E.EKBILGI,E.SAYIALANKULLANICIID,E.ILKKAYITKULLANICIID,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI       
                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H
                        WHERE H.EBYSBIRIMID=B.ID  
                        AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 
                        AND H.GEREGIBILGI=2
                        AND NVL(H.KAPAMA,0)=0
                        AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.REFERANSEVRAKID=E.ID ) 
                                    AND NOT EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T WHERE T.EBYSEVRAKID=E.ID ) ";
                // Filters appended at this point bind only to the first half of the union, because
                // the UNION ALL text is added after them. Moving any of these appends below the
                // union would change which half they restrict.
                if (gelenDegiskenler.PersonelBirimID > 0)
                {
                    sql += " AND H.EBYSBIRIMID=" + gelenDegiskenler.PersonelBirimID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                // UNION ALL keeps duplicates, so a document can appear once from each half. The
                // second half reads EBYSEVRAKZIMMETPERSONEL rows, joined to EBYSPERSONEL so that
                // only rows with an existing personnel record remain. NVL(H.DURUMU,0)!=2 keeps
                // rows with a NULL status, since NVL turns NULL into 0. A row is dropped when any
                // EBYSEVRAK record points to it through EBYSEVRAKZIMMETPERSONELID.
                sql += @" UNION ALL
                        SELECT  E.ID,E.ISLEMTARIHI,E.SAYI,E.SAYIYILI,E.SAYITARIHI,E.SAYISAATI,E.EBYSKURUMADI,E.KONUSU,E.EKBILGI,E.SAYIALANKULLANICIID,E.ILKKAYITKULLANICIID,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI       
                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL PR
                        WHERE  H.HAVALEEDENBIRIMID=B.ID  
                        AND E.ID=H.EBYSEVRAKID 
                        AND H.EBYSPERSONELID=PR.ID                        
                        AND E.SAYI>0
                        AND  NVL(H.DURUMU,0)!=2 
                        AND  H.GEREGIBILGI=2 
                       AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=H.ID )";


                // In the second half the unit that is joined and filtered is HAVALEEDENBIRIMID on
                // the personnel row. The same PersonelBirimID therefore matches the forwarding
                // unit here and the receiving unit in the first half.
                if (gelenDegiskenler.PersonelBirimID > 0)
                {
                    sql += " AND H.HAVALEEDENBIRIMID=" + gelenDegiskenler.PersonelBirimID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                // Closes the parenthesis opened by the outer SELECT. It must be the last text
                // added, after every filter of both halves.
                sql += " )";

                // The result is stored under the table name "CEVAP".
                DataTable CevapDT = new DataTable("CEVAP");
                CevapDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                CevapDT.TableName = "CEVAP";
                GenelAnalizListeRaporDS.Tables.Add(CevapDT);
            }

            // Kind 33 repeats the kind 3 union with the same conditions, and adds optional year
            // and month filters to each half separately.
            if (gelenDegiskenler.SorguTur == 33)
            {
                string sql = @" SELECT * FROM (SELECT  E.ID,E.ISLEMTARIHI,E.SAYI,E.SAYIYILI,E.SAYITARIHI,E.SAYISAATI,E.EBYSKURUMADI,E.KONUSU,E.EKBILGI,E.SAYIALANKULLANICIID,E.ILKKAYITKULLANICIID,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI       
                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H
                        WHERE  H.EBYSBIRIMID=B.ID  
                        AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 
                        AND H.GEREGIBILGI=2
                        AND NVL(H.KAPAMA,0)=0
                        AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.REFERANSEVRAKID=E.ID ) 
                                    AND NOT EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T WHERE T.EBYSEVRAKID=E.ID ) ";
                if (gelenDegiskenler.PersonelBirimID > 0)
                {
                    sql += " AND H.EBYSBIRIMID=" + gelenDegiskenler.PersonelBirimID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                // TO_CHAR(...,'YYYY') yields four-digit text, which Oracle compares with the
                // appended number by implicit conversion. Zero or less skips the year filter.
                if (gelenDegiskenler.Yil > 0)
                {
                    sql += " AND TO_CHAR(E.ISLEMTARIHI,'YYYY')=" + gelenDegiskenler.Yil.ToString();
                }
                // TO_NUMBER removes the leading zero of the month text, so Ay = 3 matches a month
                // rendered as '03'. Without it, the text '03' would be compared with 3 through
                // implicit conversion. Zero or less skips the month filter.
                if (gelenDegiskenler.Ay > 0)
                {
                    sql += " AND TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM'))=" + gelenDegiskenler.Ay.ToString();
                }
               
                // Everything appended from here on restricts only the personnel half. That is why
                // the unit, date, year and month filters are appended a second time below.
                sql += @" UNION ALL
                        SELECT  E.ID,E.ISLEMTARIHI,E.SAYI,E.SAYIYILI,E.SAYITARIHI,E.SAYISAATI,E.EBYSKURUMADI,E.KONUSU,E.EKBILGI,E.SAYIALANKULLANICIID,E.ILKKAYITKULLANICIID,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                         Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                         Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI       
                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL PR
                        WHERE  H.HAVALEEDENBIRIMID=B.ID  
                        AND E.ID=H.EBYSEVRAKID 
                        AND H.EBYSPERSONELID=PR.ID                        
                        AND E.SAYI>0
                        AND  NVL(H.DURUMU,0)!=2 
                        AND  H.GEREGIBILGI=2 
                       AND NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=H.ID )";


                if (gelenDegiskenler.PersonelBirimID > 0)
                {
                    sql += " AND H.HAVALEEDENBIRIMID=" + gelenDegiskenler.PersonelBirimID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                // Year and month must be repeated for this half. Otherwise the personnel rows
                // would ignore them while the unit rows obey them.
                if (gelenDegiskenler.Yil > 0)
                {
                    sql += " AND TO_CHAR(E.ISLEMTARIHI,'YYYY')=" + gelenDegiskenler.Yil.ToString();
                }
                if (gelenDegiskenler.Ay > 0)
                {
                    sql += " AND TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM'))=" + gelenDegiskenler.Ay.ToString();
                }
                // Closes the outer SELECT after the second half's last filter.
                sql += " )";

                // The result is stored under the table name "BIRIMAYLARAGORECEVAP".
                DataTable CevapDT = new DataTable("BIRIMAYLARAGORECEVAP");
                CevapDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                CevapDT.TableName = "BIRIMAYLARAGORECEVAP";
                GenelAnalizListeRaporDS.Tables.Add(CevapDT);
            }

            // Kind 4 matches kind 2 except for the status test. NVL(H.DURUMU,0)=0 selects
            // forwarding rows whose status is NULL or 0, the rows that kind 2 leaves out.
            if (gelenDegiskenler.SorguTur == 4)
            {
                string sql = @" SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI
                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H
                        WHERE  H.EBYSBIRIMID=B.ID  AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=0 AND H.GEREGIBILGI<3";
                if (gelenDegiskenler.PersonelBirimID > 0)
                {
                    sql += " AND H.EBYSBIRIMID=" + gelenDegiskenler.PersonelBirimID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                // The result is stored under the table name "BIRIMKABULBEKLEYEN".
                DataTable BirimKabulBekleyenDT = new DataTable("BIRIMKABULBEKLEYEN");
                BirimKabulBekleyenDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                BirimKabulBekleyenDT.TableName = "BIRIMKABULBEKLEYEN";
                GenelAnalizListeRaporDS.Tables.Add(BirimKabulBekleyenDT);
            }

            // Kind 5 reads personnel assignment rows whose status is NULL or 0. The inner join to
            // EBYSPERSONEL drops rows whose EBYSPERSONELID has no personnel record.
            if (gelenDegiskenler.SorguTur == 5)
            {
                string sql = @"  SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI
                        FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL H,EBYSPERSONEL PR
                        WHERE  H.HAVALEEDENBIRIMID=B.ID  
                        AND E.ID=H.EBYSEVRAKID 
                        AND H.EBYSPERSONELID=PR.ID                        
                        AND E.SAYI>0
                        AND  NVL(H.DURUMU,0)=0";
                // This branch filters by PersonelID and ignores PersonelBirimID. A PersonelID of
                // zero or less returns the matching rows for every person.
                if (gelenDegiskenler.PersonelID > 0)
                {
                    sql += " AND H.EBYSPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                DataTable PersonelKabulDT = new DataTable("PERSONELKABUL");
                PersonelKabulDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                PersonelKabulDT.TableName = "PERSONELKABUL";
                GenelAnalizListeRaporDS.Tables.Add(PersonelKabulDT);
            }

            // Kind 6 links a personnel row (Z) to its unit forwarding row (H) through
            // Z.EBYSHAVALEID. Both must be closed neither way: KAPAMA != 1, where NVL makes NULL
            // count as 0 and therefore pass. Both status conditions are also required, plus
            // E.IPTAL NULL or 0. Z.ILKKAYITKULLANICIID must match a SERVISKULLANICI row, or the
            // inner join drops the row.
            if (gelenDegiskenler.SorguTur == 6)
            {
                string sql = @"  SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI
                FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S,EBYSPERSONEL PR
                WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
                AND Z.EBYSPERSONELID=PR.ID         
                AND H.EBYSBIRIMID=B.ID
                AND Z.EBYSHAVALEID=H.ID
                AND  Z.ILKKAYITKULLANICIID=S.ID
                AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
                AND NVL(Z.GEREGIBILGI,0)=2 
                AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
                // There is no union in this query, so every condition joins one AND chain. The
                // order of these appends does not affect the result, unlike kinds 3 and 33.
                sql += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
                // The personnel filter applies to the assigned person on Z. Zero or less leaves
                // all persons in.
                if (gelenDegiskenler.PersonelID > 0)
                {
                    sql += " AND Z.EBYSPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                DataTable PersonelCevapDT = new DataTable("PERSONELCEVAP");
                PersonelCevapDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                PersonelCevapDT.TableName = "PERSONELCEVAP";
                GenelAnalizListeRaporDS.Tables.Add(PersonelCevapDT);

            }

            // Kind 7 applies the kind 6 conditions plus optional year and month filters. Its
            // GELISTIPI DECODE lists only codes 1 to 5, with 3 labelled 'Posta'. Codes 6 to 9
            // therefore give a NULL GELISTIPIADI in this table, while the other branches give a
            // label.
            if (gelenDegiskenler.SorguTur == 7)
            {
                string sql = @"SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Posta',4,'E-Posta',5,'Faks') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI
                        FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S,EBYSPERSONEL PR
                WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
                AND Z.EBYSPERSONELID=PR.ID         
                AND H.EBYSBIRIMID=B.ID
                AND Z.EBYSHAVALEID=H.ID
                AND  Z.ILKKAYITKULLANICIID=S.ID
                AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
                AND NVL(Z.GEREGIBILGI,0)=2 
                AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
                sql += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
                if (gelenDegiskenler.PersonelID > 0)
                {
                    sql += " AND Z.EBYSPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
                if (gelenDegiskenler.BslIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
                }
                if (gelenDegiskenler.BtsIslemTarihi != null)
                {
                    sql += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
                }
                // The year and month filters work as in kind 33: four-digit year text, and a month
                // number without a leading zero. Zero or less skips each filter.
                if (gelenDegiskenler.Yil > 0)
                {
                    sql += " AND TO_CHAR(E.ISLEMTARIHI,'YYYY')=" + gelenDegiskenler.Yil.ToString();
                }
                if (gelenDegiskenler.Ay > 0)
                {
                    sql += " AND TO_NUMBER(TO_CHAR(E.ISLEMTARIHI,'MM'))=" + gelenDegiskenler.Ay.ToString();
                }
                // This table uses the name "PERSONELCEVAP", the same as kind 6. Only one branch
                // runs per call, so the two never meet in one DataSet.
                DataTable PersonelCevapDT = new DataTable("PERSONELCEVAP");
                PersonelCevapDT = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                PersonelCevapDT.TableName = "PERSONELCEVAP";
                GenelAnalizListeRaporDS.Tables.Add(PersonelCevapDT);

            }

            // Returns the DataSet with the single table produced by the matching branch, or with
            // no tables when SorguTur matched none.
            return GenelAnalizListeRaporDS;
        }

        #endregion

    }
}
