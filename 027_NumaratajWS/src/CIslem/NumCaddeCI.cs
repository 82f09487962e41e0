/*
 * Reads, lists, saves, deletes and steps through NUMCADDE rows by building SQL text and running it
 * through VtIslem. List queries return a DataTable, while single reads fill a NumCaddeCL column by
 * column, and OkuKey reuses OkuId after resolving a KODU to an ID. Kayit stamps the request's
 * user, time and link onto the passed object, asks VtDorlezaId for new ID and KODU values when the
 * object is not yet stored, then runs the object's own update statement. Iptal runs an audit
 * update and a delete inside one transaction scope.
 */
using Numarataj.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using System.Collections.Generic;
using System.Data;
using System;
using System.Transactions;

namespace Numarataj.WS.CIslem
{
    public class NumCaddeCI
    {
        /// <summary>
        /// Returns street rows with ID above zero, optionally narrowed by exact KODU and by name
        /// prefix, sorted by ADI; a KODU of zero or less and an empty name each skip their filter,
        /// and given filters combine with AND.
        /// </summary>
        public DataTable CaddeDoldur(long paramKpsKodu, string paramAdi)
        {
            int index = 0;
            string strSql = @"SELECT A.* FROM NUMCADDE A WHERE A.ID>0 ";
            if (paramKpsKodu > 0)
            {
                strSql = strSql + " AND A.KODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }

            // paramAdi must not be null, since its Length is read directly.
            if (paramAdi.Length > 0)
            {
                index = paramAdi.Length;
                // Prefix match: for paramAdi "ata" the index is 3 and the clause compares the
                // start of ADI against 'ATA%'; only the search text is upper-cased, and single
                // quotes in it are doubled so the literal stays closed.
                strSql = strSql + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(index) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }

            strSql = strSql + " ORDER BY A.ADI";
            var dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "NUMCADDE";
            return dt;
        }
        /// <summary>
        /// Loads one street by ID; when no row matches, or the row's KODU is zero or less, the new
        /// object comes back with KayitVarmi false and default values.
        /// </summary>
        public NumCaddeCL OkuId(long id)
        {
            NumCaddeCL ret = new NumCaddeCL();
            string strSql = "Select * FROM NUMCADDE WHERE ID > 0 AND KODU > 0 " +
                          " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                // If more than one row came back, each pass overwrites the object, so the last row
                // wins.
                for (var index = 0; index < dt.Rows.Count; index++)
                {
                    ret.KayitVarmi = true;
                    // Each assignment's value is also passed to SetDegisenler, so every loaded
                    // column is registered on the object as well as stored in its property.
                    ret.SetDegisenler(ret.Id = ObjeDonustur.KentLong(dt.Rows[index]["ID"]));
                    ret.SetDegisenler(ret.Kodu = ObjeDonustur.KentLong(dt.Rows[index]["KODU"]));
                    ret.SetDegisenler(ret.Adi = ObjeDonustur.KentString(dt.Rows[index]["ADI"]));
                    ret.SetDegisenler(ret.LogIslemNo = ObjeDonustur.KentString(dt.Rows[index]["LOGISLEMNO"]));
                    ret.SetDegisenler(ret.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[index]["ILKKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[index]["SONKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[index]["ILKKAYITTARIHI"]));
                    ret.SetDegisenler(ret.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[index]["SONKAYITTARIHI"]));
                    ret.SetDegisenler(ret.LinkId = ObjeDonustur.KentLong(dt.Rows[index]["LINKID"]));
                    // The log is built only after all columns are set, so it reflects the complete
                    // row.
                    ret.Log = ret.GetLog();
                }
            }
            return ret;
        }
        /// <summary>
        /// Resolves a KODU to its row ID and then reloads the full record through OkuId, one extra
        /// query per matching row; with no match an empty object with KayitVarmi false is returned.
        /// </summary>
        public NumCaddeCL OkuKey(long kodu)
        {
            NumCaddeCL ret = new NumCaddeCL();
            string strSql = "Select * FROM NUMCADDE WHERE ID > 0 AND KODU > 0 " +
                          " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (var index = 0; index < dt.Rows.Count; index++)
                {
                    // If several rows share the KODU, each is loaded in turn and only the last one
                    // is returned.
                    ret = OkuId(ObjeDonustur.KentLong(dt.Rows[index]["ID"]));
                }
            }
            return ret;
        }
        public long OkuSonKod()
        {
            NumCaddeCL ret = new NumCaddeCL();
            long retLong = 0;
            // Gives the next code as one above the current maximum, for example 10 when the
            // largest KODU is 9.
            string strSql = "Select MAX(KODU)+1 AS SONKODU FROM NUMCADDE WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
                retLong = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return retLong;
        }
        /// <summary>
        /// Saves a street; the passed object itself is stamped and returned, so the caller's
        /// instance is changed too.
        /// </summary>
        public NumCaddeCL Kayit(NumCaddeCL paramIl, ServisIstek paramIstek)
        {
            string strSql = "";
            NumCaddeCL ret = new NumCaddeCL();
         
            ret = new NumCaddeCL();
            // ret now refers to paramIl rather than a copy, so every following change lands on the
            // caller's object.
            ret = paramIl;
            ret.SetDegisenler(ret.LogIslemNo = paramIl.LogIslemNo);
            ret.SetDegisenler(ret.LinkId = paramIstek.LinkNo);
            ret.SetDegisenler(ret.SonKayitKullaniciId = paramIstek.KullaniciId);
            ret.SetDegisenler(ret.SonKayitTarihi = paramIstek.SistemTarih.KentDate());
            ret.SetDegisenler(ret.LinkId = paramIstek.LinkNo);
            // Both creation columns are passed to SetDegisenlerBosalt, while for a new record they
            // are supplied directly in the column list given to VtDorlezaId below.
            ret.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ret.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ret.KayitEdildimi = false;
            // A row is created only when the object is not marked as read from the database and
            // has no ID yet; otherwise the code goes straight to the update.
            if (!paramIl.KayitVarmi)
            {
                if (ret.Id.KentLong() == 0)
                {
                    KentIdReturn kid = new KentIdReturn();
                    // Tablo ismi, pkcolumn (ad, value)
                    kid = VtIslem.VtDorlezaId("NUMCADDE", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                        new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = ret.Kodu } },
                                            new List<KentColumn>() {
                                                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramIl.LogIslemNo } });
                    // The returned key values replace the object's ID and KODU, so the update that
                    // follows targets the newly created row and the caller sees the assigned code.
                    ret.SetDegisenler(ret.Id = kid.PkValue);
                    ret.SetDegisenler(ret.Kodu = kid.UiValue.KentLong());
                }
            }
            // GetUpdate runs for new and existing records alike, after any new ID has been set on
            // the object.
            strSql = ret.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);
            // KayitEdildimi becomes true only when ExecuteNonQuery returns without throwing; an
            // exception leaves it false and propagates to the caller.
            ret.KayitEdildimi = true;
            return ret;
        }
      
        /// <summary>
        /// Deletes a street by ID; with an ID of zero or less nothing runs and an empty object with
        /// neither flag set is returned.
        /// </summary>
        public NumCaddeCL Iptal(NumCaddeCL paramIl, ServisIstek paramIstek)
        {
            string strSql = "";
            NumCaddeCL ret = new NumCaddeCL();
            if (paramIl.Id.KentLong() > 0)
            {
                // The current row is read first so that, on failure, the returned object carries
                // the stored values together with SonucAciklama.
                ret = OkuId(paramIl.Id);
                // The audit update and the delete share this scope, which is completed only after
                // both succeed; leaving it without Complete means it does not commit.
                using (TransactionScope tScope = new TransactionScope())
                {
                    try
                    {
                        strSql = @"UPDATE NUMCADDE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIl.Id);
                        strSql = string.Format(strSql,
                                               SqlVtIslem.SqlKolonEkle(paramIl.LogIslemNo),
                                   SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                   SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException err)
                    {
                        // On a failed audit update the raw Oracle message is returned and the
                        // delete is never attempted.
                        ret.SonucAciklama = err.Message;
                        tScope.Dispose();
                        return ret;
                    }
                    try
                    {
                        strSql = "Delete FROM NUMCADDE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIl.Id);
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException err)
                    {
                        // Delete failures are mapped by Oracle error number through
                        // KentHata.GetHata, falling back to a fixed message when it returns null.
                        ret.SonucAciklama = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                        tScope.Dispose();
                        return ret;
                    }
                    tScope.Complete();
                }
                // A successful cancel returns a fresh empty object whose only set flag is
                // IptalEdildimi.
                ret = new NumCaddeCL();
                ret.IptalEdildimi = true;
            }
            return ret;
        }
        /// <summary>
        /// Finds a neighbouring code for record navigation: the first, previous, next or last KODU
        /// relative to paramKodu; only Kodu and KayitVarmi are filled, the rest of the record is
        /// not loaded.
        /// </summary>
        public NumCaddeCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            NumCaddeCL ret = new NumCaddeCL();
            string paramSqlWhere = "";
            // The four operation strings are matched exactly and any other value leaves the query
            // text empty; with codes 3, 7 and 12 and paramKodu 7, KAYITONCEKI yields 3 and
            // KAYITSONRAKI yields 12.
            if (paramIslemTuru == "KAYITILK")
                paramSqlWhere = "Select MIN(KODU) AS KODU FROM NUMCADDE WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                paramSqlWhere = "Select MAX(KODU) AS KODU FROM NUMCADDE WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                paramSqlWhere = "Select MIN(KODU) AS KODU FROM NUMCADDE WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                paramSqlWhere = "Select MAX(KODU) AS KODU FROM NUMCADDE WHERE ID > 0 AND KODU > 0 ";
            DataTable dt = VtIslem.ExecuteReader(paramSqlWhere);
            if (dt.Rows.Count > 0)
            {
                ret.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                // A zero or negative result leaves KayitVarmi false, so the caller can tell when
                // no neighbouring record was found.
                if (ret.Kodu > 0)
                    ret.KayitVarmi = true;
            }
            return ret;
        }
    }
}
