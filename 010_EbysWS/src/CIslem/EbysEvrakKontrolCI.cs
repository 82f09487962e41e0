/*
 * Reads, saves and deletes document control rows in EBYSEVRAKKONTROL and pushes their effects onto
 * the related document, personnel-assignment and unit-assignment tables. Kayit is the central
 * path: it loads the stored row through OkuId, inserts a new row when the incoming bean has no id,
 * acts on the KontrolKabul value, and then writes the bean's update. The small helpers
 * (IptalKontrol, ImzaTur, PersonelKontrolKayit, KontrolGoruldu) each open and close their own
 * VtBaglan connection, so they run as statements separate from the caller's connection. OkuKey
 * finds an id by its four key columns and then rereads the full row through OkuId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Ebys.Lib.CLib;
using Oracle.DataAccess.Client;



namespace Ebys.WS.CIslem
{

    public class EbysEvrakKontrolCI
    {

        /// <summary>
        /// Returns the control rows in one table named EBYSEVRAKKONTROL, ordered by ADI, with the
        /// creator's user name added as OLUSTURAN through a subquery on SERVISKULLANICI. The TIP
        /// filter is applied only when paramAramaTuru is 2; any other value returns all rows with
        /// ID &gt; 0.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string strSql = "SELECT  A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN FROM EBYSEVRAKKONTROL A WHERE A.ID>0";

            if (paramAramaTuru == 2)
            {
                strSql += " AND A.TIP=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            strSql += " ORDER BY A.ADI";

            DataTable dt = new DataTable("EBYSEVRAKKONTROL");
            // ExecuteReader returns a new table that replaces the one created above, so the name
            // has to be set again.
            dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "EBYSEVRAKKONTROL";

            ds.Tables.Add(dt);
            return ds;
        }


        /// <summary>
        /// Fills a bean from the row with the given id, adding the accepting user's name from
        /// SERVISKULLANICI. When no row matches, a fresh bean is returned, KayitVarmi is not set
        /// and DtEbysEvrakKontrol stays unassigned. If several rows came back, each would overwrite
        /// the fields and the last one would win. The raw table is kept on the bean as
        /// DtEbysEvrakKontrol.
        /// </summary>
        public EbysEvrakKontrolBean OkuId(long id)
        {
            EbysEvrakKontrolBean bean = new EbysEvrakKontrolBean();
            string strSql = "SELECT A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KONTROLKABULKULLANICIID) AS KONTROLKABULKULLANICIADI FROM EBYSEVRAKKONTROL A WHERE A.ID>0  AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0) { for (int index = 0; index < dt.Rows.Count; index++) { bean.KayitVarmi = true; bean.SetDegisenler(bean.Id = ObjeDonustur.KentDbLong(dt.Rows[index]["ID"])); bean.SetDegisenler(bean.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[index]["EBYSEVRAKID"])); bean.SetDegisenler(bean.KontrolTarihi = ObjeDonustur.KentDbDate(dt.Rows[index]["KONTROLTARIHI"])); bean.SetDegisenler(bean.KontrolSaati = ObjeDonustur.KentDbString(dt.Rows[index]["KONTROLSAATI"])); bean.SetDegisenler(bean.EbysBirimId = ObjeDonustur.KentDbLong(dt.Rows[index]["EBYSBIRIMID"])); bean.SetDegisenler(bean.EbysPersonelId = ObjeDonustur.KentDbLong(dt.Rows[index]["EBYSPERSONELID"])); bean.SetDegisenler(bean.GonderimAciklamasi = ObjeDonustur.KentDbString(dt.Rows[index]["GONDERIMACIKLAMASI"])); bean.SetDegisenler(bean.KontrolKabul = ObjeDonustur.KentDbLong(dt.Rows[index]["KONTROLKABUL"])); bean.SetDegisenler(bean.KontrolKabulKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[index]["KONTROLKABULKULLANICIID"])); bean.SetDegisenler(bean.KontrolKabulTarihi = ObjeDonustur.KentDbDate(dt.Rows[index]["KONTROLKABULTARIH"])); bean.SetDegisenler(bean.KontrolKabulSaati = ObjeDonustur.KentDbString(dt.Rows[index]["KONTROLKABULSAAT"])); bean.SetDegisenler(bean.KontrolKabulAciklamasi = ObjeDonustur.KentDbString(dt.Rows[index]["KONTROLKABULACIKLAMASI"])); bean.SetDegisenler(bean.KontrolKabulKullaniciAdi = ObjeDonustur.KentDbString(dt.Rows[index]["KONTROLKABULKULLANICIADI"])); bean.SetDegisenler(bean.Goruldu = ObjeDonustur.KentDbLong(dt.Rows[index]["GORULDU"])); bean.SetDegisenler(bean.OnaydanSonraImzayaGonder = ObjeDonustur.KentDbLong(dt.Rows[index]["ONAYDANSONRAIMZAYAGONDER"])); bean.SetDegisenler(bean.ImzaTur = ObjeDonustur.KentDbLong(dt.Rows[index]["IMZATUR"])); bean.SetDegisenler(bean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[index]["ILKKAYITKULLANICIID"])); bean.SetDegisenler(bean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[index]["SONKAYITKULLANICIID"])); bean.SetDegisenler(bean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[index]["ILKKAYITTARIHI"])); bean.SetDegisenler(bean.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[index]["SONKAYITTARIHI"])); bean.SetDegisenler(bean.LinkId = ObjeDonustur.KentDbLong(dt.Rows[index]["LINKID"])); } bean.DtEbysEvrakKontrol = dt; }
            return bean;
        }

        /// <summary>
        /// Looks up a control row by document type, year, unit and control number, then calls OkuId
        /// for each match, so the bean of the last matching row is returned. With no match, an
        /// empty bean comes back.
        /// </summary>
        public EbysEvrakKontrolBean OkuKey(long kodu, long evrakTipi, long yili, long birimID)
        {
            EbysEvrakKontrolBean bean = new EbysEvrakKontrolBean();
            string strSql = "SELECT * FROM EBYSEVRAKKONTROL ";
            strSql += " WHERE EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(evrakTipi);
            strSql += " AND YILI=" + SqlVtIslem.SqlKolonEkle(yili);
            strSql += " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(birimID);
            strSql += " AND KONTROLNO=" + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0) { for (int index = 0; index < dt.Rows.Count; index++) { bean = OkuId(ObjeDonustur.KentDbLong(dt.Rows[index]["ID"])); } }
            return bean;
        }

        /// <summary>
        /// Saves a control record. The stored row is read into beanEski first, so the
        /// send-to-signature flag and signature type come from the database and not from the
        /// incoming bean. Because bean is set to paramDefter, the caller's object itself is
        /// modified and returned.
        /// </summary>
        public EbysEvrakKontrolBean Kayit(EbysEvrakKontrolBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string strSqlDetay = "";
            string sonuc = "";
            EbysEvrakKontrolBean bean = new EbysEvrakKontrolBean();
            EbysEvrakKontrolBean beanEski = new EbysEvrakKontrolBean();
            int evrakDurum = 2;

            if (paramDefter.Id > 0) { beanEski = OkuId(paramDefter.Id); }

            bean = new EbysEvrakKontrolBean();
            bean = paramDefter;
            bean.SetDegisenler(bean.LinkId = paramIstek.LinkNo);
            bean.SetDegisenler(bean.SonKayitKullaniciId = paramIstek.KullaniciId);
            bean.SetDegisenler(bean.SonKayitTarihi = paramIstek.SistemTarih);
            // Takes the first-record user and date out of the bean's change set, so they do not
            // count as changed columns on later saves.
            bean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            bean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            bean.KayitEdildimi = false;

            VtBaglan vt = new VtBaglan();
            vt.Open();
            // The control date and time are reset to the current clock on every save, before the
            // new-row check, so inserts and updates both carry them.
            bean.KontrolTarihi = DateTime.Now;
            bean.KontrolSaati = DateTime.Now.ToLongTimeString();
            // A row is inserted only when the bean was not read from the database and its id is 0.
            if (!bean.KayitVarmi && ObjeDonustur.KentLong(bean.Id) == 0)
            {
                {
                    // Runs before the insert, so GORULDU=1 is set only on the control rows that
                    // already exist for the document and not on the new one.
                    KontrolGoruldu(bean.EbysEvrakId);
                    KentIdReturn idRet = new KentIdReturn();
                    // Inserts the row with the listed columns. IdArttirKeyYok lets the helper
                    // assign the id, and the returned PkValue becomes the bean's Id.
                    idRet = VtIslem.VtDorlezaId("EBYSEVRAKKONTROL", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
                    {                           new KentColumn { ColAd = "EBYSBIRIMID", ColValue = bean.EbysBirimId },
                            new KentColumn { ColAd = "EBYSEVRAKID", ColValue = bean.EbysEvrakId },
                            new KentColumn { ColAd = "EBYSPERSONELID", ColValue = bean.EbysPersonelId },
                            new KentColumn { ColAd = "KONTROLTARIHI", ColValue = bean.KontrolTarihi },
                            new KentColumn { ColAd = "KONTROLSAATI", ColValue = bean.KontrolSaati },
                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                    });
                    bean.SetDegisenler(bean.Id = idRet.PkValue); bean.SetDegisenler(bean.KontrolTarihi = bean.KontrolTarihi);
                    // Marks the document's personnel assignments as checked, then logs the insert
                    // with codes 1 and 330.
                    PersonelKontrolKayit(bean.EbysEvrakId);
                    EbysLogCI.Kayit(1, 330, idRet.PkValue, "EBYSEVRAKKONTROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Kontrol", paramIstek.KullaniciId, paramIstek.LinkNo);
                }
            }

            // On acceptance (KontrolKabul 1), the document is sent for signing only if the stored
            // row asked for it. For a new row, beanEski is a bean that was never read, so its
            // values are used as they are.
            if(bean.KontrolKabul == 1)
            {
                if (ObjeDonustur.KentLong(beanEski.OnaydanSonraImzayaGonder) == 1)
                {
                    // ImzaTur first sets IMZAYAGONDER and IMZATUR on EBYSEVRAK, and then the
                    // personnel assignment class sends the document for signing. Goruldu is set on
                    // the bean so the following update writes it.
                    ImzaTur(bean.EbysEvrakId, ObjeDonustur.KentLong(beanEski.ImzaTur));
                    EbysEvrakHavalePersonelCI ci = new EbysEvrakHavalePersonelCI();
                    ci.ImzayaGonder(paramIstek, 0, bean.EbysEvrakId);

                    bean.SetDegisenler(bean.Goruldu = 1);
                    EbysLogCI.Kayit(2, 332, paramDefter.Id, "EBYSEVRAKKONTROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Kontrol Sonra İmzaya Gönderme", paramIstek.KullaniciId, paramIstek.LinkNo);

                }
            }

            // KontrolKabul 2 resets KONTROLGONDER on the document to 0.
            if (bean.KontrolKabul == 2)
            {
                IptalKontrol(bean.EbysEvrakId);
            }

            // The update is built from the bean and run on this method's connection for both new
            // and existing rows. A new row inserted above therefore also gets the fields set after
            // the insert, such as Goruldu.
            strSql = bean.GetUpdate();
            vt.CmdIslem.CommandText = strSql; vt.CmdIslem.ExecuteNonQuery();
            bean.KayitEdildimi = true;
            // A status log with code 331 is written only when KontrolKabul is above 0.
            if (bean.KontrolKabul>0)
            {
                EbysLogCI.Kayit(1, 331, bean.Id, "EBYSEVRAKKONTROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Kontrol Durum", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
           
            vt.Close();
            return bean;
        }

        /// <summary>
        /// Sets KONTROLGONDER to 0 on the EBYSEVRAK row with the given id, using its own
        /// connection.
        /// </summary>
        public void IptalKontrol(long EvrakID)
        {
            string strSql = "";

            VtBaglan vt = new VtBaglan();
            vt.Open();
            strSql = "UPDATE EBYSEVRAK SET KONTROLGONDER=0 WHERE ID= " + SqlVtIslem.SqlKolonEkle(EvrakID);
            vt.CmdIslem.CommandText = strSql; vt.CmdIslem.ExecuteNonQuery();
            vt.Close();
        }

        /// <summary>
        /// Sets IMZAYAGONDER to 1 and stores the given signature type on the document. For an id of
        /// 0 or below it does nothing.
        /// </summary>
        public void ImzaTur(long paramEvrakID, long paramImzaTur)
        {
            if (paramEvrakID > 0)
            {
                string strSql = "";

                VtBaglan vt = new VtBaglan();
                vt.Open();
                strSql = "UPDATE EBYSEVRAK SET IMZAYAGONDER=1,IMZATUR=" + SqlVtIslem.SqlKolonEkle(paramImzaTur);
                strSql += " WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                vt.CmdIslem.CommandText = strSql; vt.CmdIslem.ExecuteNonQuery();
                vt.Close();
            }
        }

        /// <summary>
        /// Deletes a control row. For an id of 0 or below it returns an empty bean without touching
        /// the database. On success it returns a new bean with IptalEdildimi set.
        /// </summary>
        public EbysEvrakKontrolBean Iptal(EbysEvrakKontrolBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string strSqlDetay = "";

            EbysEvrakKontrolBean bean = new EbysEvrakKontrolBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vt = new VtBaglan();
                vt.Open();

                //işlem kullanıcı ve tarihi kaydediliyor
                try
                {
                    // Records who cancelled and when before the delete. This runs through VtIslem
                    // rather than the opened vt. If it fails, the Oracle message is put on
                    // paramDefter and paramDefter is returned.
                    strSql = string.Format(@"UPDATE EBYSEVRAKKONTROL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(strSql);
                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }

                try
                {
                    // The log entry (codes 2 and 330) is written before the DELETE, so it is also
                    // written when the delete then fails.
                    EbysLogCI.Kayit(
                            2, 
                            330,
                            paramDefter.Id,
                            "EBYSEVRAKKONTROL",
                            paramIstek.KentNesneId,
                            paramIstek.IpNo,
                            paramIstek.MacId,
                            "Evrak Kontrol",
                            paramIstek.KullaniciId,
                            paramIstek.LinkNo
                        );

                    strSql = "DELETE FROM EBYSEVRAKKONTROL WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = strSql; vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // A failed delete returns a bean holding the message that KentHata gives for
                    // the Oracle error number, or the fixed fallback text when none is found.
                    bean.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return bean;
                }
                bean = new EbysEvrakKontrolBean();
                bean.IptalEdildimi = true;
                vt.Close();
            }
            return bean;
        }

        /// <summary>
        /// Sets KONTROL=1 on every personnel assignment row of the given document.
        /// </summary>
        public void PersonelKontrolKayit(long EvrakID)
        {
            string strSql = "";
            string strSqlDetay = "";

            EbysEvrakKontrolBean bean = new EbysEvrakKontrolBean();

            VtBaglan vt = new VtBaglan();
            vt.Open();
            strSql = "UPDATE EBYSEVRAKHAVALEPERSONEL SET KONTROL=1 WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(EvrakID);
            vt.CmdIslem.CommandText = strSql; vt.CmdIslem.ExecuteNonQuery();
            vt.Close();
        }
        /// <summary>
        /// Sets GORULDU=1 on every control row of the given document, using its own connection.
        /// </summary>
        public void KontrolGoruldu(long EvrakID)
        {
            string strSql = "";

            EbysEvrakKontrolBean bean = new EbysEvrakKontrolBean();

            VtBaglan vt = new VtBaglan();
            vt.Open();
            strSql = "UPDATE EBYSEVRAKKONTROL SET GORULDU=1 WHERE EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(EvrakID);
            vt.CmdIslem.CommandText = strSql; vt.CmdIslem.ExecuteNonQuery();
            vt.Close();
        }


        /// <summary>
        /// Copies the control row with paramDefter.Id into EBYSEVRAKHAVALEBIRIM with a single
        /// INSERT ... SELECT. When no control row has that id, nothing is inserted. An empty bean
        /// is always returned.
        /// </summary>
        public EbysEvrakKontrolBean KontrolYaziIsleriHavale(EbysEvrakKontrolBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string strSqlDetay = "";

            EbysEvrakKontrolBean bean = new EbysEvrakKontrolBean();

            VtBaglan vt = new VtBaglan();
            vt.Open();
            strSql = "INSERT INTO EBYSEVRAKHAVALEBIRIM(ID,EBYSEVRAKID,HAVALEEDENBIRIMID,EBYSBIRIMID,EBYSBIRIMNUMARATAJID,HAVALETARIHI,HAVALESAAT,GEREGIBILGI,ILKKAYITKULLANICIID,ILKKAYITTARIHI)";
            // The new id is MAX(ID)+1 worked out inside the statement; on an empty table, NVL
            // makes it 0+1 = 1. The control's unit becomes HAVALEEDENBIRIMID, the target unit is
            // fixed at 99 and its numbering id is looked up, GEREGIBILGI is 3, and the control
            // date, time and first-record fields are carried over.
            strSql += " SELECT (SELECT NVL(MAX(ID),0)+1 FROM EBYSEVRAKHAVALEBIRIM ),EBYSEVRAKID,EBYSBIRIMID,99,(SELECT ID FROM EBYSBIRIMNUMARATAJ WHERE EBYSBIRIMID=99),KONTROLTARIHI,KONTROLSAATI,3,ILKKAYITKULLANICIID,ILKKAYITTARIHI  FROM EBYSEVRAKKONTROL ";
            strSql += " WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
            vt.CmdIslem.CommandText = strSql; vt.CmdIslem.ExecuteNonQuery();
            vt.Close();

            return bean;
        }
    }
}
