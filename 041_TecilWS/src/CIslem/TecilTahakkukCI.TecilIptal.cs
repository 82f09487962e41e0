/*
 * Cancels a deferral header and unwinds the records tied to it, and finds neighbouring deferral
 * headers for record navigation. TecilIptal loads the header and its declaration and refuses when
 * the declaration's view shows collections. It then deletes, in order, the cancellation details
 * and their headers, the installments, the guarantees, the deferral details and the header, and
 * finally the accrual details, accrual header and declaration unless a receipt exists. Before most
 * deletes the row is first stamped with LogIslemNo, user id and system date inside the same
 * TransactionScope. Failures come back as a message string and success as an empty string.
 */
using System;
using System.Data;
using System.Transactions;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Tecil.Lib.CLib;
using BelmeRo.Lib;
using Oracle.DataAccess.Client;
using BireyKurum.WS.CIslem;
using Kent.Common;
using BireyKurum.Lib.CLib;

namespace Tecil.WS.CIslem
{
    /// <summary>
    /// Tecil Bvk Tahakkuk Tecil Servisi
    /// </summary>
    public partial class TecilTahakkukCI
    {
        /// <summary>
        /// Bvk Tahakkuk Tecil Iptal Islemi
        /// </summary>
        /// <param name="pTahakkukTecilBaslik">Tecil.Lib.CLib.BvkTahakkukTecilBaslikCL</param>
        /// <param name="pIstek">CIstek.ServisIstek</param>
        /// <returns>Hata dönerse string; başarılı ise bos döner;</returns>
        public String TecilIptal(Tecil.Lib.CLib.BvkTahakkukTecilBaslikCL pTahakkukTecilBaslik, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            // The log process number comes from the caller's object, while every other value is
            // reread from the database by Id; it is written into each row stamped before deletion
            // below.
            String LogIslemNo = pTahakkukTecilBaslik.LogIslemNo;

            // Result string; it stays empty unless one of the lookup checks sets it, and Oracle
            // errors are returned directly instead of through it, so reaching the end means
            // success.
            string mJsonString = "";
            string sSQL = "";
            DataTable sTumKayitlar = new DataTable();
            Tecil.Lib.CLib.BvkTahakkukTecilBaslikCL mTahakkukTecilBaslik;
            BireyKurum.Lib.CLib.BvkBeyanCL mBeyan;

            // The header is reloaded by Id so the checks and deletes use the stored BeyanId and Id
            // rather than other values carried by the caller's object.
            mTahakkukTecilBaslik = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuId(pTahakkukTecilBaslik.Id);
            if (mTahakkukTecilBaslik.KayitVarmi == false)
            {
                mJsonString = "TahakkukTecilBaslik tanımlı değil(BvkTahakkukTecilCI_TecilIptal)";
                return mJsonString;
            }
            // The declaration must exist because its Id drives the accrual detail query and the
            // final delete further down.
            mBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(mTahakkukTecilBaslik.BeyanId);
            if (mBeyan.KayitVarmi == false)
            {
                mJsonString = "Beyan tanımlı değil(BvkTahakkukTecilCI_TecilIptal)";
                return mJsonString;
            }

            // Without GROUP BY this aggregate returns exactly one row even when the view has no
            // rows for the declaration, which is why Rows[0] below is read without a count check.
            sSQL = " SELECT SUM(V.IPTALTOPLAM) AS IPTAL, SUM(V.TAHSILATTOPLAM) AS TAHSILAT\r\n" +
                   "FROM V_BVKTAHAKKUKTAHSILATDETAY V \r\n" +
                   "WHERE V.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.BeyanId);
            DataTable tt = VtIslem.ExecuteReader(sSQL);
            DataRow dr = tt.Rows[0];
            decimal iptal = ObjeDonustur.KentDecimal(dr["IPTAL"]);
            decimal tahsilat = ObjeDonustur.KentDecimal(dr["TAHSILAT"]);
            // Any positive collection total stops the cancellation before anything is changed; a
            // total of 0.01 returns the message, while 0 lets processing continue. The IPTAL sum
            // is not part of this decision.
            if (tahsilat > 0)
            {
                mJsonString = "Tahsilat var, iptal edilemez(BvkTahakkukTecilCI_TecilIptal)";
                return mJsonString;
            }

            // Collects the cancellation header of each deleted detail so the headers can be
            // removed after their details; the same header id is added once per detail that points
            // to it.
            List<long> mTahakkukIptalBaslikIdListesi = new List<long>();

            // Cancellation details linked to this deferral header are found first; they are
            // removed before the deferral records themselves.
            sSQL = " SELECT ID FROM BVKTAHAKKUKIPTALDETAY\r\n" +
                   "WHERE BVKTAHAKKUKTECILBASLIKID = " +
                   SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id);
            sTumKayitlar = VtIslem.ExecuteReader(sSQL);

            foreach (DataRow dr1 in sTumKayitlar.Rows)
            {
                long mTahakkukIptalDetayId = ObjeDonustur.KentLong(dr1["ID"]);
                // Each row is reread through the cancellation service and processed only when
                // KayitVarmi is true; rows that do not read back are skipped and their header is
                // not collected.
                BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL mTahakkukIptalDetay =
                    new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalDetayOkuId(mTahakkukIptalDetayId);

                if (mTahakkukIptalDetay.KayitVarmi)
                {
                    // Stamp-then-delete pattern: the update records who removed the row and under
                    // which log number, and the delete runs in the same scope. Returning from a
                    // catch leaves the scope without Complete, so that row's update is rolled
                    // back, while scopes completed for earlier rows stay committed.
                    using (TransactionScope tran = new TransactionScope())
                    {
                        try
                        {
                            sSQL = String.Format("UPDATE BVKTAHAKKUKIPTALDETAY\r\n" +
                                                "            SET \r\n" +
                                                "            LOGISLEMNO = {0},\r\n" +
                                                "            SONKAYITKULLANICIID = {1},\r\n" +
                                                "            SONKAYITTARIHI = {2}\r\n" +
                                                "            WHERE ID = " + SqlVtIslem.SqlKolonEkle(mTahakkukIptalDetayId),
                                                        SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                        SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                                        SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                            VtIslem.ExecuteNonQuery(sSQL);
                        }
                        catch (OracleException ex1)
                        {
                            return ex1.Message;
                        }
                        try
                        {
                            sSQL = " DELETE FROM BVKTAHAKKUKIPTALDETAY WHERE ID  = " + SqlVtIslem.SqlKolonEkle(mTahakkukIptalDetayId);
                            VtIslem.ExecuteNonQuery(sSQL);
                        }
                        catch (OracleException ex1)
                        {
                            return ex1.Message;
                        }
                        tran.Complete();
                    }
                    // Added only after the scope has completed, so a header is queued only for a
                    // detail whose delete committed.
                    mTahakkukIptalBaslikIdListesi.Add(mTahakkukIptalDetay.TahakkukIptalBaslikId);
                }
            }

            if (mTahakkukIptalBaslikIdListesi.Count > 0)
            {
                // Duplicate ids are reread each time, and the KayitVarmi check decides whether a
                // header removed in an earlier pass is touched again.
                foreach (long mTahakkukIptalBaslikId in mTahakkukIptalBaslikIdListesi)
                {
                    BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL mTahakkukIptalBaslik = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalBaslikOkuId(mTahakkukIptalBaslikId);
                    if (mTahakkukIptalBaslik.KayitVarmi)
                    {
                        using (TransactionScope tran = new TransactionScope())
                        {
                            try
                            {
                                sSQL = String.Format("UPDATE BVKTAHAKKUKIPTALBASLIK\r\n" +
                                                    "            SET \r\n" +
                                                    "            LOGISLEMNO = {0},\r\n" +
                                                    "            SONKAYITKULLANICIID = {1},\r\n" +
                                                    "            SONKAYITTARIHI = {2}\r\n" +
                                                    "            WHERE ID = " + SqlVtIslem.SqlKolonEkle(mTahakkukIptalBaslik.Id),
                                                            SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                            SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                                            SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                                VtIslem.ExecuteNonQuery(sSQL);
                            }
                            catch (OracleException ex1)
                            {
                                return ex1.Message;
                            }
                            try
                            {
                                sSQL = " DELETE FROM BVKTAHAKKUKIPTALBASLIK WHERE ID  = " + SqlVtIslem.SqlKolonEkle(mTahakkukIptalBaslik.Id);
                                VtIslem.ExecuteNonQuery(sSQL);
                            }
                            catch (OracleException ex1)
                            {
                                return ex1.Message;
                            }
                            tran.Complete();
                        }
                    }
                }
            }

            // Accrual details are detached from the deferral header by setting the link to null,
            // not deleted. This statement runs outside any TransactionScope and outside a try
            // block, so an OracleException here propagates to the caller instead of being returned
            // as a message.
            sSQL = " UPDATE BVKTAHAKKUKDETAY SET\r\n" + "BVKTAHAKKUKTECILBASLIKID = null,\r\n" +
                    "SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",\r\n" +
                    "SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId) + ",\r\n" +
                    "LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(LogIslemNo) + "\r\n" +
                    "WHERE BVKTAHAKKUKTECILBASLIKID = " +
                    SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id);
            VtIslem.ExecuteNonQuery(sSQL);

            // All installment rows of the header are stamped and then deleted together in one
            // scope, selected by the header id rather than row by row.
            using (TransactionScope tran = new TransactionScope())
            {
                try
                {
                    sSQL = String.Format("UPDATE BVKTAHAKKUKTECILTAKSITDETAY\r\n" +
                                        "            SET \r\n" +
                                        "            LOGISLEMNO = {0},\r\n" +
                                        "            SONKAYITKULLANICIID = {1},\r\n" +
                                        "            SONKAYITTARIHI = {2}\r\n" +
                                        "            WHERE BVKTAHAKKUKTECILBASLIKID = " + SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id),
                                        SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException ex1)
                {
                    return ex1.Message;
                }
                try
                {
                    sSQL = "Delete From BVKTAHAKKUKTECILTAKSITDETAY Where BVKTAHAKKUKTECILBASLIKID = " + SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id);
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException ex1)
                {
                    return ex1.Message;
                }
                tran.Complete();
            }

            // Guarantee rows tied to the header follow the same stamp-then-delete pattern in their
            // own scope.
            using (TransactionScope tran = new TransactionScope())
            {
                try
                {
                    sSQL = String.Format("UPDATE BVKTAHAKKUKTECILTEMINAT\r\n" +
                                        "            SET \r\n" +
                                        "            LOGISLEMNO = {0},\r\n" +
                                        "            SONKAYITKULLANICIID = {1},\r\n" +
                                        "            SONKAYITTARIHI = {2}\r\n" +
                                        "            WHERE BVKTAHAKKUKTECILBASLIKID = " + SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id),
                                        SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException ex1)
                {
                    return ex1.Message;
                }
                try
                {
                    sSQL = " DELETE FROM BVKTAHAKKUKTECILTEMINAT WHERE BVKTAHAKKUKTECILBASLIKID  = " + SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id);
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException ex1)
                {
                    return ex1.Message;
                }
                tran.Complete();
            }

            // Deferral detail rows are deleted one by one after an existence check, with no stamp
            // update and no TransactionScope, unlike the tables handled above.
            sSQL = " SELECT ID FROM BVKTAHAKKUKTECILDETAY\r\n" +
                   "WHERE BVKTAHAKKUKTECILBASLIKID = " +
                   SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id);
            sTumKayitlar = VtIslem.ExecuteReader(sSQL);

            foreach (DataRow dr2 in sTumKayitlar.Rows)
            {
                long mTecilDetayId = ObjeDonustur.KentLong(dr2["ID"]);
                Tecil.Lib.CLib.BvkTahakkukTecilDetayCL mTahakkukTecilDetay = new BvkTahakkukTecilCI().TahakkukTecilDetayOkuId(mTecilDetayId);
                if (mTahakkukTecilDetay.KayitVarmi)
                {
                    sSQL = " DELETE FROM BVKTAHAKKUKTECILDETAY WHERE ID  = " + SqlVtIslem.SqlKolonEkle(mTecilDetayId);
                    VtIslem.ExecuteNonQuery(sSQL);
                }
            }

            // The deferral header itself is removed only after its cancellation records,
            // installments, guarantees and details, and after the accrual details were detached
            // from it.
            using (TransactionScope tran = new TransactionScope())
            {
                try
                {
                    sSQL = String.Format("UPDATE BVKTAHAKKUKTECILBASLIK\r\n" +
                                        "            SET \r\n" +
                                        "            LOGISLEMNO = {0},\r\n" +
                                        "            SONKAYITKULLANICIID = {1},\r\n" +
                                        "            SONKAYITTARIHI = {2}\r\n" +
                                        "            WHERE ID = " + SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id),
                                        SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException ex1)
                {
                    return ex1.Message;
                }
                try
                {
                    sSQL = " DELETE FROM BVKTAHAKKUKTECILBASLIK WHERE ID  = " + SqlVtIslem.SqlKolonEkle(mTahakkukTecilBaslik.Id);
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException ex1)
                {
                    return ex1.Message;
                }
                tran.Complete();
            }

            Tecil.Lib.CLib.TecilGenelParametreCL mTecilGenelParametre = new TecilGenelParametreCI().Oku();
            long mVergiKalemiIdTecil = ObjeDonustur.KentLong(mTecilGenelParametre.VergiKalemiIdTecil);
            long mVergiKalemiIdTecilFaizi = ObjeDonustur.KentLong(mTecilGenelParametre.VergiKalemiIdTecilFaizi);
            long mVergiKalemiIdTecilTefeUfe = ObjeDonustur.KentLong(mTecilGenelParametre.VergiKalemiIdTecilTefeUfe);


            // Holds the accrual header id of the last existing detail in the loop below; 0 means
            // no detail was found, and then nothing at the header level is deleted.
            long mBvkTahakkukBaslikId = 0;

            // The left join yields, per accrual detail of the declaration, the matching receipt
            // detail's BVKTAHAKKUKDETAYID, or 0 through NVL when no receipt row exists; a detail
            // with several receipt rows appears once per row.
            sSQL = "  SELECT V.BVKTAHAKKUKDETAYID,NVL(T.BVKTAHAKKUKDETAYID,0) TAHSILAT FROM V_BVKTAHAKKUKDETAY V\r\n" +
                   "LEFT JOIN BVKTAHSILATMAKBUZDETAY T ON V.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID\r\n" +
                   "WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(mBeyan.Id);


            sTumKayitlar = VtIslem.ExecuteReader(sSQL);

            // Set to 1 once any detail has a receipt row and never reset; while it is 1 the
            // accrual header and the declaration are not deleted.
            int mTahsilatVarmi = 0;

            foreach (DataRow dr2 in sTumKayitlar.Rows)
            {
                long mBvkTahakkukDetayId = ObjeDonustur.KentLong(dr2["BVKTAHAKKUKDETAYID"]);
                long mTahsilat = ObjeDonustur.KentLong(dr2["TAHSILAT"]);

                BireyKurum.Lib.CLib.BvkTahakkukDetayCL mTahakkukDetay =
                    new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukDetayOkuId(mBvkTahakkukDetayId);
                if (mTahakkukDetay.KayitVarmi)
                {
                    using (TransactionScope tran = new TransactionScope())
                    {
                        // Example: detail 501 without a receipt gives TAHSILAT 0 and is stamped
                        // and deleted; detail 502 with a receipt gives TAHSILAT 502, so it is kept
                        // with TUTAR, KDV and TOPLAM set to 0 and the flag is raised.
                        if (mTahsilat == 0)
                        {
                            try
                            {
                                sSQL = String.Format("UPDATE BVKTAHAKKUKDETAY\r\n" +
                                                    "            SET \r\n" +
                                                    "            LOGISLEMNO = {0},\r\n" +
                                                    "            SONKAYITKULLANICIID = {1},\r\n" +
                                                    "            SONKAYITTARIHI = {2}\r\n" +
                                                    "            WHERE ID = " + SqlVtIslem.SqlKolonEkle(mBvkTahakkukDetayId),
                                                            SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                            SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                                            SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                                VtIslem.ExecuteNonQuery(sSQL);
                            }
                            catch (OracleException ex1)
                            {
                                return ex1.Message;
                            }
                            try
                            {
                                sSQL = " DELETE FROM BVKTAHAKKUKDETAY WHERE ID  = " + SqlVtIslem.SqlKolonEkle(mBvkTahakkukDetayId);
                                VtIslem.ExecuteNonQuery(sSQL);
                            }
                            catch (OracleException ex1)
                            {
                                return ex1.Message;
                            }
                            tran.Complete();
                        }
                        else
                        {
                            try
                            {
                                // This branch writes only the amounts, without the log number,
                                // user or date stamp used in the delete branch.
                                sSQL = " UPDATE BVKTAHAKKUKDETAY SET TUTAR=0,KDV=0,TOPLAM=0 WHERE ID  =  " + SqlVtIslem.SqlKolonEkle(mBvkTahakkukDetayId);
                                VtIslem.ExecuteNonQuery(sSQL);
                            }
                            catch (OracleException ex1)
                            {
                                return ex1.Message;
                            }
                            mTahsilatVarmi = 1;
                            tran.Complete();
                        }
                    }
                    // Overwritten on every existing row, so when details belong to several accrual
                    // headers only the header of the last row read is considered below.
                    mBvkTahakkukBaslikId = mTahakkukDetay.TahakkukBaslikId;
                }
            }

            // The accrual header is deleted only when at least one detail was processed and none
            // of them had a receipt row.
            if (mBvkTahakkukBaslikId > 0 && mTahsilatVarmi == 0)
            {
                BireyKurum.Lib.CLib.BvkTahakkukBaslikCL mTahakkukBaslik =
                    new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukBaslikOkuId(mBvkTahakkukBaslikId);
                if (mTahakkukBaslik.KayitVarmi)
                {
                    using (TransactionScope tran = new TransactionScope())
                    {
                        try
                        {
                            sSQL = String.Format("UPDATE BVKTAHAKKUKBASLIK\r\n" +
                                                "            SET \r\n" +
                                                "            LOGISLEMNO = {0},\r\n" +
                                                "            SONKAYITKULLANICIID = {1},\r\n" +
                                                "            SONKAYITTARIHI = {2}\r\n" +
                                                "            WHERE ID = " + SqlVtIslem.SqlKolonEkle(mTahakkukBaslik.Id),
                                                        SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                        SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                                        SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                            VtIslem.ExecuteNonQuery(sSQL);
                        }
                        catch (OracleException ex1)
                        {
                            return ex1.Message;
                        }
                        try
                        {
                            sSQL = " DELETE FROM BVKTAHAKKUKBASLIK WHERE ID  = " + SqlVtIslem.SqlKolonEkle(mTahakkukBaslik.Id);
                            VtIslem.ExecuteNonQuery(sSQL);
                        }
                        catch (OracleException ex1)
                        {
                            return ex1.Message;
                        }
                        tran.Complete();
                    }
                }
            }

            // The declaration is deleted under the same receipt condition as the header; when a
            // receipt exists it remains, together with its zeroed detail rows.
            if (mTahsilatVarmi == 0)
            {
                using (TransactionScope tran = new TransactionScope())
                {
                    try
                    {
                        sSQL = String.Format("UPDATE BVKBEYAN\r\n" +
                                            "            SET \r\n" +
                                            "            LOGISLEMNO = {0},\r\n" +
                                            "            SONKAYITKULLANICIID = {1},\r\n" +
                                            "            SONKAYITTARIHI = {2}\r\n" +
                                            "            WHERE ID = " + SqlVtIslem.SqlKolonEkle(mBeyan.Id),
                                                SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                                SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sSQL);
                    }
                    catch (OracleException ex1)
                    {
                        return ex1.Message;
                    }
                    try
                    {
                        sSQL = " DELETE FROM BVKBEYAN WHERE ID  = " + SqlVtIslem.SqlKolonEkle(mBeyan.Id);
                        VtIslem.ExecuteNonQuery(sSQL);
                    }
                    catch (OracleException ex1)
                    {
                        return ex1.Message;
                    }
                    tran.Complete();
                }
            }
            // Empty at this point, since only the early exits assign a text.
            return mJsonString;
        }

        /// <summary>
        /// Kaydin konumlanmasi saglanir.
        /// </summary>
        /// <param name="paramIslemTuru">İşlem</param>
        /// <param name="tecilTipi">Tecil Tipi</param>
        /// <param name="sicilKodu">Mukellef Kodu</param>
        /// <param name="islemNo">Kayit No</param>
        /// <returns>Kayit No</returns>
        public long KayitKonumlan(string paramIslemTuru, int tecilTipi, long sicilKodu, long islemNo)
        {
            // Holds the ID of the found header despite its name, and stays 0 when the query
            // returns no row.
            long recordCount = 0;
            string strSQL = "";
            DataTable dsSelect = null;

            // KAYITONCEKI finds the nearest earlier header of the same deferral type: same sicil
            // code with a smaller process number, or a smaller sicil code, sorted descending so
            // the first row is the closest. Example: from sicil 100, process 5, a row (100, 4)
            // comes before (99, 20).
            if (paramIslemTuru == "KAYITONCEKI")
            {
                strSQL += " SELECT T.ID ";
                // Headers are joined to BVKSICIL through BVKSICILID so positioning follows the
                // sicil KODU, not the header's own Id.
                strSQL += " FROM BVKTAHAKKUKTECILBASLIK T, BVKSICIL S ";
                strSQL += " WHERE T.TECILTIPI = " + SqlVtIslem.SqlKolonEkle(tecilTipi);
                strSQL += "      AND T.BVKSICILID = S.ID ";
                strSQL += "      AND ( ";
                strSQL += "          ( S.KODU = " + SqlVtIslem.SqlKolonEkle(sicilKodu) + " AND T.ISLEMNO < " + SqlVtIslem.SqlKolonEkle(islemNo) + " )  OR ";
                strSQL += "          ( S.KODU < " + SqlVtIslem.SqlKolonEkle(sicilKodu) + " ) ";
                strSQL += "        ) ";
                strSQL += " ORDER BY S.KODU DESC, T.ISLEMNO DESC";
            }
            // KAYITSONRAKI mirrors the previous case: same code with a larger process number, or a
            // larger code, sorted ascending. Example: from sicil 100, process 5, a row (100, 6)
            // comes before (101, 1).
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                strSQL += " SELECT T.ID ";
                strSQL += " FROM BVKTAHAKKUKTECILBASLIK T, BVKSICIL S ";
                strSQL += " WHERE T.TECILTIPI = " + SqlVtIslem.SqlKolonEkle(tecilTipi);
                strSQL += "      AND T.BVKSICILID = S.ID ";
                strSQL += "      AND ( ";
                strSQL += "          ( S.KODU = " + SqlVtIslem.SqlKolonEkle(sicilKodu) + " AND T.ISLEMNO > " + SqlVtIslem.SqlKolonEkle(islemNo) + " )  OR ";
                strSQL += "          ( S.KODU > " + SqlVtIslem.SqlKolonEkle(sicilKodu) + " ) ";
                strSQL += "        ) ";
                strSQL += " ORDER BY S.KODU, T.ISLEMNO ";
            }

            dsSelect = null;
            dsSelect = VtIslem.ExecuteReader(strSQL);
            if (dsSelect.Rows.Count > 0)
            {
                // Only the first row of the sorted result is used; that row is the closest
                // neighbour in the chosen direction.
                recordCount = ObjeDonustur.KentLong(dsSelect.Rows[0]["ID"]);
            }

            return recordCount;
        }
    }
}
