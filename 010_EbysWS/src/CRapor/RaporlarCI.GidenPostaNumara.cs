/*
 * Builds the Oracle queries behind the outgoing-document work lists. These cover documents waiting
 * for control acceptance, post transfers waiting for acceptance, documents ready for posting,
 * documents needing or holding a number before posting, and documents returned from approval. Most
 * lists come in pairs: a void method runs an ID-only query and adds the result to the caller's
 * DataSet under a fixed table name, and the matching BILGI method runs the same filter with full
 * columns and labels and returns a table of that same name. Each query is fixed SQL plus one
 * appended equality on a value from EbysSorguKriteri, passed through SqlKolonEkle and run by
 * VtIslem.ExecuteReader. No state is shared between the methods.
 */
using System;
using System.Data;
using Ebys.Lib.CInterface;
using System.Data.Common;
using BelmeRo;
using BelmeRo.Lib;


namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Lists outgoing documents (EVRAKTIPI above 1, not cancelled) that have a control record
        /// not yet accepted, with one row per such control record joined to the controlling
        /// personnel. KONTROLID keeps the control record's ID apart from the document's, since E.*,
        /// P.* and K.* each bring an ID column.
        /// </summary>
        private static DataTable GidenKontroleGonderilipKabulBekleyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {

            string Sql = String.Empty;

            // The DECODE calls turn stored codes into labels: GELISTIPI 6 gives 'KEP' and ACILIYET
            // 3 gives 'Çok İvedi', and a code outside the listed ones gives NULL. NVL(...,0) makes
            // a null IPTAL or KONTROLKABUL count as 0, so rows never set are treated as not
            // cancelled and not accepted. The line breaks inside the verbatim literal become part
            // of OLUSTURAN, so that value spans three lines.
            Sql += @"  SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            P.*,K.*,K.ID AS KONTROLID,P.ADI||' '||P.SOYADI AS PERSONELADI
            FROM EBYSEVRAK E,EBYSEVRAKKONTROL K,EBYSPERSONEL P
            WHERE E.EVRAKTIPI>1  AND NVL(E.IPTAL,0)=0
            AND k.EBYSPERSONELID=P.ID
            AND NVL(K.KONTROLKABUL,0)=0
            AND E.ID=K.EBYSEVRAKID
            AND  EXISTS(SELECT * FROM EBYSEVRAKKONTROL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.KONTROLKABUL,0)=0) ";
            // Both filters apply: a document is listed only when it belongs to PersonelID and its
            // unit matches PersonelBirimID.
            Sql += " AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            Sql += " AND E.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);

            DataTable Dt = new DataTable("GIDEN_KONTROL_GONDERILEN_KABULBEKLEYEN");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            // The table ExecuteReader returns is the one handed back, so the name is set on that
            // table.
            Dt.TableName = "GIDEN_KONTROL_GONDERILEN_KABULBEKLEYEN";


            return Dt;

        }
        //postaya gönderilipkabulbekleyen  paraflarken
        private static void GidenPostayaGonderilipKabulBekleyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            // Collects the IDs of outgoing documents (EVRAKTIPI 2) with a transfer to a unit whose
            // GEREGIBILGI is 3, which the detail query labels 'POSTA', and whose DURUMU is still
            // null or 0. The joins with SERVISKULLANICI and EBYSBIRIM add no columns here. They
            // drop transfers with no matching recorder or unit row, so this list keeps the same
            // rows as the BILGI query that reads those names.
            string Sql = String.Empty;

            Sql += @"  SELECT E.ID
            FROM EBYSEVRAK E ,EBYSEVRAKHAVALEBIRIM H,SERVISKULLANICI S,EBYSBIRIM B
            WHERE E.EVRAKTIPI=2 AND H.EBYSBIRIMID=B.ID  AND NVL(E.IPTAL,0)=0
            AND  H.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID 
            AND NVL(H.DURUMU,0)=0
            AND H.GEREGIBILGI=3";
            // Matching is on the document's first recorder, not on the transfer's recorder. A
            // document appears once per matching transfer row.
            Sql += " AND E.ILKKAYITKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);


            DataTable Dt = new DataTable("GIDEN_POSTAYA_GONDERILIP__KABUL_BEKLEYEN");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_POSTAYA_GONDERILIP__KABUL_BEKLEYEN";

            // The table is appended to the caller's DataSet. A DataSet cannot hold two tables with
            // the same name, so this must run at most once per DataSet.
            gridListe.Tables.Add(Dt);

        }
        private static DataTable GidenPostayaGonderilipKabulBekleyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {

            string Sql = String.Empty;

            // Returns the same rows as GidenPostayaGonderilipKabulBekleyen. It adds the target
            // unit name, the transfer's own ID, dates and return note, the transfer's recorder as
            // HAVALEEDEN, and BG, which is always 'POSTA' here because of the GEREGIBILGI filter.
            Sql += @"  SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            B.ADI AS HAVALEEDILENBIRIM, (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,H.HAVALETARIHI,H.HAVALESAAT,H.DURUMTARIH,H.DURUMSAAT,H.IADEACIKLAMASI,DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS BG,S.ADI AS HAVALEEDEN
            FROM EBYSEVRAK E ,EBYSEVRAKHAVALEBIRIM H,SERVISKULLANICI S,EBYSBIRIM B
            WHERE E.EVRAKTIPI=2 AND H.EBYSBIRIMID=B.ID  AND NVL(E.IPTAL,0)=0
            AND  H.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID 
            AND NVL(H.DURUMU,0)=0
            AND H.GEREGIBILGI=3 ";
            Sql += " AND E.ILKKAYITKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);


            DataTable Dt = new DataTable("GIDEN_POSTAYA_GONDERILIP__KABUL_BEKLEYEN");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_POSTAYA_GONDERILIP__KABUL_BEKLEYEN";


            return Dt;

        }


        //giden postada kabul bekleyenler
        private static void GidenPostaKabul(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string Sql = String.Empty;


            // Lists post transfers (GEREGIBILGI 3) still at DURUMU null or 0 whose target unit is
            // the caller's unit. This is the receiving side of the transfers that
            // GidenPostayaGonderilipKabulBekleyen lists by their creator.
            Sql += @"  SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H
            WHERE E.EVRAKTIPI=2  AND NVL(E.IPTAL,0)=0
            AND E.ID=H.EBYSEVRAKID AND  
            NVL(H.DURUMU,0)=0 AND H.GEREGIBILGI=3 ";
            Sql += " AND H.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);

            DataTable Dt = new DataTable("GIDEN_POSTA_EVRAK_KABUL");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_POSTA_EVRAK_KABUL";
            // Added under GIDEN_POSTA_EVRAK_KABUL, the same name GidenPostaKabulBILGI gives its
            // detail table.
            gridListe.Tables.Add(Dt);

        }
        private static DataTable GidenPostaKabulBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string Sql = String.Empty;


            // KULLANICI and ACIKLAMA come from scalar subqueries, so each expects at most one
            // EBYSPERSONEL row and one EBYSEVRAKPOSTA row per document. With no post row the
            // subquery is NULL and Oracle's || treats it as empty, so ACIKLAMA is just 'Posta
            // Açıklaması :'.
            Sql += @"  SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=E.EBYSPERSONELID) AS KULLANICI,
            H.ID AS HAVALEID,'Posta Açıklaması :'||(SELECT T.POSTAILEGIDENVRAKLAR FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID) AS ACIKLAMA
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H
            WHERE E.EVRAKTIPI=2  AND NVL(E.IPTAL,0)=0
            AND E.ID=H.EBYSEVRAKID AND  
            NVL(H.DURUMU,0)=0 AND H.GEREGIBILGI=3 ";
            Sql += " AND H.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);

            DataTable Dt = new DataTable("GIDEN_POSTA_EVRAK_KABUL");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_POSTA_EVRAK_KABUL";

            return Dt;
        }


        //giden secilen postaya verilenler
        private static void GidenPostalanacaklar(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string Sql = String.Empty;


            // A document counts as ready for posting once a transfer to the caller's unit has
            // DURUMU above 0 and its post record still has POSTAKABUL null or 0. NVL turns a null
            // DURUMU into 0, which fails the '>0' test. The join is per transfer row, so a
            // document with two such transfers to the unit is listed twice.
            Sql += @"  SELECT E.ID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H
            WHERE E.EVRAKTIPI=2 AND NVL(H.DURUMU,0)>0  AND NVL(E.IPTAL,0)=0
            AND E.ID=H.EBYSEVRAKID
            AND  EXISTS(SELECT * FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.POSTAKABUL,0)=0) ";

            Sql += " AND H.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);


            DataTable Dt = new DataTable("GIDEN_POSTALANACAK_EVRAKLAR");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_POSTALANACAK_EVRAKLAR";
            gridListe.Tables.Add(Dt);


        }
        private static DataTable GidenPostalanacaklarBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string Sql = String.Empty;


            // GOSTERME passes through TO_CHAR and reaches the caller as text. EBYSPOSTAID carries
            // the post record's ID so a row can be tied back to EBYSEVRAKPOSTA. Like the other
            // scalar subqueries, these expect at most one post record per document.
            Sql += @"  SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,
            H.ID AS HAVALEID,
            'Posta Açıklaması :'||(SELECT T.POSTAILEGIDENVRAKLAR FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID) AS ACIKLAMA,
            (SELECT TO_CHAR(GOSTERME) FROM EBYSEVRAKPOSTA WHERE EBYSEVRAKID=E.ID)  AS GOSTERME,
            (SELECT ID FROM EBYSEVRAKPOSTA WHERE EBYSEVRAKID=E.ID)  AS EBYSPOSTAID
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H
            WHERE E.EVRAKTIPI=2 AND NVL(H.DURUMU,0)>0  AND NVL(E.IPTAL,0)=0
            AND E.ID=H.EBYSEVRAKID
            AND  EXISTS(SELECT * FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.POSTAKABUL,0)=0) ";

            Sql += " AND H.EBYSBIRIMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);


            DataTable Dt = new DataTable("GIDEN_POSTALANACAK_EVRAKLAR");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_POSTALANACAK_EVRAKLAR";



            return Dt;
        }



        //numara alıp postaya göndermesi gereken evrak
        private static void GidenNumaraAlipPostayaGonderilecekler(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string Sql = String.Empty;




            // Selects outgoing documents that already have a number (SAYI above 0), GONDERIMTIPI 2
            // and no post record yet. At least one personnel-transfer row must have DURUMU 1,
            // IADEGOSTERME 0 and ONAYAGONDER 1. The document is rejected if any row has DURUMU 2
            // with those same flags, any row has ONAYAGONDER null or 0, or any row has DURUMU null
            // or 0. Example: rows with DURUMU 1, 1 and 0, all with ONAYAGONDER 1, fail the last
            // test, while rows 1 and 1 pass.
            Sql += @"  SELECT E.ID
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI=2 AND  NVL(E.SAYI,0)>0 AND E.GONDERIMTIPI=2  AND NVL(E.IPTAL,0)=0
            AND NOT EXISTS(SELECT * FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID )
             AND E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=1 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
             AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=2 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
             AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND  NVL(T.ONAYAGONDER,0)=0 )
            AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=0 )";

            // Filtered by first recorder, so each user sees only the documents they recorded.
            Sql += " AND E.ILKKAYITKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);


            DataTable Dt = new DataTable("NUMARAALIP_POSTAYA_GONDERILECEKLER");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "NUMARAALIP_POSTAYA_GONDERILECEKLER";
            gridListe.Tables.Add(Dt);

        }

        private static DataTable GidenNumaraAlipPostayaGonderileceklerBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string Sql = String.Empty;




            // Uses the same WHERE clause as GidenNumaraAlipPostayaGonderilecekler, so both return
            // the same documents, and a condition changed in one must be changed in the other.
            Sql += @"  SELECT E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI=2 AND  NVL(E.SAYI,0)>0 AND E.GONDERIMTIPI=2  AND NVL(E.IPTAL,0)=0
            AND NOT EXISTS(SELECT * FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID )
             AND E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=1 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
             AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=2 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
             AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND  NVL(T.ONAYAGONDER,0)=0 )
            AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=0 )";

            Sql += " AND E.ILKKAYITKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);


            DataTable Dt = new DataTable("NUMARAALIP_POSTAYA_GONDERILECEKLER");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "NUMARAALIP_POSTAYA_GONDERILECEKLER";

            return Dt;
        }



        //giden numara verilmesi gerekenler

        private static void GidenNumaraVerilecekler(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string Sql = String.Empty;


            // Applies the same personnel-transfer tests as the numbered list. It differs in taking
            // documents with SAYI null or 0, any EVRAKTIPI above 1, and no GONDERIMTIPI condition.
            // Once a number is set, a document with EVRAKTIPI 2 and GONDERIMTIPI 2 moves from this
            // list to the NUMARAALIP list, as long as it still has no post record.
            Sql += @"  SELECT E.ID
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI>1 AND NVL(E.SAYI,0)=0  AND NVL(E.IPTAL,0)=0
            AND NOT EXISTS(SELECT * FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID )
             AND E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=1 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
             AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=2 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
             AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND  NVL(T.ONAYAGONDER,0)=0 )
            AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=0 )";

            // Matched on the document's owning personnel, not its first recorder as in the post
            // lists.
            Sql += " AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);


            DataTable Dt = new DataTable("GIDEN_NUMARA_VERILECEKLER");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_NUMARA_VERILECEKLER";
            gridListe.Tables.Add(Dt);

        }



        private static DataTable GidenNumaraVerileceklerBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string Sql = String.Empty;


            // EVRAKTUR is looked up in EBYSBELGETUR by the document's type ID and is NULL when no
            // type row matches.
            Sql += @"  SELECT E.*,(SELECT ADI FROM EBYSBELGETUR WHERE ID=E.EBYSBELGETURID) AS EVRAKTUR,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT AS OLUSTURAN
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI>1 AND NVL(E.SAYI,0)=0  AND NVL(E.IPTAL,0)=0
            AND NOT EXISTS(SELECT * FROM EBYSEVRAKPOSTA T WHERE T.EBYSEVRAKID=E.ID )
            AND E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=1 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
            AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=2 AND NVL(T.IADEGOSTERME,0)=0 AND NVL(T.ONAYAGONDER,0)=1 )
            AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND  NVL(T.ONAYAGONDER,0)=0 )
            AND NOT E.ID IN(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.DURUMU,0)=0 )";

            Sql += " AND E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);


            DataTable Dt = new DataTable("GIDEN_NUMARA_VERILECEKLER");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_NUMARA_VERILECEKLER";

            return Dt;




        }


        //giden imzadan iade gelen evraklar

        private static void GidenParafIade(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string Sql = String.Empty;


            // The query text is built only when YoneticiMi is above 0. It matches the given
            // personnel's documents that have a personnel-transfer row with ONAYAGONDER 1, DURUMU
            // 2 and IADEGOSTERME null or 0.
            if (gelenDegiskenler.YoneticiMi > 0)
            {



                // One row per matching transfer row, so a document returned by several approvers
                // appears several times. The join with EBYSPERSONEL drops transfers whose
                // personnel has no row.
                Sql += @" SELECT E.ID 
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0   AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.ONAYAGONDER,0)=1 
                AND NVL(A.DURUMU,0)=2 AND NVL(A.IADEGOSTERME,0)=0";

                Sql += " AND   E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            }

            DataTable Dt = new DataTable("GIDEN_PARAF_IADE");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_PARAF_IADE";
            gridListe.Tables.Add(Dt);

        }


        private static DataTable GidenParafIadeBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string Sql = String.Empty;


            if (gelenDegiskenler.YoneticiMi > 0)
            {



                // The transfer row's columns come first and E.* after EVRAKID, so the document's
                // ID stays available as EVRAKID next to the transfer's own ID. PARAFADI is the
                // first letter of the first name, a dot, the surname and '(Paraf)'. BG maps only
                // GEREGIBILGI 1 and 2, and any other value gives NULL.
                Sql += @" SELECT A.*, (SELECT ADI FROM EBYSBELGETUR WHERE ID=E.EBYSBELGETURID) AS EVRAKTUR,B.ADI||' '||B.SOYADI||' 
                Tarih:'||TO_CHAR(A.HAVALETARIHI,'DD.MM.YYYY')||' 
                Saat :'||A.HAVALESAAT AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,B.RESIM,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN,E.ID AS EVRAKID,E.*,
                DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
                DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0   AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.ONAYAGONDER,0)=1 
                AND NVL(A.DURUMU,0)=2 AND NVL(A.IADEGOSTERME,0)=0";

                Sql += " AND   E.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            }
            DataTable Dt = new DataTable("GIDEN_PARAF_IADE");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_PARAF_IADE";

            return Dt;
        }

        //imzadan iade ile uğraşılması için hergangi bir uğraşı yapılmamış ise
        private static void GidenParafIadeBilgi(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string Sql = String.Empty;



            // Lists documents that have an EBYSEVRAKIMZAIPTALBILGI record for the given personnel
            // with GORULDU null or 0. Once GORULDU is non-zero the document leaves this list. The
            // transfer row is tied to the record through IPTALEDENPERSONELID, so a document is
            // returned once for each matching transfer-and-record pair.
            Sql += @" SELECT E.ID
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E,EBYSEVRAKIMZAIPTALBILGI EIB
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND A.EBYSPERSONELID=EIB.IPTALEDENPERSONELID
                AND E.ID=EIB.EBYSEVRAKID
                AND E.ID=A.EBYSEVRAKID
                AND NVL(EIB.GORULDU,0)=0
                AND EIB.EBYSPERSONELID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            DataTable Dt = new DataTable("GIDEN_PARAF_IADE_BILGI");


            Dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);
            Dt.TableName = "GIDEN_PARAF_IADE_BILGI";
            // Unlike GidenParafIade, this list has no YoneticiMi check and is built for every
            // caller.
            gridListe.Tables.Add(Dt);

        }

    }
}
