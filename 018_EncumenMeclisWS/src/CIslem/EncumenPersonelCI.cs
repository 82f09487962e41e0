/*
 * Reads, saves and deletes rows of the YAZIENCUMENPERSONEL table, each of which ties a
 * YAZIENCUMENPERSONELTANIM definition row to a YAZIENCUMENID. gridDoldur returns a joined DataSet
 * for display. OkuId maps one row into an EncumenPersonelCL, and both OkuKey and Iptal read
 * through it. Kayit first inserts a bare row when the object has no record yet, then writes the
 * fields through the object's own UPDATE statement and logs before and after images. Iptal stamps
 * the last-change user and date, deletes the row and writes a delete log.
 */
namespace EncumenMeclis.WS.CIslem
{
    using Lib.CLib;
    using System;
    using System.Data;
    using BelmeRo.Lib.Vt;

    using Oracle.DataAccess.Client;
    using BelmeRo.Lib.CIstek;
    using BelmeRo.WS.Vt;
    using System.Collections.Generic;
    using Kent.Common;

    public class EncumenPersonelCI
    {
        /// <summary>
        /// Joins each link row to its definition row and adds three columns: the person's name as
        /// ADI, a TIP label as TIPADI and the definition id as PERSONELID. For TIP, 1 gives 'Üye',
        /// 2 gives 'Onay', and any other value gives null through DECODE. Only rows whose
        /// YAZIENCUMENID equals paramKodu are returned, sorted by ID.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string sql = " SELECT A.*,S.ADISOYADI AS ADI,DECODE(A.TIP,1,'Üye',2,'Onay') AS TIPADI,S.ID AS PERSONELID FROM YAZIENCUMENPERSONEL A,YAZIENCUMENPERSONELTANIM S WHERE A.YAZIENCUMENPERSONELTANIMID=S.ID ";
            sql = sql + "  AND A.YAZIENCUMENID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            sql = sql + "  ORDER BY A.ID";
            vt.CmdIslem.CommandText = sql;
            // The adapter runs sql on a connection built from vt's connection string. It fills a
            // DataSet table named YAZIENCUMENPERSONEL, which is the name callers read the result
            // from.
            OracleDataAdapter da = new OracleDataAdapter(sql, vt.ConnetionString);
            da.Fill(ds, "YAZIENCUMENPERSONEL");
            vt.Close();
            return ds;
        }

        public EncumenPersonelCL OkuId(long id)
        {
            // Callers check KayitVarmi to tell a found row from an empty result. It is set to true
            // here only when a row is read.
            EncumenPersonelCL defter = new EncumenPersonelCL();
            string sql = "SELECT * FROM YAZIENCUMENPERSONEL  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                // Every column is copied on each pass of the loop, so if several rows came back,
                // the last row's values would be the ones that remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter.KayitVarmi = true;
                    // Each assignment expression yields the value just stored, and that value is
                    // passed to SetDegisenler. This records the field together with its new value.
                    defter.SetDegisenler(defter.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    defter.SetDegisenler(defter.YaziEncumenId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["YAZIENCUMENID"]));
                    defter.SetDegisenler(defter.EncumenPersonelID = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["YAZIENCUMENPERSONELTANIMID"]));
                    defter.SetDegisenler(defter.Unvan = Kent.Common.ObjeDonustur.KentString(dt.Rows[i]["UNVANI"]));
                    defter.SetDegisenler(defter.ImzaAtacak = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["IMZAATACAK"]));
                    defter.SetDegisenler(defter.Tip = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["TIP"]));
                    defter.SetDegisenler(defter.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    defter.SetDegisenler(defter.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    defter.SetDegisenler(defter.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return defter;
        }
        public EncumenPersonelCL OkuKey(Int64 kodu)
        {

            EncumenPersonelCL defter = new EncumenPersonelCL();
            // Only rows with a positive KODU can match, so a kodu of 0 or below returns the empty
            // object.
            string sql = "SELECT * FROM YAZIENCUMENPERSONEL WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each matching row is read again by its ID through OkuId. A new object is
                    // built on every pass, so with several matches the last one is returned.
                    defter = OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return defter;
        }
        public EncumenPersonelCL Kayit(EncumenPersonelCL paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string LogOncekiKayit = "";
            string LogSonrakiKayit = "";
            EncumenPersonelCL eskiDefter = new EncumenPersonelCL();
            // The value stays 2 for an existing row and becomes 1 after an insert. It is cast to
            // VtIslemTur for the log entry.
            int kayitTuru = 2;
            // A before image is taken only for an object marked as existing with a positive Id.
            // Otherwise the log's previous-record text stays empty.
            if ((paramDefter.KayitVarmi) && (paramDefter.Id > 0))
            {
                eskiDefter = OkuId(paramDefter.Id);
                LogOncekiKayit = eskiDefter.GetLog();
            }
            eskiDefter = new EncumenPersonelCL();
            // From here eskiDefter holds paramDefter. The record read above survives only as its
            // log text.
            eskiDefter = paramDefter;
            // The first-insert user and date are cleared from the change list. This way the UPDATE
            // built later does not carry the values held on the object for those two columns.
            eskiDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");

            eskiDefter.SetDegisenler(eskiDefter.LinkId = paramIstek.LinkNo);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
            eskiDefter.SetDegisenler(eskiDefter.SonKayitTarihi = paramIstek.SistemTarih);

            eskiDefter.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            Log logg = new Log();
            logg.KentNesneId = paramIstek.KentNesneId;
            logg.LinkId = paramIstek.LinkNo;
            logg.Tablo = eskiDefter.TabloAdi;
            // Insert happens only when the object is not marked as existing and its Id converts to
            // 0. An object with KayitVarmi false but a nonzero Id goes straight to the UPDATE.
            if (!eskiDefter.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(eskiDefter.Id) == 0)
            {
                KentIdReturn rtn = new KentIdReturn();

                List<KentColumn> cols = new List<KentColumn>();
                KentColumn kCol = new KentColumn();
                kCol.ColAd = "YAZIENCUMENPERSONELTANIMID";
                kCol.ColValue = eskiDefter.EncumenPersonelID;
                cols.Add(kCol);
                KentColumn kCol2 = new KentColumn();
                kCol2.ColAd = "YAZIENCUMENID";
                kCol2.ColValue = eskiDefter.YaziEncumenId;
                cols.Add(kCol2);
                KentColumn kCol3 = new KentColumn();
                kCol3.ColAd = "ILKKAYITKULLANICIID";
                kCol3.ColValue = paramIstek.KullaniciId;
                cols.Add(kCol3);
                KentColumn kCol4 = new KentColumn();
                kCol4.ColAd = "ILKKAYITTARIHI";
                kCol4.ColValue = paramIstek.SistemTarih;
                cols.Add(kCol4);
                KentColumn kCol5 = new KentColumn();
                kCol5.ColAd = "SONKAYITKULLANICIID";
                kCol5.ColValue = paramIstek.KullaniciId;
                cols.Add(kCol5);
                KentColumn kCol6 = new KentColumn();
                kCol6.ColAd = "SONKAYITTARIHI";
                kCol6.ColValue = paramIstek.SistemTarih;
                cols.Add(kCol6);

                // The row is inserted with the columns above and its Id is the next free one;
                // the returned key becomes the Id that the following UPDATE targets.
                rtn = VtIslem.VtDorlezaId("YAZIENCUMENPERSONEL", new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                }, KentIdIslemTuru.IdArttirKeyYok, null, cols);

                // The key returned by the insert becomes the object's Id and is recorded as a
                // change. For example, if PkValue is 57, the UPDATE below targets row 57.
                eskiDefter.SetDegisenler(eskiDefter.Id = rtn.PkValue);

                kayitTuru = 1;
            }

            // Both paths end here. For a new row, this UPDATE writes the changed fields the insert
            // left out, such as Unvan, ImzaAtacak, Tip and LinkId.
            sql = eskiDefter.GetUpdate();

            vt.CmdIslem.CommandText = sql;

            vt.CmdIslem.ExecuteNonQuery();
            // The after image is taken once the UPDATE has run, so it includes the new Id and the
            // last-change stamps.
            LogSonrakiKayit = eskiDefter.GetLog();
            logg.TabloKayitId = eskiDefter.Id;
            logg.Islem = (BelmeRo.WS.Vt.VtIslemTur)kayitTuru;
            logg.VeriOncekiKayit = LogOncekiKayit;
            logg.VeriSonrakiKayit = LogSonrakiKayit;
            logg.LogYaz();
            eskiDefter.KayitEdildimi = true;

            vt.Close();
            return eskiDefter;
        }

        public EncumenPersonelCL Iptal(EncumenPersonelCL paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string LogOncekiKayit = "";
            EncumenPersonelCL eskiDefter = new EncumenPersonelCL();
            // Nothing is done when Id is 0 or below. In that case a fresh object is returned with
            // IptalEdildimi not set here.
            if (Kent.Common.ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                eskiDefter = OkuId(paramDefter.Id);
                if (eskiDefter.KayitVarmi)
                {
                    LogOncekiKayit = eskiDefter.GetLog();
                }
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    // The last-change user and date are written to the row first. The row is then
                    // removed by a separate DELETE.
                    sql = string.Format(
                                      @"UPDATE YAZIENCUMENPERSONEL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException)
                {
                    // If Oracle rejects the stamping UPDATE, the caller's object comes back as
                    // passed, and no delete or log takes place.
                    return paramDefter;
                }
                sql = "DELETE FROM YAZIENCUMENPERSONEL WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                vt.CmdIslem.CommandText = sql;
                vt.CmdIslem.ExecuteNonQuery();
                Log logg = new Log();
                logg.KentNesneId = paramIstek.KentNesneId;
                logg.LinkId = paramIstek.LinkNo;
                logg.Tablo = "YAZIENCUMENPERSONEL";
                // The log uses the Id read by OkuId rather than paramDefter.Id. These differ when
                // no row was found.
                logg.TabloKayitId = eskiDefter.Id;
                logg.Islem = BelmeRo.WS.Vt.VtIslemTur.Delete;
                logg.VeriOncekiKayit = LogOncekiKayit;
                logg.VeriSonrakiKayit = "";
                logg.LogYaz();
                // The caller gets a fresh object flagged IptalEdildimi rather than the deleted
                // record. The old values are kept only in the log.
                eskiDefter = new EncumenPersonelCL();
                eskiDefter.IptalEdildimi = true;
                vt.Close();
            }
            return eskiDefter;
        }
    }
}
