/*
 * Reads, saves and deletes rows of the RHGUZERGAHVIZE table. VizeListesi returns the visa rows of
 * one route as a DataSet, and OkuId loads one row into an RhGuzergahVizeCL, resolving its two
 * officer ids through BvkSicilCI. Kayit and Iptal both call OkuId first to capture the row's log
 * text before they change it. They then write through a VtBaglan connection and finish with a Log
 * entry holding the before and after images.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using ZabitaRuhsat.Lib.CLib;
using BireyKurum.WS.CIslem;
using Oracle.DataAccess.Client;
using Kent.Common;

namespace ZabitaRuhsat.WS.CIslem
{
    public class RhGuzergahVizeCI
    {
        /// <summary>
        /// Returns every visa row whose RHGUZERGAHID equals the given id, newest VIZETARIHI first;
        /// a route with no visas yields an empty table rather than null.
        /// </summary>
        public DataSet VizeListesi(long paramRuhsatID)
        {
            DataSet dataSet = new DataSet();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string strSQL = $@"SELECT  ID,ISLEMTARIHI,VIZETARIHI,MAKBUZNO,MAKBUZTARIHI,MAKBUZTUTARI
                     FROM RHGUZERGAHVIZE  WHERE RHGUZERGAHID={SqlVtIslem.SqlKolonEkle(paramRuhsatID)}";
            strSQL += "ORDER BY VIZETARIHI DESC";
            vt.CmdIslem.CommandText = strSQL;
            // The adapter builds its own connection from the connection string. Fill names the
            // result table "RHGUZERGAHVIZE", so callers read dataSet.Tables["RHGUZERGAHVIZE"].
            OracleDataAdapter dataadapter = new OracleDataAdapter(strSQL, vt.ConnetionString);
            dataadapter.Fill(dataSet, "RHGUZERGAHVIZE");
            vt.Close();
            return dataSet;
        }

        /// <summary>
        /// When no row matches, the returned object is a fresh RhGuzergahVizeCL whose KayitVarmi
        /// was never set to true, so callers test KayitVarmi rather than null.
        /// </summary>
        public RhGuzergahVizeCL OkuId(long id)
        {
            RhGuzergahVizeCL item = new RhGuzergahVizeCL();
            // The ID > 0 condition means an id of 0 or below never finds a row.
            string strSQL = "Select * " +
            "FROM RHGUZERGAHVIZE " +
            "WHERE " +
            " ID > 0 " +
            " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSQL);
            if (dt.Rows.Count > 0)
            {
                // Every returned row is copied into the same item, so if several rows came back
                // the last one's values would remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    item.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    // Each value is passed to SetDegisenler as it is assigned, the same pattern
                    // Kayit uses before building its update.
                    item.SetDegisenler(item.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    item.SetDegisenler(item.RhGuzergahId = ObjeDonustur.KentDbLong(dt.Rows[i]["RHGUZERGAHID"]));
                    item.SetDegisenler(item.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                    item.SetDegisenler(item.VizeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VIZETARIHI"]));
                    item.SetDegisenler(item.MakbuzTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["MAKBUZTARIHI"]));
                    item.SetDegisenler(item.MakbuzNo = ObjeDonustur.KentDbString(dt.Rows[i]["MAKBUZNO"]));
                    item.SetDegisenler(item.MakbuzTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MAKBUZTUTARI"]));
                    item.SetDegisenler(item.BvkSicilIdDuzenleyenMemur = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]));
                    // An officer id above zero is resolved to a full sicil record; zero or a
                    // database null yields an empty BvkSicilCL, so the property is set whenever a
                    // row is found.
                    if (ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]) > 0)
                    {
                        item.SetDegisenler(item.SicilDuzenleyenMemurBilgisi =
                            new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                    }
                    else
                    {
                        item.SetDegisenler(item.SicilDuzenleyenMemurBilgisi = new BireyKurum.Lib.CLib.BvkSicilCL());
                    }

                    // The approving officer follows the same rule as the editing officer above.
                    item.SetDegisenler(item.BvkSicilIdOnaylayanMemur = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]));
                    if (ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]) > 0)
                    {
                        item.SetDegisenler(item.SicilOnaylayanMemurBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));
                    }
                    else
                    {
                        item.SetDegisenler(item.SicilOnaylayanMemurBilgisi = new BireyKurum.Lib.CLib.BvkSicilCL());
                    }

                    // The creation and last-change audit columns and LINKID are read back so that
                    // GetLog can include them in before images.
                    item.SetDegisenler(item.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    item.SetDegisenler(item.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    item.SetDegisenler(item.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    item.SetDegisenler(item.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    item.SetDegisenler(item.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return item;
        }
        /// <summary>
        /// Saves a new or existing visa record and returns the same object passed in, with Id
        /// filled for new rows and KayitEdildimi set once the update and log succeed.
        /// </summary>
        public RhGuzergahVizeCL Kayit(RhGuzergahVizeCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSQL = "";
            string veriOncekiKayit = "";
            string veriSonrakiKayit = "";
            RhGuzergahVizeCL eskiRecord = new RhGuzergahVizeCL();
            // The log operation code starts at 2 for an update and is switched to 1 when a new row
            // is created; it is cast to VtIslemTur when logged.
            int tur = 2;
            // Only an existing record has a before image; for a new one veriOncekiKayit stays
            // empty.
            if (paramSicil.KayitVarmi && paramSicil.Id > 0)
            {
                eskiRecord = OkuId(paramSicil.Id);
                veriOncekiKayit = eskiRecord.GetLog();
            }
            eskiRecord = new RhGuzergahVizeCL();
            // From here eskiRecord is the caller's paramSicil object itself, so every change below
            // is visible to the caller.
            eskiRecord = paramSicil;
            // The creation user and date are removed from the change set, so the update keeps the
            // values the seed insert wrote.
            eskiRecord.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiRecord.SetDegisenlerBosalt("ILKKAYITTARIHI");

            eskiRecord.SetDegisenler(eskiRecord.LinkId = paramIstek.LinkNo);
            eskiRecord.SetDegisenler(eskiRecord.SonKayitKullaniciId = paramIstek.KullaniciId);
            eskiRecord.SetDegisenler(eskiRecord.SonKayitTarihi = paramIstek.SistemTarih);
            // An officer id of 0 is dropped from the change set, leaving that column as it is in
            // the row.
            if (eskiRecord.BvkSicilIdDuzenleyenMemur == 0)
            {
                eskiRecord.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            }
            if (eskiRecord.BvkSicilIdOnaylayanMemur == 0)
            {
                eskiRecord.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
            }
            // KayitEdildimi stays false until the update and the log have both run, so an
            // exception in between leaves it false.
            eskiRecord.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();

            Log log = new Log();
            log.KentNesneId = paramIstek.KentNesneId;
            log.LinkId = paramIstek.LinkNo;
            log.Tablo = eskiRecord.TabloAdi;


            // A new record gets its id from VtDorlezaId using the Max mode. The seed columns come
            // with it, so the row already exists when the update below writes the full data.
            if (eskiRecord.KayitVarmi == false && ObjeDonustur.KentLong(eskiRecord.Id) == 0)
            {
                KentIdReturn pkRet = new KentIdReturn();
                // The seed insert also writes RHGUZERGAHID with 1 and both audit pairs; the
                // following update overwrites RHGUZERGAHID with the object's own value.
                pkRet = VtIslem.VtDorlezaId("RHGUZERGAHVIZE", new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>()
                {
                    new KentColumn(){
                        ColAd ="RHGUZERGAHID",
                        ColValue = 1
                    },
                    new KentColumn(){
                        ColAd ="ILKKAYITKULLANICIID",
                        ColValue = paramIstek.KullaniciId
                    },
                    new KentColumn(){
                        ColAd ="ILKKAYITTARIHI",
                        ColValue = paramIstek.SistemTarih
                    },
                    new KentColumn(){
                        ColAd ="SONKAYITKULLANICIID",
                        ColValue = paramIstek.KullaniciId
                    },
                    new KentColumn(){
                        ColAd ="SONKAYITTARIHI",
                        ColValue = paramIstek.SistemTarih
                    }
                });
                // The returned key becomes the record's Id so the update below targets the freshly
                // inserted row.
                eskiRecord.SetDegisenler(eskiRecord.Id = pkRet.PkValue);
                tur = 1;
            }
            // New and existing records both take this update path; the after image is taken from
            // the same object once the update succeeds.
            strSQL = eskiRecord.GetUpdate();
            vt.CmdIslem.CommandText = strSQL;
            vt.CmdIslem.ExecuteNonQuery();
            veriSonrakiKayit = eskiRecord.GetLog();
            log.TabloKayitId = eskiRecord.Id;
            log.Islem = (VtIslemTur)tur;
            log.VeriOncekiKayit = veriOncekiKayit;
            log.VeriSonrakiKayit = veriSonrakiKayit;
            log.LogYaz();
            eskiRecord.KayitEdildimi = true;
            vt.Close();
            return eskiRecord;
        }

        /// <summary>
        /// Deletes a visa row after stamping who removed it and returns an empty object flagged
        /// IptalEdildimi; an Id of 0 or below does nothing and returns a fresh empty object.
        /// </summary>
        public RhGuzergahVizeCL Iptal(RhGuzergahVizeCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSQL = "";
            string veriOncekiKayit = "";
            RhGuzergahVizeCL eskiRecord = new RhGuzergahVizeCL();
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                eskiRecord = OkuId(paramSicil.Id);
                if (eskiRecord.KayitVarmi)
                    veriOncekiKayit = eskiRecord.GetLog();
                VtBaglan vt = new VtBaglan();
                vt.Open();

                try
                {
                    // The last-change user and date are written before the delete. If this update
                    // raises an OracleException, the message goes to paramSicil.SonucAciklama and
                    // the row is not deleted.
                    strSQL =
                            string.Format(@"UPDATE RHGUZERGAHVIZE
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(strSQL);
                }
                catch (OracleException e)
                {
                    paramSicil.SonucAciklama = e.Message;
                    vt.Close();
                    return paramSicil;
                }

                // The delete runs on the connection opened above, while the preceding update went
                // through VtIslem.
                strSQL = "Delete FROM RHGUZERGAHVIZE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                vt.CmdIslem.CommandText = strSQL;
                vt.CmdIslem.ExecuteNonQuery();
                // The delete log records the row's before image with an empty after image.
                Log log2 = new Log()
                {
                    KentNesneId = paramIstek.KentNesneId,
                    LinkId = paramIstek.LinkNo,
                    Tablo = eskiRecord.TabloAdi,
                    TabloKayitId = eskiRecord.Id,
                    Islem = VtIslemTur.Delete,
                    VeriOncekiKayit = veriOncekiKayit,
                    VeriSonrakiKayit = ""
                };
                log2.LogYaz();
                eskiRecord = new RhGuzergahVizeCL();
                eskiRecord.IptalEdildimi = true;
                vt.Close();
            }
            return eskiRecord;
        }
    }
}
