/*
 * Stores the links between a notice header (BVKTEBIHBARNAMEBASLIKID) and a payment header
 * (BVKTEBODEMEBASLIKID) in the BVKTEBODEME table, and reads, saves and cancels them. OkuId loads
 * the link for one header pair. Kayit first counts the rows for that pair. It inserts a new row
 * through VtDorlezaId only when no row exists and the caller's Id is 0, and then it always writes
 * the object's GetUpdate statement. Iptal stamps the audit columns and then deletes the row. Every
 * write takes the user, time and link number from the ServisIstek passed in.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Transactions;
using Kent.Common;


namespace Tebligat.WS.CIslem
{
    /// <summary>
    /// BvkTebligatOdeme
    /// </summary>
    public class BvkTebligatOdemeCI
    {
        /// <summary>
        /// Returns a DataSet holding one table named BVKTEBODEME with the row whose ID equals
        /// paramRaporID. When no row matches, the table is empty.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            DataSet _DataSet = new DataSet();

            string queryString = "SELECT A.* FROM BVKTEBODEME A";
            queryString += "  WHERE A.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            DataTable dataTable = VtIslem.ExecuteReader(queryString);
            dataTable.TableName = "BVKTEBODEME";
            _DataSet.Tables.Add(dataTable);

            return _DataSet;
        }
        /// <summary>
        /// Looks up the link row by its two header ids, not by ID. When no row matches, the fresh
        /// object is returned with none of its fields set. When several rows match, the loop
        /// overwrites the same object, so the last row's values remain.
        /// </summary>
        public Tebligat.Lib.CLib.BvkTebligatOdemeCL OkuId(long paramBvkTebIhtarnameId, long BvkTebligatOdemeBaslikId)
        {
            Lib.CLib.BvkTebligatOdemeCL paramSicil = new Lib.CLib.BvkTebligatOdemeCL();

            string queryString = @"Select * FROM BVKTEBODEME A WHERE A.ID > 0 " +
                                " AND A.BVKTEBIHBARNAMEBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramBvkTebIhtarnameId) +
                                " AND A.BVKTEBODEMEBASLIKID = " + SqlVtIslem.SqlKolonEkle(BvkTebligatOdemeBaslikId);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(queryString);

            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramSicil.KayitVarmi = true;
                    long id;
                    paramSicil.SetDegisenler(paramSicil.Id = id = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ID"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTebIhtarnameId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKTEBIHBARNAMEBASLIKID"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTebligatOdemeBaslikId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKTEBODEMEBASLIKID"]));
                    paramSicil.SetDegisenler(paramSicil.LogIslemNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["LOGISLEMNO"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["LINKID"]));
                }
            }
            return paramSicil;
        }
        /// <summary>
        /// Saves a link record and returns it with KayitEdildimi set. Existence is decided by a
        /// database count on the header pair, and any KayitVarmi value the caller sends is replaced
        /// by that count.
        /// </summary>
        public Tebligat.Lib.CLib.BvkTebligatOdemeCL Kayit(Tebligat.Lib.CLib.BvkTebligatOdemeCL paramSicil, ServisIstek paramIstek)
        {
            string komut = "";
            Lib.CLib.BvkTebligatOdemeCL paramReturnCL = new Lib.CLib.BvkTebligatOdemeCL();
            // The count looks for this exact pair of header ids. For example, payment header 12
            // with notice header 5 gives varMi true if any row holds 12 and 5.
            komut = string.Format("select count(*) from BVKTEBODEME where BVKTEBODEMEBASLIKID={0} and BVKTEBIHBARNAMEBASLIKID={1}",
                paramSicil.BvkTebligatOdemeBaslikId, paramSicil.BvkTebIhtarnameId);
            var varMi = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut)) > 0;

            // The incoming record is reused as the result, and the request's link number, user and
            // system time are stamped onto it as the last-record audit values.
            paramReturnCL = paramSicil;
            paramReturnCL.SetDegisenler(paramReturnCL.LogIslemNo = paramSicil.LogIslemNo);
            paramReturnCL.SetDegisenler(paramReturnCL.LinkId = paramIstek.LinkNo);
            paramReturnCL.SetDegisenler(paramReturnCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramReturnCL.SetDegisenler(paramReturnCL.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-record user and date are passed to SetDegisenlerBosalt by column name
            // before GetUpdate runs. The insert below writes those two columns itself.
            paramReturnCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramReturnCL.SetDegisenlerBosalt("ILKKAYITTARIHI");
            paramReturnCL.KayitVarmi = varMi;
            paramReturnCL.KayitEdildimi = false;
            // The insert happens only when both conditions hold. If the pair already exists but Id
            // is 0, no row is inserted and the update below runs with Id still 0.
            if (ObjeDonustur.KentLong(paramReturnCL.Id) == 0 && !paramReturnCL.KayitVarmi)
            {

                KentIdReturn IdVer = new KentIdReturn();

                // ID is passed as 0 with IdArttirKeyYok, and the key that comes back in PkValue
                // becomes the record's Id. The header ids and all four audit columns are written
                // in this same call.
                IdVer = VtIslem.VtDorlezaId("BVKTEBODEME", new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok, null,
                new System.Collections.Generic.List<KentColumn>() {
                    new KentColumn { ColAd = "BVKTEBODEMEBASLIKID", ColValue = paramSicil.BvkTebligatOdemeBaslikId },
                    new KentColumn { ColAd = "BVKTEBIHBARNAMEBASLIKID", ColValue = paramSicil.BvkTebIhtarnameId },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo },
                });

                paramReturnCL.SetDegisenler(paramReturnCL.Id = IdVer.PkValue);
            }
            // The update runs on both paths: right after an insert, and for a record that already
            // has an Id.
            komut = paramReturnCL.GetUpdate();
            VtIslem.ExecuteNonQuery(komut);

            paramReturnCL.KayitEdildimi = true;
            return paramReturnCL;
        }
        /// <summary>
        /// Cancels a payment link by stamping the audit columns on its row and then deleting it. Both
        /// steps run in one transaction, so a failure keeps the rows unchanged.
        /// </summary>
        public Tebligat.Lib.CLib.BvkTebligatOdemeCL Iptal(Tebligat.Lib.CLib.BvkTebligatOdemeCL paramSicil, ServisIstek paramIstek)
        {
            string komut = "";
            Lib.CLib.BvkTebligatOdemeCL paramReturnCL = new Lib.CLib.BvkTebligatOdemeCL();
            // Cancelling needs a positive Id. Otherwise a fresh object comes back with
            // IptalEdildimi left unset.
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                using (TransactionScope transCope = new TransactionScope())
                {
                    #region Ana Tebligat Odeme Iptal
                    try
                    {
                        komut = string.Format(@"UPDATE BVKTEBODEME
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                            SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo),
                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(komut);
                    }
                    catch (OracleException)
                    {
                        // Only an OracleException is caught here, and it returns an empty result.
                        // Any other exception from the update leaves the method.
                        transCope.Dispose();
                        return paramReturnCL;
                    }
                    #endregion


                    #region Tebligat Odeme Silme
                    try
                    {
                        komut = "Delete FROM BVKTEBODEME WHERE ID > 0 AND " +
                        " ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                        VtIslem.ExecuteNonQuery(komut);
                    }
                    catch (Exception)
                    {
                        // This step catches any exception, unlike the update above, and returns
                        // the same empty result.
                        transCope.Dispose();
                        return paramReturnCL;
                    }
                    #endregion
                    transCope.Complete();
                }
                // The result is a fresh object that carries only IptalEdildimi = true, not the
                // cancelled record's fields.
                paramReturnCL = new Lib.CLib.BvkTebligatOdemeCL();
                paramReturnCL.IptalEdildimi = true;
            }
            return paramReturnCL;
        }
    }
}
