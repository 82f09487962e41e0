/*
 * Reads, lists, saves and deletes rows of the SBTCEZAMADDESI table, with each row mapped onto an
 * SbtCezaMaddesiCL record. Most reads filter on ID > 0 AND KODU > 0, so rows with a non-positive
 * key or code are skipped. OkuKey and Liste only locate IDs and then call OkuId, so all
 * column-to-property mapping happens in one method. Kayit stamps audit fields from the ServisIstek
 * and gets ID and KODU from VtIslem.VtDorlezaId when the record is new. It then writes the record
 * with its own GetUpdate statement. Iptal stamps the audit columns and deletes the row inside one
 * TransactionScope.
 */
using System;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtCezaMaddesiCI
    {
        /// <summary>
        /// When no row matches, the returned record is new and KayitVarmi is not set to true, so
        /// callers test KayitVarmi rather than null. Every value is assigned inside a SetDegisenler
        /// call.
        /// </summary>
        public SbtCezaMaddesiCL OkuId(long id)
        {
            SbtCezaMaddesiCL oKayit = new SbtCezaMaddesiCL();
            string query = "Select * FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = VtIslem.ExecuteReader(query);
            // Only the first row is mapped.
            if (dt.Rows.Count > 0)
            {
                oKayit.KayitVarmi = true;
                oKayit.SetDegisenler(oKayit.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                oKayit.SetDegisenler(oKayit.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                oKayit.SetDegisenler(oKayit.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));

                oKayit.SetDegisenler(oKayit.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));

                oKayit.SetDegisenler(oKayit.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                oKayit.SetDegisenler(oKayit.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                oKayit.SetDegisenler(oKayit.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                oKayit.SetDegisenler(oKayit.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                oKayit.SetDegisenler(oKayit.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                // GetLog is called after every field is assigned; moving it up would run it on a
                // partly filled record.
                oKayit.Log = oKayit.GetLog();
            }
            return oKayit;
        }

        /// <summary>
        /// Finds the ID for a KODU and reloads it through OkuId, so the result is mapped like an ID
        /// read. If several rows share the code, the first row's ID is used. With no match, the
        /// empty record is returned.
        /// </summary>
        public SbtCezaMaddesiCL OkuKey(long kodu)
        {
            SbtCezaMaddesiCL oKayit = new SbtCezaMaddesiCL();
            string query = "Select * FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                oKayit = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return oKayit;
        }
        /// <summary>
        /// Returns the highest positive KODU. MAX returns one row even when no rows match, and its
        /// value is then null, so the result is whatever KentLong makes of that null.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKod = 0;

            string query = "Select MAX(KODU) AS SONKODU FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0) sonKod = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return sonKod;
        }
        /// <summary>
        /// Works on the caller's object itself: the same instance is changed and returned, so the
        /// caller sees the new Id, Kodu and flags.
        /// </summary>
        public SbtCezaMaddesiCL Kayit(SbtCezaMaddesiCL paramCezaMaddesi, ServisIstek paramIstek)
        {
            string query = "";
            SbtCezaMaddesiCL oKayit = new SbtCezaMaddesiCL();

            oKayit = paramCezaMaddesi;
            oKayit.SetDegisenler(oKayit.LinkId = paramIstek.LinkNo);
            oKayit.SetDegisenler(oKayit.SonKayitKullaniciId = paramIstek.KullaniciId);
            oKayit.SetDegisenler(oKayit.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record audit columns go to SetDegisenlerBosalt after the last-record ones
            // are set. For a new row, their values are supplied to VtDorlezaId below instead.
            oKayit.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            oKayit.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi becomes true only after the write has run; if ExecuteNonQuery throws,
            // the exception leaves the method with the flag still false.
            oKayit.KayitEdildimi = false;
            // A row is created only when the record was not loaded and has no Id. For example, a
            // record built from scratch with Id 0 comes here, while one returned by OkuId goes
            // straight to the update.
            if (!oKayit.KayitVarmi && ObjeDonustur.KentLong(oKayit.Id) == 0)
            {
                KentIdReturn kn = new KentIdReturn();
                // VtDorlezaId gets the table, the ID column starting at 0, the IdArttirKeyArttir
                // mode, KODU with the caller's value, and the audit and LOGISLEMNO columns to
                // fill. Its PkValue and UiValue are then taken as Id and Kodu.
                kn = VtIslem.VtDorlezaId("SBTCEZAMADDESI",
                                  new KentColumn { ColAd = "ID", ColValue = 0 },
                                  KentIdIslemTuru.IdArttirKeyArttir,
                                  new List<KentColumn> { 
                                                         new KentColumn { ColAd = "KODU", ColValue = oKayit.Kodu}
                                                        }, 
                                  new List<KentColumn> { 
                                                         new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                         new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue= paramIstek.SistemTarih},
                                                         new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                         new KentColumn { ColAd = "SONKAYITTARIHI", ColValue= paramIstek.SistemTarih},
                                                         new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramCezaMaddesi.LogIslemNo},
                                                        }
                                                    );
                oKayit.SetDegisenler(oKayit.Id = kn.PkValue);
                // Kodu is replaced with UiValue, so the stored code may differ from the one the
                // caller sent.
                oKayit.SetDegisenler(oKayit.Kodu = ObjeDonustur.KentLong(kn.UiValue));
            }
            // New and existing records both end here, with the statement built by GetUpdate after
            // Id is known.
            query = oKayit.GetUpdate();
            VtIslem.ExecuteNonQuery(query);
            oKayit.KayitEdildimi = true;
            return oKayit;
        }

        /// <summary>
        /// With Id 0 or less, nothing runs and an empty record is returned. On success, the result
        /// is a fresh record with IptalEdildimi true. On failure, it is the record read beforehand,
        /// with SonucAciklama holding the error.
        /// </summary>
        public SbtCezaMaddesiCL Iptal(SbtCezaMaddesiCL paramCezaMaddesi, ServisIstek paramIstek)
        {
            string query = "";
            SbtCezaMaddesiCL oReturn = new SbtCezaMaddesiCL();
            if (ObjeDonustur.KentLong(paramCezaMaddesi.Id) > 0)
            {
                // The row is read first, so a failure can return it with its fields filled.
                oReturn = OkuId(paramCezaMaddesi.Id);
                // The audit UPDATE and the DELETE share one scope. If Complete is not reached, the
                // scope ends without committing, so the stamp is not kept when the delete fails.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // The WHERE value is concatenated into the format string; {0} to {2} take
                        // the log number, user and date.
                        query = string.Format(@"UPDATE SBTCEZAMADDESI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramCezaMaddesi.Id), SqlVtIslem.SqlKolonEkle(paramCezaMaddesi.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        // An UPDATE failure returns the raw Oracle message.
                        oReturn.SonucAciklama = ex.Message;
                        ts.Dispose();
                        return oReturn;
                    }

                    try
                    {
                        query = "Delete FROM SBTCEZAMADDESI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramCezaMaddesi.Id);
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException ex)
                    {
                        // A DELETE failure is translated from the Oracle error number by
                        // KentHata.GetHata, falling back to the fixed text when that returns null.
                        oReturn.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return oReturn;
                    }
                    ts.Complete();
                }
                // The record read earlier is discarded, so a successful caller gets only
                // IptalEdildimi true.
                oReturn = new SbtCezaMaddesiCL();
                oReturn.IptalEdildimi = true;
            }
            return oReturn;
        }

        /// <summary>
        /// Finds a KODU for record navigation: KAYITILK gives the smallest, KAYITSON the largest,
        /// KAYITONCEKI the largest below paramKodu and KAYITSONRAKI the smallest above it. For
        /// example, with codes 3, 7 and 9 and paramKodu 7, KAYITONCEKI gives 3 and KAYITSONRAKI
        /// gives 9. Only Kodu and KayitVarmi are set.
        /// </summary>
        public SbtCezaMaddesiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtCezaMaddesiCL oReturn = new SbtCezaMaddesiCL();
            string query = "";
            if (paramIslemTuru == "KAYITILK") query = "Select MIN(KODU) AS KODU FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") query = "Select MAX(KODU) AS KODU FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") query = "Select MIN(KODU) AS KODU FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") query = "Select MAX(KODU) AS KODU FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > 0 ";
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                oReturn.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                // KayitVarmi is set only for a positive code. Moving past either end (for example
                // KAYITONCEKI from 3 in the set above) aggregates over no rows and does not set
                // it.
                if (oReturn.Kodu > 0) oReturn.KayitVarmi = true;
            }
            return oReturn;
        }
        /// <summary>
        /// paramAramaTuru chooses the filter. Type 1 lists codes from paramKodu upward, or all
        /// codes when paramKodu is 0, ordered by KODU. Type 2 keeps names starting with paramAdi
        /// and type 3 keeps names containing it, both ignoring case and ordered by ADI. Any other
        /// value returns every row with no ORDER BY. paramAdi must be non-null for types 2 and 3
        /// because its Length is read.
        /// </summary>
        public List<SbtCezaMaddesiCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtCezaMaddesiCL> oReturn = new List<SbtCezaMaddesiCL>();
            SbtCezaMaddesiCL oItem = new SbtCezaMaddesiCL();

            int pAramaTuru = paramAramaTuru;
            long pKodu = paramKodu;
            string pAdi = paramAdi; 

            int length = 0;
            string query = "Select ID FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > 0 ";
            if (pAramaTuru == 1)
            {
                if (pKodu > 0) query = query + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(pKodu);
                query = query + " ORDER BY KODU";
            }
            if (pAramaTuru == 2)
            {
                if (pAdi.Length > 0)
                {
                    length = pAdi.Length;
                    // For example, paramAdi "tra" gives length 3, and the upper-cased first three
                    // characters of ADI are compared with "TRA". Oracle treats a SUBSTR start of 0
                    // as 1.
                    query = query + " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(length) + ")) = " + SqlVtIslem.SqlKolonEkle(pAdi.ToUpper());
                }
                query = query + " ORDER BY ADI";
            }
            if (pAramaTuru == 3)
            {
                if (pAdi.Length > 0)
                {
                    // Wrapping the text in % makes LIKE match it anywhere in ADI.
                    pAdi = "%" + pAdi + "%";
                    query = query + " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(pAdi.ToUpper());
                }
                query = query + " ORDER BY ADI";
            }

            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                // Each ID is reloaded with OkuId, one query per row, so list items are mapped
                // exactly like single reads.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    oItem = new SbtCezaMaddesiCL();
                    oItem = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    oReturn.Add(oItem);
                }
            }
            return oReturn;
        }



        /// <summary>
        /// Uses the same filters as Liste but returns the raw rows, with all columns, in a table
        /// named SBTCEZAMADDESI. The name filters here apply no UPPER, so they are case-sensitive.
        /// </summary>
        public DataTable CezaMaddeListe(int paramAramaTuru,long paramKodu,string paramAdi)
        {
            int pAramaTuru=paramAramaTuru;
            long pKodu= paramKodu;
            string pAdi=paramAdi;
            int length = 0;
            string query = "Select * FROM SBTCEZAMADDESI WHERE ID > 0 AND KODU > 0 ";
            if (pAramaTuru == 1)
            {
                if (pKodu > 0) query = query + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(pKodu);
                query = query + " ORDER BY KODU";
            }
            if (pAramaTuru == 2)
            {
                if (pAdi.Length > 0)
                {
                    length = pAdi.Length;
                    query = query + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(length) + ") = " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                query = query + " ORDER BY ADI";
            }
            if (pAramaTuru == 3)
            {
                if (pAdi.Length > 0)
                {
                    pAdi = "%" + pAdi + "%";
                    query = query + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(pAdi);
                }
                query = query + " ORDER BY ADI";
            }

            DataTable dt = VtIslem.ExecuteReader(query);
            dt.TableName = "SBTCEZAMADDESI";
            return dt;
        }

 
    }
}
