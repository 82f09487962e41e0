/*
 * Reads, saves and deletes rows of BVKTEBHACIZBANKA, each tied to a header row in
 * BVKTEBHACIZBASLIK. BankaDoldur lists every such row under a registry ID. OkuId loads one row
 * into a BvkTebligatHacizBaslikBankaCL and passes each assigned value to SetDegisenler. Kayit
 * first creates a row through VtDorlezaId when the object is new, then writes its fields with the
 * object's own GetUpdate statement. Iptal stamps audit columns and then deletes the row, both
 * inside one TransactionScope. All SQL is built as text, with values formatted by
 * SqlVtIslem.SqlKolonEkle.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatHacizBaslikBankaCI
    {
        public DataSet BankaDoldur(long paramBvkSicilID)
        {
            DataSet ds = new DataSet();

            // The join keeps only bank rows whose header belongs to the given registry ID.
            string sql = "SELECT A.* FROM BVKTEBHACIZBANKA A,BVKTEBHACIZBASLIK B WHERE A.BVKTEBHACIZBASLIKID=B.ID AND B.BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramBvkSicilID);
            // Ordering by A.ID gives callers the rows in a repeatable order.
            sql = sql + " ORDER BY A.ID";

            DataTable dt = VtIslem.ExecuteReader(sql);
            // The table is added under the name BVKTEBHACIZARAC, so that is the name to look it up
            // by in the returned DataSet.
            dt.TableName = "BVKTEBHACIZARAC";

            ds.Tables.Add(dt);

            return ds;
        }
        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL OkuId(long id)
        {
            Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL _BvkTebligatHacizBaslikBankaCL = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL();

            // The ID > 0 condition means an id of 0 or below matches nothing, and the returned
            // object keeps its default KayitVarmi.
            string sql = "Select * FROM BVKTEBHACIZBANKA WHERE ID > 0 " + " AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                // Each matched row overwrites the same object, so if several rows came back the
                // last one would win.
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    // KayitVarmi set to true makes Kayit skip the VtDorlezaId step for this
                    // object.
                    _BvkTebligatHacizBaslikBankaCL.KayitVarmi = true;

                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.BvkTebligatHacizBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBHACIZBASLIKID"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.BankaAdi = ObjeDonustur.KentString(dt.Rows[i]["BANKAADI"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.HesapNo = ObjeDonustur.KentString(dt.Rows[i]["HESAPNO"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.Ibanno = ObjeDonustur.KentString(dt.Rows[i]["IBANNO"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.Sube = ObjeDonustur.KentString(dt.Rows[i]["SUBE"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.Aciklama = ObjeDonustur.KentString(dt.Rows[i]["ACIKLAMA"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.Tutar = ObjeDonustur.KentDecimal(dt.Rows[i]["TUTAR"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.HacizNo = ObjeDonustur.KentString(dt.Rows[i]["HACIZNO"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.HaczinVerildigiTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["HACIZVERILDIGITARIHI"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.HaczinKaldirildigiTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["HACIZKALDIRILDIGITARIHI"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.TalimatTutar = ObjeDonustur.KentDecimal(dt.Rows[i]["TALIMATTUTAR"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.TalimatTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TALIMATTARIH"]));
                    _BvkTebligatHacizBaslikBankaCL.SetDegisenler(_BvkTebligatHacizBaslikBankaCL.TalimatIlgi = ObjeDonustur.KentString(dt.Rows[i]["TALIMATILGI"]));

                }
            }

            return _BvkTebligatHacizBaslikBankaCL;
        }
        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL Kayit(Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL paramSicil, ServisIstek paramIstek)
        {
            string sql = "";

            Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL _ReturnClass = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL();

            // The caller's object itself is used and returned, so every change below is also
            // visible through paramSicil.
            _ReturnClass = paramSicil;

            // Audit values come from the request, so the caller does not have to set them.
            _ReturnClass.SetDegisenler(_ReturnClass.LogIslemNo = paramSicil.LogIslemNo);
            _ReturnClass.SetDegisenler(_ReturnClass.LinkId = paramIstek.LinkNo);
            _ReturnClass.SetDegisenler(_ReturnClass.SonKayitKullaniciId = paramIstek.KullaniciId);
            _ReturnClass.SetDegisenler(_ReturnClass.SonKayitTarihi = paramIstek.SistemTarih);
            // Both first-save column names are passed to SetDegisenlerBosalt before GetUpdate
            // runs; their values are written only through the VtDorlezaId column list below.
            _ReturnClass.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _ReturnClass.SetDegisenlerBosalt("ILKKAYITTARIHI");
            _ReturnClass.KayitEdildimi = false;

            // A new record needs both conditions: a fresh object (KayitVarmi false, Id 0) goes
            // through VtDorlezaId, while one loaded by OkuId with Id 5 goes straight to the
            // update.
            if (_ReturnClass.KayitVarmi == false && ObjeDonustur.KentLong(_ReturnClass.Id) == 0)
            {
                KentIdReturn kIdR = new KentIdReturn();
                
                // The call gets the table, the ID column with value 0, and the header link and
                // audit columns; its PkValue is then taken as the row's Id.
                kIdR = VtIslem.VtDorlezaId("BVKTEBHACIZBANKA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok,
                    null
                    , new List<KentColumn> { 
                    new KentColumn{ ColAd="BVKTEBHACIZBASLIKID" , ColValue=_ReturnClass.BvkTebligatHacizBaslikId },
                    new KentColumn{ ColAd="ILKKAYITKULLANICIID" , ColValue=paramIstek.KullaniciId },
                    new KentColumn{ ColAd="ILKKAYITTARIHI" , ColValue=paramIstek.SistemTarih },
                    new KentColumn{ ColAd="SONKAYITKULLANICIID" , ColValue=paramIstek.KullaniciId },
                    new KentColumn{ ColAd="SONKAYITTARIHI" , ColValue=paramIstek.SistemTarih },
                    new KentColumn{ ColAd="LOGISLEMNO" , ColValue=paramSicil.LogIslemNo },
                    });

                _ReturnClass.SetDegisenler(_ReturnClass.Id = kIdR.PkValue);
            }

            // The update runs for both new and existing records and writes whatever GetUpdate
            // builds from the object.
            sql = _ReturnClass.GetUpdate();

            VtIslem.ExecuteNonQuery(sql);

            // KayitEdildimi becomes true only after the statement returns; if it throws, the
            // exception propagates and the flag stays false from above.
            _ReturnClass.KayitEdildimi = true;

            return _ReturnClass;
        }

        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL Iptal(Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL paramSicil, ServisIstek paramIstek)
        {   
            string sql = "";

            Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL _ReturnClass = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL();

            // An Id of 0 or below returns a fresh object with IptalEdildimi left at its default.
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                // The UPDATE and the DELETE share one scope, so they persist together only when
                // Complete is reached.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // The row is stamped with the log number and the cancelling user and time
                        // before it is deleted.
                        sql = string.Format(@"UPDATE BVKTEBHACIZBANKA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        ts.Dispose();
                        return _ReturnClass;
                    }

                    try
                    {
                        sql = "Delete FROM BVKTEBHACIZBANKA WHERE ID > 0 " + " AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Exception ex)
                    {
                        ts.Dispose();
                        return _ReturnClass;
                    }




                    // Complete marks the scope for commit, which happens when the using block
                    // ends.
                    ts.Complete();
                }

                // The caller receives a new empty object flagged as cancelled, while paramSicil
                // itself is left unchanged.
                _ReturnClass = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikBankaCL();
                _ReturnClass.IptalEdildimi = true;
            }

            return _ReturnClass;
        }

    }
}
