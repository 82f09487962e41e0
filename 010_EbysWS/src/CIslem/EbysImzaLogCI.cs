/*
 * Reads and writes EBYSIMZALOG, the signature log rows tied to a document through EBYSEVRAKID.
 * gridDoldur lists one document's rows, and OkuId maps a single row onto a bean. Kayit inserts
 * through VtDorlezaId when the bean is new and then runs the bean's generated UPDATE; Iptal stamps
 * the last change and then deletes the row. Unlike the certificate class, Kayit and Iptal here
 * write no blob and no EbysLogCI entry.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System.Collections.Generic;

namespace Ebys.WS.CIslem
{
    public class EbysImzaLogCI
    {
        /// <summary>
        /// The correlated subquery adds a KULLANICI column holding the ADI of the user who created
        /// each row; it is null when no SERVISKULLANICI row matches. ORDER BY ID returns the
        /// document's entries in key order.
        /// </summary>
        public DataSet gridDoldur(long paramEvrakID)
        {
            int i = 0;
            DataSet ds = new DataSet();
                string sSql = "SELECT  A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) AS KULLANICI FROM EBYSIMZALOG A WHERE EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);
                sSql += "ORDER BY ID";

                DataTable dt = new DataTable("EBYSIMZALOG");
                dt = VtIslem.ExecuteReader(sSql);
                dt.TableName = "EBYSIMZALOG";
                ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// Maps a row the same way as the certificate class's OkuId, adding the document id, log
        /// text and log date columns. When no row matches, KayitVarmi stays false and DtEbysImzaLog
        /// is not set. An id of 0 or below never matches because of ID&gt;0.
        /// </summary>
        public EbysImzaLogBean OkuId(long id)
        {
            EbysImzaLogBean dEbysImzaLog = new EbysImzaLogBean();
                string sSql = "SELECT * FROM EBYSIMZALOG " +
                              " WHERE ID>0 " +
                              " AND ID= " + SqlVtIslem.SqlKolonEkle(id);

                DataTable dt = null;
                dt = VtIslem.ExecuteReader(sSql);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        dEbysImzaLog.KayitVarmi = true;

                        dEbysImzaLog.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.Id);

                        dEbysImzaLog.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.EbysEvrakId);

                        dEbysImzaLog.LogAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["LOGACIKLAMA"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.LogAciklama);

                        dEbysImzaLog.LogTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["LOGTARIHI"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.LogTarihi);

                        dEbysImzaLog.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.IlkKayitKullaniciId);

                        dEbysImzaLog.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.SonKayitKullaniciId);

                        dEbysImzaLog.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.IlkKayitTarihi);

                        dEbysImzaLog.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.SonKayitTarihi);


                        dEbysImzaLog.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);
                        dEbysImzaLog.SetDegisenler(dEbysImzaLog.LinkId);

                    }
                    dEbysImzaLog.DtEbysImzaLog = dt;
                }
            return dEbysImzaLog;
        }
        public EbysImzaLogBean OkuSonKod(string paramIslemTuru)
        {
            EbysImzaLogBean dEbysImzaLog = new EbysImzaLogBean();
            VtBaglan Vb = new VtBaglan();
            Vb.Open();

            string sSql = "";
            if (paramIslemTuru == "SONKOD")
                sSql = "Select MAX(KODU) AS KODU FROM EBYSIMZALOG " +
                    "WHERE ID > 0 " +
                    "AND KODU > 0 ";

            Vb.CmdIslem.CommandText = sSql;

            Oracle.DataAccess.Client.OracleDataReader reader;
            reader = Vb.CmdIslem.ExecuteReader();
            reader.Dispose();
            reader.Close();
            Vb.Close();
            return dEbysImzaLog;
        }
        /// <summary>
        /// When the bean claims a stored row, that row is read first. The bean that is changed and
        /// returned is still paramDefter itself. The link, last-change user and last-change date
        /// always come from paramIstek and overwrite the caller's values.
        /// </summary>
        public EbysImzaLogBean Kayit(EbysImzaLogBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string log = "";
            string logAfter = "";
            EbysImzaLogBean dEbysImzaLog = new EbysImzaLogBean();
            int islemTuru = 2; // 1 Insert 2 Update <--- Defaultu update'tir. tüm kayýt methodlarýnda. 
            if (paramDefter.KayitVarmi & paramDefter.Id > 0)
            {
                dEbysImzaLog = this.OkuId(paramDefter.Id);
                log = dEbysImzaLog.GetLog();
            }

            dEbysImzaLog = new EbysImzaLogBean();
            dEbysImzaLog = paramDefter;

            dEbysImzaLog.LinkId = paramIstek.LinkNo;
            dEbysImzaLog.SetDegisenler(dEbysImzaLog.LinkId);

            dEbysImzaLog.SonKayitKullaniciId = paramIstek.KullaniciId;
            dEbysImzaLog.SetDegisenler(dEbysImzaLog.SonKayitKullaniciId);

            dEbysImzaLog.SonKayitTarihi = paramIstek.SistemTarih;
            dEbysImzaLog.SetDegisenler(dEbysImzaLog.SonKayitTarihi);

            dEbysImzaLog.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            dEbysImzaLog.SetDegisenlerBosalt("ILKKAYITTARIHI");

            dEbysImzaLog.KayitEdildimi = false;

            VtBaglan Vb = new VtBaglan();
            Vb.Open();

            // Insert path. It runs only for a bean with no stored row and an Id of 0. VtDorlezaId
            // creates the row with the document id and creator fields and returns the new key in
            // PkValue.
            if (!dEbysImzaLog.KayitVarmi && ObjeDonustur.KentLong(dEbysImzaLog.Id) == 0)
            {
                KentIdReturn ret = new KentIdReturn();
                ret = VtIslem.VtDorlezaId("EBYSIMZALOG",
                  new KentColumn
                  {
                      ColAd = "ID",
                      ColValue = 0
                  },
                        default(KentIdIslemTuru),
                    null,
                  new List<KentColumn>
                        {
                            new KentColumn()
                            {
                                // EBYSEVRAKID is passed at insert time, so the new row is tied to
                                // its document as soon as VtDorlezaId creates it, before GetUpdate
                                // writes the rest.
                                ColAd="EBYSEVRAKID",
                                ColValue=dEbysImzaLog.EbysEvrakId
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
                            }
                        }
                    );

                dEbysImzaLog.Id = ret.PkValue;
                dEbysImzaLog.SetDegisenler(dEbysImzaLog.Id);

                // islemTuru records that this call inserted; an update keeps the default of 2.
                islemTuru = 1;

            }

            // Both the insert and update paths end here. On insert, this writes the fields
            // VtDorlezaId did not set.
            sql = dEbysImzaLog.GetUpdate();

            Vb.CmdIslem.CommandText = sql;
            Vb.CmdIslem.ExecuteNonQuery();

            // logAfter collects the bean's GetLog text after the UPDATE has run.
            logAfter += dEbysImzaLog.GetLog();

            // The flag is set only once ExecuteNonQuery returns. If the UPDATE throws, the
            // exception propagates and KayitEdildimi stays false.
            dEbysImzaLog.KayitEdildimi = true;

            Vb.Close();

            return dEbysImzaLog;
        }
        /// <summary>
        /// Follows the same sequence as the certificate Iptal, without a log entry. An Id of 0 or
        /// less returns an empty bean; a failed stamp returns paramDefter carrying the Oracle
        /// message. A failed delete returns a new bean with the KentHata text or "İptal
        /// edilemiyor"; success returns a fresh bean with IptalEdildimi true.
        /// </summary>
        public EbysImzaLogBean Iptal(EbysImzaLogBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string log = "";
            EbysImzaLogBean dEbysImzaLog = new EbysImzaLogBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {

                VtBaglan Vb = new VtBaglan();
                Vb.Open();

                #region Ana Master Tablosu Guncelleniyor

                try
                {
                    // The last-change stamp is written before the delete and goes through VtIslem,
                    // while the DELETE below uses Vb's command.
                    sql = String.Format("UPDATE EBYSIMZALOG " +
                                        " SET " +
                                        " SONKAYITKULLANICIID = {0}," +
                                        " SONKAYITTARIHI = {1} " +
                                        " WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        );
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    Vb.Close();
                    return paramDefter;
                }
                #endregion

                #region Veriyi Sil
                try
                {
                    sql = "DELETE FROM EBYSIMZALOG WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    Vb.CmdIslem.CommandText = sql;
                    Vb.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    dEbysImzaLog.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    Vb.Close();
                    return dEbysImzaLog;
                }
                #endregion

                // A new bean is returned on success, so the result carries no row values, only
                // IptalEdildimi set to true.
                dEbysImzaLog = new EbysImzaLogBean();
                dEbysImzaLog.IptalEdildimi = true;

                Vb.Close();

            }

            return dEbysImzaLog;
        }
        
    }
}
