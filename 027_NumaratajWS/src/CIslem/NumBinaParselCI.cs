/*
 * Handles NUMBINAPARSEL rows, which hold year, ada, parsel and pafta values grouped by NUMBINAID.
 * ParselDoldur lists the rows of one NUMBINAID by year in a DataSet, and OkuId maps a single row
 * onto a NumBinaParselCL. Kayit gets a new record an Id through VtDorlezaId before running the
 * statement built by GetUpdate. Iptal reads the row with OkuId, then stamps and deletes it inside
 * one TransactionScope. SQL text is built by concatenation with values passed through
 * SqlVtIslem.SqlKolonEkle and run through VtIslem.
 */
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Numarataj.Lib.CLib;
using Oracle.DataAccess.Client;

namespace Numarataj.WS.CIslem
{
    public class NumBinaParselCI
    {
        /// <summary>
        /// Returns every row for paramBinaId ordered by YILI, as the only table of a new DataSet
        /// named NUMBINAPARSEL; no matching rows yield an empty table rather than null.
        /// </summary>
        public DataSet ParselDoldur(long paramBinaId)
        {
            var ds = new DataSet();
            var cmdStr = "SELECT * FROM NUMBINAPARSEL WHERE NUMBINAID=" + SqlVtIslem.SqlKolonEkle(paramBinaId);
            cmdStr += " ORDER BY YILI";
            var dt = VtIslem.ExecuteReader(cmdStr);
            dt.TableName = "NUMBINAPARSEL";
            ds.Tables.Add(dt);
            return ds;
        }


        public NumBinaParselCL OkuId(long id)
        {
            var cl = new NumBinaParselCL();
            var cmdStr = "SELECT * FROM NUMBINAPARSEL WHERE ID=" + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(cmdStr);

            if (dt.Rows.Count > 0)
            {
                // Every returned row is mapped onto the same object, so with several rows the last
                // one's values remain; with no rows KayitVarmi stays unset.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cl.KayitVarmi = true;
                    cl.SetDegisenler(cl.Id = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    cl.SetDegisenler(cl.NumBinaid = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["NUMBINAID"]));
                    cl.SetDegisenler(cl.Yil = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["YILI"]));
                    cl.SetDegisenler(cl.Ada = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ADA"]));
                    cl.SetDegisenler(cl.Parsel = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["PARSEL"]));
                    cl.SetDegisenler(cl.Pafta = Kent.Common.ObjeDonustur.KentString(dt.Rows[i]["PAFTA"]));
                    cl.SetDegisenler(cl.LogIslemNo = Kent.Common.ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    cl.SetDegisenler(cl.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cl.SetDegisenler(cl.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cl.SetDegisenler(cl.LinkId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));

                    // Log is taken from GetLog only after all fields are set, so it reflects the
                    // row as read.
                    cl.Log = cl.GetLog();
                }
            }

            return cl;
        }

        public NumBinaParselCL Kayit(NumBinaParselCL paramBina, ServisIstek paramIstek)
        {
            var cmdStr = "";

            var cl = new NumBinaParselCL();
            cl = new NumBinaParselCL();
            // cl is paramBina itself, which is why the check on paramBina.KayitVarmi and
            // paramBina.Id below sees the values cl holds.
            cl = paramBina;
            cl.SetDegisenler(cl.LogIslemNo = paramBina.LogIslemNo);
            cl.SetDegisenler(cl.LinkId = paramIstek.LinkNo);

            // The last-record user and date are always replaced with the request's user and system
            // date.
            cl.SetDegisenler(cl.SonKayitKullaniciId = paramIstek.KullaniciId);
            cl.SetDegisenler(cl.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));
            cl.SetDegisenler(cl.LinkId = paramIstek.LinkNo);
            // update da inputtaki ilk kullanıcı kower alındı
            cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cl.SetDegisenlerBosalt("ILKKAYITTARIHI");
            cl.KayitEdildimi = false;

            // Example: Id 0 with KayitVarmi false asks for a new Id, while an object filled by
            // OkuId skips straight to the update.
            if (!paramBina.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(paramBina.Id) == 0)
            {
                var kentReturn = new KentIdReturn();
                // The starting values given here are YILI, NUMBINAID, the four audit columns and
                // LOGISLEMNO.
                kentReturn = VtIslem.VtDorlezaId("NUMBINAPARSEL", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>() {
                                           new KentColumn() { ColAd = "YILI", ColValue = cl.Yil },
                                           new KentColumn() { ColAd = "NUMBINAID", ColValue = cl.NumBinaid },                                           
                                           new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue =paramIstek.KullaniciId },
                                           new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                           new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                           new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                           new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramBina.LogIslemNo  }
                                           });
                // The new PkValue becomes Id before GetUpdate builds its statement.
                cl.SetDegisenler(cl.Id = kentReturn.PkValue);
            }
            // Runs for both new and existing records, and KayitEdildimi becomes true only if it
            // returns without throwing.
            cmdStr = cl.GetUpdate();
            VtIslem.ExecuteNonQuery(cmdStr);
            cl.KayitEdildimi = true;

            return cl;
        }
        public NumBinaParselCL Iptal(NumBinaParselCL paramIlce, ServisIstek paramIstek)
        {
            var cmdStr = "";
            var cl = new NumBinaParselCL();
            // An Id of zero or below returns a blank object without touching the table.
            if (Kent.Common.ObjeDonustur.KentLong(paramIlce.Id) > 0)
            {
                // The stored row is read first so a failure below can return it with SonucAciklama
                // set.
                cl = OkuId(paramIlce.Id);
                using (var scope = new TransactionScope())
                {
                    try
                    {
                        // Records the log number, cancelling user and time on the row in the same
                        // scope as the delete that follows.
                        cmdStr = string.Format(@"UPDATE NUMBINAPARSEL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id),
                                             SqlVtIslem.SqlKolonEkle(paramIlce.LogIslemNo),
                                             SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                             SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                             );
                        VtIslem.ExecuteNonQuery(cmdStr);

                    }
                    catch (OracleException ex)
                    {

                        // The raw Oracle message is returned, and the scope is disposed without
                        // Complete, so nothing is committed.
                        cl.SonucAciklama = ex.Message;
                        scope.Dispose();
                        return cl;
                    }
                    try
                    {                       
                        cmdStr = "Delete FROM NUMBINAPARSEL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id);
                        VtIslem.ExecuteNonQuery(cmdStr);
                    }
                    catch (OracleException ex)
                    {

                        // The Oracle error number is turned into text by GetHata, with "İptal
                        // edilemiyor" used when that returns null; the earlier update is not
                        // committed either.
                        cl.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";

                        scope.Dispose();
                        return cl;
                    }
                    // Commits only after both the update and the delete succeeded.
                    scope.Complete();
                }
                // A successful cancel returns a fresh object with IptalEdildimi set instead of the
                // deleted row.
                cl = new NumBinaParselCL();
                cl.IptalEdildimi = true;
            }
            return cl;
        }        
            

    }
}
