/*
 * Stores and retrieves saved document search criteria in the EBYSEVRAKARAMAKRITERI table. It lists
 * a user's criteria for a grid, loads one record into a bean, saves a bean, and cancels a record.
 * Loading wraps every column assignment in SetDegisenler, and saving executes the statement
 * returned by the bean's GetUpdate. Saving first reads the stored row through OkuId when the
 * record already exists. Cancelling stamps the last-modified user and date, writes a log entry,
 * then deletes the row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Ebys.Lib.CLib;
using BelmeRo.Lib.Vt;
using System.Transactions;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Holds no state; every method builds its own SQL and opens its own connection where one is
    /// needed.
    /// </summary>
    public class EbysEvrakAramaKriterleriCI
    {
        /// <summary>
        /// Always filters by RAPORNO and by the creating user (ILKKAYITKULLANICIID). The name
        /// filter is added only when paramAramaTuru is 2 and paramAdi is not empty, so paramAdi
        /// must not be null in that case. The single result table is wrapped in a new DataSet.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, Int64 paramKullaniciID,string paramAdi)
        {
            int param_Linq = 0;
            DataSet getDS = new DataSet();
            string sql = "SELECT *" +
                    " FROM EBYSEVRAKARAMAKRITERI WHERE " +
                    "RAPORNO=" + paramAramaTuru.SqlKolonEkle();
                sql = sql + " AND ILKKAYITKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
                if (paramAramaTuru == 2)
                {
                    if (paramAdi.Length > 0)
                    {
                        param_Linq = paramAdi.Length;
                        // Prefix match on the name. For paramAdi "ab", param_Linq is 2 and the
                        // clause becomes SubStr ( ADI, 0, 2) LIKE 'AB%'. Oracle treats start
                        // position 0 as 1. Single quotes in the input are doubled so they stay
                        // inside the literal.
                        sql = sql + " AND SubStr ( ADI, 0, " + param_Linq.SqlKolonEkle() + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                    }

                } 
                sql = sql + "ORDER BY ADI";
            DataTable DT = new DataTable("EBYSEVRAKARAMAKRITERI");
                // The table built on the line above is replaced by the reader's result.
                DT = VtIslem.ExecuteReader(sql);
                // The name is set again because the returned table does not carry the name given
                // above, and callers look the table up in the DataSet by this name.
                DT.TableName = "EBYSEVRAKARAMAKRITERI";
                getDS.Tables.Add(DT);
            return getDS;
        }
        /// <summary>
        /// The ID&gt;0 condition means an id of zero or below never matches. The bean then comes
        /// back with KayitVarmi unset and DtEbysEvrakAramaKriterleri empty.
        /// </summary>
        public EbysEvrakAramaKriterleriBean OkuId(Int64 id)
        {
            EbysEvrakAramaKriterleriBean getBean = new EbysEvrakAramaKriterleriBean();
            string sql = "SELECT *" +
                " FROM EBYSEVRAKARAMAKRITERI " +
                " WHERE ID>0 " +
                " AND ID= " + id.SqlKolonEkle();
            DataTable DT = null;
            DT = VtIslem.ExecuteReader(sql);
            if (DT.Rows.Count > 0)
            {
                // Each row overwrites the same bean, so if several rows matched, the last one
                // would win.
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    getBean.KayitVarmi = true;
                    // The value of each assignment expression is passed to SetDegisenler, so every
                    // loaded column is recorded on the bean as set.
                    getBean.SetDegisenler(getBean.Id = DT.Rows[i]["ID"].KentDbLong());
                    getBean.SetDegisenler(getBean.EbysBirimId = DT.Rows[i]["EBYSBIRIMID"].KentDbLong());
                    getBean.SetDegisenler(getBean.EbysBelgeTurId = DT.Rows[i]["EBYSBELGETURID"].KentDbLong());
                    getBean.SetDegisenler(getBean.KullaniciId = DT.Rows[i]["KULLANICIID"].KentDbLong());
                    getBean.SetDegisenler(getBean.Adi = DT.Rows[i]["ADI"].KentDbString());
                    getBean.SetDegisenler(getBean.RaporNo = DT.Rows[i]["RAPORNO"].KentDbLong());
                    getBean.SetDegisenler(getBean.AramaKriterleri = DT.Rows[i]["ARAMAKRITERLERI"].KentDbString());
                    getBean.SetDegisenler(getBean.IslemTarihi1 = DT.Rows[i]["ISLEMTARIHI1"].KentDbDate());
                    getBean.SetDegisenler(getBean.IslemTarihi2 = DT.Rows[i]["ISLEMTARIHI2"].KentDbDate());
                    getBean.SetDegisenler(getBean.EbysSdpId = DT.Rows[i]["EBYSSDPID"].KentDbLong());
                    getBean.SetDegisenler(getBean.KurumTipi = DT.Rows[i]["KURUMTIPI"].KentDbLong());
                    getBean.SetDegisenler(getBean.EbysKurumId = DT.Rows[i]["EBYSKURUMID"].KentDbLong());
                    getBean.SetDegisenler(getBean.KurumDiger = DT.Rows[i]["KURUMDIGER"].KentDbString());
                    getBean.SetDegisenler(getBean.EvrakNo = DT.Rows[i]["EVRAKNO"].KentDbString());
                    getBean.SetDegisenler(getBean.EvrakTarihi = DT.Rows[i]["EVRAKTARIHI"].KentDbDate());
                    getBean.SetDegisenler(getBean.Konu = DT.Rows[i]["KONU"].KentDbString());
                    getBean.SetDegisenler(getBean.GidisSekli = DT.Rows[i]["GIDISSEKLI"].KentDbLong());
                    getBean.SetDegisenler(getBean.Aciliyet = DT.Rows[i]["ACILIYET"].KentDbLong());
                    getBean.SetDegisenler(getBean.Gizlilik = DT.Rows[i]["GIZLILIK"].KentDbLong());
                    getBean.SetDegisenler(getBean.SayiTarihi1 = DT.Rows[i]["SAYITARIHI1"].KentDbDate());
                    getBean.SetDegisenler(getBean.SayiTarihi2 = DT.Rows[i]["SAYITARIHI2"].KentDbDate());
                    getBean.SetDegisenler(getBean.Sayi = DT.Rows[i]["SAYI"].KentDbString());
                    getBean.SetDegisenler(getBean.Icerik = DT.Rows[i]["ICERIK"].KentDbString());
                    getBean.SetDegisenler(getBean.AramaOzeti = DT.Rows[i]["ARAMAOZETI"].KentDbString());
                    getBean.SetDegisenler(getBean.BilgiEdinmeKanunu = DT.Rows[i]["BILGIEDINMEKANUNU"].KentDbLong());
                    getBean.SetDegisenler(getBean.TelifHaklariKanunu = DT.Rows[i]["TELIFHAKLARIKANUNU"].KentDbLong());
                    // The BIRIMIDLER column maps to the BirimlerId property, and
                    // HAVALEEDENBIRIMIDLER maps to HavaleEdenBirimlerId.
                    getBean.SetDegisenler(getBean.BirimlerId = DT.Rows[i]["BIRIMIDLER"].KentDbString());
                    getBean.SetDegisenler(getBean.HavaleEdenBirimlerId = DT.Rows[i]["HAVALEEDENBIRIMIDLER"].KentDbString());
                    getBean.SetDegisenler(getBean.GeregiBilgi = DT.Rows[i]["GEREGIBILGI"].KentDbLong());
                    getBean.SetDegisenler(getBean.HavaleTarihi1 = DT.Rows[i]["HAVALETARIHI1"].KentDbDate());
                    getBean.SetDegisenler(getBean.HavaleTarihi2 = DT.Rows[i]["HAVALETARIHI2"].KentDbDate());
                    getBean.SetDegisenler(getBean.ImzaTarihi1 = DT.Rows[i]["IMZATARIHI1"].KentDbDate());
                    getBean.SetDegisenler(getBean.ImzaTarihi2 = DT.Rows[i]["IMZATARIHI2"].KentDbDate());
                    getBean.SetDegisenler(getBean.KontrolTarihi1 = DT.Rows[i]["KONTROLTARIHI1"].KentDbDate());
                    getBean.SetDegisenler(getBean.KontrolTarihi2 = DT.Rows[i]["KONTROLTARIHI2"].KentDbDate());
                    getBean.SetDegisenler(getBean.IlkKayitKullaniciId = DT.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
                    getBean.SetDegisenler(getBean.SonKayitKullaniciId = DT.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
                    getBean.SetDegisenler(getBean.IlkKayitTarihi = DT.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
                    getBean.SetDegisenler(getBean.SonKayitTarihi = DT.Rows[i]["SONKAYITTARIHI"].KentDbDate());
                    getBean.SetDegisenler(getBean.LinkId = DT.Rows[i]["LINKID"].KentDbLong());
                }
                // The raw table is kept on the bean only when a row was found.
                getBean.DtEbysEvrakAramaKriterleri = DT;
            }
            return getBean;
        }

        /// <summary>
        /// Saves a bean in two stages. A brand-new record first gets a key row inserted, then both
        /// new and existing records are written by one update. The returned object is the caller's
        /// own bean, changed in place.
        /// </summary>
        public EbysEvrakAramaKriterleriBean Kayit(EbysEvrakAramaKriterleriBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            string sqlOld = "";
            string sqlNew = "";
            EbysEvrakAramaKriterleriBean objEski = new EbysEvrakAramaKriterleriBean();
            // The stored state is read before any changes only for an existing record with a
            // positive Id.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                objEski = OkuId(paramDefter.Id);
                sqlOld = objEski.GetLog();
            }
            objEski = new EbysEvrakAramaKriterleriBean();
            // From here on, objEski refers to paramDefter itself, so the audit stamps below also
            // appear on the caller's object.
            objEski = paramDefter;
            objEski.SetDegisenler(objEski.LinkId = paramIstek.LinkNo);
            objEski.SetDegisenler(objEski.SonKayitKullaniciId = paramIstek.KullaniciId);
            objEski.SetDegisenler(objEski.SonKayitTarihi = paramIstek.SistemTarih);
            // The creation user and date are excluded here; for a new record they are supplied
            // only in the insert below.
            objEski.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            objEski.SetDegisenlerBosalt("ILKKAYITTARIHI");
            objEski.KayitEdildimi = false;
            VtBaglan Vb = new VtBaglan();
            Vb.Open();
            // A new record is detected only when KayitVarmi is false and Id is 0. A bean with
            // KayitVarmi false but a non-zero Id skips the insert and goes straight to the update.
            if (!objEski.KayitVarmi && objEski.Id.KentLong() == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();
                // Requests a new ID via IdArttirKeyYok, passing the four audit columns as initial
                // values. The returned PkValue becomes the bean's Id, which the update below
                // relies on.
                kentIdReturn = VtIslem.VtDorlezaId
                ("EBYSEVRAKARAMAKRITERI",
                new KentColumn
                {
                    ColAd = "ID",
                    ColValue = 0
                },
                KentIdIslemTuru.IdArttirKeyYok,
                null,
                new List<KentColumn>
                {
                    new KentColumn
                    {
                        ColAd = "ILKKAYITKULLANICIID",
                        ColValue =paramIstek.KullaniciId
                    },
                    new KentColumn
                    {
                        ColAd = "ILKKAYITTARIHI",
                        ColValue = paramIstek.SistemTarih
                    },
                    new KentColumn
                    {
                        ColAd = "SONKAYITKULLANICIID",
                        ColValue = paramIstek.KullaniciId
                    },
                    new KentColumn
                    {
                        ColAd = "SONKAYITTARIHI",
                        ColValue =paramIstek.SistemTarih
                    },
            });
                objEski.SetDegisenler(objEski.Id = kentIdReturn.PkValue);
                // Log action 1 is used for the insert. Iptal logs the same object code 240 with
                // action 2.
                EbysLogCI.Kayit(1, 240, kentIdReturn.PkValue, "EBYSEVRAKARAMAKRITERI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Aramam Kriteri Ekleme", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // Runs for both new and existing records, so a new row receives its remaining fields
            // in this second step.
            strSql = objEski.GetUpdate();
            Vb.CmdIslem.CommandText = strSql;
            Vb.CmdIslem.ExecuteNonQuery();
            sqlNew = objEski.GetLog();
            // KayitEdildimi becomes true only after the update has returned without an exception.
            objEski.KayitEdildimi = true;
            Vb.Close();
            return objEski;
        }

        /// <summary>
        /// Does nothing for an Id of 0 or below and returns an empty bean whose IptalEdildimi is
        /// unset. On success it returns a new bean with only IptalEdildimi set. The two failure
        /// paths report through different objects.
        /// </summary>
        public EbysEvrakAramaKriterleriBean Iptal(EbysEvrakAramaKriterleriBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            EbysEvrakAramaKriterleriBean returnCls = new EbysEvrakAramaKriterleriBean();
            if (paramDefter.Id.KentDbLong() > 0)
            {
                VtBaglan Vb = new VtBaglan();
                Vb.Open();
                //Silme atılıp Sonkayıt kullanıcı id ve sonkayıt tarihi kapatıyoruz.
                try
                {
                    strSql = string.Format
                     ("UPDATE EBYSEVRAKARAMAKRITERI" +
                    @" SET                                        
                    SONKAYITKULLANICIID = {0},
                    SONKAYITTARIHI = {1}                                        
                    WHERE ID = " + paramDefter.Id.SqlKolonEkle(),
                    paramIstek.KullaniciId.SqlKolonEkle(),
                    paramIstek.SistemTarih.SqlKolonEkle()
                    );
                  // This update goes through VtIslem.ExecuteNonQuery rather than the Vb command
                  // opened above.
                  VtIslem.ExecuteNonQuery(strSql);
                }
                catch (OracleException SQLexc)
                {
                    // A failure in the stamping step returns the caller's bean with the raw Oracle
                    // message, and nothing is logged or deleted.
                    paramDefter.SonucAciklama = SQLexc.Message;
                    Vb.Close();
                    return paramDefter;
                }
                try
                {
                    // The log entry is written before the DELETE, using action 2 and the same
                    // description text as the insert.
                    EbysLogCI.Kayit(2, 240, paramDefter.Id, "EBYSEVRAKARAMAKRITERI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak Aramam Kriteri Ekleme", paramIstek.KullaniciId, paramIstek.LinkNo);
                    strSql = "DELETE FROM EBYSEVRAKARAMAKRITERI WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vb.CmdIslem.CommandText = strSql;
                    Vb.CmdIslem.ExecuteNonQuery();

                }
                catch (OracleException SQLexc)
                {
                    // The Oracle error number is mapped through KentHata.GetHata. When no text is
                    // found, the fixed message "İptal edilemiyor" is used.
                    returnCls.SonucAciklama = (Kent.Common.KentHata.GetHata(SQLexc.Number) ?? "İptal edilemiyor");
                    Vb.Close();
                    return returnCls;
                }
                // A fresh bean is returned, so the caller gets only the cancelled flag and none of
                // the deleted record's fields.
                returnCls = new EbysEvrakAramaKriterleriBean();
                returnCls.IptalEdildimi = true;
                Vb.Close();
            }
            return returnCls;
        }
    }
}
