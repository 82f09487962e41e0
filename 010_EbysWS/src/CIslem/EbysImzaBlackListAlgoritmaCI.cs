/*
 * Reads, saves and deletes rows of the EBYSIMZABLACKLISTALGORITMA table, moving data between
 * DataTable rows and EbysImzaBlackListAlgoritmaBean objects. OkuId fills a bean from one row.
 * Kayit works on the caller's bean: it first obtains a new key through VtDorlezaId when the bean
 * has neither a loaded record nor an Id, and then always writes the bean's changes with the SQL
 * that GetUpdate builds. Iptal stamps the last-change user and time, writes a log entry and
 * deletes the row. Each write opens its own VtBaglan and closes it on the normal return paths.
 */
namespace Ebys.WS.CIslem
{
    using System.Collections.Generic;
    using System.Data;
    using BelmeRo.Lib.CIstek;
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using Ebys.Lib.CLib;
    using Kent.Common;
    using Oracle.DataAccess.Client;

    public class EbysImzaBlackListAlgoritmaCI
    {
        /// <summary>
        /// Returns every row, sorted by ADI, as the only table of a new DataSet.
        /// </summary>
        public DataSet gridDoldur()
        {
            DataSet ds = new DataSet();
            string sql = "SELECT  * " +
                             "FROM EBYSIMZABLACKLISTALGORITMA ";
            sql += "ORDER BY ADI";

            DataTable dt = new DataTable("EBYSIMZABLACKLISTALGORITMA");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSIMZABLACKLISTALGORITMA";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// The query also requires ID&gt;0, so an id of zero or below never matches. With no match
        /// the method returns a new bean whose KayitVarmi keeps its default. Each value is assigned
        /// inside the SetDegisenler call, so the bean gets the value and SetDegisenler receives it
        /// in the same step. If several rows came back, the loop would leave the last row's values.
        /// </summary>
        public EbysImzaBlackListAlgoritmaBean OkuId(long id)
        {
            EbysImzaBlackListAlgoritmaBean pDonus = new EbysImzaBlackListAlgoritmaBean();
            string sql0 = "SELECT * " +
                          "FROM EBYSIMZABLACKLISTALGORITMA  " +
                          "WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql0);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pDonus.KayitVarmi = true;
                    pDonus.SetDegisenler(pDonus.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    pDonus.SetDegisenler(pDonus.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    pDonus.SetDegisenler(pDonus.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    pDonus.SetDegisenler(pDonus.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    pDonus.SetDegisenler(pDonus.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    pDonus.SetDegisenler(pDonus.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    pDonus.SetDegisenler(pDonus.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                // The raw DataTable is kept on the bean next to the copied values.
                pDonus.DtEbysImzaBlackListAlgoritma = dt;
            }

            return pDonus;
        }

        public EbysImzaBlackListAlgoritmaBean Kayit(EbysImzaBlackListAlgoritmaBean paramDefter, ServisIstek paramIstek)
        {
            string sqlYaz = "";
            string logData = "";
            EbysImzaBlackListAlgoritmaBean d = new EbysImzaBlackListAlgoritmaBean();
            int kayitTur = 2; // 1: Insert, 2: Update
            // When the bean says it holds a stored record with a positive Id, that row is read
            // again and its GetLog text is taken before d is reassigned.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                d = this.OkuId(paramDefter.Id);
                logData = d.GetLog();
            }
            d = new EbysImzaBlackListAlgoritmaBean();
            // From here on d is the caller's own object, so the audit fields set below also appear
            // on paramDefter.
            d = paramDefter;
            d.SetDegisenler(d.LinkId = paramIstek.LinkNo);
            d.SetDegisenler(d.SonKayitKullaniciId = paramIstek.KullaniciId);
            d.SetDegisenler(d.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns are cleared by name here. The insert branch below passes
            // them to VtDorlezaId directly instead.
            d.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            d.SetDegisenlerBosalt("ILKKAYITTARIHI");

            d.KayitEdildimi = false;
            VtBaglan vb = new VtBaglan();
            vb.Open();
            if (!d.KayitVarmi && ObjeDonustur.KentLong(d.Id) == 0)
            {
                KentIdReturn pr = new KentIdReturn();
                pr = VtIslem.VtDorlezaId("EBYSIMZABLACKLISTALGORITMA",
                                          new KentColumn { ColAd = "ID", ColValue = 0 },
                                          0, null,
                                          new List<KentColumn>
                                         {
                                           new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                           new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                           new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                           new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                                         });
                d.SetDegisenler(d.Id = pr.PkValue);

                EbysLogCI.Kayit(1, 420, pr.PkValue, "EBYSIMZABLACKLISTALGORITMA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İmza Algoritma", paramIstek.KullaniciId, paramIstek.LinkNo);
                kayitTur = 1;
            }
            // This runs on both paths. For an existing record it is the whole save; for a new one
            // it writes the fields that were not given to VtDorlezaId.
            sqlYaz = d.GetUpdate();
            vb.CmdIslem.CommandText = sqlYaz;
            vb.CmdIslem.ExecuteNonQuery();

            // This line is reached only if ExecuteNonQuery did not throw.
            d.KayitEdildimi = true;
            vb.Close();
            return d;
        }

        /// <summary>
        /// If Id is not positive, nothing runs and a new, unflagged bean is returned. A failure in
        /// the stamp step returns the caller's bean with the raw Oracle message. A failure in the
        /// log or delete step returns a new bean with the text from KentHata.GetHata, or the fixed
        /// message when that is null.
        /// </summary>
        public EbysImzaBlackListAlgoritmaBean Iptal(EbysImzaBlackListAlgoritmaBean paramDefter, ServisIstek paramIstek)
        {
            string sqlYaz = "";
            EbysImzaBlackListAlgoritmaBean d = new EbysImzaBlackListAlgoritmaBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vb = new VtBaglan();
                vb.Open();
                try
                {
                    // The last-change user and time are written through VtIslem before the row is
                    // deleted, not through the vb command.
                    sqlYaz = string.Format("UPDATE EBYSIMZABLACKLISTALGORITMA " +
                                        "SET " +
                                        "SONKAYITKULLANICIID = {0}," +
                                        "SONKAYITTARIHI = {1} " +
                                        "WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sqlYaz);
                }
                catch (OracleException exo)
                {
                    paramDefter.SonucAciklama = exo.Message;
                    vb.Close();
                    return paramDefter;
                }
                try
                {
                    EbysLogCI.Kayit(1, 420, paramDefter.Id, "EBYSIMZABLACKLISTALGORITMA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İmza Algoritma", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sqlYaz = "DELETE FROM EBYSIMZABLACKLISTALGORITMA WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vb.CmdIslem.CommandText = sqlYaz;
                    vb.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException exo)
                {
                    d.SonucAciklama = KentHata.GetHata(exo.Number) ?? "İptal edilemiyor";
                    vb.Close();
                    return d;
                }
                // Success returns a fresh bean that carries only IptalEdildimi.
                d = new EbysImzaBlackListAlgoritmaBean();
                d.IptalEdildimi = true;
                vb.Close();
            }
            return d;
        }
    }
}
