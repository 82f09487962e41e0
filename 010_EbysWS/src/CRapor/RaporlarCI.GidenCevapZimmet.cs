/*
 * Builds and runs Oracle queries for outgoing-document lists that involve personnel assignments:
 * documents waiting for a reply, assignments sent but not yet accepted, and assignments returned.
 * Three methods run a query that yields only document IDs and add the resulting table to the
 * caller's DataSet. Each of the three has a BILGI counterpart that applies the same filters but
 * selects the full document row plus label and "name, Tarih, Saat" text columns, and returns the
 * table instead. A further BILGI method lists reply-pending assignments held by other staff of the
 * requester's unit. Criteria values from EbysSorguKriteri go through SqlVtIslem.SqlKolonEkle
 * before being appended, and VtIslem.ExecuteReader runs each finished string.
 */
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Data;
using Ebys.Lib.CInterface;
using System;
using Ebys.Lib;
using System.Text.RegularExpressions;
using BelmeRo.Lib;
using Oracle.DataAccess.Client;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Returns assignments with GEREGIBILGI 2 (the value DECODE labels 'GEREĞİNE') and status 1
        /// that are not closed on either the transfer or the assignment. The transfer must be to
        /// the requester's unit and the holder must be anyone but the requester. The joins are
        /// inner, so a row survives only if the unit, assignment and user rows all exist. The table
        /// is returned without being added to any DataSet.
        /// </summary>
        private static DataTable GidenPersonelinCevapVerileceklerBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sqlx = "";

            // Codes outside the DECODE lists give NULL, for example GELISTIPI 6 gives 'KEP' and 10
            // gives NULL. In OLUSTURAN the line break and indentation inside the quoted literal
            // become part of the text, so reindenting this C# string changes what is shown. Oracle
            // treats a NULL name in || as empty, which leaves "Tarih:..." in place.
            sqlx += @"  SELECT E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,Z.ZIMMETTARIHI AS HAVALETARIHI,Z.ZIMMETSAAT AS HAVALESAAT,Z.DURUMTARIH,Z.DURUMSAAT,Z.IADEACIKLAMASI,H.EBYSBIRIMID AS HAVALEBIRIMID,
           (SELECT COUNT(*) FROM EBYSEVRAKZIMMETPERSONEL H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 ) AS ZIMMETSAYISI,Z.ID AS ZIMMIETID,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            '||(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID)  AS HAVALEEDEN,DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,'ZIMMET' AS HAVALESEKLI,
            (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=Z.EBYSPERSONELID)  AS CEVAPVERECEKPERSONEL
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND Z.EBYSHAVALEID=H.ID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
            AND NVL(Z.GEREGIBILGI,0)=2 
            AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
            // Drops any assignment that some EBYSEVRAK row already points to through
            // EBYSEVRAKZIMMETPERSONELID, so an assignment leaves the list as soon as such a
            // document exists.
            sqlx += " AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            sqlx += @" AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            // The != keeps the requester's own assignments out of this list;
            // GidenCevapVerileceklerBILGI lists those with =.
            sqlx += @" AND Z.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

           

            DataTable tablo = new DataTable("PERSONELDE_CEVAP_BEKLEYEN");
            // The DataTable built on the line above is replaced by the reader's result, which is
            // why the name is set again on the returned table.
            tablo = VtIslem.ExecuteReader(sqlx);
            tablo.TableName = "PERSONELDE_CEVAP_BEKLEYEN";

         

            return tablo;

        }
        /// <summary>
        /// Adds EVRAK_CEVAP_VERILECEKLER with the columns ID, HAVALEBIRIMID and ZIMMETSAYISI, built
        /// from two or three UNION ALL branches. Every branch must keep the same column count and
        /// compatible types. UNION ALL keeps duplicates, so a document matched by two branches
        /// appears twice.
        /// </summary>
        private static void GidenCevapVerilecekler(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string sqlx = "";
            // Manager branch: transfers to the requester's unit with GEREGIBILGI 2 and status 1,
            // not closed, that have not been assigned on. It goes first and ends with UNION ALL so
            // that the personal branches follow it. When YoneticiMi is not 1, the query starts
            // directly at the personal branch.
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                // ZIMMETSAYISI adds assignment rows tied to a transfer to unit-transfer rows with
                // ZIMMET=1, skipping IADEGIZLE=1 in both. Inside these subqueries H is the
                // subquery's own table, not the outer transfer. Example: one such assignment row
                // plus no ZIMMET=1 rows gives 1, and the filter below drops the document.
                sqlx += @" WITH xXx AS (SELECT E.ID,H.EBYSBIRIMID AS HAVALEBIRIMID,NVL((SELECT COUNT(*) FROM EBYSEVRAKZIMMETPERSONEL H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND H.EBYSHAVALEID>0  ),0)+NVL((SELECT COUNT(*) FROM EBYSEVRAKHAVALEBIRIM H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND H.ZIMMET=1 ),0) AS ZIMMETSAYISI
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H 
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0 AND E.ID=H.EBYSEVRAKID  AND H.GEREGIBILGI=2 AND NVL(H.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1) SELECT * FROM xXx WHERE ID>0";
                sqlx += "  AND ZIMMETSAYISI=0";
                sqlx += @" AND HAVALEBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                sqlx += @" UNION ALL";

            }

            // Personal branch for assignments made from a transfer (Z.EBYSHAVALEID = H.ID) to the
            // requester. ZIMMETSAYISI is a constant 0 so the columns line up with the manager
            // branch.
            sqlx += @"  SELECT E.ID,H.EBYSBIRIMID AS HAVALEBIRIMID,0 AS ZIMMETSAYISI
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND Z.EBYSHAVALEID=H.ID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
            AND NVL(Z.GEREGIBILGI,0)=2 
            AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
            sqlx += " AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            sqlx += @" AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            sqlx += @" UNION ALL";
            // Direct assignments with no transfer. NVL(Z.EBYSHAVALEID,0)=0 matches both NULL and
            // 0. HAVALEBIRIMID is reported as 0 because no transfer row is joined.
            sqlx += @" SELECT E.ID,0 AS HAVALEBIRIMID,0 AS ZIMMETSAYISI
            FROM EBYSEVRAK E,EBYSPERSONEL B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
            AND Z.EBYSPERSONELID=B.ID
             AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=Z.EBYSEVRAKID  
            AND NVL(Z.GEREGIBILGI,0)=2 
            AND NVL(Z.DURUMU,0)=1 AND NVL(Z.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1 AND NVL(Z.EBYSHAVALEID,0)=0
            AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            sqlx += @" AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            DataTable tablo = new DataTable("EVRAK_CEVAP_VERILECEKLER");
            tablo = VtIslem.ExecuteReader(sqlx);
            tablo.TableName = "EVRAK_CEVAP_VERILECEKLER";
            // DataTableCollection.Add throws DuplicateNameException if gridListe already holds a
            // table of this name, so this runs once per DataSet.
            gridListe.Tables.Add(tablo);



        }
        /// <summary>
        /// Detail counterpart of GidenCevapVerilecekler, with the same branches and filters. Each
        /// branch selects E.* plus an identical list of computed columns, so a column added to one
        /// branch must be added to all of them. ISLEM is 0 and HAVALESEKLI is 'HAVALE' for manager
        /// transfer rows; both are 1 and 'ZIMMET' for assignment rows.
        /// </summary>
        private static DataTable GidenCevapVerileceklerBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sqlx = "";
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                // Here ZIMMIETID is 0 because no assignment row is involved. HAVALEEDEN joins the
                // transferring user, the unit, the date and the time, with the same embedded line
                // breaks as OLUSTURAN.
                sqlx += @"   WITH xXx AS (SELECT E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.HAVALETARIHI,H.HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,H.EBYSBIRIMID AS HAVALEBIRIMID,
            NVL((SELECT COUNT(*) FROM EBYSEVRAKZIMMETPERSONEL H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND H.EBYSHAVALEID>0 ),0)+NVL((SELECT COUNT(*) FROM EBYSEVRAKHAVALEBIRIM H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND H.ZIMMET=1 ),0) AS ZIMMETSAYISI,0 AS ZIMMIETID,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            '||(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID)||' 
            Tarih:'||TO_CHAR(H.HAVALETARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.HAVALESAAT  AS HAVALEEDEN,DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,'HAVALE' AS HAVALESEKLI,H.CEVAPACIKLAMASI,0 AS ISLEM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H 
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0 AND E.ID=H.EBYSEVRAKID  AND H.GEREGIBILGI=2 AND NVL(H.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 ) SELECT * FROM xXx WHERE ID>0";
                sqlx += "  AND ZIMMETSAYISI=0";
                sqlx += @" AND HAVALEBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                sqlx += @" UNION ALL";
            }

            // Unlike the manager branch, ZIMMETSAYISI here counts every assignment of the document
            // except those with IADEGIZLE=1, and it is only reported, not filtered.
            sqlx += @"  SELECT E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,H.ID AS HAVALEID,Z.ZIMMETTARIHI AS HAVALETARIHI,Z.ZIMMETSAAT AS HAVALESAAT,Z.DURUMTARIH,Z.DURUMSAAT,Z.IADEACIKLAMASI,H.EBYSBIRIMID AS HAVALEBIRIMID,
           (SELECT COUNT(*) FROM EBYSEVRAKZIMMETPERSONEL H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 ) AS ZIMMETSAYISI,Z.ID AS ZIMMIETID,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            '||(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID)||' 
            Tarih:'||TO_CHAR(H.HAVALETARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.HAVALESAAT  AS HAVALEEDEN,DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,'ZIMMET' AS HAVALESEKLI,Z.CEVAPACIKLAMASI,1 AS ISLEM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND Z.EBYSHAVALEID=H.ID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
            AND NVL(Z.GEREGIBILGI,0)=2 
            AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
            sqlx += " AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            sqlx += @" AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            sqlx += @" UNION ALL";
            // For direct assignments HAVALEID is 0 and HAVALEBIRIMID comes from
            // Z.HAVALEEDENBIRIMID. HAVALEEDEN is built from the assignment's creating user and its
            // date and time.
            sqlx += @" SELECT E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            0 AS HAVALEID,Z.ZIMMETTARIHI AS HAVALETARIHI,Z.ZIMMETSAAT AS HAVALESAAT,Z.DURUMTARIH,Z.DURUMSAAT,Z.IADEACIKLAMASI,Z.HAVALEEDENBIRIMID AS HAVALEBIRIMID,
            (SELECT COUNT(*) FROM EBYSEVRAKZIMMETPERSONEL H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 ) AS ZIMMETSAYISI,Z.ID AS ZIMMIETID,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=Z.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(Z.ZIMMETTARIHI,'DD.MM.YYYY')||' 
            Saat :'||Z.ZIMMETSAAT  AS HAVALEEDEN,DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,'ZIMMET' AS HAVALESEKLI,Z.CEVAPACIKLAMASI,1 AS ISLEM
            FROM EBYSEVRAK E,EBYSPERSONEL B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
            AND Z.EBYSPERSONELID=B.ID         
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=Z.EBYSEVRAKID  AND NVL(Z.DURUMU,0)=1
            AND NVL(Z.GEREGIBILGI,0)=2 
            AND NVL(Z.DURUMU,0)=1 AND NVL(Z.KAPAMA,0)!=1 AND NVL(Z.EBYSHAVALEID,0)=0";
            sqlx += " AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            sqlx += @" AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            DataTable tablo = new DataTable("EVRAK_CEVAP_VERILECEKLER");
            tablo = VtIslem.ExecuteReader(sqlx);
            tablo.TableName = "EVRAK_CEVAP_VERILECEKLER";
            return tablo;



        }
        /// <summary>
        /// Adds ZIMMET_EDILIP_KABUL_BEKLEYEN. It holds numbered documents (SAYI&gt;0) whose
        /// transfer-linked assignment has GONDER 1 and a status of 0 or NULL. The assignment must
        /// be made from the requester's unit to someone other than the requester.
        /// </summary>
        private static void GidenZimmetKabulBekleyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string sqlx =
@" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL Z,EBYSPERSONEL P,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0  AND E.SAYI>0 AND Z.EBYSHAVALEID>0 AND NVL(E.IPTAL,0)=0
            AND E.ID=Z.EBYSEVRAKID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND NVL(Z.DURUMU,0)=0 AND  NVL(Z.GONDER,0)=1
            AND Z.EBYSPERSONELID=P.ID";
            sqlx += @" AND Z.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            sqlx += @" AND Z.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            // The secrecy filter is applied only when the flag is 1 and the list holds at least
            // one digit; otherwise every secrecy level is listed. Any character other than a digit or
            // comma is removed before the list goes into IN, for example "1, 3" becomes "1,3".
            if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
            {
                if (Regex.IsMatch(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[0-9]"))
                {
                    sqlx += " AND E.GIZLILIK IN(" + Regex.Replace(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[^0-9,]", "") + ")";
                }
            }


            DataTable tablo = new DataTable("ZIMMET_EDILIP_KABUL_BEKLEYEN");
            tablo = VtIslem.ExecuteReader(sqlx);
            tablo.TableName = "ZIMMET_EDILIP_KABUL_BEKLEYEN";
            gridListe.Tables.Add(tablo);
        }

        /// <summary>
        /// Detail counterpart with the same filters. HAVALEID carries the assignment's own ID, and
        /// Z.* follows it, so that ID appears twice. ZIMMETEDENID gives the creating user of the
        /// assignment.
        /// </summary>
        private static DataTable GidenZimmetKabulBekleyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sqlx =
       @" SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            Z.ID AS HAVALEID,Z.*,P.ADI||' '||P.SOYADI AS PERSONEL,DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,
            S.ADI||'
            Tarih:'||TO_CHAR(Z.ZIMMETTARIHI,'DD.MM.YYYY')||' 
            Saat :'||Z.ZIMMETSAAT AS ZIMMETEDEN,P.RESIM,Z.ILKKAYITKULLANICIID AS ZIMMETEDENID
            FROM EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL Z,EBYSPERSONEL P,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND E.SAYI>0 AND Z.EBYSHAVALEID>0 AND NVL(E.IPTAL,0)=0
            AND E.ID=Z.EBYSEVRAKID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND NVL(Z.DURUMU,0)=0 AND  NVL(Z.GONDER,0)=1
            AND Z.EBYSPERSONELID=P.ID";
            sqlx += @" AND Z.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            sqlx += @" AND Z.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            // The secrecy filter matches the one in GidenZimmetKabulBekleyen, so both return the
            // same set of documents.
            if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
            {
                if (Regex.IsMatch(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[0-9]"))
                {
                    sqlx += " AND E.GIZLILIK IN(" + Regex.Replace(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[^0-9,]", "") + ")";
                }
            }

            DataTable tablo = new DataTable("ZIMMET_EDILIP_KABUL_BEKLEYEN");
            tablo = VtIslem.ExecuteReader(sqlx);
            tablo.TableName = "ZIMMET_EDILIP_KABUL_BEKLEYEN";
            return tablo;

        }
        /// <summary>
        /// Adds ZIMMET_IADE: assignments with status 2 and IADEGIZLE other than 1, made from the
        /// requester's unit. Unlike the acceptance list, the requester's own assignments are not
        /// excluded and no transfer link is required. The inner joins with EBYSPERSONEL and
        /// SERVISKULLANICI drop rows that lack either match.
        /// </summary>
        private static void GidenZimmetIade(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            string sqlx =
@" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL Z,EBYSPERSONEL P,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
            AND E.ID=Z.EBYSEVRAKID
            AND  Z.ILKKAYITKULLANICIID=S.ID
             AND Z.EBYSPERSONELID=P.ID
            AND NVL(Z.DURUMU,0)=2
            AND Z.DURUMU!=1
            AND NVL(Z.IADEGIZLE,0)!=1
            AND Z.EBYSPERSONELID=P.ID
            AND Z.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);

            // Same secrecy filter as in the acceptance lists, so the returned list and its detail
            // stay aligned.
            if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
            {
                if (Regex.IsMatch(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[0-9]"))
                {
                    sqlx += " AND E.GIZLILIK IN(" + Regex.Replace(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[^0-9,]", "") + ")";
                }
            }

            DataTable tablo = new DataTable("ZIMMET_IADE");
            tablo = VtIslem.ExecuteReader(sqlx);
            tablo.TableName = "ZIMMET_IADE";
            gridListe.Tables.Add(tablo);


        }
        /// <summary>
        /// Detail counterpart with the same filters. Here HAVALEID carries Z.EBYSHAVALEID, not the
        /// assignment ID as in GidenZimmetKabulBekleyenBILGI, so it is NULL or 0 for assignments
        /// made without a transfer.
        /// </summary>
        private static DataTable GidenZimmetIadeBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sqlx =
       @" SELECT E.*,
           DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            Z.EBYSHAVALEID AS HAVALEID,Z.*,P.ADI||' '||P.SOYADI AS PERSONEL,DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,S.ADI||' 
            Tarih:'||TO_CHAR(Z.ZIMMETTARIHI,'DD.MM.YYYY')||' 
            Saat :'||Z.ZIMMETSAAT AS ZIMMETEDEN,P.RESIM
            FROM EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL Z,EBYSPERSONEL P,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
            AND E.ID=Z.EBYSEVRAKID
            AND  Z.ILKKAYITKULLANICIID=S.ID
             AND Z.EBYSPERSONELID=P.ID
            AND NVL(Z.DURUMU,0)=2
            AND Z.DURUMU!=1
            AND NVL(Z.IADEGIZLE,0)!=1
            AND Z.EBYSPERSONELID=P.ID
            AND Z.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);

            // Kept identical to the filter in GidenZimmetIade so that the detail rows match the
            // listed IDs.
            if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
            {
                if (Regex.IsMatch(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[0-9]"))
                {
                    sqlx += " AND E.GIZLILIK IN(" + Regex.Replace(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar ?? "", "[^0-9,]", "") + ")";
                }
            }

            DataTable tablo = new DataTable("ZIMMET_IADE");
            tablo = VtIslem.ExecuteReader(sqlx);
            tablo.TableName = "ZIMMET_IADE";
            return tablo;
        }
    }
}
