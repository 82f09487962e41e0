/*
 * Reads, saves and deletes vehicle rows of BVKTEBHACIZARAC, each tied to a BVKTEBHACIZBASLIK
 * header through BVKTEBHACIZBASLIKID. AracDoldur returns every vehicle under the headers of one
 * BVKSICILID as a DataSet, and OkuId loads one row into a BvkTebligatHacizBaslikAracCL. Kayit
 * inserts a row only for an object with no record and no Id, then always runs the object's
 * GetUpdate statement. Iptal stamps the row with the request's user, date and log number and then
 * deletes it, both inside one TransactionScope.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Data;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatHacizBaslikAracCI
    {
        /// <summary>
        /// Bvk Tebligat Araçlar
        /// </summary>
        /// <param name="paramBvkSicilID"></param>
        /// <returns></returns>
        public DataSet AracDoldur(long paramBvkSicilID)
        {

            System.Data.DataSet ds = new System.Data.DataSet();

            // The join keeps only vehicles whose header has the given BVKSICILID, and PLAKA joins
            // the three plate parts with single spaces; for example PLAKA1 34, PLAKA2 AB and
            // PLAKA3 123 give 34 AB 123.
            string sqlStr = @"SELECT A.*,A.PLAKA1||' '||A.PLAKA2||' '||A.PLAKA3 AS PLAKA FROM BVKTEBHACIZARAC A,BVKTEBHACIZBASLIK B WHERE A.BVKTEBHACIZBASLIKID=B.ID AND B.BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramBvkSicilID);

            sqlStr += " ORDER BY A.ID";
            System.Data.DataTable tablo = VtIslem.ExecuteReader(sqlStr);
            // The table takes the source table's name, and it is the only table in the returned
            // DataSet.
            tablo.TableName = "BVKTEBHACIZARAC";
            ds.Tables.Add(tablo);
            return ds;

        }

        /// <summary>
        /// Bvk Tebligat Araç Oku
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BvkTebligatHacizBaslikAracCL OkuId(long id)
        {
            BvkTebligatHacizBaslikAracCL veri = new BvkTebligatHacizBaslikAracCL();
            // Because of the ID > 0 condition, an id of zero or less matches nothing, and the
            // method returns a blank object whose KayitVarmi was never set to true.
            string sqlStr = "Select * FROM BVKTEBHACIZARAC WHERE ID > 0 " + " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            System.Data.DataTable tablo = null;
            tablo = VtIslem.ExecuteReader(sqlStr);
            if (tablo.Rows.Count > 0)
            {
                // The query filters on a single ID, but if several rows came back, each would
                // overwrite the same object and the last row's values would be returned.
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    // Kayýt Varmý true 
                    veri.KayitVarmi = true;

                    //Tespit Id
                    long current = ObjeDonustur.KentDbLong(tablo.Rows[i]["ID"]);
                    veri.SetDegisenler(veri.Id = ObjeDonustur.KentDbLong(tablo.Rows[i]["ID"]));

                    //Bvk Tebligat Hacýz Baþlýk
                    veri.SetDegisenler(veri.BvkTebligatHacizBaslikId = ObjeDonustur.KentDbLong(tablo.Rows[i]["BVKTEBHACIZBASLIKID"]));

                    //Plaka1
                    veri.SetDegisenler(veri.Plaka1 = ObjeDonustur.KentInt(tablo.Rows[i]["PLAKA1"]));

                    //Plaka2
                    veri.SetDegisenler(veri.Plaka2 = ObjeDonustur.KentString(tablo.Rows[i]["PLAKA2"]));

                    //Plaka3
                    veri.SetDegisenler(veri.Plaka3 = ObjeDonustur.KentString(tablo.Rows[i]["PLAKA3"]));

                    //Aciklama
                    veri.SetDegisenler(veri.Aciklama = ObjeDonustur.KentString(tablo.Rows[i]["ACIKLAMA"]));

                    //HacizNo
                    veri.SetDegisenler(veri.HacizNo = ObjeDonustur.KentString(tablo.Rows[i]["HACIZNO"]));

                    //HaczinVerildigiTarihi
                    veri.SetDegisenler(veri.HaczinVerildigiTarihi = ObjeDonustur.KentDbDate(tablo.Rows[i]["HACIZVERILDIGITARIHI"]));

                    //HaczinKaldirildigiTarihi
                    veri.SetDegisenler(veri.HaczinKaldirildigiTarihi = ObjeDonustur.KentDbDate(tablo.Rows[i]["HACIZKALDIRILDIGITARIHI"]));

                }
            }
            return veri;
        }

        /// <summary>
        /// Bvk Tebligat Araç Kayit
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public BvkTebligatHacizBaslikAracCL Kayit(BvkTebligatHacizBaslikAracCL paramSicil, ServisIstek paramIstek)
        {
            string sqlStr = "";

            BvkTebligatHacizBaslikAracCL veri = new BvkTebligatHacizBaslikAracCL();
            // From here veri is the caller's own object, so the audit values and the KayitEdildimi
            // flag set below also show on paramSicil, and the instance created on the line above
            // is dropped.
            veri = paramSicil;

            //LOGISLEMNO
            veri.SetDegisenler(veri.LogIslemNo = paramSicil.LogIslemNo);

            //LINKID
            veri.SetDegisenler(veri.LinkId = paramIstek.LinkNo);

            //SONKAYITKULLANICIID
            veri.SetDegisenler(veri.SonKayitKullaniciId = paramIstek.KullaniciId);

            //SONKAYITTARIHI
            veri.SetDegisenler(veri.SonKayitTarihi = paramIstek.SistemTarih);



            // The first-record user and date are passed to SetDegisenlerBosalt before GetUpdate;
            // for a new row they are written by the insert below from the request.
            veri.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            veri.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // If the insert or the update throws, KayitEdildimi stays false on the caller's
            // object, because it becomes true only after the update has run.
            veri.KayitEdildimi = false;

            // An object loaded by OkuId has KayitVarmi true and skips the insert, as does any
            // object whose Id converts to a non-zero value.
            if (!veri.KayitVarmi && ObjeDonustur.KentLong(veri.Id) == 0)
            {

                KentIdReturn idReturn = new KentIdReturn();

                // The ID column is passed with value 0 in IdArttirKeyYok mode, along with the
                // header link, the plate parts and the audit columns; Aciklama, HacizNo and the
                // two haciz dates are not in this list.
                idReturn = VtIslem.VtDorlezaId("BVKTEBHACIZARAC", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn> {
                    new KentColumn {
                        ColAd = "BVKTEBHACIZBASLIKID",
                        ColValue = veri.BvkTebligatHacizBaslikId
                    },
                    new KentColumn {
                        ColAd = "PLAKA1",
                        ColValue = veri.Plaka1
                    },
                    new KentColumn {
                        ColAd = "PLAKA2",
                        ColValue = veri.Plaka2
                    },
                    new KentColumn {
                        ColAd = "PLAKA3",
                        ColValue = veri.Plaka3
                    },
                    new KentColumn {
                        ColAd = "ILKKAYITKULLANICIID",
                        ColValue = paramIstek.KullaniciId
                    },
                    new KentColumn {
                        ColAd = "ILKKAYITTARIHI",
                        ColValue = paramIstek.SistemTarih
                    },
                    new KentColumn {
                        ColAd = "SONKAYITKULLANICIID",
                        ColValue = paramIstek.KullaniciId
                    },
                    new KentColumn {
                        ColAd = "SONKAYITTARIHI",
                        ColValue = paramIstek.SistemTarih
                    },
                    new KentColumn {
                        ColAd = "LOGISLEMNO",
                        ColValue = paramSicil.LogIslemNo
                    }
                     });

                // The new key from VtDorlezaId becomes the object's Id, so the GetUpdate that
                // follows targets the inserted row.
                veri.SetDegisenler(veri.Id = idReturn.PkValue);

            }



            // This runs for both new and existing objects, so every successful Kayit ends with
            // this statement.
            sqlStr = veri.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlStr);

            veri.KayitEdildimi = true;
            return veri;


        }

        /// <summary>
        /// Bvk Tebligat Araç Ýptal
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public BvkTebligatHacizBaslikAracCL Iptal(BvkTebligatHacizBaslikAracCL paramSicil, ServisIstek paramIstek)
        {
            string sqlStr = "";
            //Return deðiþkeni
            BvkTebligatHacizBaslikAracCL veri = new BvkTebligatHacizBaslikAracCL();

            //Tespit KayýtVarmi true ise delete
            //Eðer kayýt alanda secili ise iptal edilecek


            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                // Complete is reached only after both the UPDATE and the DELETE succeed, and each
                // early return leaves the scope without calling it.
                using (System.Transactions.TransactionScope xScope = new System.Transactions.TransactionScope())
                {
                    //UPDATE yaptýgý için log kaydý-start
                    try
                    {

                        //UPDATE yaptým
                        sqlStr = string.Format(@"UPDATE BVKTEBHACIZARAC
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id), SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        // The row gets the request's log number, user and date just before it is
                        // deleted. Only an OracleException is caught here, so any other exception
                        // leaves the method.
                        VtIslem.ExecuteNonQuery(sqlStr);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                        // The caller gets the blank object created above, with IptalEdildimi not
                        // set to true, and the delete is never attempted.
                        xScope.Dispose();
                        return veri;
                    }


                    //Delete iþlemi 
                    try
                    {
                        //DELETE
                        sqlStr = "Delete FROM BVKTEBHACIZARAC WHERE ID > 0 " + " AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                        // Unlike the update, the delete catches any exception and returns the same
                        // blank object.
                        VtIslem.ExecuteNonQuery(sqlStr);
                    }
                    catch (Exception)
                    {
                        xScope.Dispose();
                        return veri;
                    }

                    xScope.Complete();

                }

                // After a successful cancel the caller receives a fresh object whose only set
                // value is IptalEdildimi true, not the deleted row's data.
                veri = new BvkTebligatHacizBaslikAracCL();
                veri.IptalEdildimi = true;
            }

            // When Id is zero or less, no statement runs and the blank object is returned.
            return veri;

        }
    }
}
