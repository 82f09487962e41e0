/*
 * Builds read-only report data for one document's flow chart and related lookups. Each method
 * assembles Oracle SQL text, runs each statement through VtIslem.ExecuteReader, renames the
 * returned DataTable and adds it to a new DataSet. Every method is static and keeps no state
 * between calls. Filter IDs (EbysEvrakID, HavaleID, ZimmetID) come from an AkisSemaSorguKriteri
 * argument, and each ID reaches the SQL through SqlVtIslem.SqlKolonEkle. Numeric codes become
 * display labels inside the queries with DECODE, and NVL makes a null status count as 0 wherever
 * it wraps the column. The incoming and outgoing reports return several tables whose names are
 * fixed in code; the other methods each return a one-table DataSet.
 */
using Ebys.Lib.CInterface;

using BelmeRo.Lib.Vt;

using BelmeRo.WS;
using BelmeRo.WS.Vt;

using System.Transactions;
using System.Data;
using System.Data.OleDb;


namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Holds no fields and only static query builders, so no instance is needed and calls do not
    /// depend on each other's order.
    /// </summary>
    public class AkisSemaCI
    {
         /// <summary>
         /// Returns tables OLUSTURMA (the document row with labelled codes) and HAVALE (unit and
         /// personnel routings that are not distribution rows) for gelenDegiskenler.EbysEvrakID;
         /// HavaleID and ZimmetID are not read here.
         /// </summary>
         public static DataSet GelenAkisSemasiRapor(AkisSemaSorguKriteri gelenDegiskenler)
        {
           
            DataSet ds = new DataSet();

            string SQL;

            // Reads the document by E.ID joined to its unit, so a document whose EBYSBIRIMID has
            // no EBYSBIRIM row yields no rows. DECODE maps each listed code to its label and gives
            // null for any other code, e.g. GELISTIPI 6 becomes 'KEP' while 10 becomes null. Each
            // scalar subquery gives null when the referenced user or personnel row is missing.
            SQL = " SELECT E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,"
                        + "DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,"
                        + "DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,"
                        + "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID) AS OLUSTURAN,"
                        + "TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' '||E.OLUSTURMASAAT AS OLUSTURMATARIHSAAT,"
                        + "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI,"
                        + "(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,"
                        + "(SELECT RESIM FROM EBYSPERSONEL WHERE ID=E.EBYSPERSONELID) AS PERSONELRESIM"
                        + "  FROM EBYSEVRAK E,EBYSBIRIM B"
                        + " WHERE  E.EBYSBIRIMID=B.ID "
            	+ " AND E.ID="+SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
          
            // ExecuteReader supplies its own table, so the name is set on the returned table
            // before adding it; DataSet.Tables.Add rejects a second table with the same name, so
            // table names within one DataSet must stay distinct.
            DataTable dtOLUSTURMA = new DataTable("OLUSTURMA");
            dtOLUSTURMA = VtIslem.ExecuteReader(SQL);
            dtOLUSTURMA.TableName = "OLUSTURMA";
            ds.Tables.Add(dtOLUSTURMA);


            SQL = @" SELECT '' AS SIRA,A.ID,A.GONDER,A.HAVALETARIHI,A.HAVALESAAT,TO_CHAR(A.DURUMTARIH,'DD.MM.YYYY') AS DURUMTARIH,A.DURUMSAAT,A.DURUMU,A.GEREGIBILGI,A.HAVALEACIKLAMASI,B.DETSISNO AS KODU,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS BIRIMADI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS HAVALEEDEN,DECODE(NVL(A.DURUMU,0),2,'İptal Açıklama  :'||A.IADEACIKLAMASI) AS IADEACIKLAMA,'BIRIM' AS SORGUTIP,B.ENCUMENMECLISACIKLAMA,B.ENCUMENMECLIS,DECODE(NVL(A.ZIMMET,0),0,'Havale',1,'Zimmet') AS ZIMMETACIKLAMA,A.ZIMMET,'' AS PARAFUNVANI,
 A.KAPAMA,
 (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KAPAMAKULLANICIID)  AS KAPATANKULLANICI,
 TO_CHAR(A.KAPAMATARIH,'DD.MM.YYYY') AS KAPAMATARIH,
 A.KAPAMASAAT,
 A.KAPAMAACIKLAMASI
            FROM EBYSEVRAKHAVALEBIRIM A,EBYSBIRIM B WHERE A.ID>0 AND A.EBYSBIRIMID=B.ID AND NVL(A.DAGITIM,0)!=1";
            SQL = SQL + " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            // UNION ALL needs both branches to have the same column count with compatible types in
            // the same positions. That is why the personnel branch below fills unit-only columns
            // with '' and 0 literals and maps its ZIMMET columns onto the HAVALE names. SORGUTIP
            // ('BIRIM' or 'PERSONEL') tells the rows apart, and with no ORDER BY the row order is
            // not fixed.
            SQL += "  UNION ALL";
            // Second branch adds personnel assignments with A.TUR=2 that are not distribution
            // rows, using B.TCKIMLIKNO as KODU and prefixing the full name with 'Sayın '.
            SQL += @" SELECT '' AS SIRA,A.ID,A.GONDER,A.ZIMMETTARIHI AS HAVALETARIHI,A.ZIMMETSAAT AS HAVALESAAT,TO_CHAR(A.DURUMTARIH,'DD.MM.YYYY') AS DURUMTARIH,A.DURUMSAAT,A.DURUMU,A.GEREGIBILGI,A.ZIMMETACIKLAMASI AS HAVALEACIKLAMASI,B.TCKIMLIKNO AS KODU,'Sayın '||B.ADI||' '||B.SOYADI AS BIRIMADI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS HAVALEEDEN,DECODE(NVL(A.DURUMU,0),2,'İptal Açıklama  :'||A.IADEACIKLAMASI) AS IADEACIKLAMA,'PERSONEL' AS SORGUTIP,'' AS ENCUMENMECLISACIKLAMA,0 AS ENCUMENMECLIS,'' AS ZIMMETACIKLAMA,0 AS ZIMMET,B.PARAFUNVANI,
 A.KAPAMA,
 (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KAPAMAKULLANICIID)  AS KAPATANKULLANICI,
 TO_CHAR(A.KAPAMATARIH,'DD.MM.YYYY') AS KAPAMATARIH,
 A.KAPAMASAAT,
 A.KAPAMAACIKLAMASI 
            FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID AND A.TUR=2 AND NVL(A.DAGITIM,0)!=1";
            SQL = SQL + " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
           
            DataTable dt = new DataTable("HAVALE");
            dt = VtIslem.ExecuteReader(SQL);
            dt.TableName = "HAVALE";
            ds.Tables.Add(dt);

            return ds;   
       
        }


         /// <summary>
         /// Returns six tables for the outgoing document, added in this order: OLUSTURMA, DAGITIM,
         /// KONTROL, PARAF, PARAF_IPTAL and HAVALE, all filtered on gelenDegiskenler.EbysEvrakID.
         /// </summary>
         public static DataSet GidenAkisSemasiRapor(AkisSemaSorguKriteri gelenDegiskenler)
         {

             DataSet ds = new DataSet();

             string SQL;

             // Same document query as the incoming report, including the 'Gelen Evrak' literal for
             // EVRAKTIPIADI; the two copies are separate strings, so an edit to one does not reach
             // the other.
             SQL = " SELECT E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,"
                         + "DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,"
                         + "DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,"
                         + "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID) AS OLUSTURAN,"
                         + "TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' '||E.OLUSTURMASAAT AS OLUSTURMATARIHSAAT,"
                         + "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI,"
                         + "(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,"
                         + "(SELECT RESIM FROM EBYSPERSONEL WHERE ID=E.EBYSPERSONELID) AS PERSONELRESIM"
                         + "  FROM EBYSEVRAK E,EBYSBIRIM B"
                         + " WHERE  E.EBYSBIRIMID=B.ID "
             + " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);

             DataTable dtOLUSTURMA = new DataTable("OLUSTURMA");
             dtOLUSTURMA = VtIslem.ExecuteReader(SQL);
             dtOLUSTURMA.TableName = "OLUSTURMA";
             ds.Tables.Add(dtOLUSTURMA);


             // DAGITIM combines three sources: institution routings (KAYITTUR 1) plus unit and
             // personnel distribution rows with DAGITIM=1 (KAYITTUR 2). Each branch is wrapped in
             // SELECT * FROM (... ORDER BY A.ID) because Oracle accepts ORDER BY only at the end
             // of a whole UNION, not inside a bare branch. KURUMADI depends on B.TIP: 1 gives the
             // suffixed name, 2 gives 'Sayın ' plus the name, and any other TIP gives null.
             SQL = "SELECT * FROM(SELECT A.ID,B.ADI,A.GEREGIBILGI,A.HAVALEADRES,DECODE(B.TIP,1,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE'),2,'Sayın '||B.ADI) AS KURUMADI,'' AS KURUMADIEKLI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,1 AS KAYITTUR,B.ID AS EBYSKURUMID,B.DETSISNO,B.KEPADRES1,NULL AS DURUMTARIHISAAT"
             + "  FROM EBYSEVRAKHAVALEKURUM A,EBYSKURUM B"
             + " WHERE A.ID>0 AND A.EBYSKURUMID=B.ID ";
             SQL = SQL + "  AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             SQL += " ORDER BY A.ID)";
             SQL += " UNION ALL";
             // Unit distribution branch; its column list must line up position by position with
             // the institution branch, so absent values are supplied as '' and 0. Column names of
             // a UNION come from the first branch, so these values are read under the first
             // branch's names.
             SQL += " SELECT * FROM(SELECT A.ID,B.ADI,A.GEREGIBILGI,'' AS HAVALEADRES,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS KURUMADI,'' AS KURUMADIEKLI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,2 AS KAYITTUR,0 AS EBYSKURUMID,B.DETSISNO,'' AS KEPADRES1,  ";
             // DURUMTARIHISAAT joins the approving user's name, the status date and the status
             // time. Each ' ... ' literal spans a line break inside this verbatim string, so the
             // three parts land on separate lines of the value. A missing user gives null, which
             // || treats as empty.
             SQL += @" (SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = A.DURUMUKULLANICIID)
          || ' 
'
          || TO_CHAR (A.DURUMTARIH, 'DD.MM.YYYY')
          || ' 
'
          || A.DURUMSAAT
             AS DURUMTARIHISAAT";
             SQL += " FROM EBYSEVRAKHAVALEBIRIM A,EBYSBIRIM B WHERE A.ID>0 AND A.EBYSBIRIMID=B.ID  ";
             SQL = SQL + "  AND A.DAGITIM=1 AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             SQL += " ORDER BY A.ID)";
             SQL += " UNION ALL";
             // Personnel distribution branch; B.TCKIMLIKNO sits in the position the first branch
             // names DETSISNO, so callers read it under that name. Unlike the unit branch, the
             // name gets no suffix, only ADI and SOYADI separated by a space.
             SQL += " SELECT * FROM(SELECT A.ID,B.ADI,A.GEREGIBILGI,'' AS HAVALEADRES,B.ADI||' '||B.SOYADI AS KURUMADI,'' AS KURUMADIEKLI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,2 AS KAYITTUR,0 AS EBYSKURUMID,B.TCKIMLIKNO,'' AS KEPADRES1, ";
             SQL += @" (SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = A.DURUMUKULLANICIID)
          || ' 
'
          || TO_CHAR (A.DURUMTARIH, 'DD.MM.YYYY')
          || ' 
'
          || A.DURUMSAAT
             AS DURUMTARIHISAAT";
             SQL += " FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID";
             SQL = SQL + "  AND A.DAGITIM=1 AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             SQL += " ORDER BY A.ID)";
             DataTable dtDAGITIM = new DataTable("DAGITIM");
             dtDAGITIM = VtIslem.ExecuteReader(SQL);
             dtDAGITIM.TableName = "DAGITIM";
             ds.Tables.Add(dtDAGITIM);


             // KONTROL lists check rows sorted by KONTROLTARIHI, with a null KONTROLKABUL labelled
             // 'BEKLEMEDE' through NVL. The inner join to EBYSPERSONEL drops check rows whose
             // personnel record is missing.
             SQL = @"SELECT A.ID,A.KONTROLTARIHI,A.GONDERIMACIKLAMASI,A.KONTROLSAATI,TO_CHAR(A.KONTROLKABULTARIH,'DD.MM.YYYY') AS KONTROLKABULTARIH,A.KONTROLKABULSAAT,A.KONTROLKABUL,B.ADI||' '||B.SOYADI AS PERSONELADI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KONTROLKABULKULLANICIID)  AS ONAYKULLANICI,B.RESIM,
            DECODE(NVL(A.KONTROLKABUL,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA"
            + " FROM EBYSEVRAKKONTROL A,EBYSPERSONEL B"
            + " WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID";
             SQL = SQL + " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             SQL += " ORDER BY A.KONTROLTARIHI";
             DataTable dtKONTROL = new DataTable("KONTROL");
             dtKONTROL = VtIslem.ExecuteReader(SQL);
             dtKONTROL.TableName = "KONTROL";
             ds.Tables.Add(dtKONTROL);

           
             // PARAF lists EBYSEVRAKHAVALEPERSONEL rows whose DURUMU is not 2; because of NVL, a
             // null DURUMU counts as 0 and is kept. PERSONELADI applies nls_initcap to the first
             // name and nls_UPPER to the surname with the XTURKISH setting, so Turkish letters
             // such as i and ı change case by Turkish rules. Rows also need an EBYSBIRIM row for
             // PERSONELBIRIMID.
             SQL = @" SELECT A.*,nls_initcap(B.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(B.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,
            A.PARAFUNVANI,DECODE(A.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR') AS IMZATURU,
            DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG
            ,BR.ADI AS BIRIMADI,B.PARAFADI,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1
            ,B.ID AS PERSONELID,A.PERSONELBIRIMID AS PERSONELBIRIMID,B.RESIM,B.ADI,B.SOYADI,B.TCKIMLIKNO,
            DECODE(A.IMZATUR,1,'Islak',2,'E-İmza',3,'E-Onay')  AS IMZATURACIKLAMA,TO_CHAR(A.HAVALETARIHI,'DD.MM.YYYY')||' 
            '||A.HAVALESAAT AS HAVALETARIHBILGISI,A.IMZALOGACIKLAMA,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA
            FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSBIRIM BR WHERE A.ID>0  AND A.EBYSPERSONELID=B.ID AND A.PERSONELBIRIMID=BR.ID AND NVL(A.DURUMU,0)!=2";
             SQL = SQL + " AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             // Ordering by SIRA and then ID gives rows with equal SIRA a fixed order.
             SQL += " ORDER BY A.SIRA,A.ID";
             DataTable dtPARAF = new DataTable("PARAF");
             dtPARAF = VtIslem.ExecuteReader(SQL);
             dtPARAF.TableName = "PARAF";
             ds.Tables.Add(dtPARAF);

             // PARAF_IPTAL runs the same select with A.DURUMU=2, so a row with null DURUMU falls
             // only into PARAF, and the two tables split the joined rows by status without
             // overlap. Keep the column lists of both queries identical so the two tables have the
             // same shape.
             SQL = @" SELECT A.*,nls_initcap(B.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(B.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,
            A.PARAFUNVANI,DECODE(A.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR') AS IMZATURU,
            DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG
            ,BR.ADI AS BIRIMADI,B.PARAFADI,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1
            ,B.ID AS PERSONELID,A.PERSONELBIRIMID AS PERSONELBIRIMID,B.RESIM,B.ADI,B.SOYADI,B.TCKIMLIKNO,
            DECODE(A.IMZATUR,1,'Islak',2,'E-İmza',3,'E-Onay')  AS IMZATURACIKLAMA,TO_CHAR(A.HAVALETARIHI,'DD.MM.YYYY')||' 
            '||A.HAVALESAAT AS HAVALETARIHBILGISI,A.IMZALOGACIKLAMA,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA
            FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSBIRIM BR WHERE A.ID>0  AND A.EBYSPERSONELID=B.ID AND A.PERSONELBIRIMID=BR.ID AND A.DURUMU=2";
             SQL = SQL + " AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             SQL += " ORDER BY A.SIRA,A.ID";
             DataTable dtPARAFIPTAL = new DataTable("PARAF_IPTAL");
             dtPARAFIPTAL = VtIslem.ExecuteReader(SQL);
             dtPARAFIPTAL.TableName = "PARAF_IPTAL";
             ds.Tables.Add(dtPARAFIPTAL);

             // This HAVALE uses the opposite filter from the incoming report: NVL(A.DAGITIM,0)=1
             // keeps only distribution rows. For example, a row with null DAGITIM appears in
             // GelenAkisSemasiRapor's HAVALE but not here. The personnel branch below has no
             // A.TUR=2 condition, so assignments of every TUR are included.
             SQL = @" SELECT '' AS SIRA,A.ID,A.GONDER,A.HAVALETARIHI,A.HAVALESAAT,TO_CHAR(A.DURUMTARIH,'DD.MM.YYYY') AS DURUMTARIH,A.DURUMSAAT,A.DURUMU,A.GEREGIBILGI,A.HAVALEACIKLAMASI,B.DETSISNO AS KODU,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS BIRIMADI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS HAVALEEDEN,DECODE(NVL(A.DURUMU,0),2,'İptal Açıklama  :'||A.IADEACIKLAMASI) AS IADEACIKLAMA,'BIRIM' AS SORGUTIP,B.ENCUMENMECLISACIKLAMA,B.ENCUMENMECLIS,DECODE(NVL(A.ZIMMET,0),0,'Havale',1,'Zimmet') AS ZIMMETACIKLAMA,A.ZIMMET,'' AS PARAFUNVANI,
 A.KAPAMA,
 (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KAPAMAKULLANICIID)  AS KAPATANKULLANICI,
 TO_CHAR(A.KAPAMATARIH,'DD.MM.YYYY') AS KAPAMATARIH,
 A.KAPAMASAAT,
 A.KAPAMAACIKLAMASI
            FROM EBYSEVRAKHAVALEBIRIM A,EBYSBIRIM B WHERE A.ID>0 AND A.EBYSBIRIMID=B.ID AND NVL(A.DAGITIM,0)=1";
             SQL = SQL + " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             SQL += "  UNION ALL";
             SQL += @" SELECT '' AS SIRA,A.ID,A.GONDER,A.ZIMMETTARIHI AS HAVALETARIHI,A.ZIMMETSAAT AS HAVALESAAT,TO_CHAR(A.DURUMTARIH,'DD.MM.YYYY') AS DURUMTARIH,A.DURUMSAAT,A.DURUMU,A.GEREGIBILGI,A.ZIMMETACIKLAMASI AS HAVALEACIKLAMASI,B.TCKIMLIKNO AS KODU,'Sayın '||B.ADI||' '||B.SOYADI AS BIRIMADI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS HAVALEEDEN,DECODE(NVL(A.DURUMU,0),2,'İptal Açıklama  :'||A.IADEACIKLAMASI) AS IADEACIKLAMA,'PERSONEL' AS SORGUTIP,'' AS ENCUMENMECLISACIKLAMA,0 AS ENCUMENMECLIS,'' AS ZIMMETACIKLAMA,0 AS ZIMMET,B.PARAFUNVANI,
 A.KAPAMA,
 (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KAPAMAKULLANICIID)  AS KAPATANKULLANICI,
 TO_CHAR(A.KAPAMATARIH,'DD.MM.YYYY') AS KAPAMATARIH,
 A.KAPAMASAAT,
 A.KAPAMAACIKLAMASI 
            FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID AND NVL(A.DAGITIM,0)=1";
             SQL = SQL + " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
           
             DataTable dtHavale = new DataTable("HAVALE");
             dtHavale = VtIslem.ExecuteReader(SQL);
             dtHavale.TableName = "HAVALE";
             ds.Tables.Add(dtHavale);

             return ds;

         }

         /// <summary>
         /// Returns table ARSIV with archive locations joined to their archive record and unit.
         /// Each of HavaleID, ZimmetID and EbysEvrakID adds its condition only when it is greater
         /// than 0. With HavaleID=5 and the others 0, the query filters on EBYSEVRAKHAVALEBIRIMID=5
         /// alone; with all three at 0 or below, it returns every joined archive row.
         /// </summary>
         public static DataSet ArsivBul(AkisSemaSorguKriteri gelenDegiskenler)
         {

             DataSet ds = new DataSet();

             string SQL;
             	
             // ADI prefixes the location name with its SIRA in parentheses, e.g. SIRA 3 gives '(3)
             // ' before the name. HIYARESI holds whatever FN_EBYSARSIVKONUMHIYARASI returns for
             // the location ID.
             SQL = @" SELECT K.ID,'('||K.SIRA||') '||K.ADI AS ADI,K.PARENTID,A.ID AS EBYSARSIVID,FN_EBYSARSIVKONUMHIYARASI(A.EBYSARSIVKONUMID) AS HIYARESI,B.ADI AS BIRIMADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) AS   OLUSTURAN,TO_CHAR(A.ILKKAYITTARIHI,'DD.MM.YYYY') AS ILKKAYITTARIHI,A.ISLEMSAATI
             FROM EBYSARSIVKONUM K,EBYSEVRAKARSIV A,EBYSBIRIM B 
             WHERE K.ID=A.EBYSARSIVKONUMID AND A.EBYSBIRIMID=B.ID";
             if (gelenDegiskenler.HavaleID > 0)
             {
                 SQL += " AND A.EBYSEVRAKHAVALEBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.HavaleID);
             }
             if (gelenDegiskenler.ZimmetID > 0)
             {
                 SQL += " AND A.EBYSEVRAKZIMMETPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.ZimmetID);
             }
             if(gelenDegiskenler.EbysEvrakID>0)
             {
                  SQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
             }
            

             DataTable dtARSIV = new DataTable("ARSIV");
             dtARSIV = VtIslem.ExecuteReader(SQL);
             dtARSIV.TableName = "ARSIV";
             ds.Tables.Add(dtARSIV);


             return ds;
         }



         /// <summary>
         /// Returns table POSTA with posting rows for gelenDegiskenler.EbysEvrakID. A null or 0
         /// POSTAKABUL shows as 'BEKLEMEDE', 1 as 'GÖNDERİLDİ' and any other value as null. Columns
         /// are unqualified because only EBYSEVRAKPOSTA is queried.
         /// </summary>
         public static DataSet PostaBul(AkisSemaSorguKriteri gelenDegiskenler)
         {

             DataSet ds = new DataSet();

             string SQL;
             SQL = "SELECT    (SELECT ADI FROM SERVISKULLANICI WHERE ID=POSTAKABULKULLANICIID) AS   OLUSTURAN,TO_CHAR(POSTAKABULTARIH,'DD.MM.YYYY') AS POSTATARIHI,POSTAKABULSAAT,DECODE(NVL(POSTAKABUL,0),0,'BEKLEMEDE',1,'GÖNDERİLDİ') AS DURUMACIKLAMA  FROM EBYSEVRAKPOSTA WHERE ID>0";
               SQL = SQL + " AND EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
         

             DataTable dtPOSTA = new DataTable("POSTA");
             dtPOSTA = VtIslem.ExecuteReader(SQL);
             dtPOSTA.TableName = "POSTA";
             ds.Tables.Add(dtPOSTA);


             return ds;
         }

         /// <summary>
         /// Returns table ZIMMET with personnel assignments made under the routing
         /// gelenDegiskenler.HavaleID; the extra A.EBYSHAVALEID&gt;0 condition means a HavaleID of
         /// 0 or below matches no rows.
         /// </summary>
         public static DataSet ZimmetBul(AkisSemaSorguKriteri gelenDegiskenler)
         {

             DataSet ds = new DataSet();

             string SQL;
             	
               // TUR is the string '1' on every row. PARAFADI joins the first letter of ADI, a
               // dot, SOYADI and '(Paraf)', so ADI 'Mxx' with SOYADI 'YYY' gives 'M.YYY(Paraf)'.
               SQL = @" SELECT '1' AS TUR,A.ID,A.ZIMMETTARIHI,A.ZIMMETACIKLAMASI,A.ZIMMETSAAT,TO_CHAR(A.DURUMTARIH,'DD.MM.YYYY') AS DURUMTARIH,A.DURUMSAAT,A.DURUMU,A.IADEGIZLE,B.ADI||' '||B.SOYADI AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,B.RESIM,
             DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,A.GEREGIBILGI,A.GONDER,
             A.KAPAMA,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KAPAMAKULLANICIID)  AS KAPATANKULLANICI,
             TO_CHAR(A.KAPAMATARIH,'DD.MM.YYYY') AS KAPAMATARIH,
             A.KAPAMASAAT,
             A.KAPAMAACIKLAMASI
             FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B
             WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID AND A.EBYSHAVALEID>0 AND A.EBYSHAVALEID="+SqlVtIslem.SqlKolonEkle(gelenDegiskenler.HavaleID);
          

             DataTable dtZIMMET = new DataTable("ZIMMET");
             dtZIMMET = VtIslem.ExecuteReader(SQL);
             dtZIMMET.TableName = "ZIMMET";
             ds.Tables.Add(dtZIMMET);


             return ds;
         }

         /// <summary>
         /// Returns table CEVAP with documents linked to the assignment gelenDegiskenler.ZimmetID
         /// through E.EBYSEVRAKZIMMETPERSONELID. It reuses the flow reports' document header query
         /// but filters on that column instead of E.ID, so it can return zero, one or several
         /// documents.
         /// </summary>
         public static DataSet EvrakCevapBul(AkisSemaSorguKriteri gelenDegiskenler)
         {

             DataSet ds = new DataSet();

             string SQL;
             	
               SQL = " SELECT E.*, DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,"
                           + "DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,"
                           + "DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,"
                           + "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID) AS OLUSTURAN,"
                           + "TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' '||E.OLUSTURMASAAT AS OLUSTURMATARIHSAAT,"
                           + "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI,"
                           + "(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,"
                           + "(SELECT RESIM FROM EBYSPERSONEL WHERE ID=E.EBYSPERSONELID) AS PERSONELRESIM"
                           + "  FROM EBYSEVRAK E,EBYSBIRIM B"
                           + " WHERE  E.EBYSBIRIMID=B.ID ";
            	SQL += " AND E.EBYSEVRAKZIMMETPERSONELID="+SqlVtIslem.SqlKolonEkle(gelenDegiskenler.ZimmetID);

             DataTable dtCEVAP = new DataTable("CEVAP");
             dtCEVAP = VtIslem.ExecuteReader(SQL);
             dtCEVAP.TableName = "CEVAP";
             ds.Tables.Add(dtCEVAP);

             return ds;
         }
    

    }

}
