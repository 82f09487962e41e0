/*
 * Files a document into a person's own archive folders and reads or removes that link. The folder
 * tree lives in EBYSKISISELARSIV and each document-to-folder link is a row in
 * EBYSEVRAKKISISELARSIV. EvrakKisiselArsivDoldur returns the folder chain holding one person's
 * document, under a synthetic root row. OkuId loads one link row into a bean, and OkuKey finds the
 * row by KODU and reloads it through OkuId. Kayit inserts a link row through VtIslem.VtDorlezaId
 * when the bean is new, then always writes the bean's update. Iptal stamps, logs and deletes the
 * row, calling EbysLogCI.Kayit with 1 in Kayit and 2 in Iptal.
 */
using Ebys.Lib.CLib;
using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using BelmeRo.WS.Vt;
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Security.Cryptography;
using Oracle.DataAccess.Client;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web.Services;
using System.Web.Services.Protocols;

using System.Transactions;

namespace Ebys.WS.CIslem
{
    public class EbysEvrakKisiselArsivCI
    {
        public DataSet EvrakKisiselArsivDoldur(int paramTur, long paramEvrakID, long paramPersonelID)
        {
            DataSet dt = new DataSet();
            string sqlStr = "";

            // The DUAL branch adds a fixed root row with ID -888888888888888, and the second
            // branch maps a null PARENTID to that same ID, so top-level folders hang under the
            // root and the caller gets one connected tree.
            sqlStr = @"SELECT -888888888888888 AS ID,'Kişisel Arşiv Bilgisi' ADI,0 AS PARENTID,0 AS SEVIYE,'' AS ACIKLAMA,2 AS TUR,0 AS EVRAKARSIVID
                        FROM DUAL
                        UNION ALL 
                        SELECT A.ID,A.ADI,NVL(A.PARENTID,-888888888888888),A.SEVIYE,A.ACIKLAMA,A.TUR,";
            // This scalar subquery repeats the link row's ID on every result row as EVRAKARSIVID;
            // it is null when the person has no link for the document, and Oracle raises an error
            // if more than one link row matches.
            sqlStr += @"(SELECT ID FROM EBYSEVRAKKISISELARSIV WHERE";
            sqlStr += " EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);
            sqlStr += " AND EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + ") AS EVRAKARSIVID";
            // START WITH begins at the folder the document is filed in, and CONNECT BY PRIOR
            // A.PARENTID=A.ID walks upward to parents rather than down to children. For example,
            // folder 30 under 20 under 10 (parent null) yields rows 30, 20 and 10, and row 10
            // shows the root ID as its parent.
            sqlStr += @" FROM EBYSKISISELARSIV A
                          START WITH A.ID=(SELECT EBYSKISISELARSIVID FROM EBYSEVRAKKISISELARSIV WHERE";
            sqlStr += " EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);
            sqlStr += " AND EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + ") ";
            // Ordering by ID puts the root row first because its ID is negative.
            sqlStr += " CONNECT BY PRIOR A.PARENTID=A.ID order by ID";

            DataTable tt = new DataTable("EBYSEVRAKKISISELARSIV");
            // The reader's result replaces the table created above, so the name must be set again
            // on the next line.
            tt = VtIslem.ExecuteReader(sqlStr);
            tt.TableName = "EBYSEVRAKKISISELARSIV";
            dt.Tables.Add(tt);
            return dt;
        }

        public EbysEvrakKisiselArsivBean OkuId(Int64 id)
        {
            EbysEvrakKisiselArsivBean paramDefter = new EbysEvrakKisiselArsivBean();

            // The ID>0 filter means an id of zero or below never matches, so the method returns a
            // bean with KayitVarmi not set and default fields.
            string sqlStr = @"SELECT * FROM EBYSEVRAKKISISELARSIV  WHERE ID>0 " + " AND ID= " + SqlVtIslem.SqlKolonEkle(id); ;
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                // ID is the row key, so at most one row is copied; each assigned value is also
                // passed to SetDegisenler.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    paramDefter.KayitVarmi = true;
                    paramDefter.SetDegisenler(paramDefter.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    paramDefter.SetDegisenler(paramDefter.EbysPersonelId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"]));
                    paramDefter.SetDegisenler(paramDefter.EbysEvrakId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]));
                    paramDefter.SetDegisenler(paramDefter.EbysBirimId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSBIRIMID"]));
                    paramDefter.SetDegisenler(paramDefter.EbysArsivKisiselId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSKISISELARSIVID"]));
                    paramDefter.SetDegisenler(paramDefter.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramDefter.SetDegisenler(paramDefter.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    paramDefter.SetDegisenler(paramDefter.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    paramDefter.SetDegisenler(paramDefter.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    paramDefter.SetDegisenler(paramDefter.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));


                }

            }

            return paramDefter;
        }

        public EbysEvrakKisiselArsivBean OkuKey(Int64 kodu)
        {
            EbysEvrakKisiselArsivBean paramDefter = new EbysEvrakKisiselArsivBean();

            // Matches on KODU with EVRAKNO>0 and then reloads each hit by ID through OkuId; with
            // several matches the last one wins, and with none an empty bean is returned.
            string sqlStr = @"SELECT * FROM EBYSEVRAKKISISELARSIV WHERE ID>0 AND EVRAKNO>0" + " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    paramDefter = OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }

            }

            return paramDefter;
        }

        public EbysEvrakKisiselArsivBean Kayit(EbysEvrakKisiselArsivBean paramDefter, ServisIstek paramIstek)
        {
            string sqlStr = "";  
            string logOncesi = "";
            string logSonrasi = ""; 
            EbysEvrakKisiselArsivBean selectBean = new EbysEvrakKisiselArsivBean();
            Int32 ekleGuncelleDurum = 2;
            // For an existing record the stored row is read first so its log text captures the
            // state before the change.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                selectBean = OkuId(paramDefter.Id);
                logOncesi = selectBean.GetLog();
            }

            selectBean = new EbysEvrakKisiselArsivBean();
            // selectBean now refers to the caller's own bean, so every change below, including the
            // new Id, is made on the object the caller passed in and gets back.
            selectBean = paramDefter;
            selectBean.SetDegisenler(selectBean.LinkId = paramIstek.LinkNo);
            selectBean.SetDegisenler(selectBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            selectBean.SetDegisenler(selectBean.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are passed to SetDegisenlerBosalt here, while the
            // insert branch below sets those columns itself.
            selectBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            selectBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            selectBean.KayitEdildimi = false;

            VtBaglan vt = new VtBaglan();
            vt.Open();

            // Insert runs only for a bean that was never loaded and has Id 0; a bean with
            // KayitVarmi false but a nonzero Id skips it and goes straight to the update.
            if (!selectBean.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(selectBean.Id) == 0)
            {
                KentIdReturn kentId = new KentIdReturn();

                // VtDorlezaId receives the table, the key column, the link columns and the four
                // audit columns, and its PkValue becomes the bean's Id.
                kentId = VtIslem.VtDorlezaId("EBYSEVRAKKISISELARSIV", new KentColumn { ColAd = "ID", ColValue = 0 }, 0, new List<KentColumn> {
                    new KentColumn{ColAd = "EBYSPERSONELID",ColValue=selectBean.EbysPersonelId},
                    new KentColumn{ColAd = "EBYSEVRAKID",ColValue=selectBean.EbysEvrakId},
                    new KentColumn{ColAd = "EBYSBIRIMID",ColValue=selectBean.EbysBirimId},
                    new KentColumn{ColAd = "EBYSKISISELARSIVID",ColValue=selectBean.EbysArsivKisiselId},
                    new KentColumn { ColAd = "ISLEMSAATI", ColValue = DateTime.Now.ToLongTimeString() } },
                    new List<KentColumn> {
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                    });
                selectBean.SetDegisenler(selectBean.Id = kentId.PkValue);

                EbysLogCI.Kayit(1, 320, kentId.PkValue, "EBYSEVRAKKISISELARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId,
                   "Evrak Kişisel Arşive Ekleme", paramIstek.KullaniciId, paramIstek.LinkNo);

                ekleGuncelleDurum = 1;
            }
            // The update runs on both paths, so a freshly inserted row is also written with the
            // bean's stamped LinkId and last-record fields.
            sqlStr = selectBean.GetUpdate();
            vt.CmdIslem.CommandText = sqlStr;
            vt.CmdIslem.ExecuteNonQuery();
            logSonrasi = selectBean.GetLog();
            selectBean.KayitEdildimi = true;
            vt.Close();
            return selectBean;
        }

        public EbysEvrakKisiselArsivBean Iptal(EbysEvrakKisiselArsivBean paramDefter, ServisIstek paramIstek)
        {
            string sqlStr = "";
            string logOncesi = "";
            EbysEvrakKisiselArsivBean selectBean = new EbysEvrakKisiselArsivBean();

            // Acts only for Id above zero; otherwise a fresh bean with IptalEdildimi unset is
            // returned.
            if (Kent.Common.ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                selectBean = OkuId(paramDefter.Id);
                if (selectBean.KayitVarmi)
                    logOncesi = selectBean.GetLog();
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    #region EbysEvrakKisiselArsiv
                    // The row is first stamped with the cancelling user and date so its
                    // last-editor columns show who removed it before logging and deletion.
                    sqlStr = string.Format(@"UPDATE EBYSEVRAKKISISELARSIV
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                    SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    // This update runs through the static VtIslem.ExecuteNonQuery, not through the
                    // vt command used for the delete below.
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlStr);
                    #endregion
                }
                catch (OracleException ex)
                {
                    // On an update failure the error text goes on the caller's bean and the delete
                    // is never attempted.
                    paramDefter.SonucAciklama = ex.Message;
                    vt.Close();
                    return paramDefter;
                }

                try
                {
                    // The log entry is written before the delete so it still refers to an existing
                    // row id.
                    EbysLogCI.Kayit(2, 320, paramDefter.Id, "EBYSEVRAKKISISELARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId,
                        "Evrak Kişisel Arşive Ekleme", paramIstek.KullaniciId, paramIstek.LinkNo);

                    sqlStr = "DELETE FROM EBYSEVRAKKISISELARSIV WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sqlStr;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // On a delete failure the message is looked up by Oracle error number, falls
                    // back to fixed text, and is returned on the bean loaded from the database
                    // rather than on the caller's bean.
                    selectBean.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";

                    vt.Close();
                    return selectBean;
                }
                // On success a new bean carrying only IptalEdildimi is returned, so none of the
                // deleted row's values come back.
                selectBean = new EbysEvrakKisiselArsivBean();
                selectBean.IptalEdildimi = true;
                vt.Close();
            }

            return selectBean;
        }
    }
}
