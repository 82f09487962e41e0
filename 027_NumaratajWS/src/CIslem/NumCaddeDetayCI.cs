/*
 * Lists, reads, saves and deletes NUMCADDEDETAY rows, each holding a NUMCADDEID and a NUMCSBMID,
 * by building SQL text and running it through VtIslem. CaddeDetayDoldur returns a joined DataTable
 * carrying names from NUMCADDE, NUMMAHALLE and NUMCSBM, while OkuId fills a NumCaddeDetayCL column
 * by column and OkuKey reuses it. Kayit stamps the request's user, time and link onto the passed
 * object, creates the row through VtDorlezaId when it is new, then runs the object's update
 * statement. Iptal writes the audit columns and deletes the row inside one transaction scope.
 */
using Numarataj.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace Numarataj.WS.CIslem
{
    public class NumCaddeDetayCI
    {
        /// <summary>
        /// Each ID above zero adds an AND condition and zero or less skips it, so with all three at
        /// zero every joined row with ID above zero is listed.
        /// </summary>
        public DataTable CaddeDetayDoldur(long paramCaddeID, long paramMahalleID, long paramCsbmID)
        {
            // The inner joins drop any row whose NUMCADDE row, NUMCSBM row or that row's
            // NUMMAHALLE entry is missing, so the list can be shorter than the table.
            string strSql = @"SELECT CD.ID,CD.NUMCADDEID,CD.NUMCSBMID,C.ADI AS CADDEADI,M.ADI AS MAHALLEADI,NC.ADI AS SOKAKADI FROM NUMCADDEDETAY CD INNER JOIN  NUMCADDE C ON CD.NUMCADDEID=C.ID 
                          INNER JOIN NUMCSBM NC ON CD.NUMCSBMID=NC.ID INNER JOIN NUMMAHALLE M ON NC.NUMMAHALLEID=M.ID 
                      WHERE CD.ID>0";
            if (paramCaddeID > 0)
            {
                strSql = strSql + " AND CD.NUMCADDEID=" + SqlVtIslem.SqlKolonEkle(paramCaddeID);
            }

            if (paramMahalleID > 0)
            {
                // This filter reads the neighbourhood column from the joined segment, not from
                // the link table itself.
                strSql = strSql + " AND NC.NUMMAHALLEID=" + SqlVtIslem.SqlKolonEkle(paramMahalleID);
            }

            if (paramCsbmID > 0)
            {
                strSql = strSql + " AND CD.NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(paramCsbmID);
            }

            // Sorted by descending ID, so the highest IDs come first.
            strSql = strSql + " ORDER BY CD.ID DESC";
            var dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "NUMCADDEDETAY";
            return dt;
        }
        /// <summary>
        /// Loads one row by ID; with no match an empty object with KayitVarmi false is returned,
        /// and unlike the street reader there is no KODU condition here.
        /// </summary>
        public NumCaddeDetayCL OkuId(long id)
        {
            NumCaddeDetayCL ret = new NumCaddeDetayCL();
            string strSql = "Select * FROM NUMCADDEDETAY WHERE ID > 0 " +
                          " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (var index = 0; index < dt.Rows.Count; index++)
                {
                    ret.KayitVarmi = true;
                    // Each assigned value is also passed to SetDegisenler, registering the loaded
                    // columns on the object; the last matching row would win if several came back.
                    ret.SetDegisenler(ret.Id = ObjeDonustur.KentLong(dt.Rows[index]["ID"]));
                    ret.SetDegisenler(ret.NumCaddeId = ObjeDonustur.KentLong(dt.Rows[index]["NUMCADDEID"]));
                    ret.SetDegisenler(ret.NumCsbmId = ObjeDonustur.KentLong(dt.Rows[index]["NUMCSBMID"]));
                    ret.SetDegisenler(ret.LogIslemNo = ObjeDonustur.KentString(dt.Rows[index]["LOGISLEMNO"]));
                    ret.SetDegisenler(ret.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[index]["ILKKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[index]["SONKAYITKULLANICIID"]));
                    ret.SetDegisenler(ret.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[index]["ILKKAYITTARIHI"]));
                    ret.SetDegisenler(ret.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[index]["SONKAYITTARIHI"]));
                    ret.SetDegisenler(ret.LinkId = ObjeDonustur.KentLong(dt.Rows[index]["LINKID"]));
                    ret.Log = ret.GetLog();
                }
            }
            return ret;
        }
        /// <summary>
        /// Looks up rows by KODU and reloads each through OkuId, returning the last one found or an
        /// empty object when none match.
        /// </summary>
        public NumCaddeDetayCL OkuKey(long kodu)
        {
            NumCaddeDetayCL ret = new NumCaddeDetayCL();
            string strSql = "Select * FROM NUMCADDEDETAY WHERE ID > 0 AND KODU > 0 " +
                          " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (var index = 0; index < dt.Rows.Count; index++)
                {
                    ret = OkuId(ObjeDonustur.KentLong(dt.Rows[index]["ID"]));
                }
            }
            return ret;
        }
        public long OkuSonKod()
        {
            NumCaddeDetayCL ret = new NumCaddeDetayCL();
            long retLong = 0;
            // The next code is one above the current maximum, for example 4 when the largest KODU
            // is 3.
            string strSql = "Select MAX(KODU)+1 AS SONKODU FROM NUMCADDEDETAY WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
                retLong = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return retLong;
        }
        /// <summary>
        /// The passed object is stamped with the request's log number, link, user and time and is
        /// itself returned, so the caller's instance changes too.
        /// </summary>
        public NumCaddeDetayCL Kayit(NumCaddeDetayCL paramCaddeDetay, ServisIstek paramIstek)
        {
            string strSql = "";
            NumCaddeDetayCL ret = new NumCaddeDetayCL();
         
            ret = new NumCaddeDetayCL();
            ret = paramCaddeDetay;
            ret.SetDegisenler(ret.LogIslemNo = paramCaddeDetay.LogIslemNo);
            ret.SetDegisenler(ret.LinkId = paramIstek.LinkNo);
            ret.SetDegisenler(ret.SonKayitKullaniciId = paramIstek.KullaniciId);
            ret.SetDegisenler(ret.SonKayitTarihi = paramIstek.SistemTarih.KentDate());
            ret.SetDegisenler(ret.LinkId = paramIstek.LinkNo);
            // The creation columns are passed to SetDegisenlerBosalt; for a new row they are
            // supplied directly in the column list given to VtDorlezaId.
            ret.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ret.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ret.KayitEdildimi = false;
            // ret is the same object as paramCaddeDetay, so this test reads the caller's
            // KayitVarmi just as the street save does.
            if (!ret.KayitVarmi)
            {
                if (ret.Id.KentLong() == 0)
                {
                    // Unlike the street save, this call passes IdArttirKeySabit with NUMCADDEID
                    // and NUMCSBMID as key columns and takes back only the new ID; the key values
                    // stay as the caller set them.
                    KentIdReturn kid = new KentIdReturn();
                    // Tablo ismi, pkcolumn (ad, value)
                    kid = VtIslem.VtDorlezaId("NUMCADDEDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                        new List<KentColumn>() { new KentColumn() { ColAd = "NUMCADDEID", ColValue = ret.NumCaddeId },
                                            new KentColumn() { ColAd = "NUMCSBMID", ColValue = ret.NumCsbmId }},
                                            new List<KentColumn>() {
                                                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramCaddeDetay.LogIslemNo } });
                    // The new ID is set before GetUpdate, so the update is built for the row just
                    // created.
                    ret.SetDegisenler(ret.Id = kid.PkValue);                 
                }
            }
            // Runs for new and existing rows alike; KayitEdildimi turns true only if no exception
            // is thrown.
            strSql = ret.GetUpdate();
            VtIslem.ExecuteNonQuery(strSql);
            ret.KayitEdildimi = true;
            return ret;
        }
      
        /// <summary>
        /// Deletes a row by ID; an ID of zero or less returns an empty object with neither flag
        /// set.
        /// </summary>
        public NumCaddeDetayCL Iptal(NumCaddeDetayCL paramIl, ServisIstek paramIstek)
        {
            string strSql = "";
            NumCaddeDetayCL ret = new NumCaddeDetayCL();
            if (paramIl.Id.KentLong() > 0)
            {
                // Reading the row first lets a failure return the stored values along with
                // SonucAciklama.
                ret = OkuId(paramIl.Id);
                // The update and delete commit together only if Complete is reached; each catch
                // leaves without completing the scope.
                using (TransactionScope tScope = new TransactionScope())
                {
                    try
                    {
                        strSql = @"UPDATE NUMCADDEDETAY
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
                        // A failed audit update returns the raw Oracle message and skips the
                        // delete.
                        ret.SonucAciklama = err.Message;
                        tScope.Dispose();
                        return ret;
                    }
                    try
                    {
                        strSql = "Delete FROM NUMCADDEDETAY WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIl.Id);
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException err)
                    {
                        // Delete errors are translated by Oracle error number, with a fixed
                        // message when no translation exists.
                        ret.SonucAciklama = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                        tScope.Dispose();
                        return ret;
                    }
                    tScope.Complete();
                }
                // Success returns a new empty object flagged IptalEdildimi.
                ret = new NumCaddeDetayCL();
                ret.IptalEdildimi = true;
            }
            return ret;
        }
    }
}
