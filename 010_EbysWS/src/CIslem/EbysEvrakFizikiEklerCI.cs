/*
 * Keeps the physical attachments recorded for documents in EBYSEVRAKFIZIKIEKLER. gridDoldur lists
 * them with an optional filter on the start of the name, and OkuId loads one row into a bean that
 * tracks changes through SetDegisenler. Kayit inserts a skeleton row for a new bean and then
 * applies the bean's own UPDATE. Iptal reads the row, stamps it, logs and hard-deletes it. Both
 * write paths log through EbysLogCI under code 260, with action 1 for insert and 2 for delete.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Ebys.WS.CIslem
{
    public class EbysEvrakFizikiEklerCI
    {
        /// <summary>
        /// Lists every attachment row ordered by ADI. The name filter is added only when
        /// paramAramaTuru is 2 and paramAdi is non-empty, and in that case paramAdi must not be
        /// null because its Length is read.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int sayi = 0;
            DataSet dt = new DataSet();

            string sql = "SELECT  * FROM EBYSEVRAKFIZIKIEKLER WHERE ID>0 ";
            if (paramAramaTuru == 2) {
                if (paramAdi.Length > 0) {
                    sayi = paramAdi.Length;
                    // Compares the first n characters of ADI with the upper-cased input, with
                    // single quotes doubled inside the literal. Oracle treats a SUBSTR start of 0
                    // as 1. For example, paramAdi "ab" gives sayi 2 and SubStr(ADI, 0, 2) LIKE
                    // 'AB%'. ADI itself is not upper-cased, so the match depends on how names are
                    // stored.
                    sql += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(sayi) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }

            // There is no leading space here because both the base query and the filter end with a
            // space.
            sql += "ORDER BY ADI";
            DataTable dtt = new DataTable("EBYSEVRAKFIZIKIEKLER");

            dtt = VtIslem.ExecuteReader(sql);

            dtt.TableName = "EBYSEVRAKFIZIKIEKLER";
            dt.Tables.Add(dtt);


            return dt;
        }

        #region Read
        /// <summary>
        /// Loads the row with this ID into a new bean, sets KayitVarmi and registers each column.
        /// If several rows come back the last one wins. If none match, an untouched bean is
        /// returned and DtEbysEvrakFizikiEkler stays unset.
        /// </summary>
        public EbysEvrakFizikiEklerBean OkuId(long id) {

            EbysEvrakFizikiEklerBean oku = new EbysEvrakFizikiEklerBean();
            string sql = "SELECT * FROM EBYSEVRAKFIZIKIEKLER  WHERE ID>0 AND  ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);


            if (dt.Rows.Count > 0) {
                for (int i = 0; i < dt.Rows.Count; i++) {
                    oku.KayitVarmi = true;
                    oku.SetDegisenler(oku.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    oku.SetDegisenler(oku.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]));
                    oku.SetDegisenler(oku.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    oku.SetDegisenler(oku.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    oku.SetDegisenler(oku.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    oku.SetDegisenler(oku.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    oku.SetDegisenler(oku.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    oku.SetDegisenler(oku.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                oku.DtEbysEvrakFizikiEkler = dt;
            }
            return oku;
        }
 
        #endregion Read

        #region Save


        /// <summary>
        /// Saves paramDefter in place, since map ends up as the caller's own object. The connection
        /// opened below serves only the UPDATE, while the insert goes through VtIslem.
        /// </summary>
        public EbysEvrakFizikiEklerBean Kayit(EbysEvrakFizikiEklerBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";

            EbysEvrakFizikiEklerBean map = new EbysEvrakFizikiEklerBean();

            map = new EbysEvrakFizikiEklerBean();
            map = paramDefter;

            map.SetDegisenler(map.LinkId = paramIstek.LinkNo);
            map.SetDegisenler(map.SonKayitKullaniciId = paramIstek.KullaniciId);
            map.SetDegisenler(map.SonKayitTarihi = paramIstek.SistemTarih);

            // Taking the creation columns out of the change set keeps the UPDATE from overwriting
            // them.
            map.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            map.SetDegisenlerBosalt("ILKKAYITTARIHI");
            map.KayitEdildimi = false;


            VtBaglan dbBaglan = new VtBaglan();
            dbBaglan.Open();



            // A bean counts as new only when KayitVarmi is false and Id is 0. It then gets a row
            // holding EBYSEVRAKID, ADI and the audit columns, and its generated key is stored back
            // into the bean.
            if (map.KayitVarmi == false && ObjeDonustur.KentLong(map.Id) == 0)
            {

                KentIdReturn sRetId = new KentIdReturn();
                sRetId = VtIslem.VtDorlezaId("EBYSEVRAKFIZIKIEKLER", new KentColumn { ColAd = "ID", ColValue = 0 }, 0, null,
                    new List<KentColumn>
                    {
                                                          new KentColumn { ColAd = "EBYSEVRAKID", ColValue = map.EbysEvrakId },
                                                          new KentColumn { ColAd = "ADI", ColValue = map.Adi },
                                                          new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                          new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                          new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                          new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },


                    });

                map.SetDegisenler(map.Id = sRetId.PkValue);






                // Records the insert against the new key.
                EbysLogCI.Kayit(1, 260, sRetId.PkValue, "EBYSEVRAKFIZIKIEKLER", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Fiziksel Ek", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            // Runs for new and existing beans alike and writes whatever columns the bean has
            // marked as changed.
            sql = map.GetUpdate();
            dbBaglan.CmdIslem.CommandText = sql;
            dbBaglan.CmdIslem.ExecuteNonQuery();




            dbBaglan.Close();



            return map;
        }
        #endregion Save

        #region Delete (Hard)

        /// <summary>
        /// Hard-deletes the row with paramDefter.Id; an Id of zero or less returns an empty bean.
        /// The current row is read first, then stamped with the user and time through VtIslem, then
        /// the delete is logged and the DELETE runs. A failed stamp returns paramDefter with the
        /// Oracle message. A failed delete returns the bean read at the start, with an error text
        /// added. Success returns a fresh bean with IptalEdildimi true.
        /// </summary>
        public EbysEvrakFizikiEklerBean Iptal(EbysEvrakFizikiEklerBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string konLog = "";
            EbysEvrakFizikiEklerBean dbSonuc = new EbysEvrakFizikiEklerBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                dbSonuc = OkuId(paramDefter.Id);

                if (dbSonuc.KayitVarmi) konLog = dbSonuc.GetLog();

                VtBaglan dbBaglan = new VtBaglan();
                dbBaglan.Open();




                try
                {
                    sql = string.Format(@"UPDATE EBYSEVRAKFIZIKIEKLER
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }

                try
                {
                    // The log entry is written before the DELETE, so it exists even if the delete
                    // fails.
                    EbysLogCI.Kayit(2, 260, paramDefter.Id, "EBYSEVRAKFIZIKIEKLER", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Fiziksel Ek", paramIstek.KullaniciId, paramIstek.LinkNo);

                    sql = "DELETE FROM EBYSEVRAKFIZIKIEKLER WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    dbBaglan.CmdIslem.CommandText = sql;
                    dbBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ee)
                {
                    // GetHata turns the Oracle error number into a message; when it returns null,
                    // the fixed text is used.
                    dbSonuc.SonucAciklama = KentHata.GetHata(ee.Number) ?? "İptal edilemiyor";
                    dbBaglan.Close();
                    return dbSonuc;
                }



                // Replaces the bean read at the start, so a successful call returns no row values.
                dbSonuc = new EbysEvrakFizikiEklerBean();

                dbSonuc.IptalEdildimi = true;

                dbBaglan.Close();
            }
            return dbSonuc;
        }

        
        #endregion Delete (Hard)
    }
}
