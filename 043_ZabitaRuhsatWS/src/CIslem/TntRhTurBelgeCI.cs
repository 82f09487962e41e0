/*
 * Reads, saves and deletes rows of the RHTURBELGE table, the entries linked to one RHTUR record
 * through TNTRHTURID, and maps each row to a TntRhTurBelgeCL. gridDoldur returns the entries of
 * one parent as a DataSet for display, and OkuId loads a single entry. Kayit and Iptal both call
 * OkuId first, so the row's state before the change can be kept as a log string. A successful
 * write is followed by a Log entry holding the request's KentNesneId and LinkNo, the table name,
 * the record ID, the kind of operation and the before and after log strings.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;

using Kent.Common;
using ZabitaRuhsat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BelmeRo;
using BireyKurum.Lib.CLib;
using Oracle.DataAccess.Client;

namespace ZabitaRuhsat.WS.CIslem
{
    public class TntRhTurBelgeCI
    {
        /// <summary>
        /// Fills a DataSet table named RHTURBELGE with the entries of one parent, ordered by SIRA.
        /// Each row also gets three columns that the query sets to constants: SONUC is '0',
        /// TESLIMTARIH is empty and ID1 is null. The rows are read through the adapter on a
        /// connection built from Tx.ConnetionString.
        /// </summary>
        public System.Data.DataSet gridDoldur(Int64 paramRuhsatTurID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
            Tx.Open();
            string Sql;

            Sql = " SELECT A.*,'0' AS SONUC,'' AS TESLIMTARIH,null AS ID1 FROM RHTURBELGE A WHERE ID>0  ";
            Sql = Sql + " AND TNTRHTURID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramRuhsatTurID);
            Sql = Sql + "ORDER BY SIRA";

            Tx.CmdIslem.CommandText = Sql;
            OracleDataAdapter da = new OracleDataAdapter(Sql, Tx.ConnetionString);
            da.Fill(ds, "RHTURBELGE");
            Tx.Close();
            return ds;
        }// gridDoldur

        /// <summary>
        /// Always returns a new object, never null, so callers test KayitVarmi instead. With no
        /// matching row, KayitVarmi stays false and the fields keep their defaults. Each column
        /// value goes through SetDegisenler as it is assigned. Log is set from GetLog after all
        /// fields are filled; Kayit and Iptal use this snapshot as the before-image. If several
        /// rows matched, the last one read would win.
        /// </summary>
        public TntRhTurBelgeCL OkuId(Int64 id) //sadece id ile çağırıyorum, gerçi içindeki fonksiyonlar da öyle ama boş gönderiyorum
        {
            TntRhTurBelgeCL Tur;
            Tur = new TntRhTurBelgeCL();


            string Sql = "Select * FROM RHTURBELGE WHERE ID > 0 " +
                         "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);



            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Tur.KayitVarmi = true;
                    Tur.SetDegisenler(Tur.Id = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    Tur.SetDegisenler(Tur.TntRhTurId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["TNTRHTURID"]));
                    Tur.SetDegisenler(Tur.Sira = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["SIRA"]));
                    Tur.SetDegisenler(Tur.Adi = Kent.Common.ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                    Tur.SetDegisenler(Tur.Sure = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["SURE"]));
                    Tur.SetDegisenler(Tur.Tarih = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["TARIH"]));
                    Tur.SetDegisenler(Tur.Birimi = Kent.Common.ObjeDonustur.KentString(dt.Rows[i]["BIRIM"]));
                    Tur.SetDegisenler(Tur.Aciklama = Kent.Common.ObjeDonustur.KentString(dt.Rows[i]["ACIKLAMA"]));
                    Tur.SetDegisenler(Tur.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Tur.SetDegisenler(Tur.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Tur.SetDegisenler(Tur.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    Tur.SetDegisenler(Tur.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    Tur.SetDegisenler(Tur.LinkId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                    Tur.Log = Tur.GetLog();
                }
            }
            return Tur;
        }//OkuId

        /// <summary>
        /// Updates the record when paramTur is marked as existing, and inserts it when it is not
        /// marked and has an ID of 0. Only an existing record with a positive ID is read back
        /// first, so only that case logs a before-image. Returns the caller's own object with
        /// KayitEdildimi set to true.
        /// </summary>
        public TntRhTurBelgeCL Kayit(TntRhTurBelgeCL paramTur, ServisIstek paramIstek)
        {
            String Sql = "";
            string LogOncekiKayit = "";
            string LogSonrakiKayit = "";

            TntRhTurBelgeCL TurEski;
            TurEski = new TntRhTurBelgeCL();


            int IslemTuru = 2; //update veya  insert belirtmek için Ekle-1,Güncelle-2

            if (paramTur.KayitVarmi && paramTur.Id > 0)
            {
                TurEski = OkuId(paramTur.Id);
                LogOncekiKayit = TurEski.GetLog();
            }
            TntRhTurBelgeCL Tur;
            Tur = new TntRhTurBelgeCL();

            // Tur becomes a second reference to paramTur, and the object made on the line above is
            // dropped. Every change below is therefore visible to the caller.
            Tur = paramTur;



            // The first-entry user and date are passed to SetDegisenlerBosalt before GetUpdate
            // builds the statement. For a new row, the same two columns are supplied in the
            // VtDorlezaId column list instead.
            Tur.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Tur.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Tur.SetDegisenler(Tur.LinkId = paramIstek.LinkNo);
            Tur.SetDegisenler(Tur.SonKayitKullaniciId = paramIstek.KullaniciId);
            Tur.SetDegisenler(Tur.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));
            Tur.SetDegisenler(Tur.LinkId = paramIstek.LinkNo);
            Tur.KayitEdildimi = false;

            BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
            Tx.Open();

            BelmeRo.WS.Vt.Log DorlezaLog;
            DorlezaLog = new BelmeRo.WS.Vt.Log();
            DorlezaLog.KentNesneId = paramIstek.KentNesneId;
            DorlezaLog.LinkId = paramIstek.LinkNo;
            DorlezaLog.Tablo = Tur.TabloAdi;

            // For a new entry, VtDorlezaId uses rule IdArttirKeyYok with no key columns and
            // returns the new primary key in PkValue. Storing PkValue in Tur.Id makes the
            // GetUpdate statement below address that row. IslemTuru becomes 1 so the log records
            // an insert.
            if (!paramTur.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(paramTur.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn re = new BelmeRo.WS.Vt.KentIdReturn();
                re = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("RHTURBELGE", new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyYok, null, new List<BelmeRo.WS.Vt.KentColumn>()
                    {new BelmeRo.WS.Vt.KentColumn() { ColAd = "TNTRHTURID", ColValue = Tur.TntRhTurId },
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                     new BelmeRo.WS.Vt.KentColumn() { ColAd =  "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}});
                Tur.SetDegisenler(Tur.Id = re.PkValue);
                IslemTuru = 1;
            }

            // The statement from GetUpdate runs in both the insert and the update path, after any
            // new ID has been assigned.
            Sql = Tur.GetUpdate();
            Tx.CmdIslem.CommandText = Sql;
            Tx.CmdIslem.ExecuteNonQuery();
            LogSonrakiKayit = Tur.GetLog();

            DorlezaLog.TabloKayitId = Tur.Id;
            // IslemTuru is cast straight to VtIslemTur, so the values 1 and 2 must line up with
            // that enum.
            DorlezaLog.Islem = (BelmeRo.WS.Vt.VtIslemTur)IslemTuru;
            DorlezaLog.VeriOncekiKayit = LogOncekiKayit;
            DorlezaLog.VeriSonrakiKayit = LogSonrakiKayit;
            DorlezaLog.LogYaz();

            Tur.KayitEdildimi = true;
            Tx.Close();
            return Tur;
        }//Kaydet

        /// <summary>
        /// Iptal does nothing when paramTur.Id is not positive and returns an empty object.
        /// Otherwise it first stamps SONKAYITKULLANICIID and SONKAYITTARIHI on the row, then
        /// deletes it, then logs a Delete that carries the before-image.
        /// </summary>
        public TntRhTurBelgeCL Iptal(TntRhTurBelgeCL paramTur, ServisIstek paramIstek)
        {
            String Sql = "";
            string LogOncekiKayit = "";

            TntRhTurBelgeCL TurEski;
            TurEski = new TntRhTurBelgeCL();


            if (Kent.Common.ObjeDonustur.KentLong(paramTur.Id) > 0)
            {
                TurEski = OkuId(paramTur.Id);
                if (TurEski.KayitVarmi)
                {
                    LogOncekiKayit = TurEski.GetLog();
                }



                BelmeRo.WS.Vt.VtBaglan Tx = new BelmeRo.WS.Vt.VtBaglan();
                Tx.Open();

                try
                {
                    // This update runs through VtIslem.ExecuteNonQuery, while the delete below
                    // runs through Tx. If the update raises an OracleException, paramTur is
                    // returned with the driver message in SonucAciklama, and the delete and the
                    // log are skipped.
                    Sql = String.Format(@"UPDATE RHTURBELGE
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur.Id)
                                         , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                         , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(Sql);

                }
                catch (OracleException t)
                {
                    paramTur.SonucAciklama = t.Message;
                    Tx.Close();
                    return paramTur;
                }

                try
                {
                    Sql = "Delete FROM RHTURBELGE WHERE ID > 0 " +
                          "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur.Id);
                    Tx.CmdIslem.CommandText = Sql;
                    Tx.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException tx)
                {
                    // If the delete fails, the old record is returned with a message looked up by
                    // the Oracle error number. When that lookup gives null, a fixed text is used.
                    // No log entry is written in this case.
                    TurEski.SonucAciklama = Kent.Common.KentHata.GetHata(tx.Number) ?? "İptal edilemiyor";
                    Tx.Close();
                    return TurEski;
                }

                BelmeRo.WS.Vt.Log DorlezaLog;
                DorlezaLog = new BelmeRo.WS.Vt.Log();
                DorlezaLog.KentNesneId = paramIstek.KentNesneId;
                DorlezaLog.LinkId = paramIstek.LinkNo;
                DorlezaLog.Tablo = TurEski.TabloAdi;
                DorlezaLog.TabloKayitId = TurEski.Id;
                DorlezaLog.Islem = BelmeRo.WS.Vt.VtIslemTur.Delete;
                DorlezaLog.VeriOncekiKayit = LogOncekiKayit;
                DorlezaLog.VeriSonrakiKayit = ""; // Silinince 
                DorlezaLog.LogYaz();

                // After a successful delete, the caller gets a fresh object with only
                // IptalEdildimi set, not the fields of the deleted row.
                TurEski = new TntRhTurBelgeCL();
                TurEski.IptalEdildimi = true;
                Tx.Close();
            }
            return TurEski;
        }//Iptal
    }//sinif
}//ns
