/*
 * Reads and writes document records in the Oracle table EBYSEVRAK and its related tables, building
 * every statement as SQL text and running it through VtIslem or a VtBaglan connection. The read
 * methods return DataSets for grids, audit histories from the DORLEZALOG log tables, or an
 * EbysEvrakBean that OkuId fills from the main row plus lookups made through other CI classes.
 * Kayit saves a bean: a new document first gets an ID row from VtIslem.VtDorlezaId, then its
 * metadata rows are written, then the bean's own update runs with the content and footer BLOBs.
 * Iptal removes the dependent rows step by step and then deletes the main row. OkuId stores the
 * table it read in the instance field dtEvrak, and Kayit attaches that field to newly inserted
 * beans.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Every method builds its own query and opens its own connection, so the only state an
    /// instance carries between calls is dtEvrak.
    /// </summary>
    public class EbysEvrakCI
    {
        /// <summary>
        /// Holds the last EBYSEVRAK result that OkuId read on this instance. Kayit copies it into a
        /// newly inserted bean, so the value it carries depends on which reads ran on the same
        /// object before the save.
        /// </summary>
        private DataTable dtEvrak = new DataTable("EVRAK");

        /// <summary>
        /// Lists documents for a grid. Only search type 2 adds a filter, on TIP equal to paramKodu.
        /// Any other type returns every row with a positive ID, sorted by ADI, in a DataSet holding
        /// one table named EBYSEVRAK.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string strSQL = "SELECT  * FROM EBYSEVRAK  WHERE ID>0";

            if (paramAramaTuru == 2)
            {
                strSQL += " AND TIP=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            }


            strSQL += "ORDER BY ADI";


            // The table created here is replaced by the one ExecuteReader returns, so its name is
            // set again afterwards; callers find the result under that second name.
            DataTable dt = new DataTable("EBYSEVRAK");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSEVRAK";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Collects the distinct sub-unit texts used for one institution (EBYSKURUMID = paramKodu).
        /// They come from two places: the KURUMALTBIRIM column of documents and the HAVALEADRES
        /// column of institution routing rows.
        /// </summary>
        public DataSet AltKurumDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataTable dt = new DataTable("KURUMALTBIRIM");
            DataSet ds = new DataSet();

            string strSQL = "SELECT * FROM (";
            // LENGTH(...)>2 drops null, empty and one- or two-character entries from both sources
            // before they are merged.
            strSQL += " SELECT KURUMALTBIRIM FROM EBYSEVRAK  WHERE ID>0 AND LENGTH(KURUMALTBIRIM)>2 AND EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(paramKodu);

            // UNION ALL keeps duplicates between the two sources. The outer GROUP BY then
            // collapses them, so a text found in both a document and a routing row shows up once.
            strSQL += " UNION ALL";
            strSQL += " SELECT HAVALEADRES AS KURUMALTBIRIM FROM EBYSEVRAKHAVALEKURUM  WHERE ID>0 AND LENGTH(HAVALEADRES)>2 AND EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + " ) ";
            strSQL += " GROUP BY KURUMALTBIRIM";

            dt = VtIslem.ExecuteReader(strSQL);
            // The returned table is named KURUMALTBIRIM1, not KURUMALTBIRIM as given to the unused
            // constructor above, and callers must look it up by this name.
            dt.TableName = "KURUMALTBIRIM1";

            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Returns the ID, KODU and ADI of every service user with a positive ID, sorted by name,
        /// in a table named SERVISKULLANICI.
        /// </summary>
        public DataSet KullaniciDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string strSQL = "SELECT  ID,KODU,ADI FROM SERVISKULLANICI  WHERE ID>0";


            strSQL += "ORDER BY ADI";


            DataTable dt = new DataTable("SERVISKULLANICI");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "SERVISKULLANICI";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Reads the EBYSLOG audit entries and filters them by any mix of document, date range and
        /// user. A filter is skipped when its id converts to 0 or its date is null, so passing all
        /// defaults returns the whole log.
        /// </summary>
        public DataSet EvrakLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int sayac = 0;
            DataSet ds = new DataSet();
            // The inner join with SERVISKULLANICI on ILKKAYITKULLANICIID leaves out any log row
            // whose user has no SERVISKULLANICI record. ID is returned as text through TO_CHAR,
            // TARIH is the entry time formatted as DD-MM-YYYY HH24:MI:SS, and ISLEMADI is whatever
            // the database function FN_EBYSLOGISLEMTUR returns for AKSIYON.
            string strSQL = @" SELECT TO_CHAR(K.ID) AS ID,K.BELGEID,K.*,L.ADI AS KULLANICIADI,TO_CHAR(K.ILKKAYITTARIHI,'DD-MM-YYYY HH24:MI:SS') AS TARIH,FN_EBYSLOGISLEMTUR(K.AKSIYON) AS ISLEMADI FROM EBYSLOG K,SERVISKULLANICI L
            WHERE K.ILKKAYITKULLANICIID=L.ID AND  K.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND K.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }


            // This and the next bound compare the full ILKKAYITTARIHI timestamp, time of day
            // included. The logs read below compare only the day through TRUNC.
            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                strSQL += " AND K.ILKKAYITTARIHI>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }

            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                strSQL += " AND K.ILKKAYITTARIHI<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }

            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                strSQL += " AND K.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }


            // Entries come back in chronological order of their first-record time.
            strSQL += " ORDER BY K.ILKKAYITTARIHI";

            DataTable dt = new DataTable("LOG");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "LOG";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Lists saved content versions of documents from the log copy DORLEZALOG.EBYSEVRAK, with
        /// optional filters on document id, log date range and logging user.
        /// </summary>
        public DataSet EvrakIcerikLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int sayac = 0;
            DataSet ds = new DataSet();
            // DECODE turns LOGISLEMTURU 1, 2 or 3 into a text label, and any other code yields
            // NULL. LENGTH(A.ICERIK)>10 keeps only versions whose content is longer than 10 bytes,
            // and ICERIKSAYI reports that length so callers can compare versions without reading
            // the BLOB.
            string strSQL = @" SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI, A.LOGID,A.ID,LENGTH(A.ICERIK) AS ICERIKSAYI,A.ICERIK FROM DORLEZALOG.EBYSEVRAK A WHERE A.ID>0 AND LENGTH(A.ICERIK)>10";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }


            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                // TRUNC drops the time from the log timestamp. A version logged at 15:30 on the
                // end day therefore still passes the upper bound when paramTarih2 holds that day
                // at midnight.
                strSQL += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }

            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                strSQL += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }

            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                strSQL += " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }


            strSQL += " ORDER BY A.LOGISLEMTARIHI";

            DataTable dt = new DataTable("LOG");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "LOG";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Builds a complete change history of one document. It runs eleven queries against the
        /// DORLEZALOG log copies of the document table and ten related tables, and returns them as
        /// eleven named DataTables in one DataSet, in this order: EBYSEVRAK, then its routing,
        /// institution, personnel, assignment, reference, filing-plan, archive,
        /// physical-attachment, control and post tables.
        /// </summary>
        public DataSet EvrakDetayLog(long paramID, long paramBelgeID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int sayac = 0;


            // The date and user filters are built once and appended to every query below. Each
            // query therefore has to alias its log table as A and expose LOGISLEMTARIHI and
            // LOGKULLANICIID, or the shared fragment will not parse.
            string strWhere = "";

            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                strWhere += " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }

            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                strWhere += " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }

            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                strWhere += " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }

            DataSet ds = new DataSet();
            // Each lookup column is a scalar subquery that turns a foreign id into a readable
            // name, and each DECODE maps a stored code to a label; a code missing from a DECODE
            // list yields NULL. The four columns before the lookups (ID, TUR, KULLANICI,
            // LOGISLEMTARIHI) are repeated at the start of every query in this method.
            string strSQL = @" SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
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
                DECODE(A.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Posta',4,'E-Posta',5,'Faks') AS GELISTIPI,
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

            // The main-table query filters on the document's own ID, while every child query below
            // filters on EBYSEVRAKID. Both filters are skipped when paramID is 0, and then the
            // history of every document is returned.
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            // Ordering by log time and then LOGID keeps the versions of the same moment in the
            // order they were logged.
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt = new DataTable("EBYSEVRAK");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSEVRAK";
            ds.Tables.Add(dt);



            // Routing-to-unit history. Unit ids are resolved through EBYSBIRIM, and user ids for
            // status, hiding and closing through SERVISKULLANICI.
            strSQL = @" SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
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

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt1 = new DataTable("EBYSEVRAKHAVALEBIRIM");
            dt1 = VtIslem.ExecuteReader(strSQL);
            dt1.TableName = "EBYSEVRAKHAVALEBIRIM";
            ds.Tables.Add(dt1);


            // Routing-to-institution history. KURUM_KISI_ADI is resolved from EBYSKURUM, while the
            // routing unit is still looked up in EBYSBIRIM.
            strSQL = @" SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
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
            FROM DORLEZALOG.EBYSEVRAKHAVALEKURUM A WHERE A.ID>0 ";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt2 = new DataTable("EBYSEVRAKHAVALEKURUM");
            dt2 = VtIslem.ExecuteReader(strSQL);
            dt2.TableName = "EBYSEVRAKHAVALEKURUM";
            ds.Tables.Add(dt2);



            // Signature and initial history of the personnel routing rows. IMZATUR and TUR are
            // decoded to labels, and personnel names are built as ADI plus a space plus SOYADI.
            strSQL = @"  SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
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

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt3 = new DataTable("EBYSEVRAKHAVALEPERSONEL");
            dt3 = VtIslem.ExecuteReader(strSQL);
            dt3.TableName = "EBYSEVRAKHAVALEPERSONEL";
            ds.Tables.Add(dt3);


            // Personal assignment history, including proxy ids and closing fields. Here
            // GEREGIBILGI is returned as its raw code, unlike the routing queries above, which
            // decode it.
            strSQL = @" SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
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

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt4 = new DataTable("EBYSEVRAKZIMMETPERSONEL");
            dt4 = VtIslem.ExecuteReader(strSQL);
            dt4.TableName = "EBYSEVRAKZIMMETPERSONEL";
            ds.Tables.Add(dt4);


            // Reference-link history. NVL makes a missing EKLEMETUR count as 0, so rows without a
            // type still get the first label rather than NULL.
            strSQL = @"  SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
            A.ID,
            DECODE(NVL(A.EKLEMETUR,0),0,'Metin',1,'Referans',2,'Ebys Ort.') AS EKLEMETURU,
            A.ILGIACIKLAMA,
            A.EBYSEVRAKID,
            A.EVRAKREFERANSID
            FROM DORLEZALOG.EBYSEVRAKILGI A WHERE A.ID>0 ";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt5 = new DataTable("EBYSEVRAKILGI");
            dt5 = VtIslem.ExecuteReader(strSQL);
            dt5.TableName = "EBYSEVRAKILGI";
            ds.Tables.Add(dt5);


            // Filing-plan history. The plan is shown as its full code in parentheses followed by
            // its name.
            strSQL = @" SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
            A.ID,
             (SELECT ADI FROM EBYSBIRIM WHERE ID=A.EBYSBIRIMID) AS BIRIM,
             (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,
            (SELECT '('||TAMKODU||') '||ADI FROM EBYSSDP WHERE ID=A.EBYSSDPID) AS DOSYA_TASNIF_PLANI,          
            A.EBYSEVRAKID,
            A.EBYSEVRAKHAVALEBIRIMID,
            A.EBYSEVRAKZIMMETPERSONELID
            FROM DORLEZALOG.EBYSEVRAKSDP A WHERE A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt6 = new DataTable("EBYSEVRAKSDP");
            dt6 = VtIslem.ExecuteReader(strSQL);
            dt6.TableName = "EBYSEVRAKSDP";
            ds.Tables.Add(dt6);

            // Archive history. The archive location is shown as its SIRA in parentheses followed
            // by its name.
            strSQL = @"  SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
            A.ID,
             (SELECT ADI FROM EBYSBIRIM WHERE ID=A.EBYSBIRIMID) AS BIRIM,
             (SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,
            (SELECT '('||SIRA||') '||ADI FROM EBYSARSIVKONUM WHERE ID=A.EBYSARSIVKONUMID) AS ARSIV_KLASOR,          
            A.EBYSEVRAKID,
            A.EBYSEVRAKHAVALEBIRIMID,
            A.EBYSEVRAKZIMMETPERSONELID
            FROM DORLEZALOG.EBYSEVRAKARSIV A WHERE A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt7 = new DataTable("EBYSEVRAKARSIV");
            dt7 = VtIslem.ExecuteReader(strSQL);
            dt7.TableName = "EBYSEVRAKARSIV";
            ds.Tables.Add(dt7);


            // Merges two sources into one list: the physical-attachment log rows, and EBYSLOG
            // entries with AKSIYON=1000 mapped onto the same four columns. The whole union is
            // wrapped in an outer SELECT so that one ORDER BY can cover both halves.
            strSQL = @" SELECT * FROM ( SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
            A.ID,
            A.EBYSEVRAKID,
            A.ADI
            FROM DORLEZALOG.EBYSEVRAKFIZIKIEKLER A WHERE A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            // The shared filter has to be appended to each half of the union separately, because
            // each half has its own WHERE and its own alias A.
            strSQL += strWhere;

            strSQL += " UNION ALL ";

            // In this half, LOGISLEMTURU 2 is labelled with the deletion text, not with the update
            // text used elsewhere, and BELGEID and LOGACIKLAMA are renamed to match the first
            // half's columns.
            strSQL += @"    SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
             A.ID,
            A.BELGEID AS EBYSEVRAKID,
            A.LOGACIKLAMA AS ADI
            FROM DORLEZALOG.EBYSLOG A WHERE A.AKSIYON=1000";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.BELGEID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            // LOGISLEMTARIHI is already text at this point, so it is turned back into a date for
            // sorting. Sorting the DD-MM-YYYY text directly would order by day first: day 01 of a
            // later month would come before day 02 of an earlier month.
            strSQL += " ) A ORDER BY TO_DATE(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS'),A.ID";

            DataTable dt8 = new DataTable("EBYSEVRAKFIZIKIEKLER");
            dt8 = VtIslem.ExecuteReader(strSQL);
            dt8.TableName = "EBYSEVRAKFIZIKIEKLER";
            ds.Tables.Add(dt8);


            // Control-step history. The sending personnel is resolved to a full name and the
            // accepting user to a service-user name.
            strSQL = @"SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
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

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;

            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt9 = new DataTable("EBYSEVRAKKONTROL");
            dt9 = VtIslem.ExecuteReader(strSQL);
            dt9.TableName = "EBYSEVRAKKONTROL";
            ds.Tables.Add(dt9);

            // Post-delivery history, with the accepting user resolved through SERVISKULLANICI.
            strSQL = @"SELECT A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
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

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSQL += " AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            strSQL += strWhere;
            strSQL += " ORDER BY A.LOGISLEMTARIHI,A.LOGID";

            DataTable dt10 = new DataTable("EBYSEVRAKPOSTA");
            dt10 = VtIslem.ExecuteReader(strSQL);
            dt10.TableName = "EBYSEVRAKPOSTA";
            ds.Tables.Add(dt10);

            return ds;
        }

        /// <summary>
        /// Counts other documents that share the same date, number, type and institution name. ID
        /// != paramID leaves the document being edited out of its own check, so a result above 0
        /// means a duplicate exists. With paramID 0, every stored document is compared.
        /// </summary>
        public long EvrakKayitKontrol(long paramTip, long paramID, string paramKurum, DateTime? paramEvrakTarih, string paramEvrakNo)
        {
            string strSQL = "SELECT  * FROM EBYSEVRAK  WHERE ID!=" + SqlVtIslem.SqlKolonEkle(paramID);
            strSQL += " AND EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTarih);
            strSQL += " AND EVRAKNO=" + SqlVtIslem.SqlKolonEkle(paramEvrakNo);
            strSQL += " AND EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramTip);
            strSQL += " AND EBYSKURUMADI=" + SqlVtIslem.SqlKolonEkle(paramKurum);


            DataTable dt = new DataTable("EBYSEVRAK");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSEVRAK";
            return dt.Rows.Count;
        }

        /// <summary>
        /// Loads one document into a bean. It reads the main row and then fills the unit,
        /// references, post, routings, metadata and meeting participants through other CI classes.
        /// If nothing matches, a freshly constructed bean comes back and KayitVarmi is not set
        /// here.
        /// </summary>
        public EbysEvrakBean OkuId(long id)
        {
            EbysEvrakBean bean = new EbysEvrakBean();

            // HAVALEKABULDURUMU counts the unit routings of this document whose DURUMU is above 0,
            // with a null status counted as 0. KAYITYAPANKULLANICI is the name of the user who
            // first recorded the document.
            string strSQL = "SELECT A.*,(SELECT COUNT(*) FROM EBYSEVRAKHAVALEBIRIM WHERE NVL(DURUMU,0)>0 AND EBYSEVRAKID=A.ID) AS HAVALEKABULDURUMU,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) AS KAYITYAPANKULLANICI FROM EBYSEVRAK A  WHERE A.ID>0" +
              "  AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dtSource = null;
            dtSource = VtIslem.ExecuteReader(strSQL);
            if (dtSource.Rows.Count > 0)
            {
                // The query filters on a single ID. If several rows did come back, each pass would
                // overwrite the bean fields set by the pass before, and the last row would win.
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    bean.KayitVarmi = true;

                    // Each field is assigned inside the SetDegisenler call itself, so the bean
                    // property and the argument passed on hold the same converted value.
                    bean.SetDegisenler(bean.Id = ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"]));
                    bean.SetDegisenler(bean.EvrakGuid = ObjeDonustur.KentString(dtSource.Rows[i]["EVRAKGUID"]));
                    bean.SetDegisenler(bean.GonderimTipi = ObjeDonustur.KentDbLong(dtSource.Rows[i]["GONDERIMTIPI"]));
                    bean.SetDegisenler(bean.IslemTarihi = ObjeDonustur.KentDbDate(dtSource.Rows[i]["ISLEMTARIHI"]));
                    bean.SetDegisenler(bean.KurumTipi = ObjeDonustur.KentDbLong(dtSource.Rows[i]["KURUMTIP"]));
                    bean.SetDegisenler(bean.KurumAltBirim = ObjeDonustur.KentString(dtSource.Rows[i]["KURUMALTBIRIM"]));
                    bean.SetDegisenler(bean.EvrakTipi = ObjeDonustur.KentDbLong(dtSource.Rows[i]["EVRAKTIPI"]));

                    bean.SetDegisenler(bean.EbysBirimId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["EBYSBIRIMID"]));
                    // Loads the full unit record for the document's EBYSBIRIMID as a nested bean.
                    // This costs one extra database round trip per read.
                    bean.SetDegisenler(bean.EvrakBirimBilgisi.EbysBirimBilgisi = new EbysBirimCI().OkuId(ObjeDonustur.KentLong(dtSource.Rows[i]["EBYSBIRIMID"])));
                    bean.SetDegisenler(bean.EbysPersonelId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["EBYSPERSONELID"]));
                    bean.SetDegisenler(bean.EbysKurumId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["EBYSKURUMID"]));




                    bean.SetDegisenler(bean.EbysKurumAdi = ObjeDonustur.KentString(dtSource.Rows[i]["EBYSKURUMADI"]));
                    bean.SetDegisenler(bean.EbysSdpId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["EBYSSDPID"]));
                    bean.SetDegisenler(bean.SdpOzelKod = ObjeDonustur.KentString(dtSource.Rows[i]["SDPOZELKOD"]));
                    bean.SetDegisenler(bean.SdpTamKodu = ObjeDonustur.KentString(dtSource.Rows[i]["SDPTAMKODU"]));
                    bean.SetDegisenler(bean.Konusu = ObjeDonustur.KentString(dtSource.Rows[i]["KONUSU"]));
                    bean.SetDegisenler(bean.EvrakTarihi = ObjeDonustur.KentDbDate(dtSource.Rows[i]["EVRAKTARIHI"]));
                    bean.SetDegisenler(bean.EvrakNo = ObjeDonustur.KentString(dtSource.Rows[i]["EVRAKNO"]));
                    bean.SetDegisenler(bean.EbysBelgeTurId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["EBYSBELGETURID"]));
                    bean.SetDegisenler(bean.EkBilgi = ObjeDonustur.KentString(dtSource.Rows[i]["EKBILGI"]));
                    bean.SetDegisenler(bean.Ilgi = ObjeDonustur.KentString(dtSource.Rows[i]["ILGI"]));
                    bean.SetDegisenler(bean.Ozeti = ObjeDonustur.KentString(dtSource.Rows[i]["OZET"]));

                    bean.SetDegisenler(bean.GelisTipi = ObjeDonustur.KentDbLong(dtSource.Rows[i]["GELISTIPI"]));
                    bean.SetDegisenler(bean.Gizlilik = ObjeDonustur.KentDbLong(dtSource.Rows[i]["GIZLILIK"]));
                    bean.SetDegisenler(bean.Aciliyet = ObjeDonustur.KentDbLong(dtSource.Rows[i]["ACILIYET"]));

                    // The reference table is first filled from EvrakIlgiDoldur. For EVRAKTIPI 1
                    // the next statement replaces it with GelenReferansGidenIlgiDoldur's result,
                    // so for that type only the second table is kept.
                    bean.SetDegisenler(bean.EvrakIlgiBilgisi.EbysEvrakIlgiBilgisi.DtEbysEvrakIlgi = new EbysEvrakIlgiCI().EvrakIlgiDoldur(ObjeDonustur.KentLong(dtSource.Rows[i]["ID"]), 0, null).Tables[0]);
                    if (ObjeDonustur.KentDbLong(dtSource.Rows[i]["EVRAKTIPI"]) == 1)
                    {
                        bean.SetDegisenler(bean.EvrakIlgiBilgisi.EbysEvrakIlgiBilgisi.DtEbysEvrakIlgi = new EbysEvrakIlgiCI().GelenReferansGidenIlgiDoldur(ObjeDonustur.KentLong(dtSource.Rows[i]["ID"])).Tables[0]);
                    }

                    bean.SetDegisenler(bean.PostaBilgisi.EbysEvrakPostaBilgisi = new EbysEvrakPostaCI().OkuId(ObjeDonustur.KentLong(dtSource.Rows[i]["ID"])));


                    // This is the routing count computed by the subquery above. A value of 0 means
                    // no unit routing has a positive status yet.
                    bean.SetDegisenler(bean.HavaleKabulDurumu = ObjeDonustur.KentDbInt(dtSource.Rows[i]["HAVALEKABULDURUMU"]));

                    bean.SetDegisenler(bean.RefaransEvrakId = ObjeDonustur.KentDbInt(dtSource.Rows[i]["REFERANSEVRAKID"]));


                    bean.SetDegisenler(bean.Sayi = ObjeDonustur.KentDbLong(dtSource.Rows[i]["SAYI"]));
                    bean.SetDegisenler(bean.SayiYili = ObjeDonustur.KentDbLong(dtSource.Rows[i]["SAYIYILI"]));
                    bean.SetDegisenler(bean.SayiTarihi = ObjeDonustur.KentDbDate(dtSource.Rows[i]["SAYITARIHI"]));
                    bean.SetDegisenler(bean.SayiSaati = ObjeDonustur.KentString(dtSource.Rows[i]["SAYISAATI"]));
                    bean.SetDegisenler(bean.SayiAlanKullaniciId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["SAYIALANKULLANICIID"]));

                    bean.SetDegisenler(bean.UstYaziAltBilgiAdres = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGIADRES"]));
                    bean.SetDegisenler(bean.UstYaziAltBilgiWebAdresi = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGIWEBADRESI"]));
                    bean.SetDegisenler(bean.UstYaziAltBilgiEposta = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGIEPOSTA"]));
                    bean.SetDegisenler(bean.UstYaziAltBilgiTelefon = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGITELEFON"]));
                    bean.SetDegisenler(bean.UstYaziAltBilgiFaxs = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGIFAXS"]));
                    bean.SetDegisenler(bean.UstYaziAltBilgiPersonel = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGIPERSONEL"]));
                    bean.SetDegisenler(bean.UstYaziAltBilgiUnvan = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGIUNVAN"]));
                    bean.SetDegisenler(bean.UstYaziAltBilgiPerTelefon = ObjeDonustur.KentString(dtSource.Rows[i]["ALTBILGIPERTELEFON"]));

                    bean.SetDegisenler(bean.OlusturmaSaati = ObjeDonustur.KentString(dtSource.Rows[i]["OLUSTURMASAAT"]));

                    bean.SetDegisenler(bean.islemiBitirmeGonder = ObjeDonustur.KentDbLong(dtSource.Rows[i]["ISLEMIBITIR"]));
                    bean.SetDegisenler(bean.islemiBitirmeGondermeTarihi = ObjeDonustur.KentDbDate(dtSource.Rows[i]["ISLEMIBITIRMETARIHI"]));
                    bean.SetDegisenler(bean.islemiBitirmeGondermeSaati = ObjeDonustur.KentString(dtSource.Rows[i]["ISLEMIBITIRMESAATI"]));
                    bean.SetDegisenler(bean.islemiBitirenKullaniciId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["ISLEMIBITIRENKULLANICIID"]));
                    bean.SetDegisenler(bean.HavaleBeklemeIptalAciklama = ObjeDonustur.KentString(dtSource.Rows[i]["HAVALEBEKLEMEIPTALACIKLAMA"]));
                    bean.SetDegisenler(bean.TumBirimlerAciklama = ObjeDonustur.KentString(dtSource.Rows[i]["TUMBIRIMLERACIKLAMA"]));
                    bean.SetDegisenler(bean.ImzayaGonder = ObjeDonustur.KentDbLong(dtSource.Rows[i]["IMZAYAGONDER"]));

                    bean.SetDegisenler(bean.KontrolGonder = ObjeDonustur.KentDbLong(dtSource.Rows[i]["KONTROLGONDER"]));
                    bean.SetDegisenler(bean.ImzaTur = ObjeDonustur.KentDbLong(dtSource.Rows[i]["IMZATUR"]));
                    bean.SetDegisenler(bean.EImzaDogrulamaKodu = ObjeDonustur.KentString(dtSource.Rows[i]["EIMZADOGRULAMAKODU"]));
                    bean.SetDegisenler(bean.ArsivTarihi = ObjeDonustur.KentDbDate(dtSource.Rows[i]["ARSIVTARIHI"]));

                    bean.SetDegisenler(bean.Oturum = ObjeDonustur.KentDbLong(dtSource.Rows[i]["OTURUM"]));
                    bean.SetDegisenler(bean.Birlesim = ObjeDonustur.KentDbLong(dtSource.Rows[i]["BIRLESIM"]));
                    bean.SetDegisenler(bean.Donem = ObjeDonustur.KentString(dtSource.Rows[i]["DONEM"]));


                    bean.SetDegisenler(bean.EbysBelgeDilId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["EBYSBELGEDILID"]));
                    bean.SetDegisenler(bean.BilgiEdinmeKanunu = ObjeDonustur.KentDbLong(dtSource.Rows[i]["BILGIEDINMEKANUNU"]));
                    bean.SetDegisenler(bean.TelifHakkıKanunu = ObjeDonustur.KentDbLong(dtSource.Rows[i]["TELIFHAKLARIKANUNU"]));

                    bean.SetDegisenler(bean.KayitYapanKullaniciAdiSoyadi = ObjeDonustur.KentString(dtSource.Rows[i]["KAYITYAPANKULLANICI"]));

                    
                    bean.SetDegisenler(bean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["ILKKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["SONKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtSource.Rows[i]["ILKKAYITTARIHI"]));
                    bean.SetDegisenler(bean.SonKayitTarihi = ObjeDonustur.KentDbDate(dtSource.Rows[i]["SONKAYITTARIHI"]));
                    bean.SetDegisenler(bean.LinkId = ObjeDonustur.KentDbLong(dtSource.Rows[i]["LINKID"]));


                    // ICERIK is a BLOB. A database NULL arrives as DBNull, and casting DBNull to
                    // byte[] would throw, so that case is checked first and mapped to a null
                    // array.
                    if (!Convert.IsDBNull(dtSource.Rows[i]["ICERIK"]))
                    {
                        bean.SetDegisenler(bean.Icerik = (byte[])dtSource.Rows[i]["ICERIK"]);
                    }
                    else
                    {
                        bean.SetDegisenler(bean.Icerik = null);
                    }


                    // ALTBILGI gets the same DBNull check as ICERIK, for the same reason.
                    if (!Convert.IsDBNull(dtSource.Rows[i]["ALTBILGI"]))
                    {
                        bean.SetDegisenler(bean.AltBilgi = (byte[])dtSource.Rows[i]["ALTBILGI"]);
                    }
                    else
                    {
                        bean.SetDegisenler(bean.AltBilgi = null);
                    }


                    bean.SetDegisenler(bean.GidenBelgeTur = ObjeDonustur.KentDbLong(dtSource.Rows[i]["GIDENBELGETUR"]));

                    // The institution, personnel, unit-routing and distribution grids come from
                    // separate HavaleDoldur calls. The unit routing class is called twice, with
                    // first argument 1 for gridListe and 2 for gridDagitimListe.
                    bean.SetDegisenler(bean.HaveleKurumBilgisi.gridListe = new EbysEvrakHavaleKurumCI().HavaleDoldur(ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"])));
                    bean.SetDegisenler(bean.PersonelImzaBilgisi.gridListe = new EbysEvrakHavalePersonelCI().HavaleDoldur(0, ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"]), ""));
                    bean.SetDegisenler(bean.EvrakHavaleBilgisi.gridListe = new EbysEvrakHavaleBirimCI().HavaleDoldur(1, ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"]), 0, ""));
                    bean.SetDegisenler(bean.EvrakHavaleBilgisi.gridDagitimListe = new EbysEvrakHavaleBirimCI().HavaleDoldur(2, ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"]), 0, ""));

                    // Attaches all EBYSEVRAKUSTVERI rows of this document as a table.
                    bean.SetDegisenler(bean.DtEbysEvrakUstVeri = BelgeUstVeriGetir(ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"])));


                    // Meeting participants are loaded only for EVRAKTIPI values above 9; other
                    // types keep whatever default the bean's participant grid has.
                    if (ObjeDonustur.KentDbLong(dtSource.Rows[i]["EVRAKTIPI"]) > 9)
                    {
                        bean.SetDegisenler(bean.EncumenMeclisKatilimPersonelBilgi.gridListe = new EbysEncumenMeclisKatilimPersonelCI().KatilimDoldur(0, ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"]), ""));
                    }

                }

                // The raw row table is kept on the bean and also stored in dtEvrak, where a later
                // Kayit on this instance picks it up.
                bean.DtEbysEvrak = dtSource;
                dtEvrak = dtSource;
            }

            return bean;
        }

        /// <summary>
        /// Returns every metadata row whose EBYSEVRAKID matches the document, in a table named
        /// EBYSEVRAKUSTVERI. The table is empty when the document has no metadata.
        /// </summary>
        public DataTable BelgeUstVeriGetir(long paramBelgeID)
        {
            string strSQL = "SELECT  * FROM EBYSEVRAKUSTVERI  WHERE EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);


            DataTable dt = new DataTable("EBYSEVRAKUSTVERI");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSEVRAKUSTVERI";
            return dt;
        }

        /// <summary>
        /// Finds a document by its type, number year and number, then reloads it through OkuId so
        /// the caller gets the fully populated bean. When several rows match, the bean for the last
        /// one is returned; when none match, a freshly constructed bean is.
        /// </summary>
        public EbysEvrakBean OkuKey(long paramEvrakTipi, long paramSayiYili,long paramSayi)
        {
            EbysEvrakBean bean = new EbysEvrakBean();

            string strSQL = "SELECT * FROM EBYSEVRAK WHERE ID>0  ";
            strSQL += " AND EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi);
            strSQL += " AND SAYIYILI=" + SqlVtIslem.SqlKolonEkle(paramSayiYili);
            strSQL += " AND SAYI=" + SqlVtIslem.SqlKolonEkle(paramSayi);

            DataTable dtSource = null;
            dtSource = VtIslem.ExecuteReader(strSQL);
            if (dtSource.Rows.Count > 0)
            {
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    bean = OkuId(ObjeDonustur.KentDbLong(dtSource.Rows[i]["ID"]));
                }

            }

            return bean;
        }

        /// <summary>
        /// Computes the next document number for a type and year and returns it in bean.Sayi. NVL
        /// turns an empty set into 0, so the first number is 1; when the highest stored SAYI is 41,
        /// the result is 42.
        /// </summary>
        public EbysEvrakBean OkuSonKod(string paramIslemTuru, long paramEvrakTipi, long paramSayiYili,long paramGonderimTipi,long paramBirimID,long paramEvrakID,long paramGidenKurumİciDisiBirdenBasla)
        {

            EbysEvrakBean bean = new EbysEvrakBean();
            VtBaglan vtBgln = new VtBaglan();
            vtBgln.Open();
            string strSQL = "";


            // For type 7 the counter runs per unit as well as per type and year, so each
            // EBYSBIRIMID numbers its type-7 documents separately.
            if (paramEvrakTipi == 7)
            {
                strSQL = "Select NVL(MAX(SAYI),0)+1 AS KODU FROM EBYSEVRAK WHERE ID > 0 ";
                strSQL += " AND EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi);
                strSQL += " AND SAYIYILI=" + SqlVtIslem.SqlKolonEkle(paramSayiYili);
                strSQL += " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);

            }
            else
            {
                strSQL = "Select NVL(MAX(SAYI),0)+1 AS KODU FROM EBYSEVRAK WHERE ID > 0 ";
                strSQL += " AND EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi);
                strSQL += " AND SAYIYILI=" + SqlVtIslem.SqlKolonEkle(paramSayiYili);

                // When paramGidenKurumİciDisiBirdenBasla is 1, both sending types share one
                // counter. Otherwise sending type 1 counts per sending type and unit, sending type
                // 2 counts per sending type across all units, and any other value gets no extra
                // filter.
                if (paramGidenKurumİciDisiBirdenBasla != 1)
                {
                    if (paramGonderimTipi == 1)
                    {
                        strSQL += " AND GONDERIMTIPI=1";                        
                        strSQL += " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
                    }
                    if (paramGonderimTipi == 2)
                    {
                        strSQL += " AND GONDERIMTIPI=2";
                    }
                }

            }

            // Runs on the dedicated VtBaglan connection opened above, which is released after the
            // reader has been read.
            vtBgln.CmdIslem.CommandText = strSQL;
            OracleDataReader dr = vtBgln.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    bean.Sayi = ObjeDonustur.KentDbLong(dr["KODU"]);
                    // KayitVarmi marks that a positive number was produced.
                    if (bean.Sayi>0) bean.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBgln.Close();
            return bean;
        }

        /// <summary>
        /// Returns the latest DURUMTARIH among all personnel routing rows of the document, as
        /// DD/MM/YYYY text, whatever their status. MAX without GROUP BY always yields exactly one
        /// row, so Rows[0] exists; TARIH is NULL when the document has no such rows.
        /// </summary>
        public string ElektronikImzaSayiİcinSonOnaylayanTarihi(long paramEvrakID)
        {
            string strSQL = @"SELECT  TO_CHAR(MAX(DURUMTARIH),'DD/MM/YYYY') AS TARIH
            FROM EBYSEVRAKHAVALEPERSONEL E
            WHERE ID>0 AND  E.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);

            DataTable dt = new DataTable("EBYSEVRAKHAVALEPERSONEL");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSEVRAKHAVALEPERSONEL";
            return ObjeDonustur.KentString(dt.Rows[0]["TARIH"]);
        }

        /// <summary>
        /// Looks up the document that holds the given KEP type and KEP id, and returns its ID, or 0
        /// when none matches. If several rows match, only the first row the reader returns is used.
        /// </summary>
        public long KepKontrol(long paramTipi, string paramKepID)
        {
            long paramID = 0;
            VtBaglan vtBgln = new VtBaglan();
            vtBgln.Open();
            string strSQL = "";
            strSQL = "Select ID FROM EBYSEVRAK WHERE ID > 0  ";
            strSQL += " AND KEPTUR=" + SqlVtIslem.SqlKolonEkle(paramTipi);
            strSQL += " AND KEPID=" + SqlVtIslem.SqlKolonEkle(paramKepID);

            

            vtBgln.CmdIslem.CommandText = strSQL;
            OracleDataReader dr = vtBgln.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    paramID = ObjeDonustur.KentDbLong(dr["ID"]);
                }
            }
            dr.Dispose();
            dr.Close();
            vtBgln.Close();
            return paramID;
        }

        /// <summary>
        /// Saves a document bean. A new document (KayitVarmi false and Id 0) first gets its ID row
        /// inserted. Then reference logging and metadata writing run, then the bean's update
        /// statement with its two BLOBs, then the unit reload and status logs. Any failure is
        /// rethrown as a plain Exception that carries only the message, so the original exception
        /// type and stack are not passed on.
        /// </summary>
        public EbysEvrakBean Kayit(EbysEvrakBean paramDefter, ServisIstek paramIstek)
        {
            EbysEvrakBean bean = new EbysEvrakBean();
            int evrakEklesinmi = 0;
            try
            {
                string strSQL = "";
                string strChange = "";
                string srtAciklamaDegisen = "";
                bean = paramDefter;
                // The link, last user and last time are taken from the request, so every save
                // stamps the current caller.
                bean.SetDegisenler(bean.LinkId = paramIstek.LinkNo);


                bean.SetDegisenler(bean.SonKayitKullaniciId = paramIstek.KullaniciId);
                bean.SetDegisenler(bean.SonKayitTarihi = paramIstek.SistemTarih);

                // The first-record columns are named to SetDegisenlerBosalt on every save, while
                // the insert below sets them explicitly for new rows. EBYSBELGEDILID is named only
                // when the language id is 0.
                bean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                bean.SetDegisenlerBosalt("ILKKAYITTARIHI");

                if (bean.EbysBelgeDilId == 0) bean.SetDegisenlerBosalt("EBYSBELGEDILID");

                bean.KayitEdildimi = false;

                // Both conditions are needed to treat the bean as new: a bean loaded by OkuId has
                // KayitVarmi true, and an edited bean has a non-zero Id.
                if (bean.KayitVarmi == false && ObjeDonustur.KentLong(bean.Id) == 0)
                {
                    KentIdReturn idret = new KentIdReturn();

                    // VtDorlezaId is called with IdArttirKeyYok and ID value 0. It inserts the row
                    // with the listed starting columns and returns the new key in PkValue.
                    idret = VtIslem.VtDorlezaId("EBYSEVRAK", new KentColumn()
                    {
                        ColAd = "ID",
                        ColValue = 0
                    },
                        KentIdIslemTuru.IdArttirKeyYok,
                    null, new List<KentColumn>
                    {
                        new KentColumn()
                        {
                            // The GUID is stored in its 32-character hex form with the dashes
                            // removed. OLUSTURMASAAT below is the server's local short time,
                            // formatted by the current culture.
                            ColAd="ISLEMTARIHI",
                            ColValue=paramIstek.SistemTarih,
                        },
                         new KentColumn()
                        {
                            ColAd="EVRAKGUID",
                            ColValue=Guid.NewGuid().ToString().Replace("-","")
                        },
                         new KentColumn()
                        {
                            ColAd="EBYSBIRIMID",
                            ColValue=bean.EbysBirimId
                        },
                         new KentColumn()
                        {
                            ColAd="EBYSPERSONELID",
                            ColValue=bean.EbysPersonelId
                        },
                          new KentColumn()
                        {
                            ColAd="EVRAKTIPI",
                            ColValue= bean.EvrakTipi
                        },
                          new KentColumn()
                        {
                            ColAd="EBYSKURUMID",
                            ColValue=bean.EbysKurumId
                        },
                           new KentColumn()
                        {
                            ColAd="EBYSBELGETURID",
                            ColValue=bean.EbysBelgeTurId
                        },
                    new KentColumn()
                        {
                            ColAd="EBYSSDPID",
                            ColValue=bean.EbysSdpId
                        },

                    new KentColumn()
                    {
                        ColAd = "OLUSTURMASAAT",
                        ColValue = System.DateTime.Now.ToShortTimeString()
                    },

                    new KentColumn()
                        {
                            ColAd="EBYSVEKALETID",
                            ColValue = ObjeDonustur.KentLong(bean.EbysVekaletId)
                        },
                        new KentColumn()
                        {
                            ColAd="VEKALETVERENPERSONELID",
                            ColValue = ObjeDonustur.KentLong(bean.VekaletVerenPersonelId)
                        },

                        new KentColumn()
                        {
                            ColAd="KEPTUR",
                            ColValue = ObjeDonustur.KentLong(bean.KepTur)
                        },

                        new KentColumn()
                        {
                            ColAd="KEPID",
                            ColValue = ObjeDonustur.KentLong(bean.KepId)
                        },

                           new KentColumn()
                        {
                            ColAd="GELISTIPI",
                            ColValue=bean.GelisTipi
                        },
                           new KentColumn()
                        {
                            ColAd="GIZLILIK",
                            ColValue=bean.Gizlilik
                        },
                           new KentColumn()
                        {
                            ColAd="ACILIYET",
                            ColValue=bean.Aciliyet
                        },
                           new KentColumn()
                           {
                                ColAd="EBYSBELGEDILID",
                            ColValue=bean.EbysBelgeDilId
                           },
                         new KentColumn()
                        {
                            ColAd="ILKKAYITKULLANICIID",
                            ColValue=paramIstek.KullaniciId
                        },
                         new KentColumn()
                        {
                            ColAd="ILKKAYITTARIHI",
                            ColValue=paramIstek.SistemTarih
                        },
                         new KentColumn()
                        {
                            ColAd="SONKAYITKULLANICIID",
                            ColValue=paramIstek.KullaniciId
                        },
                         new KentColumn()
                        {
                            ColAd="SONKAYITTARIHI",
                            ColValue=paramIstek.SistemTarih
                        },

                    });


                    // From here on, bean.Id holds the new key, so the metadata and update steps
                    // below address the row just created. The bean's DtEbysEvrak is set from
                    // dtEvrak, the table last read by OkuId on this instance.
                    bean.SetDegisenler(bean.Id = idret.PkValue);
                    bean.SetDegisenler(bean.DtEbysEvrak = dtEvrak);
                    EbysLogCI.Kayit(1, 230, idret.PkValue, "EBYSEVRAK", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak", paramIstek.KullaniciId, paramIstek.LinkNo);
                    evrakEklesinmi = 1;
                }


                // saYac starts at 1, so whenever RefaransEvrakId is positive the reply log entry
                // is written exactly once per call.
                int saYac = 1;

                if(bean.RefaransEvrakId > 0)
                {
                    if (saYac == 1)
                    {
                        saYac = 0;
                        EbysLogCI.Kayit(1, 235, bean.Id, "EBYSEVRAK", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Cevap", paramIstek.KullaniciId, paramIstek.LinkNo);
                    }

                }

                bool paramUstVeriYap = true;


                // The metadata step runs on every save. A new document gets an insert. An existing
                // one gets an insert only when it has no metadata row yet, followed in every case
                // by an update, so a document saved for the first time with metadata is inserted
                // and then updated with the same values.
                if (paramUstVeriYap == true)
                {
                    if (evrakEklesinmi == 1)
                    {
                        UstVeriYazINSERT(bean, ObjeDonustur.KentString(paramIstek.KullaniciId), bean.EvrakUstVeriKolonVeri);


                    }
                    if (evrakEklesinmi == 0)
                    {
                        if (UstVeriKayitIDvarmi(bean.Id) == 0) UstVeriYazINSERT(bean, ObjeDonustur.KentString(paramIstek.KullaniciId), bean.EvrakUstVeriKolonVeri);
                        UstVeriYazUPDATE(bean, ObjeDonustur.KentString(paramIstek.KullaniciId), bean.EvrakUstVeriKolonVeri);
                    }
                }





                
                // The two BLOBs are passed as OracleParameters named pICERIK and pALTBILGI. The
                // statement from GetUpdate is executed together with them, which keeps the binary
                // content and footer out of the SQL text.
                List<OracleParameter> oraParam = new List<OracleParameter>();
                var oraPar = new OracleParameter();
                oraPar.OracleDbType = OracleDbType.Blob;
                oraPar.ParameterName = "pICERIK";
                oraPar.Value = bean.Icerik;
                oraParam.Add(oraPar);

                oraPar = new OracleParameter();
                oraPar.OracleDbType = OracleDbType.Blob;
                oraPar.ParameterName = "pALTBILGI";
                oraPar.Value = bean.AltBilgi;
                oraParam.Add(oraPar);

                
                    

                strSQL = bean.GetUpdate();                
                VtIslem.ExecuteNonQuery(strSQL, oraParam);
                
                bean.KayitEdildimi = true;

                // The unit is reloaded after the update, and EbysSdpId is taken from the unit's
                // EncumenMeclisSdpID. That value appears on the returned bean only; it is not
                // written by this call.
                bean.EvrakBirimBilgisi.EbysBirimBilgisi = new EbysBirimCI().OkuId(bean.EbysBirimId);

                bean.EbysSdpId = bean.EvrakBirimBilgisi.EbysBirimBilgisi.EncumenMeclisSdpID;


                // Status logs follow the update: one when islemiBitirmeGonder is 1, one when
                // ImzaTur is positive. Both may be written in the same call.
                if (bean.islemiBitirmeGonder == 1) EbysLogCI.Kayit(1, 231, bean.Id, "EBYSEVRAK", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Sayı Alma İçin İşlem Bitir", paramIstek.KullaniciId, paramIstek.LinkNo);
                if (bean.ImzaTur > 0) EbysLogCI.Kayit(1, 232, bean.Id, "EBYSEVRAK", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İmzaya Gönderim", paramIstek.KullaniciId, paramIstek.LinkNo);


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }



            return bean;
        }

        /// <summary>
        /// Inserts one EBYSEVRAKUSTVERI row for the document. Each dictionary key becomes a column
        /// name and each value a column value, listed in the dictionary's enumeration order after
        /// the document id. An empty dictionary writes nothing.
        /// </summary>
        public static void UstVeriYazINSERT(EbysEvrakBean paramBelge, string paramIlkKayitKullaniciID, Dictionary<string, object> paramVerileri)
        {
            string strColumnName = "";
            string strValues = ObjeDonustur.KentString(paramBelge.Id);
            string strReturn = "";

            foreach (KeyValuePair<string, object> kvp in paramVerileri)
            {
                // Every key passes UstVeriKolonAdi, which throws on an invalid name. The whole
                // loop runs before any SQL, so a bad key stops the method with nothing written.
                strColumnName += UstVeriKolonAdi(ObjeDonustur.KentString(kvp.Key)) + ",";
                // A value goes into the SQL unquoted only when it is exactly SYSDATE or a TO_DATE
                // literal call. IndexOf("DATE")>0 holds for both, because DATE starts at index 3
                // in each. Every other value is quoted, with inner single quotes doubled: A'B
                // becomes 'A''B', and a null value becomes ''.
                if (kvp.Value != null && kvp.Value.ToString().IndexOf("DATE") > 0 && UstVeriTarihIfadesi(kvp.Value.ToString()))
                {
                    strValues += "," + kvp.Value.ToString();
                }
                else
                {
                    strValues += ",'" + (ObjeDonustur.KentString(kvp.Value) ?? "").Replace("'", "''") + "'";
                }
            }

            strReturn += "," + paramIlkKayitKullaniciID + ",SYSDATE," + paramBelge.SonKayitKullaniciId.ToString() + ",SYSDATE";


            if (paramVerileri.Count > 0)
            {
                if (strColumnName.Length > 0)
                {
                    strColumnName = (strColumnName.TrimEnd(new char[] {
                ','
            }));
                }

                // Sets the session date format to DD.MM.YYYY before the insert. Quoted date text
                // that Oracle converts implicitly into a DATE column is parsed with this session
                // format.
                DataTable dt = VtIslem.ExecuteReader("  ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");
                string strSQL = " INSERT INTO EBYSEVRAKUSTVERI(ID,EBYSEVRAKID," + strColumnName + ")";
                // The new ID is the current maximum plus one, computed inside the INSERT itself;
                // with an empty table the first ID is 1.
                strSQL += " VALUES((SELECT NVL(MAX(ID),0)+1 FROM EBYSEVRAKUSTVERI)," + strValues + ")";
                VtIslem.ExecuteNonQuery(strSQL);
            }
        }

        /// <summary>
        /// Updates every metadata row of the document with the dictionary's column values. The same
        /// quoting rule as the insert applies: SYSDATE and TO_DATE literals go in as expressions,
        /// and everything else as quoted text. An empty dictionary issues no statement.
        /// </summary>
        public static void UstVeriYazUPDATE(EbysEvrakBean paramBelge, string paramIlkKayitKullaniciID, Dictionary<string, object> paramVerileri)
        {
            string strColumnName = "";
            string strValues = "";
            string strReturn = "";

            string strValuesB = ObjeDonustur.KentString(paramBelge.Id);
            foreach (KeyValuePair<string, object> kvp in paramVerileri)
            {
                if (kvp.Value != null && kvp.Value.ToString().IndexOf("DATE") > 0 && UstVeriTarihIfadesi(kvp.Value.ToString()))
                {
                    // Each entry becomes a COLUMN=value pair followed by a comma, and the trailing
                    // comma is trimmed before the SET clause is built.
                    strColumnName += UstVeriKolonAdi(ObjeDonustur.KentString(kvp.Key)) + "=" + kvp.Value.ToString() + ",";
                }
                else
                {
                    strColumnName += UstVeriKolonAdi(ObjeDonustur.KentString(kvp.Key)) + "='" + (ObjeDonustur.KentString(kvp.Value) ?? "").Replace("'", "''") + "',";
                }
            }

            strReturn += "," + paramIlkKayitKullaniciID + ",SYSDATE," + paramBelge.SonKayitKullaniciId.ToString() + ",SYSDATE";



            if (paramVerileri.Count > 0)
            {
                // The update runs on its own VtBaglan connection, which is opened only when there
                // is something to write.
                VtBaglan vtBgln = new VtBaglan();

                vtBgln.Open();

                if (strColumnName.Length > 0)
                {
                    strColumnName = (strColumnName.TrimEnd(new char[] {
                ','
            }));
                }

                string strSQL = "UPDATE EBYSEVRAKUSTVERI ";
                strSQL += "SET " + strColumnName;
                strSQL += " WHERE EBYSEVRAKID=" + ObjeDonustur.KentString(paramBelge.Id);


                vtBgln.CmdIslem.CommandText = strSQL;
                vtBgln.CmdIslem.ExecuteNonQuery();
                vtBgln.Close();
            }
        }

        /// <summary>
        /// Checks a metadata column name before it is put into SQL text. Null becomes an empty
        /// string, and surrounding spaces are trimmed. The name must start with a letter and may go
        /// on only with letters, digits, _, $ or #. KOLON_1 passes; 1KOLON, A B and an empty name
        /// throw ArgumentException.
        /// </summary>
        private static string UstVeriKolonAdi(string paramKolon)
        {
            string kolon = (paramKolon ?? "").Trim();
            if (!Regex.IsMatch(kolon, @"^[A-Za-z][A-Za-z0-9_$#]*$"))
            {
                throw new ArgumentException("Geçersiz üst veri kolon adı: " + kolon);
            }
            return kolon;
        }

        /// <summary>
        /// Accepts, ignoring case and surrounding spaces, either SYSDATE on its own or TO_DATE with
        /// one or two quoted arguments that contain no single quote. The whole string must match,
        /// so sysdate passes while TO_DATE('x') || 'y' does not and gets quoted as text.
        /// </summary>
        private static bool UstVeriTarihIfadesi(string paramDeger)
        {
            return Regex.IsMatch(paramDeger, @"^\s*(SYSDATE|TO_DATE\s*\(\s*'[^']*'\s*(,\s*'[^']*'\s*)?\))\s*$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Returns how many metadata rows the document has. Kayit treats 0 as "no row yet" and
        /// inserts one before updating.
        /// </summary>
        public long UstVeriKayitIDvarmi(long paramEvrakID)
        {
            EbysEvrakBean bean = new EbysEvrakBean();

            string strSQL = "SELECT * FROM EBYSEVRAKUSTVERI WHERE ID>0  ";
            strSQL += " AND EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);



            DataTable dtSource = null;
            dtSource = VtIslem.ExecuteReader(strSQL);
            return dtSource.Rows.Count;
        }

        /// <summary>
        /// Saves the number-assignment state of a document. The bean's update runs only when the
        /// stored row has no number yet, which stops an already numbered document from being
        /// renumbered. Any failure, including a missing row, is rethrown with a prefixed message.
        /// </summary>
        public static EbysEvrakBean SayiAlKayit(EbysEvrakBean paramDefter, ServisIstek paramIstek)
        {
            EbysEvrakBean bean = new EbysEvrakBean();

            try
            {
                string strSQL = "";

                bean = paramDefter;

                bean.SetDegisenler(bean.LinkId = paramIstek.LinkNo);


                bean.SetDegisenler(bean.SonKayitKullaniciId = paramIstek.KullaniciId);
                bean.SetDegisenler(bean.SonKayitTarihi = paramIstek.SistemTarih);


                // SayiKontrol reads the stored SAYI. A non-zero value skips the update, and
                // KayitEdildimi is then not set by this method.
                if (SayiKontrol(bean.Id) == 0)
                {
                    // Unlike Kayit, this runs the bean's update without BLOB parameters.
                    strSQL = bean.GetUpdate();
                    VtIslem.ExecuteNonQuery(strSQL);
                    bean.KayitEdildimi = true;
                    EbysLogCI.Kayit(1, 233, bean.Id, "EBYSEVRAK", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Sayı Al", paramIstek.KullaniciId, paramIstek.LinkNo);
                    bean.EvrakBirimBilgisi.EbysBirimBilgisi = new EbysBirimCI().OkuId(bean.EbysBirimId);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Hata Sayı Al:" + ex.Message);
            }



            return bean;
        }

        /// <summary>
        /// Returns the stored SAYI of one document, converted through KentLong. Rows[0] throws when
        /// no row has that ID; SayiAlKayit wraps that exception in its own.
        /// </summary>
        public static long SayiKontrol(long paramEvrakID)
        {
            string strSQL = "SELECT  SAYI FROM  EBYSEVRAK  WHERE ID>0 AND ID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);


            DataTable dt = new DataTable("EBYSEVRAK");
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "EBYSEVRAK";
            return ObjeDonustur.KentLong(dt.Rows[0].ItemArray[0]);
        }

        /// <summary>
        /// Writes the document's main content BLOB. It does nothing for ID 0 or an empty array. The
        /// bytes are bound as the Oracle BLOB parameter BlobParameter rather than placed in the SQL
        /// text.
        /// </summary>
        public static void BelgeYaz(long TabloId, byte[] blob)
        {
            if (TabloId == 0) return;
            if (blob.Length == 0) return;

            VtBaglan vtBgln = new VtBaglan();
            vtBgln.Open();


            String strSql = "";

            if (TabloId > 0)
            {
                strSql = "UPDATE EBYSEVRAK SET ICERIK =:BlobParameter";
                strSql += " WHERE ID=" + TabloId.ToString();
            }

            var blobParameter = new OracleParameter();
            blobParameter.OracleDbType = OracleDbType.Blob;
            blobParameter.ParameterName = "BlobParameter";
            blobParameter.Value = blob;




            // The VtBaglan is used here only for its connection string. The update runs on a
            // separate OracleConnection, and both are closed in finally, even when the update
            // throws.
            string connString = vtBgln.ConnetionString;
            OracleConnection con = new OracleConnection(connString);
            OracleCommand cmd = new OracleCommand(strSql, con);
            cmd.Parameters.Add(blobParameter);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                con.Close();
                vtBgln.Close();
            }
        }

        /// <summary>
        /// Writes the footer BLOB ALTBILGI in the same way BelgeYaz writes the content, but without
        /// BelgeYaz's early exits for ID 0 or an empty array.
        /// </summary>
        public static void BelgeAltYaz(long TabloId, byte[] blob)
        {


            VtBaglan vtBgln = new VtBaglan();
            vtBgln.Open();


            String strSql = "";

            if (TabloId > 0)
            {
                strSql = "UPDATE EBYSEVRAK SET ALTBILGI =:BlobParameter";
                strSql += " WHERE ID=" + TabloId.ToString();
            }

            var blobParameter = new OracleParameter();
            blobParameter.OracleDbType = OracleDbType.Blob;
            blobParameter.ParameterName = "BlobParameter";
            blobParameter.Value = blob;


            string connString = vtBgln.ConnetionString;
            OracleConnection con = new OracleConnection(connString);
            OracleCommand cmd = new OracleCommand(strSql, con);
            cmd.Parameters.Add(blobParameter);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                con.Close();
                vtBgln.Close();
            }

        }

        /// <summary>
        /// Cancels a document. It loads a snapshot, stamps the last user and time, logs, notifies
        /// the approvers, deletes all dependent rows, and finally deletes the main row. On success
        /// it returns a fresh bean with only IptalEdildimi set. On a database error it returns a
        /// bean carrying the error text in SonucAciklama. An Id of 0 or less returns an empty bean
        /// untouched.
        /// </summary>
        public EbysEvrakBean Iptal(EbysEvrakBean paramDefter, ServisIstek paramIstek)
        {
            string strSQL = "";
            string strChange = "";
            EbysEvrakBean bean = new EbysEvrakBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // The full snapshot is read before anything changes, so the log entry and the
                // notification text can still use the document's fields.
                bean = OkuId(paramDefter.Id);

                VtBaglan vtBgln = new VtBaglan();
                vtBgln.Open();

                try
                {
                    // The last user and time are written before the deletion, so the row carries
                    // the cancelling user when it is removed.
                    strSQL = string.Format(@"UPDATE EBYSEVRAK
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));


                    VtIslem.ExecuteNonQuery(strSQL);
                }
                catch (OracleException oex)
                {
                    // A failure here returns the caller's own bean with the message, before any
                    // log or deletion has happened.
                    paramDefter.SonucAciklama = oex.Message;
                    return paramDefter;
                }



                try
                {
                    // The order matters: the log and the messages need the rows that are deleted
                    // next, and the dependent tables are cleared before the main row goes.
                    EbysLogCI.Kayit(2, 230, bean.Id, "EBYSEVRAK", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak", paramIstek.KullaniciId, paramIstek.LinkNo);
                    ImzaIptalMesaj(bean);
                    EvragaBagliOlanlariIptalEt(paramDefter.Id);



                    strSQL = "DELETE FROM EBYSEVRAK WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                    vtBgln.CmdIslem.CommandText = strSQL;
                    vtBgln.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to a message; when it returns
                    // null, a fixed fallback text is used.
                    bean.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vtBgln.Close();
                    return bean;
                }

                bean = new EbysEvrakBean();
                bean.IptalEdildimi = true;
                vtBgln.Close();


            }


            return bean;
        }

        /// <summary>
        /// Inserts one EBYSMESAJ row per personnel routing row of the document whose DURUMU is 1,
        /// telling that person the document was cancelled. The sender is the document's
        /// EbysPersonelId. A document with Id 0 or less sends nothing.
        /// </summary>
        public void ImzaIptalMesaj(EbysEvrakBean paramEvrak)
        {
            if (paramEvrak.Id > 0)
            {
                string strSQL = "";

                VtBaglan vtBgln = new VtBaglan();
                vtBgln.Open();


                // The message combines the subject with the current local time, formatted by the
                // server culture.
                string strMesaj = paramEvrak.Konusu + " konulu evrak  " + System.DateTime.Now.ToString() + " Tarhinde iptal edilmiştir. ";

                strSQL = "INSERT INTO EBYSMESAJ(ID,EBYSPERSONELID,GONDERENPERSONELID,MESAJTARIHI,MESAJSAATI,MESAJACIKLAMASI)";
                // IDs continue from the current maximum by rownum. With a maximum of 100 and three
                // recipients, the new rows get 101, 102 and 103.
                strSQL += "SELECT (SELECT NVL(MAX(ID),0) FROM EBYSMESAJ)+rownum,EBYSPERSONELID," + paramEvrak.EbysPersonelId.ToString() + ",";
                strSQL += SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(System.DateTime.Now.ToShortDateString())) + ",";
                strSQL += SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(System.DateTime.Now.ToShortTimeString())) + ",";
                strSQL += SqlVtIslem.SqlKolonEkle(strMesaj);
                strSQL += " FROM EBYSEVRAKHAVALEPERSONEL";
                strSQL += " WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrak.Id);
                strSQL += " AND  DURUMU=1";
                strSQL += " AND ID!=" + SqlVtIslem.SqlKolonEkle(paramEvrak.EbysPersonelId);



                vtBgln.CmdIslem.CommandText = strSQL;
                vtBgln.CmdIslem.ExecuteNonQuery();
                vtBgln.Close();
            }
        }

        /// <summary>
        /// Deletes a document's dependent rows, one table per step of the loop, each step on its
        /// own connection. Exceptions are swallowed, so a failing table leaves its rows in place
        /// and the next steps still run. Nothing happens when the id is 0 or less.
        /// </summary>
        public void EvragaBagliOlanlariIptalEt(long paramEvrakID)
        {
            if (paramEvrakID > 0)
            {

                for (int vc = 0; vc < 20; vc++)
                {
                    string strSQL = "";

                    VtBaglan vtBgln = new VtBaglan();
                    vtBgln.Open();
                    try
                    {
                        // The step number alone selects the table. Post details (step 3) are
                        // deleted before post headers (step 4), and files and OCR rows are removed
                        // from the DORLEZADOC schema.
                        if (vc == 0)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKHAVALEBIRIM WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 1)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKHAVALEPERSONEL WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 2)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKKONTROL WHERE EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 3)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKPOSTADETAY WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 4)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKPOSTA WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 6)
                        {
                            strSQL += " DELETE FROM DORLEZADOC.EBYSDOSYALAR WHERE TABLO='EBYSEVRAK' AND BELGEID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 7)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKHAVALEKURUM WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 9)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKILGI WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 8)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKIMZAIPTALBILGI WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 5)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKZIMMETPERSONEL WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        // EBYSEVRAKHAVALEBIRIM is deleted at step 0 and again here. Rows that
                        // could not be deleted at step 0 get a second attempt after the other
                        // routing tables are cleared.
                        if (vc == 11)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKHAVALEBIRIM WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }

                        if (vc == 12)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKFIZIKIEKLER WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }
                        if (vc == 13)
                        {
                            strSQL += " DELETE FROM EBYSENCUMENMECLISKATILIMPER WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }

                        if (vc == 14)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKARSIV WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }

                        if (vc == 15)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKSDP WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }


                        if (vc == 16)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKUSTVERI WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }

                        if (vc == 17)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKKISISELARSIV WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }


                        if (vc == 18)
                        {
                            strSQL += " DELETE FROM EBYSEVRAKSABLON WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }

                        if (vc == 19)
                        {
                            strSQL += " DELETE FROM DORLEZADOC.EBYSOCR WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                        }

                        vtBgln.CmdIslem.CommandText = strSQL;
                        vtBgln.CmdIslem.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Each connection is closed in finally, whether its statement succeeded or
                        // its error was swallowed.
                        vtBgln.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Supports first, previous, next and last navigation over document IDs within one type and
        /// unit, and returns the target ID in bean.Id. With IDs 5, 9 and 12 and the current ID 9,
        /// KAYITONCEKI gives 5 and KAYITSONRAKI gives 12. From 12, KAYITSONRAKI finds nothing, and
        /// KayitVarmi stays unset.
        /// </summary>
        public EbysEvrakBean KayitKonumlan(string paramIslemTuru, long paramKodu, long paramEvrakTipi, long paramBirimID)
        {
            EbysEvrakBean bean = new EbysEvrakBean();
            VtBaglan vtBgln = new VtBaglan();
            vtBgln.Open();
            string strSQL = "";


            // KAYITILK and KAYITSON ignore paramKodu and take the overall minimum or maximum for
            // the type and unit.
            if (paramIslemTuru == "KAYITILK") strSQL = "Select MIN(ID) AS KODU FROM EBYSEVRAK WHERE  EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi) + " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            if (paramIslemTuru == "KAYITONCEKI") strSQL = "Select MAX(ID) AS KODU FROM EBYSEVRAK WHERE    ID > 0 AND ID < " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi) + " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            if (paramIslemTuru == "KAYITSONRAKI") strSQL = "Select MIN(ID) AS KODU FROM EBYSEVRAK WHERE    ID > 0 AND ID > " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi) + " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            if (paramIslemTuru == "KAYITSON") strSQL = "Select MAX(ID) AS KODU FROM EBYSEVRAK WHERE  EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi) + " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);


            vtBgln.CmdIslem.CommandText = strSQL;
            OracleDataReader dr = vtBgln.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    bean.Id = ObjeDonustur.KentDbLong(dr["KODU"]);
                    // MIN and MAX without a match return NULL. Only a positive converted ID marks
                    // a record as found.
                    if (bean.Id > 0) bean.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vtBgln.Close();
            return bean;
        }
    }
}
