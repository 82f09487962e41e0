/*
 * Reads and writes the routing rows of EBYSEVRAKHAVALEPERSONEL, each tying a document
 * (EBYSEVRAKID) to a person and unit with an order (SIRA), a type and a status (DURUMU), and lists
 * the personnel who can still be added to a document. The listing methods build Oracle SQL with
 * SqlVtIslem.SqlKolonEkle and return DataSets filled through VtIslem.ExecuteReader; OkuId maps one
 * row into a bean and OkuKey reaches it through OkuId. Kayit saves a bean: a new row first gets a
 * key, then DURUMU 2 calls ImzacilariIptaldenSonraYineEkle and ImzaIptalKontrol, OnayaGonder 1
 * calls IadeGosterme, the bean's update statement runs, and DURUMU 1 passes the turn on through
 * ImzayaGonder. Iptal stamps and deletes a single row. Most write steps open and close their own
 * VtBaglan and run one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelmeRo.Lib;
using BelmeRo.WS.Vt;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using Ebys.Lib.CLib;
using BelmeRo.WS;
using System.Transactions;
using Oracle.DataAccess.Client;
using System.Net.Mail;




namespace Ebys.WS.CIslem
{
    public class EbysEvrakHavalePersonelCI
    {

       

        /// <summary>
        /// Returns two tables for one document (paramKodu). PARAF holds the rows whose DURUMU is
        /// not 2, with NULL counting as 0. IPTAL holds the DURUMU 2 rows. Both tables are in SIRA,
        /// then ID, order.
        /// </summary>
        public  DataSet HavaleDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
          

            DataSet ds = new DataSet();
            // The inner joins to EBYSPERSONEL and EBYSBIRIM drop any row whose person or
            // PERSONELBIRIMID unit has no match. DECODE yields NULL for codes outside its list, so
            // TUR 5 gives an empty IMZATURU. The name is initial-capitalised and the surname
            // upper-cased under Turkish casing rules.
            string sql = " SELECT A.*,nls_initcap(B.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(B.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,\r\n            A.PARAFUNVANI,DECODE(A.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR') AS IMZATURU,\r\n            DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG\r\n            ,BR.ADI AS BIRIMADI,B.PARAFADI,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1\r\n            ,B.ID AS PERSONELID,A.PERSONELBIRIMID AS PERSONELBIRIMID,B.RESIM,B.ADI,B.SOYADI,B.TCKIMLIKNO,\r\n            DECODE(A.IMZATUR,1,'Islak',2,'E-İmza',3,'E-Onay')  AS IMZATURACIKLAMA,TO_CHAR(A.HAVALETARIHI,'DD.MM.YYYY')||' \r\n            '||A.HAVALESAAT AS HAVALETARIHBILGISI,A.IMZALOGACIKLAMA\r\n            FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSBIRIM BR WHERE A.ID>0  AND A.EBYSPERSONELID=B.ID AND A.PERSONELBIRIMID=BR.ID";


            sql += " AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            sql += " AND NVL(A.DURUMU,0)!=2 ORDER BY A.SIRA,A.ID";
            DataTable dt = new DataTable("PARAF");
            // The constructed table is replaced by the one ExecuteReader returns. The name is
            // therefore set again on the returned table, and that is the name it carries inside
            // the DataSet.
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "PARAF";

            //Iptal
            string sqlIptal = " SELECT DECODE(NVL(A.DURUMU,0),2,'İptal Açıklama  :'||A.IADEACIKLAMASI) AS IADEACIKLAMA,A.*,nls_initcap(B.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(B.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,BR.ADI AS BIRIMADI,B.PARAFADI,NVL(A.DURUMU,0) AS DURUMU1,TO_CHAR(A.DURUMTARIH,'DD/MM/YYYY') AS DURUMTARIHI1,B.ID AS PERSONELID,A.PERSONELBIRIMID AS PERSONELBIRIMID,A.IMZALOGACIKLAMA   \r\n                FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSBIRIM BR WHERE A.ID>0  AND A.EBYSPERSONELID=B.ID AND A.PERSONELBIRIMID=BR.ID  ";
            // Uses the same joins as the PARAF query. Only DURUMU 2 rows pass, so the leading
            // DECODE always yields the label text. Oracle's || treats a NULL IADEACIKLAMASI as
            // empty, so the label still appears on its own.
            sqlIptal += " AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            sqlIptal += " AND NVL(A.DURUMU,0)=2 ORDER BY A.SIRA,A.ID";
            DataTable dtIptal = new DataTable("IPTAL");
            dtIptal = VtIslem.ExecuteReader(sqlIptal);
            dtIptal.TableName = "IPTAL";

            // The adding order makes PARAF table 0 and IPTAL table 1.
            ds.Tables.Add(dt);
            ds.Tables.Add(dtIptal);

            return ds;
        }


        /// <summary>
        /// Lists active personnel (AKTIF=1), one row per unit they belong to through
        /// EBYSPERSONELBIRIM. A person is left out when they already have a non-cancelled row on
        /// document paramKodu, or when they are the VERENPERSONELID of a current EBYSVEKALET row.
        /// PARAFTUR 2 and PARAFTURONAY 1 are constant columns on every row.
        /// </summary>
        public  DataSet PersonelDoldur(int paramAramaTuru, long paramKodu, string paramAdi,int paramAktif)
        {

            // Sets the session date format to DD.MM.YYYY. The date comparisons below go through
            // TRUNC and do not depend on it.
            DataTable dtnls  =  VtIslem.ExecuteReader("ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");
            DataSet ds = new DataSet();
            // A NULL GECERLILIKTARIHI counts as today and passes. Otherwise the date plus one day
            // must be today or later, so a date of yesterday is still listed and a date two days
            // ago is not. A person whose only row on this document has DURUMU 2 passes the NOT
            // EXISTS and can be picked again.
            string sql = " SELECT  A.ADI, A.ID, A.PARENTIDAREKIMLIKKODU,nls_initcap(P.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(P.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,P.ID AS PERSONELID,P.PARAFUNVANI,2 AS PARAFTUR,1 AS PARAFTURONAY\r\n            FROM EBYSBIRIM A,EBYSPERSONEL P,EBYSPERSONELBIRIM PB WHERE P.ID=PB.EBYSPERSONELID AND A.ID=PB.EBYSBIRIMID AND TRUNC(NVL(P.GECERLILIKTARIHI,SYSDATE))+1>=TRUNC(SYSDATE) AND P.AKTIF=1\r\n            AND NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEPERSONEL T  WHERE T.EBYSPERSONELID=P.ID AND NVL(T.DURUMU,0)!=2 AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";

            // The delegation must be uncancelled, end today or later, and pass the start test,
            // which subtracts the whole days elapsed since BASLAMATARIHI from now. Example: a
            // start three days ago at 09:00 with the clock at 10:00 gives 3.04 days, truncated to
            // 3; now minus 3 days falls on the start day, so the dates are equal.
            sql += " AND NOT EXISTS(  SELECT E.ID\r\n            FROM EBYSVEKALET E\r\n            WHERE E.IPTALTARIHI IS NULL AND TRUNC(BITISTARIHI)>=TRUNC(SYSDATE)\r\n             AND TRUNC(BASLAMATARIHI)=TRUNC(SYSDATE-TRUNC(SYSDATE-BASLAMATARIHI)) AND TRUNC(BITISTARIHI)>=TRUNC(SYSDATE) AND E.VERENPERSONELID=P.ID)";
            sql += " ORDER BY P.ADI,P.SOYADI";
            DataTable dt = new DataTable("EBYSPERSONEL");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSPERSONEL";
            ds.Tables.Add(dt);
            return ds;
        }

        
        /// <summary>
        /// Lists current delegations as selectable signers, one row per EBYSVEKALET row. The giver
        /// is named as PERSONELADI and the receiver as VEKALETALANADI, and ' Vekili' is appended to
        /// the giver's PARAFUNVANI. VEKALETMENUDOLDUR is the constant 1, and no ORDER BY fixes the
        /// row order.
        /// </summary>
        public  DataSet PersonelVekaletVerenleriDoldur(int paramAramaTuru, long paramKodu, string paramAdi,int paramAktif)
        {

            // As in PersonelDoldur, the date comparisons below go through TRUNC, not this session format.
            DataTable dtnls =  VtIslem.ExecuteReader("ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");
            DataSet ds = new DataSet();

            // Each scalar subquery yields NULL when no EBYSPERSONEL row has that ID. The start
            // test uses <=. For a start in the past, now minus the truncated elapsed days lands on
            // the start day or the day after, so the test holds. Example: a start at 09:00 and a
            // clock at 08:00 two days and 23 hours later gives the day after the start day.
            string sql = @"SELECT E.ID AS VEKALETID,E.VERENPERSONELID AS VEKALETVERENPERSONELID,E.ALANPERSONELID,
(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=E.VERENPERSONELID) AS PERSONELADI,(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=E.ALANPERSONELID)  AS VEKALETALANADI,
(SELECT PARAFUNVANI FROM EBYSPERSONEL WHERE ID=E.VERENPERSONELID)||' Vekili'  AS PARAFUNVANI,2 AS PARAFTUR,1 AS PARAFTURONAY,
            (SELECT RESIM FROM EBYSPERSONEL WHERE ID=E.VERENPERSONELID)  AS VERENRESIM,VEKALETVERENKULLANICIID,1 AS VEKALETMENUDOLDUR
            FROM EBYSVEKALET E
            WHERE E.IPTALTARIHI IS NULL AND TRUNC(BITISTARIHI)>=TRUNC(SYSDATE)
             AND TRUNC(BASLAMATARIHI)<=TRUNC(SYSDATE-TRUNC(SYSDATE-BASLAMATARIHI)) AND TRUNC(BITISTARIHI)>=TRUNC(SYSDATE)";

            // Drops delegations whose giver already has a non-cancelled row on this document, the
            // same rule PersonelDoldur applies to people.
            sql += "  AND NOT EXISTS(SELECT * FROM EBYSEVRAKHAVALEPERSONEL T  WHERE T.EBYSPERSONELID=E.VERENPERSONELID AND NVL(T.DURUMU,0)!=2 AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";

            DataTable dt = new DataTable("EBYSPERSONEL");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSPERSONEL";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Returns every routing row of the document, cancelled ones included, in ID order with
        /// person details and the sending unit's name. The (+) makes the EBYSBIRIM join on
        /// HAVALEEDENBIRIMID an outer join, so rows without a matching sending unit stay with
        /// BIRIMADI NULL. The person join stays inner.
        /// </summary>
        public  DataSet ZimmetGonderilenPersonle(int paramAramaTuru, long paramKodu, string paramAdi)
        {

          
            DataSet ds = new DataSet();
            string sql =   "SELECT A.*,nls_initcap(B.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(B.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,BR.ADI AS BIRIMADI,B.PARAFADI,B.RESIM,NVL(A.DURUMU,0) AS DURUMU,A.DURUMTARIH,A.DURUMSAAT\r\n              FROM EBYSEVRAKHAVALEPERSONEL A,EBYSPERSONEL B,EBYSBIRIM BR \r\n              WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID AND A.HAVALEEDENBIRIMID=BR.ID(+) \r\n            AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            sql += " ORDER BY A.ID";

            DataTable dt = new DataTable("EBYSPERSONEL");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSPERSONEL";
            ds.Tables.Add(dt);
            return ds;
        }



        /// <summary>
        /// Lists active personnel whose EBYSBIRIMID lies in the unit tree that starts at EBYSBIRIM
        /// ID 2 and follows PARENTID downwards. Unlike PersonelDoldur, any existing row on the
        /// document excludes a person whatever its DURUMU. Any uncancelled delegation they gave
        /// that ends today or later also excludes them, with no start-date test.
        /// </summary>
        public  DataSet ZimmetPersonelListesi(int paramAramaTuru, long paramKodu, string paramAdi,int paramAktif)
        {

            DataSet ds = new DataSet();
            string sql =   "WITH XXX AS (SELECT ADI, ID, PARENTID, LEVEL\r\n            FROM EBYSBIRIM\r\n            START WITH ID = 2\r\n            CONNECT BY PRIOR ID = PARENTID\r\n            ORDER SIBLINGS BY ADI) SELECT  A.ADI, A.ID, A.PARENTID,nls_initcap(P.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(P.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,P.ID AS PERSONELID,P.PARAFUNVANI,P.RESIM FROM XXX A,EBYSPERSONEL P WHERE A.ID=P.EBYSBIRIMID AND P.AKTIF=1\r\n            AND NOT EXISTS(SELECT * FROM EBYSVEKALET V WHERE V.IPTALTARIHI IS NULL AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE) AND V.VERENPERSONELID=P.ID)\r\n            AND NOT  EXISTS(SELECT * FROM EBYSEVRAKHAVALEPERSONEL T  WHERE P.ID=T.EBYSPERSONELID AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";

            // This outer ORDER BY decides the final order; the ORDER SIBLINGS BY inside XXX orders
            // only the CTE's own rows.
            sql += " ORDER BY ADI";

            DataTable dt = new DataTable("EBYSPERSONEL");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSPERSONEL";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Builds a bean from the row with this ID. When nothing matches, the bean is returned as
        /// constructed, with neither KayitVarmi nor DtEbysEvrakHavalePersonel set here. Because of
        /// ID&gt;0, an id of 0 or below never finds a row.
        /// </summary>
        public  EbysEvrakHavalePersonelBean OkuId(long id)
        {
            EbysEvrakHavalePersonelBean deger = new EbysEvrakHavalePersonelBean();
            string sql = "SELECT * FROM EBYSEVRAKHAVALEPERSONEL  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                // Each pass writes into the same bean, so if several rows matched, the last one's
                // values remain. Each assignment expression both sets the property and hands the
                // value to SetDegisenler.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deger.KayitVarmi = true;
                    deger.SetDegisenler(deger.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    deger.SetDegisenler(deger.EbysEvrakId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]));
                    deger.SetDegisenler(deger.HavaleEdeneBirimId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["HAVALEEDENBIRIMID"]));
                    deger.SetDegisenler(deger.EbysPersonelId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"]));
                    // Loads the person through EbysPersonelCI.OkuId, one more query per row read.
                    // Kayit carries this object over, and ImzaIptalKontrol uses it for the
                    // canceller's name and Id.
                    deger.SetDegisenler(deger.PersonelBilgileri = new EbysPersonelCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"])));
                    deger.SetDegisenler(deger.PersonelBirimId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["PERSONELBIRIMID"]));
                    deger.SetDegisenler(deger.PersonelBirimAdi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["PERSONELBIRIMADI"]));
                    deger.SetDegisenler(deger.ParafUnvani = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["PARAFUNVANI"]));
                    deger.SetDegisenler(deger.GeregiBilgi = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["GEREGIBILGI"]));
                    deger.SetDegisenler(deger.HavaleTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["HAVALETARIHI"]));
                    deger.SetDegisenler(deger.HavaleAciklamasi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["HAVALEACIKLAMASI"]));
                    deger.SetDegisenler(deger.ImzaParaf = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["IMZAPARAF"]));
                    deger.SetDegisenler(deger.Tur = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["TUR"]));
                    deger.SetDegisenler(deger.TurAciklama = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["TURACIKLAMA"]));
                    deger.SetDegisenler(deger.ImzaTur = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["IMZATUR"]));
                    deger.SetDegisenler(deger.Sira = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SIRA"]));
                    deger.SetDegisenler(deger.Durumu = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["DURUMU"]));
                    deger.SetDegisenler(deger.DurumKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["DURUMUKULLANICIID"]));
                    deger.SetDegisenler(deger.DurumTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["DURUMTARIH"]));
                    deger.SetDegisenler(deger.DurumSaati = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["DURUMSAAT"]));
                    deger.SetDegisenler(deger.IadeAciklamasi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["IADEACIKLAMASI"]));

                    deger.SetDegisenler(deger.IadeyiGosterme = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["IADEGOSTERME"]));
                    deger.SetDegisenler(deger.OnayaGonder = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ONAYAGONDER"]));
                    deger.SetDegisenler(deger.OnayaGondermeTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ONAYAGONDERMETARIH"]));
                    deger.SetDegisenler(deger.OnayaGondermeSaati = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["ONAYAGONDERMESAAT"]));
                    deger.SetDegisenler(deger.OnayaGonderenKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ONAYAGONDERENKULLANICIID"]));

                    deger.SetDegisenler(deger.Kontrol = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["KONTROL"]));

                    deger.SetDegisenler(deger.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    deger.SetDegisenler(deger.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));

                    deger.SetDegisenler(deger.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    deger.SetDegisenler(deger.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    deger.SetDegisenler(deger.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));


                }

                // The raw DataTable is kept on the bean next to the mapped values.
                deger.DtEbysEvrakHavalePersonel = dt;

            }
            return deger;
        }

        /// <summary>
        /// Finds rows by KODU, where only positive values match, and rebuilds the bean through
        /// OkuId from each row's ID, so the last matching row wins. With no match, the freshly
        /// constructed bean comes back.
        /// </summary>
        public EbysEvrakHavalePersonelBean OkuKey(long kodu)
        {
            EbysEvrakHavalePersonelBean deger = new EbysEvrakHavalePersonelBean();
            string sql = "SELECT * FROM EBYSEVRAKHAVALEPERSONEL WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deger = OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return deger;
        }


        public  EbysEvrakHavalePersonelBean Kayit(EbysEvrakHavalePersonelBean paramDefter,ServisIstek paramIstek)
        {
            string sql = "";
            string log = "";
            string baglantiLogYeri = "";
            EbysEvrakHavalePersonelBean deger = new EbysEvrakHavalePersonelBean();
            EbysEvrakHavalePersonelBean degerOnceki = new EbysEvrakHavalePersonelBean();
            // An existing row is re-read first; its PersonelBilgileri replaces the caller's a few
            // lines below.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                degerOnceki = OkuId(paramDefter.Id);
                log = degerOnceki.GetLog();
            }
            deger = paramDefter;
            // PersonelBilgileri comes from the stored row's person, which ImzaIptalKontrol later
            // uses for the cancellation text and DURUMUDEGISTIRENPERID. When no row was read, it
            // comes from a newly constructed bean.
            deger.PersonelBilgileri = degerOnceki.PersonelBilgileri;
            // The request's link number, user and system date overwrite whatever the caller put in
            // these fields.
            deger.SetDegisenler(deger.LinkId = paramIstek.LinkNo);
            deger.SetDegisenler(deger.SonKayitKullaniciId = paramIstek.KullaniciId);
            deger.SetDegisenler(deger.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns go to SetDegisenlerBosalt before the update statement is
            // built; a new row gets them from the column list passed to VtDorlezaId below.
            deger.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            deger.SetDegisenlerBosalt("ILKKAYITTARIHI");
            deger.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();


            // A row counts as new only when KayitVarmi is false and Id converts to 0. VtDorlezaId
            // receives the table, the ID column and the starting column values, and its PkValue
            // becomes the bean's Id for the logging and update that follow. HAVALETARIHI and
            // HAVALESAAT come from the server clock (DateTime.Now), while the record dates use
            // paramIstek.SistemTarih.
            if (!deger.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(deger.Id) == 0)
            {
                KentIdReturn idNo = new KentIdReturn();
                idNo = VtIslem.VtDorlezaId("EBYSEVRAKHAVALEPERSONEL", new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                }
                    , KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>{
                        new KentColumn(){ColAd="EBYSEVRAKID",ColValue=deger.EbysEvrakId},                        
                         new KentColumn(){ColAd="HAVALEEDENBIRIMID",ColValue=deger.HavaleEdeneBirimId},                        
                         new KentColumn(){ColAd="PERSONELBIRIMID",ColValue=deger.PersonelBirimId},                        
                         new KentColumn(){ColAd="EBYSPERSONELID",ColValue=deger.EbysPersonelId},                        
                         new KentColumn(){ColAd="HAVALETARIHI",ColValue=DateTime.Now},                        
                         new KentColumn(){ColAd="HAVALESAAT",ColValue=DateTime.Now.ToShortTimeString()},                        
                          
                       
                          new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},                        
                    new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                       new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},                        
                    new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}                     

                    });
                deger.SetDegisenler(deger.Id = idNo.PkValue);
                EbysLogCI.Kayit(1, 290, idNo.PkValue, "EBYSEVRAKHAVALEPERSONEL",
                  paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Havale Personel",
                  paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // A DURUMU 2 save copies the chain first and cancels it second. The copy must run
            // before the update below writes DURUMU 2 to this row, because it only picks up this
            // person's row while that row still reads DURUMU 0 or NULL. ImzaIptalKontrol then
            // leaves the copies alone: their DURUMU and ONAYAGONDER are NULL, and its DURUMU=1,
            // DURUMU<2 and ONAYAGONDER=1 tests never match them.
            if (deger.Durumu == 2)
            {
                ImzacilariIptaldenSonraYineEkle(Kent.Common.ObjeDonustur.KentString(deger.EbysEvrakId), Kent.Common.ObjeDonustur.KentString(deger.EbysPersonelId));
                //Eğer İmzacı İptal Ederse İmza Işlemi Başa Döner Imzalar Silinir
                ImzaIptalKontrol(deger);

            }
            // When this row is sent for approval, the document's cancelled rows get IADEGOSTERME=1
            // before the update runs.
            if (deger.OnayaGonder == 1)
            {
                IadeGosterme(deger);
            }


            // The statement from GetUpdate runs on the connection opened above, for new and
            // existing rows alike.
            sql = deger.GetUpdate();
            vtBaglan.CmdIslem.CommandText = sql;
            vtBaglan.CmdIslem.ExecuteNonQuery();

            // Runs after the update, so this row, now stored with DURUMU 1, no longer counts as
            // pending. ImzayaGonder then flags the pending row that comes first by SIRA.
            if (deger.Durumu == 1)
            {
                if (deger.Id > 0)
                {

                    //ImzaBekliyor
                    ImzayaGonder(paramIstek, Kent.Common.ObjeDonustur.KentLong(deger.Id), Kent.Common.ObjeDonustur.KentLong(deger.EbysEvrakId));

                }
            }
            deger.KayitEdildimi = true;
            // Any status above 0 adds a separate log entry once all steps have run; a save with
            // DURUMU 0 adds none.
            if (deger.Durumu > 0)
                EbysLogCI.Kayit(1, 291, deger.Id, "EBYSEVRAKHAVALEPERSONEL",
                  paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Havale Personel Durum", paramIstek.KullaniciId, paramIstek.LinkNo);

            vtBaglan.Close();

            return deger;
        }

        /// <summary>
        /// Resets a document's signing after a cancellation. It sets IMZAYAGONDER and KONTROLGONDER
        /// to 0 and IMZATUR to NULL on EBYSEVRAK, and clears IMZAICERIK for its BELGEID rows in
        /// DORLEZADOC.EBYSDOSYALAR. These two updates run even when Id or EbysEvrakId is 0; the
        /// logging and cancelling of the other rows need both to be positive.
        /// </summary>
        public void ImzaIptalKontrol(EbysEvrakHavalePersonelBean EbysEvrakHavalePerBilgi)
        {
            string sql = "";
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            sql = "UPDATE EBYSEVRAK SET IMZAYAGONDER=0,KONTROLGONDER=0,IMZATUR=NULL WHERE ID= " + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.EbysEvrakId);
            vtBaglan.CmdIslem.CommandText = sql;
            vtBaglan.CmdIslem.ExecuteNonQuery();
            vtBaglan.Close();

            string sql2 = "";
            VtBaglan vtBaglan2 = new VtBaglan();
            vtBaglan2.Open();

            sql2 = "UPDATE DORLEZADOC.EBYSDOSYALAR SET IMZAICERIK=NULL WHERE BELGEID= " + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.EbysEvrakId);
            vtBaglan2.CmdIslem.CommandText = sql2;
            vtBaglan2.CmdIslem.ExecuteNonQuery();
            vtBaglan2.Close();

            if (EbysEvrakHavalePerBilgi.Id > 0 && EbysEvrakHavalePerBilgi.EbysEvrakId > 0)
            {
                //TABLODA IPTALLOG
                string sql3 = "";
                VtBaglan vtBaglan3 = new VtBaglan();
                vtBaglan3.Open();

                // The text combines the first ten characters of DurumTarihi's string form,
                // DurumSaati, the canceller's name from PersonelBilgileri, and IadeAciklamasi
                // after a line break. The same text goes into the log table and into each
                // cancelled row's IADEACIKLAMASI.
                string iptalAciklama = "İmzanız " + Kent.Common.ObjeDonustur.KentString(EbysEvrakHavalePerBilgi.DurumTarihi).Substring(0, 10) + " " + Kent.Common.ObjeDonustur.KentString(EbysEvrakHavalePerBilgi.DurumSaati) + " Tarhinde " + EbysEvrakHavalePerBilgi.PersonelBilgileri.Adi + " " + EbysEvrakHavalePerBilgi.PersonelBilgileri.Soyadi + " tarafından iptal edilmiştir.İptal Açıklaması = " + (Environment.NewLine) + EbysEvrakHavalePerBilgi.IadeAciklamasi;

                // Writes one log row for each other row of the document with DURUMU 1;
                // IPTALEDENPERSONELID is the cancelling row's EbysPersonelId. IDs continue from
                // MAX(ID) by rownum, so a maximum of 40 and two rows give 41 and 42. This must run
                // before sql4, which turns those DURUMU 1 rows into 2 and would leave nothing to
                // log.
                sql3 = "INSERT INTO EBYSEVRAKIMZAIPTALBILGI(ID,EBYSEVRAKHAVALEPERSONELID,EBYSEVRAKID,EBYSPERSONELID,IPTALEDENPERSONELID,IPTALTARIHI,IPTALSAATI,IPTALACIKLAMASI)";
                sql3 += "SELECT (SELECT NVL(MAX(ID),0) FROM EBYSEVRAKIMZAIPTALBILGI)+rownum,ID,EBYSEVRAKID,EBYSPERSONELID,";
                sql3 += SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.EbysPersonelId) + ",";
                sql3 += SqlVtIslem.SqlKolonEkle(Kent.Common.ObjeDonustur.KentDate(Kent.Common.ObjeDonustur.KentString(EbysEvrakHavalePerBilgi.DurumTarihi).Substring(0, 10))) + ",";
                sql3 += SqlVtIslem.SqlKolonEkle(Kent.Common.ObjeDonustur.KentString(EbysEvrakHavalePerBilgi.DurumSaati)) + ",";
                sql3 += SqlVtIslem.SqlKolonEkle(iptalAciklama);
                sql3 += " FROM EBYSEVRAKHAVALEPERSONEL";
                sql3 += " WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.EbysEvrakId);
                sql3 += " AND  DURUMU=1";
                sql3 += " AND ID!=" + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.Id);
                vtBaglan3.CmdIslem.CommandText = sql3;
                vtBaglan3.CmdIslem.ExecuteNonQuery();
                vtBaglan3.Close();

                string sql4 = "";
                VtBaglan vtBaglan4 = new VtBaglan();
                vtBaglan4.Open();

                // Cancels each other row with DURUMU 0 or 1; rows with NULL DURUMU fail DURUMU<2
                // and keep their status. DURUMUDEGISTIRENPERID takes PersonelBilgileri.Id, the
                // person OkuId loaded for the row.
                sql4 = "UPDATE EBYSEVRAKHAVALEPERSONEL SET DURUMU=2,IADEGOSTERME=1,IADEACIKLAMASI=" + SqlVtIslem.SqlKolonEkle(iptalAciklama);
                sql4 += ",DURUMUDEGISTIRENPERID=" + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.PersonelBilgileri.Id);
                sql4 += " WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.EbysEvrakId);
                sql4 += " AND  DURUMU<2";
                sql4 += " AND ID!=" + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.Id);
                vtBaglan4.CmdIslem.CommandText = sql4;
                vtBaglan4.CmdIslem.ExecuteNonQuery();
                vtBaglan4.Close();

                string sql5 = "";
                VtBaglan vtBaglan5 = new VtBaglan();
                vtBaglan5.Open();

                // Clears the send-for-approval fields on other rows that are still pending (DURUMU
                // 0 or NULL) and had ONAYAGONDER 1.
                sql5 = "UPDATE EBYSEVRAKHAVALEPERSONEL SET ONAYAGONDER=null,ONAYAGONDERENKULLANICIID=null,ONAYAGONDERMETARIH=null,ONAYAGONDERMESAAT=null";
                sql5 += " WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.EbysEvrakId);
                sql5 += " AND  NVL(DURUMU,0)=0";
                sql5 += " AND  NVL(ONAYAGONDER,0)=1";
                sql5 += " AND ID!=" + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.Id);
                vtBaglan5.CmdIslem.CommandText = sql5;
                vtBaglan5.CmdIslem.ExecuteNonQuery();
                vtBaglan5.Close();



            }
        }

        /// <summary>
        /// Re-creates the signing chain of a document after a cancellation. It takes the rows
        /// already signed (DURUMU=1) plus the given person's rows whose DURUMU is 0 or NULL. Each
        /// copy keeps its SIRA and signature type, gets fresh timestamps, and leaves DURUMU and
        /// ONAYAGONDER empty. Any exception is passed on to the caller, so Kayit stops before the
        /// chain is cancelled.
        /// </summary>
        public void ImzacilariIptaldenSonraYineEkle(string evrakID, string personelID)
        {
            try
            {
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();
                string sql = "";
                // The column list and the select list match position for position. SYSDATE fills
                // HAVALETARIHI, ILKKAYITTARIHI and SONKAYITTARIHI, and HAVALESAAT gets the 24-hour
                // HH24:MI:SS time.
                sql = "INSERT INTO EBYSEVRAKHAVALEPERSONEL(ID,IMZAPARAF,EBYSEVRAKID,HAVALEEDENBIRIMID,EBYSPERSONELID,PERSONELBIRIMID,PERSONELBIRIMADI,PARAFUNVANI,HAVALETARIHI,HAVALESAAT,GEREGIBILGI,TUR,TURACIKLAMA,SIRA,ILKKAYITKULLANICIID,ILKKAYITTARIHI,SONKAYITKULLANICIID,SONKAYITTARIHI)";
                sql += "WITH xXx AS(SELECT IMZAPARAF,EBYSEVRAKID,HAVALEEDENBIRIMID,EBYSPERSONELID,PERSONELBIRIMID,PERSONELBIRIMADI,PARAFUNVANI,SYSDATE,TO_CHAR(SYSDATE,'HH24:MI:SS'),GEREGIBILGI,TUR,TURACIKLAMA,SIRA,ILKKAYITKULLANICIID,SYSDATE,SONKAYITKULLANICIID,SYSDATE ";
                sql += " FROM EBYSEVRAKHAVALEPERSONEL";
                sql += " WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(evrakID);
                sql += " AND  DURUMU=1";
                // The two branches cannot overlap, since one needs DURUMU 1 and the other DURUMU 0
                // or NULL, so no row is copied twice.
                sql += " UNION ALL";
                sql += " SELECT IMZAPARAF,EBYSEVRAKID,HAVALEEDENBIRIMID,EBYSPERSONELID,PERSONELBIRIMID,PERSONELBIRIMADI,PARAFUNVANI,SYSDATE,TO_CHAR(SYSDATE,'HH24:MI:SS'),GEREGIBILGI,TUR,TURACIKLAMA,SIRA,ILKKAYITKULLANICIID,SYSDATE,SONKAYITKULLANICIID,SYSDATE ";
                sql += " FROM EBYSEVRAKHAVALEPERSONEL";
                sql += " WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(evrakID);
                sql += " AND EBYSPERSONELID= " + SqlVtIslem.SqlKolonEkle(personelID);
                sql += " AND  NVL(DURUMU,0)=0)";
                // The new IDs continue from the table's current MAX(ID). With a maximum of 120 and
                // three rows in xXx, the copies get 121, 122 and 123.
                sql += " SELECT (SELECT NVL(MAX(ID),0) FROM EBYSEVRAKHAVALEPERSONEL)+rownum,IMZAPARAF,EBYSEVRAKID,HAVALEEDENBIRIMID,EBYSPERSONELID,PERSONELBIRIMID,PERSONELBIRIMADI,PARAFUNVANI,SYSDATE,TO_CHAR(SYSDATE,'HH24:MI:SS'),GEREGIBILGI,TUR,TURACIKLAMA,SIRA,ILKKAYITKULLANICIID,SYSDATE,SONKAYITKULLANICIID,SYSDATE FROM xXx";

                vtBaglan.CmdIslem.CommandText = sql;
                vtBaglan.CmdIslem.ExecuteNonQuery();
                vtBaglan.Close();
            }
            catch (Exception e)
            {
                throw;
            }
        }


        /// <summary>
        /// Sets IADEGOSTERME to 1 on the document's DURUMU 2 rows whose flag is 0 or NULL. Rows
        /// already at 1 are not touched, so repeating the call changes nothing more.
        /// </summary>
        public void IadeGosterme(EbysEvrakHavalePersonelBean EbysEvrakHavalePerBilgi)
        {
            string sql = "";
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();

            sql = "UPDATE EBYSEVRAKHAVALEPERSONEL SET IADEGOSTERME=1 WHERE NVL(DURUMU,0)=2 AND NVL(IADEGOSTERME,0)=0  AND EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(EbysEvrakHavalePerBilgi.EbysEvrakId);
            vtBaglan.CmdIslem.CommandText = sql;
            vtBaglan.CmdIslem.ExecuteNonQuery();
            vtBaglan.Close();
        }

        /// <summary>
        /// Among the document's rows with DURUMU 0 or NULL, the one first by SIRA gets ONAYAGONDER
        /// 1, the document's IMZATUR, and the sending user, date and time. With rows at SIRA 1
        /// (DURUMU 1), 2 and 3 (both 0), the SIRA 2 row is flagged. When no row is pending, nothing
        /// is updated.
        /// </summary>
        public void ImzayaGonder(ServisIstek paramIstek, long paramEvrakPersonelHavaleID, long paramEvrakID)
        {
            string sql = @"SELECT ID from EBYSEVRAKHAVALEPERSONEL  
            WHERE  NVL(DURUMU,0)=0 ";
            // A positive routing-row ID locates the document through that row; otherwise
            // paramEvrakID is used directly. The IMZATUR subquery below reads paramEvrakID in both
            // cases. Rows sharing a SIRA have no fixed order between them.
            if (paramEvrakPersonelHavaleID > 0)
            {
                sql += " AND EBYSEVRAKID=(SELECT EBYSEVRAKID FROM EBYSEVRAKHAVALEPERSONEL WHERE ID=" + SqlVtIslem.SqlKolonEkle(paramEvrakPersonelHavaleID) + ")";
            }
            else
            {
                sql += " AND EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle( paramEvrakID);
            }
            sql += " ORDER BY SIRA";
            DataTable dtPersonel = new DataTable("PARAF");
            dtPersonel = VtIslem.ExecuteReader(sql);
            dtPersonel.TableName = "IMZASIRA";
            if (dtPersonel.Rows.Count > 0)
            {
                string sql2 = "";
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();
                string vir = "ONAYAGONDER=1";
                vir += " ,IMZATUR=(SELECT IMZATUR FROM EBYSEVRAK WHERE ID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + ")";
                vir += " ,ONAYAGONDERENKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId);
                vir += " ,ONAYAGONDERMETARIH=" + SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih);
                vir += " ,ONAYAGONDERMESAAT=" + SqlVtIslem.SqlKolonEkle(System.DateTime.Now.ToShortTimeString());
                sql2 = "UPDATE EBYSEVRAKHAVALEPERSONEL SET " + vir + "  WHERE ID=" + SqlVtIslem.SqlKolonEkle(dtPersonel.Rows[0].ItemArray[0].ToString());
                vtBaglan.CmdIslem.CommandText = sql2;
                vtBaglan.CmdIslem.ExecuteNonQuery();
                vtBaglan.Close();
            }
        }


        /// <summary>
        /// Stamps one routing row with the request's user and system date, logs it, then deletes
        /// it. A non-positive Id skips all of this and returns a newly constructed bean. A failed
        /// stamp returns the caller's own bean carrying the Oracle message; a failed delete returns
        /// a new bean with the error text.
        /// </summary>
        public  EbysEvrakHavalePersonelBean Iptal(EbysEvrakHavalePersonelBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";


            string baglantiLogYeri = "";
            EbysEvrakHavalePersonelBean deger = new EbysEvrakHavalePersonelBean();

            if (Kent.Common.ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {

                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();

                try
                {

                    // String.Format fills the {0} and {1} placeholders with the user ID and system
                    // date, while the row ID is appended directly. This update runs through
                    // VtIslem.ExecuteNonQuery, not through vtBaglan.
                    sql = "UPDATE EBYSEVRAKHAVALEPERSONEL\r\n                                        SET                                        \r\n                                        SONKAYITKULLANICIID = {0},\r\n                                        SONKAYITTARIHI = {1}                                        \r\n                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    

                    VtIslem.ExecuteNonQuery(String.Format(sql, 
                                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), 
                                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                                            ));
                }
                catch (OracleException e)
                {
                    paramDefter.SonucAciklama = e.Message;
                    return paramDefter;
                }

                try
                {
                    // The log entry is written before the DELETE, so it stays even when the DELETE
                    // fails.
                    EbysLogCI.Kayit(2, 290, paramDefter.Id, "EBYSEVRAKHAVALEPERSONEL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Havale Personel", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sql = "DELETE FROM EBYSEVRAKHAVALEPERSONEL WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                    vtBaglan.CmdIslem.CommandText = sql;
                    vtBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException e)
                {
                    // GetHata is asked for a message for the Oracle error number; a null answer
                    // falls back to the fixed text.
                    deger.SonucAciklama = Kent.Common.KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                    vtBaglan.Close();
                    return deger;
                }
                // Success is reported on a fresh bean on which only IptalEdildimi is set here.
                deger = new EbysEvrakHavalePersonelBean();
                deger.IptalEdildimi = true;


                vtBaglan.Close();
            }

            return deger;
        }

       
    }
}
