/*
 * Merges one street into another by moving every reference from the old id (eskiId) to the new id
 * (yeniId), then cancelling the old street. Kayit first reads the price rows of both streets and
 * the buildings to move, optionally limited by a sicil code range. It then repoints buildings,
 * building price links and service records, and merges or repoints the price rows. Finally it
 * calls NumCsbmCI.Iptal on the old street. All writes share one islemNo, user id and system date,
 * and they run inside an outer TransactionScope that is completed only after every step has
 * succeeded.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using Oracle.DataAccess.Client;
using System.Data;
using System.Transactions;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.WS.CVt;
using BelmeRo.Lib.Vt;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem; 
using Numarataj.Lib.CInterface;
using BelmeRo.WS.CIslem;

namespace Numarataj.WS.NumaratajServis
{
    public class NumSokakBirlestirmeSV : INumSokakBirlestirmeSV
    {

        /// <summary>
        /// Returns an empty SokakBirlestirmeType on success; on any failure it returns early with
        /// IslemSonuc set to true and the message in IslemSonucAciklama.
        /// </summary>
        public SokakBirlestirmeType Kayit(SokakBirlestirmeType paramIslem)
        {
            // One tick-based number is stamped as LOGISLEMNO on every row this merge writes and on
            // the cancelled street, so the whole merge can be found by a single value.
            string islemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            SokakBirlestirmeType ret = new SokakBirlestirmeType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Both price-row queries run before the transaction starts; the old street's IDs are
            // kept for the per-row delete loop, and the new street's result is used only for its
            // row count.
            string sqlString = "SELECT ID FROM SBTMAHALLECSBMFIYATLARI WHERE NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(paramIslem.eskiId);
            DataTable dtSBTParcelCadde = VtIslem.ExecuteReader (sqlString);

            sqlString = "SELECT ID  FROM SBTMAHALLECSBMFIYATLARI WHERE NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(paramIslem.yeniId);
            DataTable dtSBTParcelCaddeYeni = VtIslem.ExecuteReader(sqlString);


            // Because NUMBINA is joined to its independent units and their declarations, one
            // building can come back once for each joined row, so the same ID may be updated
            // several times with identical values.
            sqlString = @"SELECT BI.* from NUMBINA BI LEFT JOIN NUMBAGIMSIZBOLUM BB ON BI.ID = BB.NUMBINAID
            LEFT JOIN V_BVKBEYAN B  ON BB.ID = B.NUMBAGIMSIZBOLUMID
            WHERE BI.NUMCSBMID = " + SqlVtIslem.SqlKolonEkle(paramIslem.eskiId);

            // Each bound is added only when it is positive, so passing zero leaves that side open.
            // For example, 100 and 0 select sicil codes of 100 and above. When a bound is present,
            // only buildings with a joined declaration in range are moved.
            if (paramIslem.BslSicilKodu > 0) sqlString += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(paramIslem.BslSicilKodu);           
            if (paramIslem.BtsSicilKodu > 0) sqlString += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(paramIslem.BtsSicilKodu);

            DataTable dtBina = VtIslem.ExecuteReader(sqlString);

            // Every early return below leaves this using block without anaScope.Complete, so the
            // ambient transaction is aborted instead of committed.
            using (TransactionScope anaScope = new TransactionScope())
            {

            // Buildings are updated one ID at a time; the first failing statement stops the merge
            // and reports that exception's message.
            foreach (DataRow row in dtBina.Rows)
            {
                sqlString = "UPDATE NUMBINA SET NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(paramIslem.yeniId) +
                    ", SONKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) +
                    ", SONKAYITTARIHI=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih) +
                    ", LOGISLEMNO=" + SqlVtIslem.SqlKolonEkle(islemNo) +
                    " WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(row["ID"]));

                try
                {                    
                    VtIslem.ExecuteNonQuery(sqlString);
                }
                catch (Exception ex)
                {
                    ret.IslemSonuc = true;
                    ret.IslemSonucAciklama = ex.Message;
                    return ret;
                }
            }           

            // This step covers buildings whose price link points to the old street, under the same
            // sicil code bounds; the query is run only after the NUMCSBMID updates above.
            sqlString = @"SELECT BI.* from NUMBINA BI LEFT JOIN NUMBAGIMSIZBOLUM BB ON BI.ID = BB.NUMBINAID
            LEFT JOIN V_BVKBEYAN B  ON BB.ID = B.NUMBAGIMSIZBOLUMID
            WHERE BI.EMLAKFIYATCSBMID = " + SqlVtIslem.SqlKolonEkle(paramIslem.eskiId);

            if (paramIslem.BslSicilKodu > 0) sqlString += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(paramIslem.BslSicilKodu);
            if (paramIslem.BtsSicilKodu > 0) sqlString += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(paramIslem.BtsSicilKodu);

            dtBina = VtIslem.ExecuteReader(sqlString);

            foreach (DataRow row in dtBina.Rows)
            {
                sqlString = "UPDATE NUMBINA SET EMLAKFIYATCSBMID=" + SqlVtIslem.SqlKolonEkle(paramIslem.yeniId) +
                    ", SONKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) +
                    ", SONKAYITTARIHI=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih) +
                    ", LOGISLEMNO=" + SqlVtIslem.SqlKolonEkle(islemNo) +
                    " WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(row["ID"]));

                try
                {
                    VtIslem.ExecuteNonQuery(sqlString);
                }
                catch (Exception ex)
                {
                    ret.IslemSonuc = true;
                    ret.IslemSonucAciklama = ex.Message;
                    return ret;
                }
            }

            // Service records are moved with no sicil code filter, so every HZMKAYIT row of the
            // old street is repointed.
            sqlString = "SELECT * FROM HZMKAYIT H  WHERE NUMCSBMID= " + SqlVtIslem.SqlKolonEkle(paramIslem.eskiId);
            
            DataTable dtHzmKayit = VtIslem.ExecuteReader(sqlString);
            foreach (DataRow row in dtHzmKayit.Rows)
            {
                sqlString = "UPDATE HZMKAYIT SET NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(paramIslem.yeniId) +
                    ", SONKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) +
                    ", SONKAYITTARIHI=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih) +
                    ", LOGISLEMNO=" + SqlVtIslem.SqlKolonEkle(islemNo) +
                    " WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(row["ID"]));
                try
                {
                    VtIslem.ExecuteNonQuery(sqlString);
                }
                catch (Exception ex)
                {
                    ret.IslemSonuc = true;
                    ret.IslemSonucAciklama = ex.Message;
                    return ret;
                }
            }


            // When the new street has no price rows, the old street's rows are repointed in one
            // statement; when it already has rows, the old rows are deleted one by one and the new
            // street's own rows are kept.
            if (dtSBTParcelCaddeYeni.Rows.Count == 0)
            {
                sqlString = "UPDATE SBTMAHALLECSBMFIYATLARI SET NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(paramIslem.yeniId) +
                ", SONKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) +
                ", SONKAYITTARIHI=" + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih) +
                ", LOGISLEMNO=" + SqlVtIslem.SqlKolonEkle(islemNo) +
                " WHERE NUMCSBMID = " + SqlVtIslem.SqlKolonEkle(paramIslem.eskiId);
                try
                {
                    VtIslem.ExecuteNonQuery(sqlString);
                }
                catch (Exception ex)
                {
                    ret.IslemSonuc = true;
                    ret.IslemSonucAciklama = ex.Message;
                    return ret;
                }
            }

            else
            {

                foreach (DataRow row in dtSBTParcelCadde.Rows)
                {
                    // The inner scope is created with default options, so it joins the outer
                    // transaction rather than starting its own; disposing it without Complete
                    // aborts the whole merge.
                    using (TransactionScope scope = new TransactionScope())
                    {
                        

                        try
                        {
                            // Before each delete, the old row is stamped with the merge's islemNo,
                            // user and date, so the last values written to that row belong to this
                            // operation.
                            sqlString = string.Format(@"UPDATE SBTMAHALLECSBMFIYATLARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(row["ID"])),
                                        SqlVtIslem.SqlKolonEkle(islemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(sqlString);
                        }
                        catch (OracleException sqlex)
                        {
                            ret.IslemSonuc = true;
                            ret.IslemSonucAciklama = sqlex.Message;
                            scope.Dispose();
                            return ret;
                        }
                        try
                        {
                            sqlString = "DELETE SBTMAHALLECSBMFIYATLARI WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(row["ID"]));
                            VtIslem.ExecuteNonQuery(sqlString);
                        }
                        catch (Exception ex)
                        {
                            ret.IslemSonuc = true;
                            ret.IslemSonucAciklama = ex.Message;
                            scope.Dispose();
                            return ret;
                        }                        
                        scope.Complete();
                    }
                }
            }

             
            // The empty NumCsbmCL created here is replaced at once by the record read for eskiId.
            NumCsbmCL cl = new NumCsbmCL();

            cl = new NumCsbmCI().OkuId(paramIslem.eskiId);
            // The cancelled street is given the same islemNo as the moved rows.
            cl.LogIslemNo = islemNo;
            cl = new NumCsbmCI().Iptal(cl, paramIslem.ServisKontrol);
            // A non-empty SonucAciklama from Iptal is treated as failure: the merge returns with
            // that message and anaScope is never completed.
            if (cl.SonucAciklama.Length > 0)
            {
                ret.IslemSonuc = true;
                ret.IslemSonucAciklama = cl.SonucAciklama;
                return ret;
            }
            // Reached only when every update, delete and the cancellation have succeeded; this is
            // the single point where the merge's writes are allowed to commit.
            anaScope.Complete();
            return ret;
            }
        }
    }
}
