/*
 * Handles rows of the EBYSKEPKAYIT table, keyed by ID and looked up by KEPID, with SQL text built
 * through SqlVtIslem.SqlKolonEkle. OkuId maps a row's ID and audit columns onto an
 * EbysKepKayitBean. KepOku returns only the ID of the row with a given KEPID, while KepKontrol
 * returns both the EBYSKEPKAYIT and EBYSEVRAK rows for that KEPID in one DataSet. Kayit and
 * AciklamaGuncele write over a VtBaglan connection that each opens and closes itself; when the
 * bean is new, Kayit first inserts a bare row to get an ID. Iptal stamps the last-modifier
 * columns, logs the removal and deletes the row, returning Oracle errors in SonucAciklama.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;

namespace Ebys.WS.CIslem
{
    public class EbysKepKayitCI
    {
        /// <summary>
        /// ID ile kayıt getirir
        /// </summary>
        public EbysKepKayitBean OkuId(long id)
        {
            EbysKepKayitBean ret = new EbysKepKayitBean();
            // With ID>0 added to the ID filter, a missing or non-positive ID returns the fresh
            // bean unchanged.
            string strSql = "SELECT * FROM EBYSKEPKAYIT  WHERE ID>0 " +
                        " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                // Only the ID, audit and LINKID columns are mapped; if several rows came back, the
                // last one's values would remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ret.KayitVarmi = true;
                    ret.SetDegisenler(ret.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    ret.SetDegisenler(ret.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    ret.SetDegisenler(ret.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    ret.SetDegisenler(ret.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                ret.DtEbysKepKayit = dt;
            }
            return ret;
        }

        /// <summary>
        /// Only the first matching row's ID is copied, and no other field or KayitVarmi is set, so
        /// Id is the only result a caller can read.
        /// </summary>
        public EbysKepKayitBean KepOku(long keptur, string kepId)
        {
            EbysKepKayitBean ret = new EbysKepKayitBean();
            string strSql = "SELECT * FROM EBYSKEPKAYIT WHERE ID>0 ";
            strSql += " AND KEPID= " + SqlVtIslem.SqlKolonEkle(kepId);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                ret.Id = ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]);
            }
            return ret;
        }

        /// <summary>
        /// Dışarısı için kep kaydı kontrolü
        /// </summary>
        public DataSet KepKontrol(string kepId)
        {
            // Both tables are always added, even when empty, so callers can find each one by name.
            DataSet ds = new DataSet();
            string strSql = "SELECT * FROM EBYSKEPKAYIT WHERE ID>0 ";
            strSql += " AND KEPID= " + SqlVtIslem.SqlKolonEkle(kepId);
            DataTable dt = new DataTable("EBYSKEPKAYIT");
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            // ExecuteReader returns a new table, which loses the constructed name, so the name is
            // set again here and again for EBYSEVRAK below.
            dt.TableName = "EBYSKEPKAYIT";
            ds.Tables.Add(dt);

            strSql = "SELECT * FROM EBYSEVRAK WHERE ID>0 ";
            strSql += " AND KEPID= " + SqlVtIslem.SqlKolonEkle(kepId);
            DataTable dt1 = new DataTable("EBYSEVRAK");
            dt1 = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            dt1.TableName = "EBYSEVRAK";
            ds.Tables.Add(dt1);
            return ds;
        }
        public EbysKepKayitBean Kayit(EbysKepKayitBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string strLog = "";
            string strLogSonuc = "";
            EbysKepKayitBean ret = new EbysKepKayitBean();
            // ret is the caller's bean itself, so the audit fields and any new Id also change
            // paramDefter. Unlike the template save, the stored row is not read first.
            ret = paramDefter;
            ret.SetDegisenler(ret.LinkId = paramIstek.LinkNo);
            ret.SetDegisenler(ret.SonKayitKullaniciId = paramIstek.KullaniciId);
            ret.SetDegisenler(ret.SonKayitTarihi = paramIstek.SistemTarih);
            ret.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ret.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ret.KayitEdildimi = false;
            // This connection is used only for the UPDATE below; it is not passed to VtDorlezaId
            // or to the log call.
            VtBaglan vtMyBaglan = new VtBaglan();
            vtMyBaglan.Open();
            // A bean is new only when KayitVarmi is false and Id converts to 0. The inserted row
            // holds the ID and the four audit columns, its PkValue is copied to the bean, and the
            // insert is logged with operation 1 and code 490.
            if (!ret.KayitVarmi && ObjeDonustur.KentLong(ret.Id) == 0)
            {
                KentIdReturn kentId = new KentIdReturn();
                kentId = VtIslem.VtDorlezaId("EBYSKEPKAYIT", new KentColumn { ColAd = "ID" }, KentIdIslemTuru.IdArttirKeyYok,
                                null, new List<KentColumn>() 
                                                    { new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId } 
                                                    , new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih } 
                                                    , new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId } 
                                                    , new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } });
                ret.SetDegisenler(ret.Id = kentId.PkValue);
                EbysLogCI.Kayit(1, 490,
                        kentId.PkValue, "EBYSKEPKAYIT", paramIstek.KentNesneId,
                        paramIstek.IpNo, paramIstek.MacId, "Kep Kayıt", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // The UPDATE built by GetUpdate writes the bean's fields for new and existing rows
            // alike. It runs on the opened connection, which is then closed.
            strSql = ret.GetUpdate();
            vtMyBaglan.CmdIslem.CommandText = strSql;
            vtMyBaglan.CmdIslem.ExecuteNonQuery();
            vtMyBaglan.Close();
            return ret;
        }

        /// <summary>
        /// Sets only ACIKLAMAYAZ for the given ID and touches no audit column. For a paramId of 0
        /// or less, the connection is opened and closed without running anything. The returned bean
        /// is always empty.
        /// </summary>
        public EbysKepKayitBean AciklamaGuncele(long paramId, string paramAciklama)
        {
            EbysKepKayitBean ret = new EbysKepKayitBean();
            String strSql = "";
            VtBaglan vtMyBaglan = new VtBaglan();
            vtMyBaglan.Open();
            if (paramId > 0)
            {
                strSql = "UPDATE EBYSKEPKAYIT SET ACIKLAMAYAZ=" + SqlVtIslem.SqlKolonEkle(paramAciklama);
                strSql += " WHERE ID=" + paramId.ToString();
                vtMyBaglan.CmdIslem.CommandText = strSql;
                vtMyBaglan.CmdIslem.ExecuteNonQuery();
            }

            vtMyBaglan.Close();
            return ret;
        }

        /// <summary>
        /// Kep kaydı iptal eder
        /// </summary>
        public EbysKepKayitBean Iptal(EbysKepKayitBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string strLog = "";
            EbysKepKayitBean ret = new EbysKepKayitBean();
            // For an Id of 0 or less nothing runs, and the fresh bean comes back with
            // IptalEdildimi not set.
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vtMyBaglan = new VtBaglan();

                vtMyBaglan.Open();
                try
                {
                    // The last-modifier columns are stamped before the delete, through VtIslem
                    // rather than the connection opened above.
                    strSql = string.Format(@"UPDATE EBYSKEPKAYIT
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
                    // The removal is logged with operation 1 and code 490 before the DELETE runs
                    // on the opened connection.
                    EbysLogCI.Kayit(1, 490,
                       paramDefter.Id, "EBYSKEPKAYIT",
                       paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kep Kayıt", paramIstek.KullaniciId, paramIstek.LinkNo);

                    strSql = "DELETE FROM EBYSKEPKAYIT WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vtMyBaglan.CmdIslem.CommandText = strSql;
                    vtMyBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException e)
                {
                    // When KentHata.GetHata has no text for the error number, a generic
                    // cannot-cancel message is returned instead.
                    ret.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                    vtMyBaglan.Close();
                    return ret;
                }
                // Only a completed delete reaches here; it returns a new bean whose IptalEdildimi
                // is set.
                ret = new EbysKepKayitBean();
                ret.IptalEdildimi = true;
                vtMyBaglan.Close();
            }

            return ret;
        }
    }
}
