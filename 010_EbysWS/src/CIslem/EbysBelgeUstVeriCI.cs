/*
 * Keeps the links in EBYSBELGEUSTVERI between metadata definitions in EBYSUSTVERI and a document
 * type ID. Two listings split the definitions for one type into those not yet linked and those
 * already linked. OkuId loads one link row into an EbysBelgeUstVeriBean, Kayit inserts a new link
 * or writes changes to one, and Iptal stamps a link and then deletes it. Reads go through VtIslem,
 * while Kayit and Iptal each open their own VtBaglan and close it before returning. Kayit runs the
 * SQL text that the bean returns from GetUpdate after the request stamps have been passed through
 * SetDegisenler.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Ebys.WS.CIslem
{
    public class EbysBelgeUstVeriCI
    {
        #region ==========   Metodlar      =========

        #region ==========   Listeleme ve Doldurma  =========

        /// <summary>
        /// Lists definitions with ID&gt;0 that have no link row for the given type ID, that is,
        /// those still free to attach. TIPACIKLAMA turns TIP codes 1 to 5 into label text, and any
        /// other code gives null. Example: with definitions 3 and 5, and type 7 already linked to
        /// 3, paramBelgeID 7 returns only 5.
        /// </summary>
        public DataSet AtmaIcinUstVeriDoldur(long paramBelgeID)
        {
            DataSet DsDataSet = new DataSet();
            string Sql = "";

            Sql = "SELECT  A.*,DECODE(A.TIP,1,'Metin',2,'Sayi',3,'Tarih',4,'Seçim Kutusu',5,'Çoklu Metin') AS TIPACIKLAMA ";
            Sql += " FROM EBYSUSTVERI A WHERE A.ID>0";
            Sql += "  AND NOT EXISTS(SELECT * FROM EBYSBELGEUSTVERI T WHERE T.EBYSUSTVERIID=A.ID AND T.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID) + ")";

            DataTable dt = new DataTable("EBYSBELGEUSTVERI");
            // The reader's table replaces the one created above, so the name is set again to give
            // the DataSet table the name EBYSBELGEUSTVERI.
            dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "EBYSBELGEUSTVERI";
            DsDataSet.Tables.Add(dt);

            return DsDataSet;
        }

        /// <summary>
        /// Lists the definitions already linked to the given type, each with the link row's own ID
        /// as EBYSBELGEUSTVERIID, which is the ID that Iptal takes. A definition with ID&gt;0 lands
        /// in this list or in AtmaIcinUstVeriDoldur's, never in both.
        /// </summary>
        public DataSet BelgeIcinAdanmisUstVeriDoldur(long paramBelgeID)
        {
            DataSet DsDataSet = new DataSet();
            string Sql = "";



            Sql = "SELECT  U.*,BU.ID AS EBYSBELGEUSTVERIID,DECODE(U.TIP,1,'Metin',2,'Sayi',3,'Tarih',4,'Seçim Kutusu',5,'Çoklu Metin') AS TIPACIKLAMA  ";
            Sql += " FROM EBYSBELGEUSTVERI BU, EBYSUSTVERI U WHERE BU.EBYSUSTVERIID=U.ID";
            Sql += " AND EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(paramBelgeID);

            DataTable dt = new DataTable("EBYSBELGEUSTVERI");
            dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "EBYSBELGEUSTVERI";
            DsDataSet.Tables.Add(dt);

            return DsDataSet;
        }


        /// <summary>
        /// Loads a link row by ID. With no row, the bean comes back new, with KayitVarmi false and
        /// no DtEbysBelgeUstVeri. Each assigned value is also passed to SetDegisenler, and if
        /// several rows matched, the last one's values would remain.
        /// </summary>
        public EbysBelgeUstVeriBean OkuId(long id)
        {
            EbysBelgeUstVeriBean defter = new EbysBelgeUstVeriBean();
            string Sql = "SELECT * FROM EBYSBELGEUSTVERI"
                                    + "  WHERE ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter.KayitVarmi = true;
                    defter.SetDegisenler(defter.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    defter.SetDegisenler(defter.Tip = ObjeDonustur.KentDbLong(dt.Rows[i]["TIP"]));
                    defter.SetDegisenler(defter.BelgeId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSBELGETURID"]));
                    defter.SetDegisenler(defter.UstVeriId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSUSTVERIID"]));
                    defter.SetDegisenler(defter.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    defter.SetDegisenler(defter.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    defter.SetDegisenler(defter.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                defter.DtEbysBelgeUstVeri = dt;

            }
            return defter;
        }

        #endregion

        #region ==========   Kayıt      =========

        /// <summary>
        /// Saves a link, and the bean passed in is the one stamped with the request's link number,
        /// user and time and then returned. A new link is first inserted with TIP fixed at 1, and a
        /// YeniKayit log is written. Then, for new and existing links alike, the bean's GetUpdate
        /// text runs on the connection opened here.
        /// </summary>
        public EbysBelgeUstVeriBean Kayit(EbysBelgeUstVeriBean paramDefter, ServisIstek paramIstek)
        {
            string sonuc = "";
            string OldData = "";
            EbysBelgeUstVeriBean defter = new EbysBelgeUstVeriBean();


            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                defter = OkuId(paramDefter.Id);
                OldData = defter.GetLog();
            }

            defter = new EbysBelgeUstVeriBean();
            defter = paramDefter;

            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);

            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-save user and date are written only by the insert below, and these two
            // column names are handed to SetDegisenlerBosalt before GetUpdate builds its text.
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;

            VtBaglan Vt = new VtBaglan();
            Vt.Open();

            // Only a bean with KayitVarmi false and Id 0 is inserted. One with KayitVarmi false
            // but a nonzero Id skips the insert and goes straight to GetUpdate.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                KentIdReturn gtbI = new KentIdReturn();
                // The key comes back in gtbI.PkValue; with ID given as 0 and mode IdArttirKeyYok,
                // that value is what the bean's Id becomes for GetUpdate below.
                gtbI = VtIslem.VtDorlezaId("EBYSBELGEUSTVERI", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>
                {

                    new KentColumn { ColAd = "TIP", ColValue =1},
                    new KentColumn { ColAd = "EBYSUSTVERIID", ColValue = defter.UstVeriId},
                    new KentColumn { ColAd = "EBYSBELGETURID", ColValue = defter.BelgeId},
                     new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                     new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                     new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                 });
                defter.SetDegisenler(defter.Id = gtbI.PkValue);
                EbysLogCI.Kayit(LogIslemTuru.YeniKayit, KategoriListesi.EvrakIslemleri, gtbI.PkValue, "EBYSBELGEUSTVERI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Belge Üst Veri", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            sonuc = defter.GetUpdate();
            Vt.CmdIslem.CommandText = sonuc;
            Vt.CmdIslem.ExecuteNonQuery();
            // KayitEdildimi turns true only after the update has run without an exception; an
            // exception leaves it false.
            defter.KayitEdildimi = true;
            Vt.Close();
            return defter;
        }

        #endregion

        #region ==========   İptal      =========

        /// <summary>
        /// Deletes one link by ID in three steps: stamp the last user and time, write a Silme log,
        /// then DELETE on the connection opened here. An Id of 0 or less does nothing and returns
        /// an empty bean. Success returns a fresh bean with only IptalEdildimi set, not the
        /// caller's bean.
        /// </summary>
        public EbysBelgeUstVeriBean Iptal(EbysBelgeUstVeriBean paramDefter, ServisIstek paramIstek)
        {
            string sonuc = "";
            string OldData = "";
            EbysBelgeUstVeriBean defter = new EbysBelgeUstVeriBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                defter = OkuId(paramDefter.Id);
                if (defter.KayitVarmi)
                    OldData = defter.GetLog();


                VtBaglan Vt = new VtBaglan();
                Vt.Open();

                try
                {
                    sonuc = String.Format(@"UPDATE EBYSBELGEUSTVERI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                     SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    // The stamp runs through VtIslem.ExecuteNonQuery, not through the Vt command
                    // used for the DELETE.
                    VtIslem.ExecuteNonQuery(sonuc);
                }
                catch (OracleException oex)
                {
                    paramDefter.SonucAciklama = oex.Message;
                    // On failure of the stamp the caller's bean is returned with the Oracle
                    // message, and the opened connection is closed here.
                    Vt.Close();
                    return paramDefter;
                }
                try
                {
                    // The log entry is written before the DELETE is attempted, inside the same
                    // try.
                    EbysLogCI.Kayit(LogIslemTuru.Silme,
                        KategoriListesi.EvrakIslemleri,
                       paramDefter.Id
                            , "EBYSBELGEUSTVERI",
                        paramIstek.KentNesneId,
                        paramIstek.IpNo,
                        paramIstek.MacId,
                        "Belge Üst Veri",
                        paramIstek.KullaniciId,
                        paramIstek.LinkNo);

                    sonuc = "DELETE FROM EBYSBELGEUSTVERI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    Vt.CmdIslem.CommandText = sonuc;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException oex)
                {

                    // An Oracle error number that KentHata.GetHata maps to no text gives null, so
                    // the fixed message is used instead. The returned bean is the one read by
                    // OkuId.
                    defter.SonucAciklama = KentHata.GetHata(oex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return defter;

                }
                defter = new EbysBelgeUstVeriBean();
                defter.IptalEdildimi = true;
                Vt.Close();

            }
            return defter;
        }


        #endregion



        #endregion
    }
}
