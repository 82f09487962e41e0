/*
 * Reads, saves and deletes RHBASVURUBELGE rows. gridDoldur lists the rows of one RHBASVURUID,
 * ordered by SIRA. OkuId loads one row by ID into a RhBasvuruBelgeCL. Kayit and Iptal both call
 * OkuId first to capture the stored row as a before-image, then change the table and write a Log
 * entry holding the before and after images. For a new object, Kayit creates the row through
 * VtDorlezaId and then applies GetUpdate. A new row is therefore inserted with a few columns and
 * then filled by the same update that edits existing rows.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.Lib.CLib;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.WS.CIslem
{
    public class RhBasvuruBelgeCI
    {
        #region Sorgu

                public DataSet gridDoldur(long paramRuhsatTurID)
                {
                    DataSet ds = new DataSet();
                    VtBaglan vt = new VtBaglan();
                    vt.Open();


                            // ID is returned again as ID1 next to A.*. The ID>0 condition drops
                            // rows with a zero or negative ID, so each later condition is appended
                            // with AND.
                            string a = " SELECT A.*,ID AS ID1 FROM RHBASVURUBELGE A WHERE ID>0  ";


                    // paramRuhsatTurID is compared against RHBASVURUID. SqlKolonEkle formats it
                    // into the SQL text rather than binding it as a parameter.
                    a = a + (" AND RHBASVURUID=") + SqlVtIslem.SqlKolonEkle(paramRuhsatTurID);
                    a = a + (" ORDER BY SIRA");

                    vt.CmdIslem.CommandText = a;
                    // The adapter is built from the query text and the connection string, so it
                    // fills through its own connection rather than vt.CmdIslem. The rows land in a
                    // DataSet table named RHBASVURUBELGE.
                    OracleDataAdapter adp = new OracleDataAdapter(a, vt.ConnetionString);
                    adp.Fill(ds, "RHBASVURUBELGE");
                    vt.Close();
                    return ds;

                }
                public RhBasvuruBelgeCL OkuId(long id)
                {
                    

                    RhBasvuruBelgeCL retVal = new RhBasvuruBelgeCL();
                    // Because of ID > 0, an id of 0 or less matches no row.
                    string sqlQueryValue = "Select * FROM RHBASVURUBELGE WHERE ID > 0 AND ID = "+SqlVtIslem.SqlKolonEkle(id); ;
                    DataTable dt = null;

                    dt = VtIslem.ExecuteReader(sqlQueryValue);

                    // When no row matches, the fresh instance is returned untouched, so callers
                    // test KayitVarmi to tell a hit from a miss.
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            retVal.KayitVarmi = true;

                            // SetDegisenler receives the value of each assignment expression,
                            // which is the value just stored in the property.
                            retVal.SetDegisenler(retVal.Id = dt.Rows[i]["ID"].KentLong());
                            retVal.SetDegisenler(retVal.RhBasvuruId = dt.Rows[i]["RHBASVURUID"].KentLong());
                            retVal.SetDegisenler(retVal.Sira = dt.Rows[i]["SIRA"].KentLong());
                            retVal.SetDegisenler(retVal.Adi = dt.Rows[i]["ADI"].KentString());
                            retVal.SetDegisenler(retVal.Sure = dt.Rows[i]["SURE"].KentLong());
                            retVal.SetDegisenler(retVal.Sonuc = dt.Rows[i]["SONUC"].KentLong());
                            retVal.SetDegisenler(retVal.TeslimTarih = dt.Rows[i]["TESLIMTARIH"].KentDate());
                            retVal.SetDegisenler(retVal.Birimi = dt.Rows[i]["BIRIM"].KentString());
                            retVal.SetDegisenler(retVal.Aciklama = dt.Rows[i]["ACIKLAMA"].KentString());
                            retVal.SetDegisenler(retVal.IlkKayitKullaniciId = dt.Rows[i]["ILKKAYITKULLANICIID"].KentLong());
                            retVal.SetDegisenler(retVal.SonKayitKullaniciId = dt.Rows[i]["SONKAYITKULLANICIID"].KentLong());
                            retVal.SetDegisenler(retVal.IlkKayitTarihi = dt.Rows[i]["ILKKAYITTARIHI"].KentDate());
                            retVal.SetDegisenler(retVal.SonKayitTarihi = dt.Rows[i]["SONKAYITTARIHI"].KentDate());
                            retVal.SetDegisenler(retVal.LinkId = dt.Rows[i]["LINKID"].KentLong());




                            // Log is built only after every column is set, so it reflects the
                            // whole row.
                            retVal.Log = retVal.GetLog();


                        }
                    }
                    return retVal;
                }
        #endregion

        #region Kayıt Iptal
                public RhBasvuruBelgeCL Kayit(RhBasvuruBelgeCL paramTur, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
                {
                    string updateQuery = "";
                    string beforeLog = "";
                    string afterLog = "";
                    RhBasvuruBelgeCL rtrClass = new RhBasvuruBelgeCL();
                    //1 insert 2 update
                    int islemTipi = 2;

                    // A before-image is read only when the caller marks the object as an existing
                    // record with a positive Id. Otherwise beforeLog stays empty.
                    if (paramTur.KayitVarmi && paramTur.Id > 0)
                    {
                        rtrClass = OkuId(paramTur.Id);
                        beforeLog = rtrClass.GetLog();
                    }

                    rtrClass = new RhBasvuruBelgeCL();
                            // From here on, rtrClass is paramTur, and the properties below are
                            // assigned through it.
                            rtrClass = paramTur;
                            // The first-record user and date are cleared by column name. These
                            // columns are written only by the VtDorlezaId insert below.
                            rtrClass.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                            rtrClass.SetDegisenlerBosalt("ILKKAYITTARIHI");
                            rtrClass.SetDegisenler(rtrClass.LinkId = paramIstek.LinkNo);
                            rtrClass.SetDegisenler(rtrClass.SonKayitKullaniciId = paramIstek.KullaniciId);
                            // The last-modifier and time come from the request, not from the
                            // caller's object.
                            rtrClass.SetDegisenler(rtrClass.SonKayitTarihi = paramIstek.SistemTarih.KentDate());
                            rtrClass.SetDegisenler(rtrClass.LinkId = paramIstek.LinkNo);

                            rtrClass.KayitEdildimi = false;

                    VtBaglan vt = new VtBaglan();
                    vt.Open();


                    Log logClass = new Log();

                    logClass.KentNesneId = paramIstek.KentNesneId;
                    logClass.LinkId = paramIstek.LinkNo;
                    logClass.Tablo = rtrClass.TabloAdi;

                    // Worked cases: KayitVarmi false with Id 0 takes this insert path. KayitVarmi
                    // true with Id 0, or false with Id 5, skips both this branch and the
                    // before-image read and goes straight to the update with islemTipi 2.
                    if (!paramTur.KayitVarmi && paramTur.Id.KentLong() == 0)
                    {
                        KentIdReturn setFirstIdReturnValue = new KentIdReturn();
                        // With IdArttirKeyYok, VtDorlezaId creates the row with a new ID and the
                        // listed columns. Its PkValue becomes the object's Id so that GetUpdate
                        // targets the new row.
                        setFirstIdReturnValue = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("RHBASVURUBELGE",
                            new KentColumn { ColAd = "ID", ColValue = 0 },
                            KentIdIslemTuru.IdArttirKeyYok,
                            null,
                            new List<KentColumn>() {    new KentColumn() {ColAd = "RHBASVURUID",ColValue = rtrClass.RhBasvuruId},
                                                        new KentColumn() {ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                                                        new KentColumn() {ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                                                        new KentColumn() {ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                                                        new KentColumn() {ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},

                            });

                        rtrClass.SetDegisenler(rtrClass.Id = setFirstIdReturnValue.PkValue);
                        islemTipi = 1; //insert
                    }
                    
                    // GetUpdate runs for inserts too. The new row holds only the columns listed
                    // above, and this statement fills in the rest on vt's connection.
                    updateQuery = rtrClass.GetUpdate();

                    vt.CmdIslem.CommandText = updateQuery;
                    vt.CmdIslem.ExecuteNonQuery();
                    afterLog = rtrClass.GetLog();
                    logClass.TabloKayitId = rtrClass.Id;
                    // islemTipi is cast to VtIslemTur, so the values 1 and 2 must match that
                    // enum's insert and update members.
                    logClass.Islem = (BelmeRo.WS.Vt.VtIslemTur)islemTipi;
                    logClass.VeriOncekiKayit = beforeLog;
                    logClass.VeriSonrakiKayit = afterLog;

                    logClass.LogYaz();
                    // KayitEdildimi becomes true only after both the update and LogYaz have
                    // returned.
                    rtrClass.KayitEdildimi = true;
                    vt.Close();
                    return rtrClass;
                }

                public RhBasvuruBelgeCL Iptal(RhBasvuruBelgeCL paramTur, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
                {
                    string updateQuery = "";
                    string beforeLog = "";
                    RhBasvuruBelgeCL rtrClass = new RhBasvuruBelgeCL();

                    // An Id of zero or less skips all database work and returns a fresh object
                    // without IptalEdildimi set.
                    if (paramTur.Id.KentLong() > 0)
                    {
                        rtrClass = OkuId(paramTur.Id);
                        // If the row is not found, beforeLog stays empty, but the update and the
                        // delete are still attempted.
                        if (rtrClass.KayitVarmi)
                        { beforeLog = rtrClass.GetLog(); }

                        VtBaglan vt = new VtBaglan();
                        vt.Open();
                        try
                        {
                            //Silinen bilginin kimin tarafından işlenmiş olduğu sonkayıtkullanıcisına yazılıyor
                            updateQuery = String.Format(@"UPDATE RHBASVURUBELGE
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = "+SqlVtIslem.SqlKolonEkle(paramTur.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                            // This update runs through VtIslem.ExecuteNonQuery, not through the vt
                            // connection opened above.
                            VtIslem.ExecuteNonQuery(updateQuery);
                        }
                        catch (OracleException ex)
                        {
                            // A failure here is reported on the caller's object, and the delete is
                            // not attempted.
                            paramTur.SonucAciklama = ex.Message;
                            return paramTur;
                        }

                        //aslında update yazılıp silinen sistem yapıda
                        //ama biz burada iptali delete tarafından simule ediyoruz.
                        
                        try
                        { 
                            updateQuery = "Delete FROM RHBASVURUBELGE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramTur.Id);
                            vt.CmdIslem.CommandText = updateQuery;
                            vt.CmdIslem.ExecuteNonQuery();
                }
                        catch (OracleException ex)
                        {
                            // The message comes from KentHata for the Oracle error number, and
                            // falls back to a fixed text when that returns null.
                            rtrClass.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                            vt.Close();
                            return rtrClass;
                        }

                        Log logClass = new Log();
                        
                        logClass.KentNesneId = paramIstek.KentNesneId;
                        logClass.LinkId = paramIstek.LinkNo;
                        logClass.Tablo = rtrClass.TabloAdi;
                        logClass.TabloKayitId = rtrClass.Id;
                        logClass.Islem = VtIslemTur.Delete;
                        logClass.VeriOncekiKayit = beforeLog;
                        // The after-image is empty because the row no longer exists.
                        logClass.VeriSonrakiKayit = "";
                        logClass.LogYaz();
                        // The returned object is a fresh instance, and the only state the code
                        // sets on it is IptalEdildimi.
                        rtrClass = new RhBasvuruBelgeCL();
                        rtrClass.IptalEdildimi = true;
                        vt.Close();

                    }
                    return rtrClass;
                }
        #endregion
    }

    }
