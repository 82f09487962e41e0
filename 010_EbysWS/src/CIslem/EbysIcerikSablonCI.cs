/*
 * Reads, saves and deletes rows of the EBYSICERIKSABLON table. SQL text is built with
 * SqlVtIslem.SqlKolonEkle and run through VtIslem. gridDoldur returns a user's rows for display,
 * and OkuId maps one row onto an EbysIcerikSablonBean. When the bean is new, Kayit first inserts a
 * bare row to obtain an ID; it then writes every field with the bean's own UPDATE text, sending
 * ICERIK as a BLOB parameter. Iptal stamps the last-modifier columns, logs the removal and deletes
 * the row, and it returns Oracle errors in SonucAciklama instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLib;

using Kent.Common;
using BelmeRo.WS.Vt;
using static BelmeRo.WS.Vt.VtIslem;

namespace Ebys.WS.CIslem
{
    public class EbysIcerikSablonCI
    {
        /// <summary>
        /// Gridi doldurur
        /// </summary>
        public DataSet gridDoldur(long paramKullaniciID, Int64 tur)
        {
            DataSet ret = new DataSet();
            // Only rows first created by the given user are listed.
            String strKayit = "SELECT  * FROM EBYSICERIKSABLON WHERE ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            // NVL turns a null TUR into 0, so a tur of 0 also returns rows whose TUR was never
            // set.
            strKayit += " AND NVL(TUR,0)=" + SqlVtIslem.SqlKolonEkle(tur);
            strKayit += "ORDER BY ADI";
            DataTable dt = new DataTable("EBYSICERIKSABLON");
            dt = VtIslem.ExecuteReader(strKayit);

            // ExecuteReader returns its own table, which replaces the one made above, so the name
            // is set again before the table goes into the DataSet.
            dt.TableName = "EBYSICERIKSABLON";
            ret.Tables.Add(dt);
            return ret;
        }

        /// <summary>
        /// ID ile kayıt getirir
        /// </summary>
        public EbysIcerikSablonBean OkuId(long id)
        {
            EbysIcerikSablonBean ret = new EbysIcerikSablonBean();
            // ID>0 excludes zero and negative IDs, so OkuId(0) finds no row and returns the fresh
            // bean unchanged.
            string strSql = "SELECT * FROM EBYSICERIKSABLON  WHERE ID>0 " +
                        " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                // If several rows came back, each pass would overwrite the fields, leaving the
                // last row's values.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ret.KayitVarmi = true;
                    ret.SetDegisenler(ret.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    ret.SetDegisenler(ret.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    ret.SetDegisenler(ret.Tur = ObjeDonustur.KentDbLong(dt.Rows[i]["TUR"]));
                    // A DBNull cannot be cast to byte[], so a null ICERIK column becomes a null
                    // array instead of being cast.
                    if (!Convert.IsDBNull(dt.Rows[i]["ICERIK"]))
                        ret.SetDegisenler(ret.Icerik = (byte[])dt.Rows[i]["ICERIK"]);
                    else
                        ret.SetDegisenler(ret.Icerik = null);
                    ret.SetDegisenler(ret.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    ret.SetDegisenler(ret.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    ret.SetDegisenler(ret.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                // The raw DataTable is kept on the bean next to the mapped fields.
                ret.DtEbysIcerikSablon = dt;
            }
            return ret;
        }


        /// <summary>
        /// Kayıt ekler/düzeltir
        /// </summary>
        public EbysIcerikSablonBean Kayit(EbysIcerikSablonBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string strLog = "";
            string strLogSonuc = "";
            EbysIcerikSablonBean ret = new EbysIcerikSablonBean();

            int logIslemTur = 2;

            // For an existing record, the stored row is read and its log text taken before the
            // incoming bean replaces ret.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                ret = OkuId(paramDefter.Id);
                strLog = ret.GetLog();
            }
            ret = new EbysIcerikSablonBean();
            // From here on, ret is the caller's own bean, so the audit fields and any new Id set
            // below also appear on paramDefter.
            ret = paramDefter;
            ret.SetDegisenler(ret.LinkId = paramIstek.LinkNo);
            ret.SetDegisenler(ret.SonKayitKullaniciId = paramIstek.KullaniciId);
            ret.SetDegisenler(ret.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-creation columns go through SetDegisenlerBosalt here; on a new row they
            // are filled only by the insert below.
            ret.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ret.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ret.KayitEdildimi = false;

            // A bean counts as new only when KayitVarmi is false and its Id converts to 0.
            // VtDorlezaId then inserts a row holding the ID and the four audit columns, its
            // PkValue becomes the bean's Id, and the insert is logged with operation 1 and code
            // 410.
            if (!ret.KayitVarmi && ObjeDonustur.KentLong(ret.Id) == 0)
            {
                KentIdReturn kentId = new KentIdReturn();
                kentId = VtIslem.VtDorlezaId("EBYSICERIKSABLON", new KentColumn { ColAd = "ID" }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>() { new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId } , new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih } , new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId } , new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } });
                ret.SetDegisenler(ret.Id = kentId.PkValue);
                EbysLogCI.Kayit(1, 410,
                        kentId.PkValue, "EBYSICERIKSABLON", paramIstek.KentNesneId,
                        paramIstek.IpNo, paramIstek.MacId, "İçerik Şablon", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // The same UPDATE runs for both new and existing rows.
            strSql = ret.GetUpdate();
            List<OracleParameter> lstParam = new List<OracleParameter>();

            OracleParameter prmTextFileURL = new OracleParameter();
            prmTextFileURL.OracleDbType = OracleDbType.Blob;
            prmTextFileURL.ParameterName = "pICERIK";
            // The content travels as the pICERIK BLOB parameter, so a null Icerik is sent as that
            // parameter's value.
            prmTextFileURL.Value = ret.Icerik;
            lstParam.Add(prmTextFileURL);

            VtIslem.ExecuteNonQuery(strSql, lstParam);

            return ret;
        }
        /// <summary>
        /// kayıt iptal eder
        /// </summary>
        public EbysIcerikSablonBean Iptal(EbysIcerikSablonBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string strLog = "";
            EbysIcerikSablonBean ret = new EbysIcerikSablonBean();
            // For an Id of 0 or less nothing runs, and the fresh bean comes back with
            // IptalEdildimi not set.
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vtMyBaglan = new VtBaglan();

                vtMyBaglan.Open();
                try
                {
                    // The last-modifier columns are stamped first, through VtIslem rather than the
                    // connection opened above.
                    strSql = string.Format(@"UPDATE EBYSICERIKSABLON
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(strSql);
                }
                catch (OracleException e)
                {
                    // If the stamp fails, the caller's bean comes back with the Oracle message,
                    // and nothing is logged or deleted.
                    paramDefter.SonucAciklama = e.Message;
                    vtMyBaglan.Close();
                    return paramDefter;
                }
                try
                {
                    // The removal is logged with operation 2 and code 410 before the DELETE runs
                    // on the opened connection.
                    EbysLogCI.Kayit(2, 410,
                       paramDefter.Id, "EBYSICERIKSABLON",
                       paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İçerik Şablon", paramIstek.KullaniciId, paramIstek.LinkNo);

                    strSql = "DELETE FROM EBYSICERIKSABLON WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vtMyBaglan.CmdIslem.CommandText = strSql;
                    vtMyBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException e)
                {
                    // A failed delete reports the text KentHata.GetHata finds for the Oracle error
                    // number, or a generic cannot-cancel message when that text is null.
                    ret.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                    vtMyBaglan.Close();
                    return ret;
                }
                // Only a completed delete reaches here; it returns a new bean with IptalEdildimi
                // set.
                ret = new EbysIcerikSablonBean();
                ret.IptalEdildimi = true;
                vtMyBaglan.Close();
            }

            return ret;
        }
    }
}
