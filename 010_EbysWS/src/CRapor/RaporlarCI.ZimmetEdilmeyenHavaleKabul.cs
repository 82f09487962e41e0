/*
 * Builds Oracle-style SQL text and runs it through VtIslem.ExecuteReader to list documents from
 * EBYSEVRAK together with their EBYSEVRAKHAVALEBIRIM rows (alias H) and EBYSEVRAKZIMMETPERSONEL
 * rows (alias Z). The rows are filtered by the unit and person IDs carried in an EbysSorguKriteri.
 * The methods come in pairs: the ID variants select only E.ID and add the result to the caller's
 * DataSet under a fixed table name, while the BILGI variants repeat the same WHERE clauses with
 * display columns and return the table. Unit and person IDs go through SqlVtIslem.SqlKolonEkle. An
 * optional GIZLILIK filter is built from GizlilikListesiTemizle, which keeps only digits and
 * commas. The methods share no state other than the DataSet passed in.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using Ebys.Lib.CInterface;
using System;
using System.Text;
using System.Web;
using System.Web.Services;
using Ebys.WS.CIslem;
using System.Data;
using BelmeRo.WS.Vt;

namespace Ebys.WS.CRapor
{
    /// <summary>
    /// Rapor web servisleri
    /// </summary>
    public partial class RaporlarCI
    {
        #region ZİMMETLERİ OLUŞTURULMAYAN EVRAKLAR
        /// <summary>
        /// BİLGİE GELEN EVRAKLAR
        /// </summary>
        private static void GidenZimmetEdilmeyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {


            // Picks numbered documents (SAYI>0) that are not cancelled (NVL turns a NULL IPTAL
            // into 0) and have an H row with DURUMU 1, GEREGIBILGI 1 or 2 (NULL or 0 fails the >0
            // test) and KAPAMA not 1. The unit condition appended below narrows these H rows to
            // the user's unit. A document with several qualifying H rows appears once per row,
            // because the join is not deduplicated.
            string SqlSorgu = @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H 
            WHERE E.EVRAKTIPI>0  AND NVL(E.IPTAL,0)=0 AND E.SAYI>0 AND E.ID=H.EBYSEVRAKID AND NVL(H.DURUMU,0)=1 AND NVL(H.GEREGIBILGI,0)>0 AND NVL(H.GEREGIBILGI,0)<3 AND NVL(H.KAPAMA,0)!=1 ";

            // Inside this subquery, H is the EBYSEVRAKZIMMETPERSONEL alias and hides the outer H,
            // while E still refers to the outer document. The document is dropped as soon as the
            // user's unit has one sent row for it with EBYSHAVALEID>0 and IADEGIZLE not 1.
            SqlSorgu += " AND NOT EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND  NVL(H.GONDER,0)=1 AND H.EBYSHAVALEID>0 AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID) + ")";

            // Second exclusion, on EBYSEVRAKHAVALEBIRIM again under a fresh H: a sent row from the
            // user's unit with ZIMMET=1 also removes the document. Both NOT EXISTS tests must come
            // out empty for a document to be listed.
            SqlSorgu += " AND NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND  NVL(H.GONDER,0)=1 AND H.ZIMMET=1  AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID) + ")";

            // Every appended fragment starts with a space, so it does not run into the end of the
            // previous text.
            SqlSorgu += " AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);


            // The GIZLILIK filter applies only when the flag is exactly 1 and the cleaned list is
            // non-empty; otherwise documents of every confidentiality level pass. For example, a
            // list of "2,3" gives AND E.GIZLILIK IN(2,3).
            if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
            {
                if (GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) != "")
                {
                    // The cleaned list goes straight into the IN list, so only the digits and
                    // commas kept by GizlilikListesiTemizle reach the SQL text.
                    SqlSorgu += " AND E.GIZLILIK IN(" + GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) + ")";

                }
            }

            DataTable dataTableGelenler = new DataTable("ZIMMET_EDILMEYENLER");
            // ExecuteReader returns its own DataTable, which replaces the one constructed above,
            // so the name is set again on the returned table.
            dataTableGelenler = VtIslem.ExecuteReader(SqlSorgu);
            dataTableGelenler.TableName = "ZIMMET_EDILMEYENLER";
            // DataSet.Tables.Add throws if the DataSet already holds a table named
            // ZIMMET_EDILMEYENLER, or if this table belongs to another DataSet. This method can
            // therefore add its result only once per DataSet.
            gridListe.Tables.Add(dataTableGelenler);

        }


    
        /// <summary>
        /// Uses the same document filter as GidenZimmetEdilmeyen but selects display columns. It
        /// returns the table instead of adding it to a DataSet, leaving the caller to decide where
        /// the table goes.
        /// </summary>
        private static DataTable GidenZimmetEdilmeyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {

            // DECODE turns coded columns into labels and yields NULL for a code outside its list,
            // so GELISTIPI 10 gives a NULL GELISTIPIADI. OLUSTURAN joins the creator name, unit
            // name, date and time. Its literals span source lines, so the text holds line breaks
            // and the source indentation, and Oracle's || treats a NULL name as empty. ZIMMIETID
            // is always 0.
            string SqlSorgu = @" SELECT '0' AS SEC,E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
           DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            '||(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT  AS OLUSTURAN,H.ID AS HAVALEID,H.EBYSBIRIMID AS HAVALEBIRIMID,0 AS ZIMMIETID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H 
            WHERE E.EVRAKTIPI>0 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0 AND E.ID=H.EBYSEVRAKID AND NVL(H.DURUMU,0)=1 AND NVL(H.GEREGIBILGI,0)>0 AND NVL(H.GEREGIBILGI,0)<3 AND NVL(H.KAPAMA,0)!=1 ";




            // These two exclusions and the unit condition repeat GidenZimmetEdilmeyen word for
            // word. A change to one method's filters has to be repeated in the other, or the ID
            // list and the detail list will disagree.
            SqlSorgu += " AND NOT EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND  NVL(H.GONDER,0)=1 AND H.EBYSHAVALEID>0 AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID) + ")";

            SqlSorgu += " AND NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM H WHERE E.ID=H.EBYSEVRAKID AND NVL(H.IADEGIZLE,0)!=1 AND  NVL(H.GONDER,0)=1 AND H.ZIMMET=1  AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID) + ")";

            SqlSorgu += " AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);


            if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
            {
                if (GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) != "")
                {
                    SqlSorgu += " AND E.GIZLILIK IN(" + GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) + ")";

                }
            }

            DataTable dataTableGelenler = new DataTable("ZIMMET_EDILMEYENLER");
            dataTableGelenler = VtIslem.ExecuteReader(SqlSorgu);
            dataTableGelenler.TableName = "ZIMMET_EDILMEYENLER";

            // Unlike its ID counterpart, this table is not attached to any DataSet, so the caller
            // may add it wherever it needs.
            return dataTableGelenler;

        }
        #endregion

        #region HAVALE KABUL

        /// <summary>
        /// HAVALE KABUL
        /// </summary>
        private static void GelenHavaleKabul(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            // Starts empty because every part is appended conditionally except the last two person
            // SELECTs.
            String SqlSorgu = "";
            // For YoneticiMi 1, two unit parts list H rows that were sent to the user's unit and
            // are still at DURUMU 0. The first covers EVRAKTIPI 1 with no SAYI test; the second
            // covers EVRAKTIPI above 1 and only numbered documents. Neither part filters on
            // GIZLILIK.
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                SqlSorgu += @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI=1 AND NVL(H.GEREGIBILGI,0)<3 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1
            AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                // Each conditional block ends in UNION ALL because the person parts appended after
                // it are always present. UNION ALL keeps duplicates, so a document reachable
                // through several rows is listed several times.
                SqlSorgu += " UNION ALL";
                SqlSorgu += @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI>1 AND E.SAYI>0 AND  NVL(H.GONDER,0)=1 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID AND NVL(H.GEREGIBILGI,0)<3
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0
            AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                SqlSorgu += " UNION ALL";
            }

            // For YoneticiMi 2, the same two unit parts are added only when the flag is 1 and the
            // cleaned list is non-empty, and each is limited to those GIZLILIK values. Any
            // YoneticiMi other than 1 or 2, such as 0, leaves only the person parts.
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1)
                {
                    if (GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) != "")
                    {

                        SqlSorgu += @" SELECT E.ID
                    FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
                    WHERE E.EVRAKTIPI=1 AND NVL(H.GEREGIBILGI,0)<3 AND NVL(E.IPTAL,0)=0
                    AND H.EBYSBIRIMID=B.ID
                    AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1
                    AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                        SqlSorgu += " AND E.GIZLILIK IN(" + GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) + ")";
                        SqlSorgu += " UNION ALL";
                        SqlSorgu += @" SELECT E.ID
                    FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
                    WHERE E.EVRAKTIPI>1 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
                    AND H.EBYSBIRIMID=B.ID AND NVL(H.GEREGIBILGI,0)<3
                    AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1
                    AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                        SqlSorgu += " AND E.GIZLILIK IN(" + GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) + ")";
                        SqlSorgu += " UNION ALL";
                    }
                }
            }

            // First person part: Z rows for the person that hang off an H row already at DURUMU 1,
            // with Z itself sent and at DURUMU 0. The inner joins to EBYSBIRIM and SERVISKULLANICI
            // drop rows whose unit or creating user has no matching record. H is not tied to the
            // user's unit here.
            SqlSorgu += @"  SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0  AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID AND NVL(H.GEREGIBILGI,0)<3
            AND Z.EBYSHAVALEID=H.ID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
            AND NVL(Z.DURUMU,0)=0 AND  NVL(Z.GONDER,0)=1";

            // Both person parts filter on PersonelID rather than PersonelBirimID, so they match
            // whichever unit the linked H row belongs to.
            SqlSorgu += " AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            SqlSorgu += " UNION ALL";
            // Second person part: Z rows with no EBYSHAVALEID (NULL or 0), joined straight to the
            // document and to EBYSPERSONEL. It requires SAYI>0, which the first person part does
            // not.
            SqlSorgu += @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSPERSONEL B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
            AND Z.EBYSPERSONELID=B.ID 
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=Z.EBYSEVRAKID  
            AND NVL(Z.DURUMU,0)=0 AND NVL(Z.EBYSHAVALEID,0)=0 AND  NVL(Z.GONDER,0)=1";

            SqlSorgu += " AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            DataTable dataTableGelenler = new DataTable("HAVALE_KABUL");
            dataTableGelenler = VtIslem.ExecuteReader(SqlSorgu);
            dataTableGelenler.TableName = "HAVALE_KABUL";
            // As with the other grid methods, adding a second HAVALE_KABUL table to the same
            // DataSet throws.
            gridListe.Tables.Add(dataTableGelenler);

        }



        /// <summary>
        /// Mirrors GelenHavaleKabul part for part, with display columns, and returns the table. Its
        /// branch conditions and WHERE clauses must stay in step with that method.
        /// </summary>
        private static DataTable GelenHavaleKabulBILGI(EbysSorguKriteri gelenDegiskenler)
        {

            String SqlSorgu = "";
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                // Every branch must yield the same number of columns in the same order for UNION
                // ALL. Oracle names the result's columns after the first branch, so when
                // YoneticiMi is neither 1 nor 2 the person part comes first and its aliases, such
                // as HAVALETARIHI, name the columns. The GEREGIBILGI filter admits NULL or 0, for
                // which BG is NULL.
                SqlSorgu += @" SELECT '' as SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.HAVALETARIHI,H.HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,'Havale Açıklaması  :'||H.HAVALEACIKLAMASI AS HAVALEBILGI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(H.HAVALETARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.HAVALESAAT AS HAVALEEDEN,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.DURUMUKULLANICIID)  AS ONAYKULLANICI,'HAVALE' AS HAVALESEKLI,
            B.ADI AS HAVALEEDILENBIRIM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI=1 AND NVL(H.GEREGIBILGI,0)<3 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1
            AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                SqlSorgu += " UNION ALL";
                SqlSorgu += @" SELECT '' as SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.HAVALETARIHI,H.HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,'Havale Açıklaması  :'||H.HAVALEACIKLAMASI AS HAVALEBILGI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(H.HAVALETARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.HAVALESAAT AS HAVALEEDEN,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.DURUMUKULLANICIID)  AS ONAYKULLANICI,'HAVALE' AS HAVALESEKLI,
            B.ADI AS HAVALEEDILENBIRIM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI>1 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID AND NVL(H.GEREGIBILGI,0)<3 
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1
            AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                SqlSorgu += " UNION ALL";
            }

            // As in GelenHavaleKabul, the YoneticiMi == 2 parts need the flag and a non-empty
            // confidentiality list, and both parts are limited to those levels.
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                // Both conditions are joined with && here, where GelenHavaleKabul nests them; the
                // outcome is the same.
                if (gelenDegiskenler.yoneticiyeGelenHavaleleriGorsun == 1 && GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) != "")
                {
                    SqlSorgu += @" SELECT '' as SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.HAVALETARIHI,H.HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,'Havale Açıklaması  :'||H.HAVALEACIKLAMASI AS HAVALEBILGI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(H.HAVALETARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.HAVALESAAT AS HAVALEEDEN,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.DURUMUKULLANICIID)  AS ONAYKULLANICI,'HAVALE' AS HAVALESEKLI,
            B.ADI AS HAVALEEDILENBIRIM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI=1 AND NVL(H.GEREGIBILGI,0)<3 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1
            AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                    // The GIZLILIK clause is appended after the unit ID and before UNION ALL, so
                    // it binds to this branch only. Placed after the UNION ALL, it would restrict
                    // the next branch instead.
                    SqlSorgu += " AND E.GIZLILIK IN(" + GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) + ")";
                    SqlSorgu += " UNION ALL";
                    SqlSorgu += @" SELECT '' as SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.HAVALETARIHI,H.HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,'Havale Açıklaması  :'||H.HAVALEACIKLAMASI AS HAVALEBILGI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(H.HAVALETARIHI,'DD.MM.YYYY')||' 
            Saat :'||H.HAVALESAAT AS HAVALEEDEN,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=H.DURUMUKULLANICIID)  AS ONAYKULLANICI,'HAVALE' AS HAVALESEKLI,
            B.ADI AS HAVALEEDILENBIRIM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI>1 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID AND NVL(H.GEREGIBILGI,0)<3
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1
            AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                    SqlSorgu += " AND E.GIZLILIK IN(" + GizlilikListesiTemizle(gelenDegiskenler.yoneticiyeGelenHavaleGosterilecekEvraklar) + ")";
                    SqlSorgu += " UNION ALL";
                }
            }

            // This branch takes its labels from Z: BG decodes Z.GEREGIBILGI, and the dates and
            // description come from Z's ZIMMET columns. ONAYKULLANICI still comes from the H row's
            // DURUMUKULLANICIID, and HAVALEEDILENBIRIM is the H unit's name. HAVALESEKLI reads
            // 'ZIMMET' here and 'HAVALE' in the unit branches.
            SqlSorgu += @"  SELECT '' as SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            Z.ID AS HAVALEID,Z.ZIMMETTARIHI AS HAVALETARIHI,Z.ZIMMETSAAT AS HAVALESAAT,Z.DURUMTARIH,Z.DURUMSAAT,Z.IADEACIKLAMASI,'Havale Açıklaması  :'||Z.ZIMMETACIKLAMASI AS HAVALEBILGI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=Z.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(Z.ZIMMETTARIHI,'DD.MM.YYYY')||' 
            Saat :'||Z.ZIMMETSAAT  AS HAVALEEDEN,(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.DURUMUKULLANICIID)  AS ONAYKULLANICI,'ZIMMET' AS HAVALESEKLI,
            B.ADI AS HAVALEEDILENBIRIM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 
            AND H.EBYSBIRIMID=B.ID AND NVL(H.GEREGIBILGI,0)<3 AND NVL(E.IPTAL,0)=0
            AND Z.EBYSHAVALEID=H.ID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
            AND NVL(Z.DURUMU,0)=0 AND  NVL(Z.GONDER,0)=1";

            // Ties this branch to the user through Z.EBYSPERSONELID, like the ID query.
            SqlSorgu += " AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            SqlSorgu += " UNION ALL";
            // This last branch has no H row, so HAVALEEDILENBIRIM is the person's ADI and SOYADI
            // from EBYSPERSONEL and ONAYKULLANICI comes from Z. HAVALEEDEN holds only the
            // creator's name, without the date and time text.
            SqlSorgu += @"  SELECT '' as SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            Z.ID AS HAVALEID,Z.ZIMMETTARIHI AS HAVALETARIHI,Z.ZIMMETSAAT AS HAVALESAAT,Z.DURUMTARIH,Z.DURUMSAAT,Z.IADEACIKLAMASI,'Havale Açıklaması  :'||Z.ZIMMETACIKLAMASI AS HAVALEBILGI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=Z.ILKKAYITKULLANICIID)  AS HAVALEEDEN,(SELECT ADI FROM SERVISKULLANICI WHERE ID=Z.DURUMUKULLANICIID)  AS ONAYKULLANICI,'ZIMMET' AS HAVALESEKLI,
            B.ADI||' '||B.SOYADI AS HAVALEEDILENBIRIM
            FROM EBYSEVRAK E,EBYSPERSONEL B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND E.SAYI>0 AND NVL(E.IPTAL,0)=0
            AND Z.EBYSPERSONELID=B.ID 
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=Z.EBYSEVRAKID  
            AND NVL(Z.DURUMU,0)=0 AND  NVL(Z.GONDER,0)=1 AND NVL(Z.EBYSHAVALEID,0)=0";

            SqlSorgu += " AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            DataTable dataTableGelenler = new DataTable("HAVALE_KABUL");
            dataTableGelenler = VtIslem.ExecuteReader(SqlSorgu);
            dataTableGelenler.TableName = "HAVALE_KABUL";

            return dataTableGelenler;

        }






        /// <summary>
        /// HAVALE KABUL GRIDINI BEKLEYEN
        /// </summary>
        private static void GelenHavaleKabulBekleyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
        
            // Works in the opposite direction from GelenHavaleKabul: it lists H rows sent from the
            // user's unit (HAVALEEDENBIRIMID) that are still at DURUMU 0. It covers EVRAKTIPI 1
            // only and has no SAYI or GIZLILIK test.
            String SqlSorgu = @" SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI=1 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1 AND NVL(H.GEREGIBILGI,0)<3
            AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);


            DataTable dataTableGelenler = new DataTable("HAVALE_KABUL_BEKLEYEN");
            dataTableGelenler = VtIslem.ExecuteReader(SqlSorgu);
            dataTableGelenler.TableName = "HAVALE_KABUL_BEKLEYEN";
            // Added as HAVALE_KABUL_BEKLEYEN, so it can share a DataSet with HAVALE_KABUL but not
            // with a second copy of itself.
            gridListe.Tables.Add(dataTableGelenler);

            

          
        }

        /// <summary>
        /// Gizlilik listesinde yalnızca rakam ve virgül bırakır
        /// </summary>
        private static string GizlilikListesiTemizle(string liste)
        {
            // A null setting yields "", which every caller treats as no confidentiality filter.
            if (liste == null)
            {
                return "";
            }

            StringBuilder temiz = new StringBuilder();
            foreach (char karakter in liste)
            {
                // Only the ASCII digits 0 to 9 and the comma survive. Spaces, semicolons and other
                // characters are dropped without leaving a separator, so "1, 2;3" becomes "1,23".
                if ((karakter >= '0' && karakter <= '9') || karakter == ',')
                {
                    temiz.Append(karakter);
                }
            }
            // An input with no digits or commas, such as "abc", also returns "", so callers skip
            // the filter just as they do for null.
            return temiz.ToString();
        }

        #endregion
    }
}
