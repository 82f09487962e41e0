/*
 * Reads, saves, cancels and lists rows of the BVKSICILSUBE table, building SQL text and running it
 * through VtIslem. OkuId is the single place that turns a row into a BvkSicilSubeCL, and it
 * records each field with SetDegisenler. OkuKey finds an ID by BVKSICILID and KODU, then hands it
 * to OkuId. Kayit first obtains a new ID through VtDorlezaId when the object has neither a loaded
 * row nor an Id, and then writes the changed fields with GetUpdate. Iptal stamps the audit columns
 * and then deletes the row, both inside one TransactionScope.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using Kent.Common;
using Numarataj.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;

namespace BireyKurum.WS.CIslem
{
    /// <summary>
    /// BVKSICILSUBE için Db Actions
    /// </summary>
    public class BvkSicilSubeCI
    {
        /// <summary>
        /// Id okur.
        /// </summary>
        public BvkSicilSubeCL OkuId(Int64 id)
        {
            // Starts empty, and KayitVarmi is set to true only when the query returns a row, so
            // callers can tell a miss from a hit without catching exceptions.
            BvkSicilSubeCL objBelediye = new BvkSicilSubeCL();
            String strSql = "";

            strSql = "Select * FROM BVKSICILSUBE " +
                     "WHERE ID > 0 " +
                     "AND ID = " + SqlVtIslem.SqlKolonEkle(id) + "";

            DataTable dtTable = null;
            dtTable = VtIslem.ExecuteReader(strSql);

            if (dtTable.Rows.Count > 0)
            {
                // The filter is an equality on ID, so at most one row is expected; if more came
                // back, each iteration would overwrite the same object and the last row would win.
                for (int i = 0; i < dtTable.Rows.Count; i++)
                {
                    objBelediye.KayitVarmi = true;
                    objBelediye.SetDegisenler(objBelediye.Id = ObjeDonustur.KentDbLong(dtTable.Rows[i]["ID"]));
                    objBelediye.SetDegisenler(objBelediye.BvkScilId = ObjeDonustur.KentDbLong(dtTable.Rows[i]["BVKSICILID"]));
                    objBelediye.SetDegisenler(objBelediye.Kodu = ObjeDonustur.KentDbLong(dtTable.Rows[i]["KODU"]));
                    objBelediye.SetDegisenler(objBelediye.Adi = ObjeDonustur.KentString(dtTable.Rows[i]["ADI"]));
                    // Assigning the value through SetDegisenler marks the column as changed, so a
                    // later GetUpdate on this object includes it.
                    objBelediye.SetDegisenler(objBelediye.NumBagimsizBolumSubeId = ObjeDonustur.KentDbLong(dtTable.Rows[i]["NUMBAGIMSIZBOLUMID"]));
                    // The related address record is loaded only for a positive id; for 0 or a null
                    // column SubeAdresBilgisi is left as constructed and no second query runs.
                    if (ObjeDonustur.KentDbLong(dtTable.Rows[i]["NUMBAGIMSIZBOLUMID"]) > 0)
                    {
                        objBelediye.SetDegisenler(objBelediye.SubeAdresBilgisi = new NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(dtTable.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                    }

                    objBelediye.SetDegisenler(objBelediye.Telefon = ObjeDonustur.KentString(dtTable.Rows[i]["TELEFON"]));
                    objBelediye.SetDegisenler(objBelediye.Yetkiliadi = ObjeDonustur.KentString(dtTable.Rows[i]["YETKILIADI"]));
                    objBelediye.SetDegisenler(objBelediye.LogIslemNo = ObjeDonustur.KentString(dtTable.Rows[i]["LOGISLEMNO"]));
                    objBelediye.SetDegisenler(objBelediye.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    objBelediye.SetDegisenler(objBelediye.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtTable.Rows[i]["SONKAYITKULLANICIID"]));
                    objBelediye.SetDegisenler(objBelediye.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtTable.Rows[i]["ILKKAYITTARIHI"]));
                    objBelediye.SetDegisenler(objBelediye.SonKayitTarihi = ObjeDonustur.KentDbDate(dtTable.Rows[i]["SONKAYITTARIHI"]));
                    objBelediye.SetDegisenler(objBelediye.LinkId = ObjeDonustur.KentDbLong(dtTable.Rows[i]["LINKID"]));
                }
            }
            return objBelediye;
        }

        /// <summary>
        /// KEY okur.
        /// </summary>
        public BvkSicilSubeCL OkuKey(Int64 bvkSicilId, Int64 kodu)
        {
            BvkSicilSubeCL objBelediye = new BvkSicilSubeCL();
            String strSql = "";

            // Only ID is selected here because OkuId reloads the full row, which keeps the column
            // mapping in one place.
            strSql = "Select ID FROM BVKSICILSUBE " +
                     "WHERE ID > 0 " +
                     " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu) + "";
            strSql = strSql + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(bvkSicilId) + "";

            DataTable dtTable = VtIslem.ExecuteReader(strSql);

            if (dtTable.Rows.Count > 0)
            {
                for (int i = 0; i < dtTable.Rows.Count; i++)
                {
                    // If several rows share the same BVKSICILID and KODU, each is fully read and
                    // only the last one is returned.
                    objBelediye = OkuId(ObjeDonustur.KentLong(dtTable.Rows[i]["ID"]));
                }
            }
            return objBelediye;
        }

        /// <summary>
        /// Kayit eder.
        /// </summary>
        public BvkSicilSubeCL Kayit(BvkSicilSubeCL paramSube, ServisIstek paramIstek)
        {
            String strSql = "";

            BvkSicilSubeCL objBelediye = new BvkSicilSubeCL();

            // The OkuId result is replaced on the next line, so from then on objBelediye refers to
            // the caller's own paramSube instance, and every change below is visible to the
            // caller.
            objBelediye = new BvkSicilSubeCI().OkuId(paramSube.Id);
            objBelediye = paramSube;
            objBelediye.SetDegisenler(objBelediye.LogIslemNo = paramSube.LogIslemNo);

            // The last-save audit fields and LinkId come from the request rather than from the
            // object, so each save restamps them.
            objBelediye.SetDegisenler(objBelediye.LinkId = paramIstek.LinkNo);
            objBelediye.SetDegisenler(objBelediye.SonKayitKullaniciId = paramIstek.KullaniciId);
            objBelediye.SetDegisenler(objBelediye.SonKayitTarihi = paramIstek.SistemTarih);


            // The first-record columns are passed to SetDegisenlerBosalt before GetUpdate builds
            // the statement; for new rows those columns are supplied to VtDorlezaId below instead.
            objBelediye.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            objBelediye.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Stays false if VtDorlezaId or the update throws, and is set to true only after
            // ExecuteNonQuery returns.
            objBelediye.KayitEdildimi = false;

            // A new ID is requested only when no row was loaded and Id converts to 0; an object
            // with a positive Id goes straight to the update.
            if ((objBelediye.KayitVarmi == false) && ObjeDonustur.KentLong(objBelediye.Id) == 0)
            {
                KentIdReturn objReturn = new KentIdReturn();
                // VtDorlezaId is given the table, the ID column, IdArttirKeyArttir, the BVKSICILID
                // and KODU key pair and the initial audit and LOGISLEMNO values; its PkValue
                // becomes this object's Id.
                objReturn = VtIslem.VtDorlezaId("BVKSICILSUBE", new KentColumn { ColAd = "ID", ColValue = 0 },
                                                 KentIdIslemTuru.IdArttirKeyArttir,
                                                 new List<KentColumn> {
                                                    new KentColumn { ColAd = "BVKSICILID", ColValue = objBelediye.BvkScilId },
                                                    new KentColumn { ColAd = "KODU", ColValue = objBelediye.Kodu },
                                                 },
                                                 new List<KentColumn> {
                                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramSube.LogIslemNo },
                                                 });

                objBelediye.SetDegisenler(objBelediye.Id = objReturn.PkValue);
            }

            // Runs for both new and existing records, so a new record gets its remaining fields
            // written by this update after VtDorlezaId returns the key.
            strSql = objBelediye.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);

            objBelediye.KayitEdildimi = true;
            return objBelediye;
        }

        /// <summary>
        /// İptal eder.
        /// </summary>
        public BvkSicilSubeCL Iptal(BvkSicilSubeCL paramSicilSube, ServisIstek paramIstek)
        {
            String strSql = "";

            BvkSicilSubeCL objBelediye = new BvkSicilSubeCL();

            // For an Id of 0 or less nothing is touched and an empty object without IptalEdildimi
            // is returned.
            if (ObjeDonustur.KentLong(paramSicilSube.Id) > 0)
            {
                objBelediye = OkuId(paramSicilSube.Id);

                using (TransactionScope transactions = new TransactionScope())
                {
                    try
                    {
                        // The audit columns are updated before the delete so the user, date and
                        // LOGISLEMNO of the cancelling request are written to the row first.
                        strSql = string.Format(@"UPDATE BVKSICILSUBE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicilSube.Id) + "", SqlVtIslem.SqlKolonEkle(paramSicilSube.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch(OracleException)
                    {
                        // On an OracleException the scope is disposed without Complete, so the
                        // work is not committed, and the row read before the transaction is
                        // returned without IptalEdildimi.
                        transactions.Dispose();
                        return objBelediye;                        
                    }

                    try
                    {
                        strSql = "Delete FROM BVKSICILSUBE " +
                                 "WHERE ID > 0 " +
                                 "AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicilSube.Id) + "";

                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch(OracleException)
                    {
                        transactions.Dispose();
                        return objBelediye;                        
                    }

                    // Complete is reached only when both statements succeeded; the commit happens
                    // when the using block disposes the scope.
                    transactions.Complete();
                }

                // After a successful delete a fresh object is returned, so the caller gets
                // IptalEdildimi true and none of the deleted row's data.
                objBelediye = new BvkSicilSubeCL();
                objBelediye.IptalEdildimi = true;
            }
            return objBelediye;
        }

        /// <summary>
        /// Returns every branch of one sicil, narrowed by the optional filters; a kodu of 0 or
        /// empty name strings skip their filters, while a null name string throws on Length.
        /// </summary>
        public DataTable SubeTable(Int64 paramSicilId, Int64 paramSubeKodu, string paramSubeAdi, string paramSubeYetkiliAdi)
        {
            string strSql = @" SELECT * FROM BVKSICILSUBE 
                           WHERE BVKSICILID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(paramSicilId));

            if (paramSubeKodu > 0)
                strSql = strSql + " AND KODU= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(paramSubeKodu));

            if (paramSubeAdi.Length > 0)
                strSql = strSql + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(paramSubeAdi) + "%");

            if (paramSubeYetkiliAdi.Length > 0)
                strSql = strSql + " AND YETKILIADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(paramSubeYetkiliAdi) + "%");

            strSql += " ORDER BY KODU ";

            DataTable tableSube = VtIslem.ExecuteReader(strSql);
            // The table is named explicitly because a DataTable without a TableName cannot be
            // XML-serialized.
            tableSube.TableName = "BVKSICILSUBE";
            return tableSube;
        }
    }
}
