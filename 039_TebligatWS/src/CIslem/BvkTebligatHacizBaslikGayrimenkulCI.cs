/*
 * Reads, saves and deletes land rows of BVKTEBHACIZGAYRIMENKUL, each tied to a BVKTEBHACIZBASLIK
 * header through BVKTEBHACIZBASLIKID, following the same four steps as
 * BvkTebligatHacizBaslikAracCI. GayrimenukDoldur lists every land row under the headers of one
 * BVKSICILID, and OkuId maps one row's location, parcel, area and haciz columns onto a
 * BvkTebligatHacizBaslikGayrimenkulCL. Kayit inserts a row only when the object has no record and
 * its Id is 0, then always runs the object's GetUpdate. Iptal writes the audit columns and deletes
 * the row within one TransactionScope.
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
    public class BvkTebligatHacizBaslikGayrimenkulCI
    {
        /// <summary>
        /// Bvk Tebligat Gayrimenkuller
        /// </summary>
        /// <param name="paramBvkSicilID"></param>
        /// <returns></returns>
        public DataSet GayrimenukDoldur(long paramBvkSicilID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();

            // Only the land columns are selected, with no computed column; rows are limited to
            // headers whose BVKSICILID matches the argument.
            string sqlStr = @"SELECT A.* FROM BVKTEBHACIZGAYRIMENKUL A,BVKTEBHACIZBASLIK B WHERE A.BVKTEBHACIZBASLIKID=B.ID AND B.BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramBvkSicilID);

            sqlStr += " ORDER BY A.ID";
            System.Data.DataTable tablo = VtIslem.ExecuteReader(sqlStr);
            // The DataTable is named after its source table and is the only table in the new
            // DataSet.
            tablo.TableName = "BVKTEBHACIZGAYRIMENKUL";
            ds.Tables.Add(tablo);
            return ds;
        }

        /// <summary>
        /// Bvk Tebligat Gayrimenkul Oku
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BvkTebligatHacizBaslikGayrimenkulCL OkuId(long id)
        {
            BvkTebligatHacizBaslikGayrimenkulCL veri = new BvkTebligatHacizBaslikGayrimenkulCL();
            // An id of zero or less fails the ID > 0 filter, so no row is read and the returned
            // object keeps KayitVarmi unset.
            string sqlStr = "Select * FROM BVKTEBHACIZGAYRIMENKUL WHERE ID > 0 " + " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            System.Data.DataTable tablo = null;
            tablo = VtIslem.ExecuteReader(sqlStr);
            if (tablo.Rows.Count > 0)
            {
                // If more than one row matched, each pass would overwrite the same object, leaving
                // the last row's values.
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    // Kayý­t Varmý­ true 
                    veri.KayitVarmi = true;

                    //Tespit Id
                    long current = ObjeDonustur.KentDbLong(tablo.Rows[i]["ID"]);
                    // Each column is converted and assigned inside the SetDegisenler call. Alan is
                    // read as a decimal, the two haciz fields as dates, HacizNo through KentString
                    // and the other text columns through KentDbString.
                    veri.SetDegisenler(veri.Id = ObjeDonustur.KentDbLong(tablo.Rows[i]["ID"]));

                    //Bvk Tebligat Hacýz Baþlýk
                    veri.SetDegisenler(veri.BvkTebligatHacizBaslikId = ObjeDonustur.KentDbLong(tablo.Rows[i]["BVKTEBHACIZBASLIKID"]));

                    //Il
                    veri.SetDegisenler(veri.Il = ObjeDonustur.KentDbString(tablo.Rows[i]["IL"]));

                    //Ilce
                    veri.SetDegisenler(veri.Ilce = ObjeDonustur.KentDbString(tablo.Rows[i]["ILCE"]));

                    //MahelleKoy
                    veri.SetDegisenler(veri.MahalleKoy = ObjeDonustur.KentDbString(tablo.Rows[i]["MAHALLEKOY"]));

                    //Mevki
                    veri.SetDegisenler(veri.Mevki = ObjeDonustur.KentDbString(tablo.Rows[i]["MEVKI"]));

                    //Ada
                    veri.SetDegisenler(veri.Ada = ObjeDonustur.KentDbString(tablo.Rows[i]["ADA"]));

                    //Parsel
                    veri.SetDegisenler(veri.Parsel = ObjeDonustur.KentDbString(tablo.Rows[i]["PARSEL"]));

                    //Alan
                    veri.SetDegisenler(veri.Alan = ObjeDonustur.KentDbDecimal(tablo.Rows[i]["ALAN"]));

                    //Pafta
                    veri.SetDegisenler(veri.Pafta = ObjeDonustur.KentDbString(tablo.Rows[i]["PAFTA"]));

                    //Nitelik
                    veri.SetDegisenler(veri.Nitelik = ObjeDonustur.KentDbString(tablo.Rows[i]["NITELIK"]));

                    //HacizNo
                    veri.SetDegisenler(veri.HacizNo = ObjeDonustur.KentString(tablo.Rows[i]["HACIZNO"]));

                    //HaczinVerildigiTarihi
                    veri.SetDegisenler(veri.HaczinVerildigiTarihi = ObjeDonustur.KentDbDate(tablo.Rows[i]["HACIZVERILDIGITARIHI"]));

                    //HaczinKaldirildigiTarihi
                    veri.SetDegisenler(veri.HaczinKaldirildigiTarihi = ObjeDonustur.KentDbDate(tablo.Rows[i]["HACIZKALDIRILDIGITARIHI"]));

                }
            }
            // A missing row gives a new object with no fields filled rather than null, so callers
            // tell the cases apart by KayitVarmi.
            return veri;
        }
        /// <summary>
        /// Bvk Tebligat Gayrimenkul Kayit
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public BvkTebligatHacizBaslikGayrimenkulCL Kayit(BvkTebligatHacizBaslikGayrimenkulCL paramSicil, ServisIstek paramIstek)
        {
            string sqlStr = "";

            BvkTebligatHacizBaslikGayrimenkulCL veri = new BvkTebligatHacizBaslikGayrimenkulCL();
            // veri and paramSicil now refer to the same object, so the caller sees every value set
            // in this method, including the new Id.
            veri = paramSicil;

            //LOGISLEMNO
            veri.SetDegisenler(veri.LogIslemNo = paramSicil.LogIslemNo);

            //LINKID
            veri.SetDegisenler(veri.LinkId = paramIstek.LinkNo);

            //SONKAYITKULLANICIID
            veri.SetDegisenler(veri.SonKayitKullaniciId = paramIstek.KullaniciId);

            //SONKAYITTARIHI
            veri.SetDegisenler(veri.SonKayitTarihi = paramIstek.SistemTarih);



            // ILKKAYITKULLANICIID and ILKKAYITTARIHI go through SetDegisenlerBosalt before
            // GetUpdate builds its statement; the only place this method writes them is the insert
            // below.
            veri.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            veri.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // This flag stays false if a database call throws, because it is set to true only
            // after the update runs.
            veri.KayitEdildimi = false;

            // The insert runs only for an object that OkuId did not load and whose Id converts to
            // 0.
            if (!veri.KayitVarmi && ObjeDonustur.KentLong(veri.Id) == 0)
            {

                KentIdReturn idReturn = new KentIdReturn();

                idReturn = VtIslem.VtDorlezaId("BVKTEBHACIZGAYRIMENKUL", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn> {
                    new KentColumn {
                        // Apart from the audit columns, the insert carries only the header link;
                        // Il, Ilce, MahalleKoy, Mevki, Ada, Parsel, Alan, Pafta, Nitelik and the
                        // haciz fields are not in it, and the only other write in this method is
                        // the GetUpdate statement below.
                        ColAd = "BVKTEBHACIZBASLIKID",
                        ColValue = veri.BvkTebligatHacizBaslikId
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

                // The generated key is stored as Id, so the next statement addresses the new row.
                veri.SetDegisenler(veri.Id = idReturn.PkValue);

            }



            // The update runs for new and existing rows alike.
            sqlStr = veri.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlStr);

            veri.KayitEdildimi = true;
            return veri;


        }

        /// <summary>
        /// Bvk Tebligat Gayrimenkul Ýptal
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public BvkTebligatHacizBaslikGayrimenkulCL Iptal(BvkTebligatHacizBaslikGayrimenkulCL paramSicil, ServisIstek paramIstek)
        {
            string sqlStr = "";
            //Return deðiþkeni
            BvkTebligatHacizBaslikGayrimenkulCL veri = new BvkTebligatHacizBaslikGayrimenkulCL();

            //Tespit KayýtVarmi true ise delete
            //Eðer kayýt alanda secili ise iptal edilecek


            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                // The UPDATE and DELETE run in one scope, and Complete is called only when both
                // have returned without an exception.
                using (System.Transactions.TransactionScope xScope = new System.Transactions.TransactionScope())
                {
                    //UPDATE yaptýgý için log kaydý-start
                    try
                    {

                        //UPDATE yaptým
                        sqlStr = string.Format(@"UPDATE BVKTEBHACIZGAYRIMENKUL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id), SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        // The audit stamp is written first, so the row holds this request's log
                        // number, user and date at the moment it is deleted. The catch below
                        // handles only an OracleException.
                        VtIslem.ExecuteNonQuery(sqlStr);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                        // The early return skips the delete and gives back the blank object, with
                        // IptalEdildimi not set to true.
                        xScope.Dispose();
                        return veri;
                    }


                    //Delete iþlemi 
                    try
                    {
                        //DELETE
                        sqlStr = "Delete FROM BVKTEBHACIZGAYRIMENKUL WHERE ID > 0 " + " AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                        // The ID > 0 filter repeats the guard above, so the delete is aimed at one
                        // positive Id.
                        VtIslem.ExecuteNonQuery(sqlStr);
                    }
                    catch (Exception)
                    {
                        // Any exception type from the delete ends the cancel with the blank
                        // object.
                        xScope.Dispose();
                        return veri;
                    }

                    // Complete is reached only when neither catch block returned.
                    xScope.Complete();

                }

                // On success a new empty object is returned with only IptalEdildimi set to true.
                veri = new BvkTebligatHacizBaslikGayrimenkulCL();
                veri.IptalEdildimi = true;
            }

            // When paramSicil.Id is zero or less, this returns the blank object without any
            // database call.
            return veri;

        }
    }
}
