/*
 * Manages rows of BVKTEBHACIZ, each tying a BVKTEBODEMEBASLIKID to a BVKTEBHACIZBASLIKID, and
 * reads related rows for printing and detail lists. OkuId finds a row by that pair of ids rather
 * than by its own ID, and Kayit and Iptal both call it first. Kayit uses the result to act on an
 * existing row for the same pair instead of inserting another, and Iptal returns what it read when
 * a step fails. Iptal stamps audit columns and deletes inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using System.Transactions;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatHacizCI
    {
        /// <summary>
        /// Returns every column of the BVKTEBHACIZ row with ID paramRaporID, as a DataSet with one
        /// table of that name; with no match the table is empty.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            DataSet dttablo = new DataSet();

            string strSql = "SELECT A.* FROM BVKTEBHACIZ A";

            strSql = strSql + "  WHERE A.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);

            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "BVKTEBHACIZ";
            dttablo.Tables.Add(dt);
            return dttablo;
        }

        /// <summary>
        /// Joins detail rows to their header on BVKTEBHACIZBASLIKID, keeping those whose
        /// BVKTAHAKKUKDETAYID equals paramID. Every column of both tables comes back in a table
        /// named BVKTEBHACIZ.
        /// </summary>
        public DataTable HacizDetayListe(long paramID)
        {
            string strSql = @"SELECT  *  FROM BVKTEBHACIZDETAY D 
            INNER JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID=B.ID
            WHERE  BVKTAHAKKUKDETAYID=" + SqlVtIslem.SqlKolonEkle(paramID);
            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "BVKTEBHACIZ";
            return dt;
        }

        /// <summary>
        /// Fills a BvkTebligatHacizCL from the row matching both ids, registering each value with
        /// SetDegisenler. If several rows match, the last one read wins; with none, the object is
        /// returned as constructed with KayitVarmi not set.
        /// </summary>
        public BvkTebligatHacizCL OkuId(long paramBvkTebOdemeId,  long BvkTebligatHacizBaslikId)
        {
            BvkTebligatHacizCL Sicil = new BvkTebligatHacizCL();

            string strSql = @"Select * FROM BVKTEBHACIZ A WHERE A.ID > 0 " +
                      " AND A.BVKTEBODEMEBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramBvkTebOdemeId) +
                      " AND A.BVKTEBHACIZBASLIKID = " + SqlVtIslem.SqlKolonEkle(BvkTebligatHacizBaslikId);


            DataTable dttablo = null;
            dttablo = VtIslem.ExecuteReader(strSql);
            if (dttablo.Rows.Count > 0)
            {
                for (int count = 0; count < dttablo.Rows.Count; count++)
                {

                    Sicil.KayitVarmi = true;

                    Sicil.Id = ObjeDonustur.KentDbLong(dttablo.Rows[count]["ID"]); Sicil.SetDegisenler(Sicil.Id);
                    Sicil.BvkTebOdemeId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["BVKTEBODEMEBASLIKID"]); Sicil.SetDegisenler(Sicil.BvkTebOdemeId);
                    Sicil.BvkTebligatHacizBaslikId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["BVKTEBHACIZBASLIKID"]); Sicil.SetDegisenler(Sicil.BvkTebligatHacizBaslikId);

                    Sicil.LogIslemNo = ObjeDonustur.KentDbString(dttablo.Rows[count]["LOGISLEMNO"]); Sicil.SetDegisenler(Sicil.LogIslemNo);
                    Sicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["ILKKAYITKULLANICIID"]); Sicil.SetDegisenler(Sicil.IlkKayitKullaniciId);
                    Sicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["SONKAYITKULLANICIID"]); Sicil.SetDegisenler(Sicil.SonKayitKullaniciId);
                    Sicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dttablo.Rows[count]["ILKKAYITTARIHI"]); Sicil.SetDegisenler(Sicil.IlkKayitTarihi);
                    Sicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dttablo.Rows[count]["SONKAYITTARIHI"]); Sicil.SetDegisenler(Sicil.SonKayitTarihi);
                    Sicil.LinkId = ObjeDonustur.KentDbLong(dttablo.Rows[count]["LINKID"]); Sicil.SetDegisenler(Sicil.LinkId);
                }
            }
            return Sicil;
        }

        /// <summary>
        /// Saves paramSicil in place and returns it, after first looking up a row by its id pair.
        /// Id 0 with no stored row inserts one through VtDorlezaId, and Id 0 with a stored row
        /// adopts that row's Id. A non-zero Id is kept as given. Every path then executes the
        /// statement from GetUpdate, and only then is KayitEdildimi set.
        /// </summary>
        public BvkTebligatHacizCL Kayit(BvkTebligatHacizCL paramSicil, ServisIstek paramIstek)
        {
            string strSql = "";

            BvkTebligatHacizCL restu = new BvkTebligatHacizCL();
            bool kayitVarmi = false;
            restu = OkuId(paramSicil.BvkTebOdemeId, paramSicil.BvkTebligatHacizBaslikId);
            kayitVarmi = restu.KayitVarmi;

            BvkTebligatHacizCL Sicil = paramSicil;

            Sicil.SetDegisenler(Sicil.LogIslemNo = paramSicil.LogIslemNo);
            Sicil.SetDegisenler(Sicil.LinkId = paramIstek.LinkNo);
            Sicil.SetDegisenler(Sicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            Sicil.SetDegisenler(Sicil.SonKayitTarihi = paramIstek.SistemTarih);

            Sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Without a payment header id above zero, BVKTEBODEMEBASLIKID is removed from the
            // recorded changes.
            if (!(Sicil.BvkTebOdemeId > 0))
            {
                Sicil.SetDegisenlerBosalt("BVKTEBODEMEBASLIKID");
            }

            Sicil.KayitEdildimi = false;
            if (ObjeDonustur.KentLong(Sicil.Id) == 0 && kayitVarmi == false)
            {
                KentIdReturn rtn = new KentIdReturn();

                rtn = VtIslem.VtDorlezaId("BVKTEBHACIZ", new KentColumn
                {
                    ColAd = "ID",
                    ColValue = 0
                },
                  KentIdIslemTuru.IdArttirKeyYok
                  , null,
                  new List<KentColumn> { new KentColumn { ColAd = "BVKTEBHACIZBASLIKID", ColValue = paramSicil.BvkTebligatHacizBaslikId },
                                          new KentColumn { ColAd = "BVKTEBODEMEBASLIKID", ColValue = paramSicil.BvkTebOdemeId },
                                          new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                          new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                          new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                          new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                          new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo }
                  });

                Sicil.SetDegisenler(Sicil.Id = rtn.PkValue);
            }
            else if (ObjeDonustur.KentLong(Sicil.Id) == 0 && kayitVarmi)
            {
                // Taking the found row's Id makes this save act on the row already stored for the
                // pair, so saving the same pair twice adds no second row.
                Sicil.SetDegisenler(Sicil.Id = restu.Id);
            }

            strSql = Sicil.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);
            Sicil.KayitEdildimi = true;

            return Sicil;
        }

        /// <summary>
        /// Deletes the row with the given Id after stamping LOGISLEMNO and the current user and
        /// date on it, both inside one TransactionScope that commits only at scope.Complete. The
        /// record is first read by its id pair. A failure disposes the scope, rolling back, and
        /// returns that record with no message and no IptalEdildimi. The stamp step catches only
        /// OracleException, while the delete catches any exception. Success returns a fresh object
        /// with IptalEdildimi set, and an Id of zero or less returns an empty object without
        /// running anything.
        /// </summary>
        public BvkTebligatHacizCL Iptal(BvkTebligatHacizCL paramSicil, ServisIstek paramIstek)
        {
            string strSql = "";

            BvkTebligatHacizCL restu = new BvkTebligatHacizCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                restu = OkuId(paramSicil.BvkTebOdemeId, paramSicil.BvkTebligatHacizBaslikId);

                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        strSql = string.Format(@"UPDATE BVKTEBHACIZ
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(strSql);

                    }
                    catch (OracleException)
                    {
                        scope.Dispose();

                        return restu;
                    }

                    try
                    {
                        strSql = @"Delete FROM BVKTEBHACIZ WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (Exception)
                    {

                        scope.Dispose();

                        return restu;
                    }

                    scope.Complete();

                }

                restu = new BvkTebligatHacizCL();

                restu.IptalEdildimi = true;

            }

            return restu;

        }

    }
}
