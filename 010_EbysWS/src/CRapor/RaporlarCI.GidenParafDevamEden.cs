/*
 * Builds Oracle-style SQL text (NVL, DECODE, ||) for lists of outgoing documents and runs each
 * query through VtIslem.ExecuteReader, one method per list. The void methods run a query that
 * selects only document IDs and add the resulting table to the caller's DataSet. The matching
 * BILGI methods use the same WHERE filter with full detail columns and return the table instead.
 * Most methods choose their filter by gelenDegiskenler.YoneticiMi being 1 or 2, and a positive
 * VekaletAlanPersonelID adds or swaps a personnel filter. Each result is renamed after it is read,
 * so it always carries a fixed name such as GIDEN_PARAF_KABUL.
 */
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Ebys.Lib.CInterface;


using System.Web.Services;
using System.Data;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Returns one row for each match of a routing row (A), its EBYSPERSONEL row (B), the
        /// document (E) and an EBYSEVRAKIMZAIPTALBILGI row (EIB) whose IPTALEDENPERSONELID is that
        /// same person, keeping only EIB rows for gelenDegiskenler.PersonelID that are not marked
        /// GORULDU. The comma joins are inner joins, so a document with two unseen EIB rows for the
        /// same canceller yields two rows for each matching A row. Unlike the other methods, this
        /// one does not look at YoneticiMi.
        /// </summary>
        private static DataTable GidenParafIadeBilgiBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sorgu = "";
            

            // NVL(x,0)=0 counts NULL as 0, so rows with no GORULDU or IPTAL value pass the filter.
            // DECODE without a default gives NULL for any unlisted code: GELISTIPI 6 gives 'KEP'
            // but 10 gives NULL. The OLUSTURAN scalar subquery gives NULL when no SERVISKULLANICI
            // row matches.
            sorgu += @" SELECT A.*,B.ADI||' '||B.SOYADI AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,B.RESIM,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN,E.ID AS EVRAKID,E.*,
                DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
                DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,EIB.IPTALACIKLAMASI,EIB.IPTALTARIHI,EIB.IPTALSAATI,EIB.ID AS EBYSEVRAKIMZAIPTALBILGIID
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E,EBYSEVRAKIMZAIPTALBILGI EIB
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND A.EBYSPERSONELID=EIB.IPTALEDENPERSONELID
                AND E.ID=EIB.EBYSEVRAKID
                AND E.ID=A.EBYSEVRAKID
                AND NVL(EIB.GORULDU,0)=0
                AND EIB.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            
            DataTable liste = new DataTable("GIDEN_PARAF_IADE_BILGI");
            liste = VtIslem.ExecuteReader(sorgu);
            // The name is set on the table that ExecuteReader returned, so the result is named
            // GIDEN_PARAF_IADE_BILGI whatever name that call gave it.
            liste.TableName = "GIDEN_PARAF_IADE_BILGI";
            return liste;
        }

        /// <summary>
        /// Adds a GIDEN_PARAF_KABUL table of the IDs of documents whose routing row for
        /// gelenDegiskenler.PersonelID has DURUMU NULL or 0 and ONAYAGONDER 1. The filter is the
        /// same as in GidenParafKabulBILGI, so the ID list and the detail list match. Both
        /// YoneticiMi branches build the same text, and for any other YoneticiMi value the query
        /// string stays empty. A document appears once for each qualifying A row.
        /// </summary>
        private static void GidenParafKabul(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string sorgu = "";
            //bilgi olanlar liste olarak doner
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                // A.EBYSPERSONELID=B.ID is an inner join, so a routing row whose personnel record
                // is missing never appears in the list.
                sorgu += @" SELECT E.ID
            FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
            WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
            AND A.EBYSPERSONELID=B.ID 
            AND E.ID=A.EBYSEVRAKID            
            AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1
            AND A.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            }
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                sorgu += @" SELECT E.ID
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1
                AND A.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            }
            DataTable liste = new DataTable("GIDEN_PARAF_KABUL");
            liste = VtIslem.ExecuteReader(sorgu);
            liste.TableName = "GIDEN_PARAF_KABUL";
            // DataSet.Tables.Add throws DuplicateNameException if gridListe already holds a table
            // named GIDEN_PARAF_KABUL, so this method can run only once per DataSet.
            gridListe.Tables.Add(liste);
        }

        /// <summary>
        /// Returns the detail rows behind GidenParafKabul's IDs: A.* and E.* plus display columns.
        /// Branch 1 adds an EVRAKTUR column and branch 2 does not, so the set of columns depends on
        /// YoneticiMi. The table has the same name as the ID table, so the two cannot sit in one
        /// DataSet.
        /// </summary>
        private static DataTable GidenParafKabulBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sorgu = "";
            //bilgi olanlar liste olarak doner
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                // The verbatim string breaks inside the quoted SQL literals. PERSONELADI therefore
                // holds real newlines plus the source indentation before 'Tarih:' and 'Saat :',
                // giving three lines: the name, HAVALETARIHI as DD.MM.YYYY, and HAVALESAAT.
                // Oracle's || treats a NULL part as empty, so a missing HAVALESAAT still leaves
                // the name and the date.
                sorgu += @" SELECT A.*,(SELECT ADI FROM EBYSBELGETUR WHERE ID=E.EBYSBELGETURID) AS EVRAKTUR,B.ADI||' '||B.SOYADI||' 
                Tarih:'||TO_CHAR(A.HAVALETARIHI,'DD.MM.YYYY')||' 
                Saat :'||A.HAVALESAAT AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,B.RESIM,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN,E.ID AS EVRAKID,E.*,
                DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
                DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID            
                AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1 
                AND A.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            }
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                sorgu += @" SELECT A.*,B.ADI||' '||B.SOYADI||' 
                Tarih:'||TO_CHAR(A.HAVALETARIHI,'DD.MM.YYYY')||' 
                Saat :'||A.HAVALESAAT AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,B.RESIM,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN,E.ID AS EVRAKID,E.*,
                DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
                DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI 
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1 
                AND A.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            }
            DataTable liste = new DataTable("GIDEN_PARAF_KABUL");
            liste = VtIslem.ExecuteReader(sorgu);
            liste.TableName = "GIDEN_PARAF_KABUL";
            return liste;
        }

        /// <summary>
        /// Adds a GIDEN_PARAF_KABUL_BEKLEYEN table of the IDs of documents with open routing rows
        /// (DURUMU NULL or 0, ONAYAGONDER 1) addressed to anyone other than
        /// gelenDegiskenler.PersonelID. Branch 1 scopes these by HAVALEEDENBIRIMID equal to
        /// PersonelBirimID. Branch 2 scopes them by the document's ILKKAYITKULLANICIID equal to
        /// KullaniciIdler.
        /// </summary>
        private static void GidenParafBekleyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string sorgu = "";
            //bilgi olanlar liste olarak doner
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                sorgu += @" SELECT E.ID  
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1 ";
                // Every appended fragment begins with a space, which keeps it apart from the
                // previous clause even where the literal before it has no trailing space, as in
                // branch 2.
                sorgu += @" AND A.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                sorgu += @" AND A.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
                // When VekaletAlanPersonelID is positive, the list is further limited to documents
                // whose VEKALETVERENPERSONELID equals PersonelID. With zero or a negative value,
                // no such filter is added.
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.VEKALETVERENPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
            }
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                sorgu += @" SELECT E.ID  
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1";
                // Branch 2 drops the unit filter and keeps documents first recorded by
                // KullaniciIdler instead. The exclusion of PersonelID and the
                // VekaletAlanPersonelID filter stay as in branch 1.
                sorgu += @" AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);
                sorgu += @" AND A.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.VEKALETVERENPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
            }
            DataTable liste = new DataTable("GIDEN_PARAF_KABUL_BEKLEYEN");
            liste = VtIslem.ExecuteReader(sorgu);
            liste.TableName = "GIDEN_PARAF_KABUL_BEKLEYEN";
            gridListe.Tables.Add(liste);
        }

        /// <summary>
        /// Returns the detail rows for GidenParafBekleyen, with the same branch filters and the
        /// same table name GIDEN_PARAF_KABUL_BEKLEYEN. Here PERSONELADI is only the name and
        /// surname, without the date and time lines.
        /// </summary>
        private static DataTable GidenParafBekleyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sorgu = "";
            //bilgi olanlar liste olarak doner
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                sorgu += @" SELECT A.*,B.ADI||' '||B.SOYADI AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,B.RESIM,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN,E.ID AS EVRAKID,E.*,
                DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
                DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI        
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1 ";
                sorgu += @" AND A.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
                sorgu += @" AND A.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.VEKALETVERENPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
            }
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                sorgu += @" SELECT A.*,B.ADI||' '||B.SOYADI AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,B.RESIM,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN,E.ID AS EVRAKID,E.*,
                DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
                DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI         
                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSEVRAK E 
                WHERE A.ID>0  AND NVL(E.IPTAL,0)=0
                AND A.EBYSPERSONELID=B.ID 
                AND E.ID=A.EBYSEVRAKID
                AND NVL(A.DURUMU,0)=0 AND NVL(A.ONAYAGONDER,0)=1 ";
                sorgu += @" AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);
                sorgu += @" AND A.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.VEKALETVERENPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
            }


            DataTable liste = new DataTable("GIDEN_PARAF_KABUL_BEKLEYEN");
            liste = VtIslem.ExecuteReader(sorgu);
            liste.TableName = "GIDEN_PARAF_KABUL_BEKLEYEN";
            return liste;
        }
        /// <summary>
        /// Adds a GIDEN_ISLEMI_DEVAM_EDEN table of the IDs of documents in PersonelBirimID that
        /// match all of these: not cancelled, IMZAYAGONDER NULL or 0, EVRAKTIPI other than 1 and 7,
        /// and no routing row with DURUMU 2. The owner filter on EBYSPERSONELID uses
        /// VekaletAlanPersonelID when it is positive, otherwise PersonelID.
        /// </summary>
        private static void GidenIslemiDevamEden(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string sorgu = "";
            //bilgi olanlar liste olarak doner
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                // EVRAKTIPI!=1 is not true when EVRAKTIPI is NULL, so documents with no EVRAKTIPI
                // are also left out.
                sorgu += @"   SELECT E.ID
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI!=1 AND E.EVRAKTIPI!=7 AND NVL(E.IMZAYAGONDER,0)=0  AND NVL(E.IPTAL,0)=0";
                sorgu += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID  AND NVL(T.DURUMU,0)=2)";
                // This NOT EXISTS on EBYSEVRAK itself drops the document only when its own
                // KONTROLGONDER is 1; NULL or any other value keeps it.
                sorgu += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.ID=E.ID  AND  NVL(T.KONTROLGONDER,0)=1)";
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.VekaletAlanPersonelID.ToString();
                }
                else
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
                sorgu += @" AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            }
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                sorgu += @"  SELECT E.ID
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI!=1  AND E.EVRAKTIPI!=7 AND NVL(E.IMZAYAGONDER,0)=0  AND NVL(E.IPTAL,0)=0";
                // Branch 2 filters on control state only when calisanKontrolGondermesin is 0. In
                // that case it drops documents with a nonzero KONTROLGONDER, and documents with an
                // EBYSEVRAKKONTROL row having KONTROLKABUL 2 and GORULDU NULL or 0. Any other
                // value adds no control filter, whereas branch 1 always drops KONTROLGONDER 1.
                if (gelenDegiskenler.calisanKontrolGondermesin == 0)
                {
                    sorgu += @" AND NVL(E.KONTROLGONDER,0)=0 AND E.ID NOT IN(SELECT EBYSEVRAKID FROM EBYSEVRAKKONTROL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.KONTROLKABUL,0)=2 AND NVL(T.GORULDU,0)=0)";
                }
                sorgu += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID  AND NVL(T.DURUMU,0)=2)";
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.VekaletAlanPersonelID.ToString();
                }
                else
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
                sorgu += @" AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            }
            DataTable liste = new DataTable("GIDEN_ISLEMI_DEVAM_EDEN");
            liste = VtIslem.ExecuteReader(sorgu);
            liste.TableName = "GIDEN_ISLEMI_DEVAM_EDEN";
            gridListe.Tables.Add(liste);
        }

        /// <summary>
        /// Returns the detail rows for GidenIslemiDevamEden, with the same filters and table name.
        /// Each row also gets a constant string '0' as SEC and a constant 0 as HAVALEID, so these
        /// columns always exist with fixed starting values.
        /// </summary>
        private static DataTable GidenIslemiDevamEdenBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sorgu = "";
            //bilgi olanlar liste olarak doner
            if (gelenDegiskenler.YoneticiMi == 1)
            {
                // OLUSTURAN joins the creator name, unit name, ILKKAYITTARIHI and OLUSTURMASAAT,
                // separated by the newlines and indentation of the verbatim literal. A NULL from
                // either scalar subquery becomes an empty part under ||. Oracle raises an error if
                // such a subquery's ID matches more than one row.
                sorgu += @"   SELECT '0' AS SEC,E.*,
           (SELECT ADI FROM EBYSBELGETUR WHERE ID=E.EBYSBELGETURID) AS EVRAKTUR,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            '||(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT  AS OLUSTURAN,0 AS HAVALEID
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI!=1 AND E.EVRAKTIPI!=7 AND NVL(E.IMZAYAGONDER,0)=0  AND NVL(E.IPTAL,0)=0 ";
                sorgu += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID  AND NVL(T.DURUMU,0)=2)";
                sorgu += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.ID=E.ID  AND  NVL(T.KONTROLGONDER,0)=1)";
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.VekaletAlanPersonelID.ToString();
                }
                else
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
                sorgu += @" AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            }
            if (gelenDegiskenler.YoneticiMi == 2)
            {
                sorgu += @"  SELECT '0' AS SEC,E.*,
            (SELECT ADI FROM EBYSBELGETUR WHERE ID=E.EBYSBELGETURID) AS EVRAKTUR,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
            '||(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID)||' 
            Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
            Saat :'||E.OLUSTURMASAAT  AS OLUSTURAN,0 AS HAVALEID
             
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI!=1 AND E.EVRAKTIPI!=7 AND NVL(E.IMZAYAGONDER,0)=0  AND NVL(E.IPTAL,0)=0 ";
                if (gelenDegiskenler.calisanKontrolGondermesin == 0)
                {
                    sorgu += @" AND NVL(E.KONTROLGONDER,0)=0 AND E.ID NOT IN(SELECT EBYSEVRAKID FROM EBYSEVRAKKONTROL T WHERE T.EBYSEVRAKID=E.ID AND NVL(T.KONTROLKABUL,0)=2 AND NVL(T.GORULDU,0)=0)";
                }
                sorgu += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEPERSONEL T WHERE T.EBYSEVRAKID=E.ID  AND NVL(T.DURUMU,0)=2)";
                if (gelenDegiskenler.VekaletAlanPersonelID > 0)
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.VekaletAlanPersonelID.ToString();
                }
                else
                {
                    sorgu += @" AND E.EBYSPERSONELID=" + gelenDegiskenler.PersonelID.ToString();
                }
                sorgu += @" AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            }
            DataTable liste = new DataTable("GIDEN_ISLEMI_DEVAM_EDEN");
            liste = VtIslem.ExecuteReader(sorgu);
            liste.TableName = "GIDEN_ISLEMI_DEVAM_EDEN";
            return liste;
        }


        /// <summary>
        /// Adds a PERSONELDE_CEVAP_BEKLEYEN table with one row for each Z assignment on an H
        /// routing to PersonelBirimID. The conditions are: H has DURUMU 1, neither H nor Z has
        /// KAPAMA 1, Z has GEREGIBILGI 2 and DURUMU 1, and Z belongs to someone other than
        /// PersonelID. A document with three such Z rows appears three times. ZIMMETSAYISI is
        /// always 0, and YoneticiMi is not used.
        /// </summary>
        private static void GidenPersonelinCevapVerilecekler(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {

            string sorgu = "";
            //bilgi olanlar liste olarak doner

            sorgu += @"  SELECT E.ID,H.EBYSBIRIMID AS HAVALEBIRIMID,0 AS ZIMMETSAYISI
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL Z,SERVISKULLANICI S
            WHERE E.EVRAKTIPI>0 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND Z.EBYSHAVALEID=H.ID
            AND  Z.ILKKAYITKULLANICIID=S.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1
            AND NVL(Z.GEREGIBILGI,0)=2 
            AND NVL(Z.DURUMU,0)=1 AND NVL(H.KAPAMA,0)!=1 AND NVL(Z.KAPAMA,0)!=1";
            // Leaves out Z rows that some document already references through
            // EBYSEVRAKZIMMETPERSONELID.
            sorgu += @" AND  NOT EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            sorgu += @" AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            sorgu += @" AND Z.EBYSPERSONELID!=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            DataTable liste = new DataTable("PERSONELDE_CEVAP_BEKLEYEN");
            liste = VtIslem.ExecuteReader(sorgu);
            liste.TableName = "PERSONELDE_CEVAP_BEKLEYEN";
            gridListe.Tables.Add(liste);
        }
    }
}
