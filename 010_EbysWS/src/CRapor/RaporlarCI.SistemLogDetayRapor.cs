/*
 * Builds a DataSet of audit-log rows for one report number. Most rows come from log copies of
 * tables in the DORLEZALOG schema; the physical-attachment table also reads EBYSLOG. The filter
 * conditions from the criteria object are built once into a shared string that ends with ORDER BY,
 * and that string is appended to the end of each query. RaporNo selects which block runs and
 * therefore which tables are added. Each query labels the numeric log operation code, looks up the
 * acting user's name, formats the log time, and adds its result to the DataSet under a fixed table
 * name. Queries joined with UNION ALL rebuild the filters for each branch, because the shared
 * string cannot sit inside a branch.
 */
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelmeRo.Lib.Vt;
using Ebys.Lib.CInterface;
using Kent.Common;
using BelmeRo.WS.Vt;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Returns a DataSet whose tables depend on RaporNo. Report numbers 20, 40, 60, 70, 90,
        /// 140, 490, 510, 550, 800 and 820 each add one table; 520 adds two, 670 adds five and 230
        /// adds eleven. Any other number returns an empty DataSet with no tables. The criteria
        /// object is read at once, so it must not be null.
        /// </summary>
        public static DataSet SistemLogDetayRapor(LogSorguKriteri gelenDegiskenler)
        {
            var dset = new DataSet();
            // Every condition in this string begins with " AND ", so it can follow a WHERE clause
            // that already holds A.ID>0. It stays empty when no filter is given, leaving only the
            // ORDER BY.
            var sorguSart = "";
            // This matches A.ID, the row ID of whichever table the query reads. In the 230 child
            // tables that is the child row's own ID, not the document ID. A value of 0 or below
            // adds no condition.
            if (ObjeDonustur.KentLong(gelenDegiskenler.id) > 0)
            {
                sorguSart += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.id);
            }
            // TRUNC drops the time of day from the log timestamp, so only the date part is
            // compared against each bound. For example, a row logged at 23:59 on the end day still
            // compares as that day and passes the <= test.
            if (ObjeDonustur.KentDate(gelenDegiskenler.BslTarihi)!=null)
            {
                sorguSart += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTarihi);
            }
            if (ObjeDonustur.KentDate(gelenDegiskenler.BtsTarihi) != null)
            {
                sorguSart += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTarihi);
            }
            // Only one user ID is used here. It is appended as the long value KentLong returns,
            // not through SqlKolonEkle like the other values.
            if (ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler)>0)
            {
                sorguSart += " AND A.LOGKULLANICIID=" + ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler);
            }
            // ORDER BY has to stay at the very end of every query. Any extra condition must
            // therefore be appended to a query before sorguSart, as the 230 block does with
            // BelgeId. Anything appended after it would land behind the ORDER BY.
            sorguSart += " ORDER BY A.LOGISLEMTARIHI";


            // The report blocks are separate if statements, not else-if. Because each compares
            // RaporNo to a different constant, at most one block runs per call.
            if (gelenDegiskenler.RaporNo == 20)
            {
                // This shape repeats in every query. DECODE turns LOGISLEMTURU 1, 2 and 3 into
                // Yeni Kayıt, Güncelleme and Silme, and any other value into null. The
                // SERVISKULLANICI subquery gives the user name, or null when no row matches.
                // TO_CHAR renders the log time as DD-MM-YYYY HH24:MI:SS, and A.* adds every column
                // of the log table.
                var sorgu1 = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSARSIVFORMAT A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSARSIVFORMAT");
                // ExecuteReader's result replaces the table created on the previous line. The name
                // is therefore set again on the returned table, and that name is what callers use
                // to find it in the DataSet.
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSARSIVFORMAT";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 40)
            {
                // On top of the common columns, TIP 1 to 4 becomes Oda, Dolap, Raf or Klasör. nvl
                // turns a null PASIF into 0, which shows as Aktif. SAKLAMAORTAMI maps 1 and 2 to
                // Fiziki and Elektronik. A null SAKLAMAORTAMI becomes 0, matches neither case, and
                // so yields null.
                var sorgu1 = @"SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,DECODE(A.TIP,1,'Oda',2,'Dolap',3,'Raf',4,'Klasör') AS TIPADI,DECODE(nvl(A.PASIF,0),1,'Pasif',0,'Aktif') AS DURUMU,DECODE(nvl(A.SAKLAMAORTAMI,0),1,'Fiziki',2,'Elektronik') AS SAKLAMAORTAMIADI
               FROM DORLEZALOG.EBYSARSIVKONUM  A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSARSIVKONUM");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSARSIVKONUM";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 60)
            {
                var sorgu1 = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSBELGEDIL A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSBELGEDIL");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSBELGEDIL";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 70)
            {
                var sorgu1 = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSBELGETUR A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSBELGETUR");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSBELGETUR";
                dset.Tables.Add(dtable1);
            }
           
            if (gelenDegiskenler.RaporNo == 90)
            {
                // nvl makes a null AKTIF read as Pasif. POSTASORUMLUSU joins first and last name
                // with a space, looked up in EBYSPERSONEL by POSTAPERSONELID. That lookup table
                // has no DORLEZALOG prefix, so the name comes from the table the session resolves
                // it to.
                var sorgu1 = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=POSTAPERSONELID) AS POSTASORUMLUSU FROM DORLEZALOG.EBYSBIRIM A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSBIRIM");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSBIRIM";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 140)
            {
                // This query returns two different users. KULLANICI comes from the log's
                // LOGKULLANICIID, and KULLANICIADI from the row's own KULLANICIID. PERSONEL is the
                // first and last name of EBYSPERSONELID.
                var sorgu1 = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                 (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KULLANICIID) AS KULLANICIADI,(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,A.* FROM DORLEZALOG.EBYSBIRIMYETKI A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSBIRIMYETKI");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSBIRIMYETKI";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 230)
            {
                // The 230 block adds the main record table and then ten child tables, most of them
                // linked to it by EBYSEVRAKID. The main query lists its columns explicitly instead
                // of using A.*. It turns the KURUMTIP, GELISTIPI, ACILIYET and GIZLILIK codes into
                // labels, and resolves type, language, unit, creator and user IDs to names through
                // subqueries.
                var sorgu = @"SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,A.ID,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                (SELECT ADI FROM EBYSBELGETUR WHERE ID=A.EBYSBELGETURID) AS BELGE_TUR_ADI,
                (SELECT ADI FROM EBYSBELGEDIL WHERE ID=A.EBYSBELGEDILID) AS BELGE_DIL,
                (SELECT ADI FROM EBYSBIRIM WHERE ID=A.EBYSBIRIMID) AS BIRIM_ADI,
                DECODE(A.KURUMTIP,1,'Kurum',2,'Kişi',3,'Diğer',4,'Birim') AS KURUM_TIPI,
                (SELECT ADI FROM EBYSBIRIM WHERE ID=A.EBYSKURUMID) AS KURUM_ADI,
                A.KURUMDIGER,
                A.EBYSKURUMADI,
                A.KONUSU,
                A.EVRAKNO,
                A.EVRAKTARIHI,
                DECODE(A.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPI,
                DECODE(A.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYET,
                DECODE(A.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIK,
                (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS OLUŞTURAN_ADI,
                A.EKBILGI,
                A.SAYI,
                A.SAYIYILI,
                A.SAYITARIHI,
                A.SAYISAATI,
                A.SAYIALMATARIHI,
                A.SAYIALMASAATI,
                (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.SAYIALANKULLANICIID) AS SAYI_ALAN_KULLANICI,
                A.ISLEMIBITIR,
                A.ISLEMIBITIRMETARIHI,
                A.ISLEMIBITIRMESAATI,
                (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ISLEMIBITIRENKULLANICIID) AS ISLEM_BITIREN_KULLANICI,
                A.IMZAYAGONDER,
                A.KONTROLGONDER,
                A.ICERIK,
                A.LINKID,
                A.ALTBILGI,
                A.KURUMALTBIRIM,
                A.HAVALEBEKLEMEIPTALACIKLAMA,
                A.TUMBIRIMLERACIKLAMA,
                A.OZET,
                A.EBYSVEKALETID,
                A.VEKALETVERENPERSONELID,
                A.KEPTUR,
                A.KEPID,
                A.SDPOZELKOD,
                A.IMZATUR,
                A.EIMZADOGRULAMAKODU,
                A.LOGISLEMNO,
                A.EVRAKGUID,
                A.ARSIVTARIHI,
                A.ARSIVPATH,
                A.SDPTAMKODU,
                A.ALTBILGIADRES,
                A.ALTBILGIWEBADRESI,
                A.ALTBILGIEPOSTA,
                A.ALTBILGITELEFON,
                A.ALTBILGIFAXS,
                A.ALTBILGIPERSONEL,
                A.ALTBILGIUNVAN,
                A.ALTBILGIPERTELEFON,
                A.BILGIEDINMEKANUNU,
                A.TELIFHAKLARIKANUNU,
                A.EBYSEVRAKHAVALEBIRIMID,
                A.EBYSEVRAKZIMMETPERSONELID,
                A.REFERANSEVRAKID
                 FROM DORLEZALOG.EBYSEVRAK A WHERE A.ID>0";
                // On the main table, BelgeId is matched against A.ID, and the condition is placed
                // before sorguSart so it stays ahead of the ORDER BY. If id is also given,
                // sorguSart adds a second A.ID condition. For example, BelgeId 5 with id 5 returns
                // that row, while BelgeId 5 with id 7 returns none.
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu += sorguSart;
                var dtable = new DataTable("EBYSEVRAK");
                dtable = VtIslem.ExecuteReader(sorgu);
                dtable.TableName = "EBYSEVRAK";
                // Each table in this block has a different name, so adding all eleven to the same
                // DataSet does not clash.
                dset.Tables.Add(dtable);

                // The child tables use the same pattern. BelgeId is matched against EBYSEVRAKID,
                // and sorguSart's A.ID then filters on the child row's own ID. HAVALE_EDEN_BIRIM
                // and BIRIM_ADI look up names in EBYSBIRIM from two different ID columns, and
                // GEREGIBILGI 1 to 3 is labelled.
                var sorgu2 = @"SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                A.ID,
                A.EBYSEVRAKID,
                (SELECT ADI FROM EBYSBIRIM WHERE ID=A.HAVALEEDENBIRIMID) AS HAVALE_EDEN_BIRIM,
                (SELECT ADI FROM EBYSBIRIM WHERE ID=A.EBYSBIRIMID) AS BIRIM_ADI,
                A.HAVALETARIHI,
                A.HAVALESAAT,
                A.HAVALEACIKLAMASI,
                DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS GEREGIBILGI,
                A.DURUMU,
                (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID) AS DURUM_KULLANICI,
                A.DURUMTARIH,
                A.DURUMSAAT,
                A.IADEACIKLAMASI,
                A.IADEGIZLE,
                (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.IADEGIZLEKULLANICIID) AS IADE_KULLANICI,
                A.IADEGIZLETARIH,
                A.IADEGIZLESAAT,
                A.KAPAMA,
                (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KAPAMAKULLANICIID) AS KAPATMA_KULLANICI,
                A.KAPAMATARIH,
                A.KAPAMASAAT,
                A.KAPAMAACIKLAMASI,
                A.EBYSPERSONELIDVEKALET,
                A.POSTATESLIMTARIH,
                A.POSTATESLIMSAAT,
                A.POSTATESLIMEDEN,
                A.POSTATESLIMACIKLAMASI,
                A.LOGISLEMNO,
                A.KURUMDISI,
                A.ZIMMET,
                A.IADEHAVALEID,
                A.GONDER,
                A.DAGITIM
                 FROM DORLEZALOG.EBYSEVRAKHAVALEBIRIM A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    // The condition matches the log rows of the chosen document through its
                    // foreign key, then the shared filters and ordering follow.
                    sorgu2 += " AND A.EBYSEVRAKID="+SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu2 += sorguSart;
                var dtable2 = new DataTable("EBYSEVRAKHAVALEBIRIM");
                dtable2 = VtIslem.ExecuteReader(sorgu2);
                dtable2.TableName = "EBYSEVRAKHAVALEBIRIM";
                dset.Tables.Add(dtable2);

                // The recipient name comes from EBYSKURUM, while the raw EBYSKURUMID is also kept
                // in its own column. GEREGIBILGI uses the same three labels as the unit routing
                // table.
                var sorgu3 = @"SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                     A.ID,
                    A.EBYSEVRAKID,
                    (SELECT ADI FROM EBYSBIRIM WHERE ID=A.HAVALEEDENBIRIMID) AS HAVALE_EDEN_BIRIM,
                    (SELECT ADI FROM EBYSKURUM WHERE ID=A.EBYSKURUMID) AS KURUM_KISI_ADI,
                    A.EBYSKURUMID,
                    A.HAVALEADRES,
                    A.HAVALETARIHI,
                    A.HAVALESAAT,
                    DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS GEREGIBILGI,
                    A.HAVALEACIKLAMASI
                    FROM DORLEZALOG.EBYSEVRAKHAVALEKURUM A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu3 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu3 += sorguSart;
                var dtable3 = new DataTable("EBYSEVRAKHAVALEKURUM");
                dtable3 = VtIslem.ExecuteReader(sorgu3);
                dtable3.TableName = "EBYSEVRAKHAVALEKURUM";
                dset.Tables.Add(dtable3);

                // Two code columns are labelled here. IMZATUR 1 and 2 become Islak and Elektronik,
                // and the row's own TUR 1 to 4 becomes TURU. TURU is kept apart from TUR, which
                // holds the log operation label.
                var sorgu4 = @" SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                    A.ID,
                    DECODE(A.IMZATUR,1,'Islak',2,'Elektronik') AS IMZATURU,
                    DECODE(A.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR') AS TURU,
                    A.IMZAPARAF,
                    A.EBYSEVRAKID,
                    (SELECT ADI FROM EBYSBIRIM WHERE ID=A.HAVALEEDENBIRIMID) AS HAVALE_EDEN_BIRIM,
                    (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,
                    A.PERSONELBIRIMADI,
                    A.PARAFUNVANI,
                    A.HAVALETARIHI,
                    A.HAVALESAAT,
                    A.HAVALEACIKLAMASI,
                    A.TURACIKLAMA,
                    A.IADEGOSTERME,
                    A.SIRA,
                    A.DURUMU,
                    (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID) AS ONAYLAYAN_KULLANICI,
                    A.DURUMTARIH,
                    A.DURUMSAAT,
                    A.IADEACIKLAMASI,
                    A.ONAYAGONDER,
                    (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ONAYAGONDERENKULLANICIID) AS ONAYA_GONDEREN_KULLANICI,
                    A.ONAYAGONDERMETARIH,
                    A.ONAYAGONDERMESAAT,
                    A.IMZALOGACIKLAMA
                    FROM DORLEZALOG.EBYSEVRAKHAVALEPERSONEL A WHERE A.ID>0 ";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu4 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu4 += sorguSart;
                var dtable4 = new DataTable("EBYSEVRAKHAVALEPERSONEL");
                dtable4 = VtIslem.ExecuteReader(sorgu4);
                dtable4.TableName = "EBYSEVRAKHAVALEPERSONEL";
                dset.Tables.Add(dtable4);

                // Only some user IDs are resolved to names. KAPAMAKULLANICIID and the proxy
                // personnel IDs are returned as raw values.
                var sorgu5 = @" SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                    A.ID,
                    A.EBYSEVRAKID,
                    (SELECT ADI FROM EBYSBIRIM WHERE ID=A.HAVALEEDENBIRIMID) AS HAVALE_EDEN_BIRIM,
                    (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,
                    A.EBYSHAVALEID,
                    A.PERSONELBIRIMADI,
                    A.PARAFUNVANI,
                    A.ZIMMETTARIHI,
                    A.ZIMMETSAAT,
                    A.GEREGIBILGI,
                    A.ZIMMETACIKLAMASI,
                    A.TURACIKLAMA,
                    A.DURUMU,
                    (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID) AS DURUM_KULLANICI,
                    A.DURUMTARIH,
                    A.DURUMSAAT,
                    A.IADEACIKLAMASI,
                    A.IADEGIZLE,
                    (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.IADEGIZLEKULLANICIID) AS IADE_GIZLEYEN_KULLANICI,
                    A.IADEGIZLETARIH,
                    A.IADEGIZLESAAT,
                    A.EBYSVEKALETID,
                    A.VEKALETALANPERSONELID,
                    A.VEKALETVERENPERSONELID,
                    A.KAPAMA,
                    A.KAPAMAKULLANICIID,
                    A.KAPAMATARIH,
                    A.KAPAMASAAT,
                    A.KAPAMAACIKLAMASI,
                    A.ARSIVEKALDIR,
                    A.GONDER,
                    A.DAGITIM
                    FROM DORLEZALOG.EBYSEVRAKZIMMETPERSONEL A WHERE A.ID>0 ";
                // As in the other child queries, this document filter is appended only when
                // BelgeId is given.
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu5 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu5 += sorguSart;
                var dtable5 = new DataTable("EBYSEVRAKZIMMETPERSONEL");
                dtable5 = VtIslem.ExecuteReader(sorgu5);
                dtable5.TableName = "EBYSEVRAKZIMMETPERSONEL";
                dset.Tables.Add(dtable5);

                // NVL maps a null EKLEMETUR to 0, so such rows show as Metin; values 1 and 2 show
                // as Referans and Ebys Ort.
                var sorgu6 = @"SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                A.ID,
                DECODE(NVL(A.EKLEMETUR,0),0,'Metin',1,'Referans',2,'Ebys Ort.') AS EKLEMETURU,
                A.ILGIACIKLAMA,
                A.EBYSEVRAKID,
                A.EVRAKREFERANSID
                FROM DORLEZALOG.EBYSEVRAKILGI A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu6 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu6 += sorguSart;
                var dtable6 = new DataTable("EBYSEVRAKILGI");
                dtable6 = VtIslem.ExecuteReader(sorgu6);
                dtable6.TableName = "EBYSEVRAKILGI";
                dset.Tables.Add(dtable6);

                // DOSYA_TASNIF_PLANI concatenates the plan's code in parentheses before its name.
                // For example, TAMKODU A.1 and ADI Z give "(A.1) Z".
                var sorgu7 = @" SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                A.ID,
                 (SELECT ADI FROM EBYSBIRIM WHERE ID=A.EBYSBIRIMID) AS BIRIM,
                 (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,
                (SELECT '('||TAMKODU||') '||ADI FROM EBYSSDP WHERE ID=A.EBYSSDPID) AS DOSYA_TASNIF_PLANI,          
                A.EBYSEVRAKID,
                A.EBYSEVRAKHAVALEBIRIMID,
                A.EBYSEVRAKZIMMETPERSONELID
                FROM DORLEZALOG.EBYSEVRAKSDP A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu7 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu7 += sorguSart;
                var dtable7 = new DataTable("EBYSEVRAKSDP");
                dtable7 = VtIslem.ExecuteReader(sorgu7);
                dtable7.TableName = "EBYSEVRAKSDP";
                dset.Tables.Add(dtable7);

                // ARSIV_KLASOR follows the same pattern with SIRA and ADI from EBYSARSIVKONUM. For
                // example, SIRA 3 and ADI K give "(3) K".
                var sorgu8 = @" SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                A.ID,
                 (SELECT ADI FROM EBYSBIRIM WHERE ID=A.EBYSBIRIMID) AS BIRIM,
                 (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,
                (SELECT '('||SIRA||') '||ADI FROM EBYSARSIVKONUM WHERE ID=A.EBYSARSIVKONUMID) AS ARSIV_KLASOR,          
                A.EBYSEVRAKID,
                A.EBYSEVRAKHAVALEBIRIMID,
                A.EBYSEVRAKZIMMETPERSONELID
                FROM DORLEZALOG.EBYSEVRAKARSIV A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu8 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu8 += sorguSart;
                var dtable8 = new DataTable("EBYSEVRAKARSIV");
                dtable8 = VtIslem.ExecuteReader(sorgu8);
                dtable8.TableName = "EBYSEVRAKARSIV";
                dset.Tables.Add(dtable8);

                // This query wraps a UNION ALL in an outer SELECT so that a single ORDER BY covers
                // both branches. sorguSart cannot be used inside a branch because of its trailing
                // ORDER BY, so each filter is rebuilt for the first branch here.
                var sorgu9 = @" SELECT * FROM ( SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
            A.ID,
            A.EBYSEVRAKID,
            A.ADI
            FROM DORLEZALOG.EBYSEVRAKFIZIKIEKLER A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu9 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                if (ObjeDonustur.KentLong(gelenDegiskenler.id)>0)
                {
                    sorgu9 += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.id);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BslTarihi) != null)
                {
                    sorgu9 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTarihi);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BtsTarihi) != null)
                {
                    sorgu9 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTarihi);
                }
                
                if (ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler) > 0)
                {
                    sorgu9 += " AND A.LOGKULLANICIID=" + ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler);
                }
                // UNION ALL keeps duplicate rows. It matches columns by position, so both branches
                // must return TUR, KULLANICI, LOGISLEMTARIHI, ID, EBYSEVRAKID and ADI in that
                // order.
                sorgu9+= " UNION ALL ";
                // The second branch reads EBYSLOG rows with AKSIYON=1000. LOGTIP 1 and 2 become
                // Yeni Kayıt and Silme, and user and time come from the ILKKAYIT columns. BELGEID
                // and LOGACIKLAMA are renamed so they line up with the first branch.
                sorgu9+= @"    SELECT DECODE(A.LOGTIP,1,'Yeni Kayıt',2,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) AS KULLANICI,TO_CHAR(A.ILKKAYITTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
             A.ID,
            A.BELGEID AS EBYSEVRAKID,
            A.LOGACIKLAMA AS ADI
            FROM EBYSLOG A WHERE A.AKSIYON=1000";
                // The same criteria are applied to EBYSLOG's own columns. BelgeId goes against
                // BELGEID, id against ID, the dates against ILKKAYITTARIHI and the user against
                // ILKKAYITKULLANICIID.
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu9 += " AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                if (ObjeDonustur.KentLong(gelenDegiskenler.id)>0)
                {
                    sorgu9 += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.id);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BslTarihi) != null)
                {
                    sorgu9 += " AND TRUNC(A.ILKKAYITTARIHI)>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTarihi);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BtsTarihi) != null)
                {
                    sorgu9 += " AND TRUNC(A.ILKKAYITTARIHI)<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTarihi);
                }

                if (ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler) > 0)
                {
                    sorgu9 += " AND A.ILKKAYITKULLANICIID=" + ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler);
                }
                // This closes the subquery and sorts the combined rows by LOGISLEMTARIHI and then
                // ID, so rows with equal times still come out in a fixed order.
                sorgu9 += " ) A ORDER BY A.LOGISLEMTARIHI,A.ID";
                var dtable9 = new DataTable("EBYSEVRAKFIZIKIEKLER");
                dtable9 = VtIslem.ExecuteReader(sorgu9);
                dtable9.TableName = "EBYSEVRAKFIZIKIEKLER";
                dset.Tables.Add(dtable9);

                // The BelgeId condition below and sorguSart are appended in the same order as for
                // the other child tables. That order keeps the document filter ahead of the ORDER
                // BY.
                var sorgu10 = @" SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                A.ID,
                A.EBYSEVRAKID,
                A.KONTROLTARIHI,
                A.KONTROLSAATI,
                A.EBYSBIRIMID,
                (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS GONDEREN_PERSONEL,
                A.KONTROLKABUL,
                 (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KONTROLKABULKULLANICIID) AS DURUM_KULLANICI,
                A.KONTROLKABULKULLANICIID,
                A.KONTROLKABULTARIH,
                A.KONTROLKABULSAAT,
                A.KONTROLKABULACIKLAMASI,
                A.GORULDU,
                A.GONDERIMACIKLAMASI,
                A.ONAYDANSONRAIMZAYAGONDER,
                A.IMZATUR
                FROM DORLEZALOG.EBYSEVRAKKONTROL A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu10 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu10 += sorguSart;
                var dtable10 = new DataTable("EBYSEVRAKKONTROL");
                dtable10 = VtIslem.ExecuteReader(sorgu10);
                dtable10.TableName = "EBYSEVRAKKONTROL";
                dset.Tables.Add(dtable10);

                // DURUM_KULLANICI resolves POSTAKABULKULLANICIID to a user name. The unit and the
                // other columns are returned as stored.
                var sorgu11 = @"SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                    A.ID,
                    A.EBYSEVRAKID,
                    A.POSTATARIHI,
                    A.POSTASAATI,
                    A.EBYSBIRIMID,
                    A.POSTAKABUL,
                    (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.POSTAKABULKULLANICIID) AS DURUM_KULLANICI,
                    A.POSTAKABULTARIH,
                    A.POSTAKABULSAAT,
                    A.POSTAKABULACIKLAMASI,
                    A.POSTAILEGIDENVRAKLAR
                    FROM DORLEZALOG.EBYSEVRAKPOSTA A WHERE A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.BelgeId)>0)
                {
                    sorgu11 += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeId);
                }
                sorgu11 += sorguSart;
                var dtable11 = new DataTable("EBYSEVRAKPOSTA");
                dtable11 = VtIslem.ExecuteReader(sorgu11);
                dtable11.TableName = "EBYSEVRAKPOSTA";
                dset.Tables.Add(dtable11);
            }
            if (gelenDegiskenler.RaporNo == 490)
            {
                // The \r\n inside the literal is only whitespace in the SQL text and does not
                // change the query.
                var sorgu1 = "SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*\r\n                  FROM DORLEZALOG.EBYSKISISELARSIV  A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSKISISELARSIV");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSKISISELARSIV";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 510)
            {
                var sorgu1 = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSKULLANICIGRUP A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSKULLANICIGRUP");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSKULLANICIGRUP";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 520)
            {
                var sorgu1 = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSKULLANICIROL A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSKULLANICIROL");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSKULLANICIROL";
                dset.Tables.Add(dtable1);

                // The role and parameter tables are inner-joined, so only log rows whose role and
                // parameter rows both exist are returned. ROLADI and YETKIADI come from those
                // tables. sorguSart's conditions are all prefixed with A, so they apply to the log
                // table and not to B or C.
                var sorgu2 = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,B.ADI AS ROLADI,C.ADI AS YETKIADI FROM DORLEZALOG.EBYSKULLANICIROLYETKI A,EBYSKULLANICIROL B,EBYSKULLANICIROLPARAMETRE C 
                WHERE A.EBYSKULLANICIROLID=B.ID AND A.EBYSKULLANICIPARAMETREROLID=C.ID AND A.ID>0";
                sorgu2 += sorguSart;
                var dtable2 = new DataTable("EBYSKULLANICIROLYETKI");
                dtable2 = VtIslem.ExecuteReader(sorgu2);
                dtable2.TableName = "EBYSKULLANICIROLYETKI";
                dset.Tables.Add(dtable2);
            }
            if (gelenDegiskenler.RaporNo == 550)
            {
                var sorgu1 = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU FROM DORLEZALOG.EBYSKURUM A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSKURUM");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSKURUM";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 670)
            {
                // PERSONELTUR 1 and 2 become Yönetici and Çalışan. AKTIF is labelled as in the
                // unit and institution reports.
                var sorgu1 = @"SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
                (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
                TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                A.*,DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,
                DECODE(A.PERSONELTUR,1,'Yönetici',2,'Çalışan') AS PERSONELTURU 
                FROM DORLEZALOG.EBYSPERSONEL A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSPERSONEL");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSPERSONEL";
                dset.Tables.Add(dtable1);

                // The staff and unit tables are joined to supply ADISOYADI and the unit name in
                // ADI. sorguSart's A-qualified filters stay unambiguous even though P and G have
                // their own ID columns.
                var sorgu2 = @"SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM DORLEZALOG.EBYSPERSONELBIRIM A,EBYSPERSONEL P,EBYSBIRIM G WHERE  A.EBYSBIRIMID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";
                sorgu2 += sorguSart;
                var dtable2 = new DataTable("EBYSPERSONELBIRIM");
                dtable2 = VtIslem.ExecuteReader(sorgu2);
                dtable2.TableName = "EBYSPERSONELBIRIM";
                dset.Tables.Add(dtable2);

                var sorgu3 = @"SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM DORLEZALOG.EBYSPERSONELGRUP A,EBYSPERSONEL P,EBYSKULLANICIGRUP G WHERE  A.EBYSKULLANICIGRUPID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";
                sorgu3 += sorguSart;
                var dtable3 = new DataTable("EBYSPERSONELGRUP");
                dtable3 = VtIslem.ExecuteReader(sorgu3);
                dtable3.TableName = "EBYSPERSONELGRUP";
                dset.Tables.Add(dtable3);

                // The union combines role assignments with parametric role assignments. The outer
                // SELECT keeps only five columns, so EBYSPERSONELID, though selected in each
                // branch, is not part of the returned table. As with the attachment query, the
                // filters are rebuilt for each branch because sorguSart's ORDER BY cannot precede
                // UNION ALL.
                var sorgu4 = @"SELECT TUR,KULLANICI,LOGISLEMTARIHI,ADISOYADI,ADI FROM ( SELECT  A.EBYSPERSONELID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM DORLEZALOG.EBYSPERSONELROL A,EBYSPERSONEL P,EBYSKULLANICIROL G WHERE  A.EBYSKULLANICIROLID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.id) > 0)
                {
                    sorgu4 += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.id);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BslTarihi) != null)
                {
                    sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTarihi);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BtsTarihi) != null)
                {
                    sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTarihi);
                }
                if (ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler) > 0)
                {
                    sorgu4 += " AND A.LOGKULLANICIID=" + ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler);
                }
                sorgu4 += " UNION ALL ";
                // The second branch joins the parametric-role log with EBYSKULLANICIROLPARAMETRE,
                // so ADI holds the parameter name where the first branch holds the role name.
                sorgu4 += @" SELECT  A.EBYSPERSONELID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM DORLEZALOG.EBYSPERSONELPARAMETRIKROL A,EBYSPERSONEL P,EBYSKULLANICIROLPARAMETRE G WHERE  A.EBYSKULLANICIROLPARAMETREID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";
                if (ObjeDonustur.KentLong(gelenDegiskenler.id) > 0)
                {
                    sorgu4 += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.id);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BslTarihi) != null)
                {
                    sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTarihi);
                }
                if (ObjeDonustur.KentDate(gelenDegiskenler.BtsTarihi) != null)
                {
                    sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTarihi);
                }
                if (ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler) > 0)
                {
                    sorgu4 += " AND A.LOGKULLANICIID=" + ObjeDonustur.KentLong(gelenDegiskenler.KullaniciIdler);
                }
                // The subquery is closed and the ORDER BY is placed outside it, so sorting applies
                // to the rows of both branches together.
                sorgu4 += " )";
                sorgu4 += " ORDER BY LOGISLEMTARIHI";
                var dtable4 = new DataTable("EBYSPERSONELROL");
                dtable4 = VtIslem.ExecuteReader(sorgu4);
                dtable4.TableName = "EBYSPERSONELROL";
                dset.Tables.Add(dtable4);

                // The GIZLILIK level label is returned under the alias ADI, so this table has the
                // same ADISOYADI and ADI column names as the other staff tables in this block.
                var sorgu5 = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,P.ADI||' '||P.SOYADI AS ADISOYADI,DECODE(A.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS ADI
            FROM DORLEZALOG.EBYSPERSONELBELGEERISIM A,EBYSPERSONEL P WHERE  A.EBYSPERSONELID=P.ID AND A.ID>0";
                sorgu5 += sorguSart;
                var dtable5 = new DataTable("EBYSPERSONELBELGEERISIM");
                dtable5 = VtIslem.ExecuteReader(sorgu5);
                dtable5.TableName = "EBYSPERSONELBELGEERISIM";
                dset.Tables.Add(dtable5);
            }
            if (gelenDegiskenler.RaporNo == 800)
            {
                var sorgu1 = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSUNVAN A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSUNVAN");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSUNVAN";
                dset.Tables.Add(dtable1);
            }
            if (gelenDegiskenler.RaporNo == 820)
            {
                // VERENPERSONEL and ALANPERSONEL resolve the two staff IDs of the record to full
                // names. VEKALETVERENKULLANICI resolves a user ID through SERVISKULLANICI. The
                // dates and times are returned as stored.
                var sorgu1 = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
                            A.ID,
                            (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.VERENPERSONELID) AS VERENPERSONEL,
                            (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.ALANPERSONELID) AS ALANPERSONEL,
                            A.BASLAMATARIHI,
                            A.BITISTARIHI,
                            A.BASLAMASAATI,
                            A.BITISSAATI,
                            A.ACIKLAMA,
                            A.IPTALTARIHI,
                            A.IPTALSAATI,
                            A.IPTALACIKLAMA,
                            A.GORMETARIHI,
                            A.GORMESAATI,
                            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.VEKALETVERENKULLANICIID) AS VEKALETVERENKULLANICI
                            FROM DORLEZALOG.EBYSVEKALET A WHERE A.ID>0";
                sorgu1 += sorguSart;
                var dtable1 = new DataTable("EBYSVEKALET");
                dtable1 = VtIslem.ExecuteReader(sorgu1);
                dtable1.TableName = "EBYSVEKALET";
                dset.Tables.Add(dtable1);
            }
            // The DataSet is returned with only the tables the matching block added. Tables appear
            // in the order their queries ran.
            return dset;
        }
    }
}
