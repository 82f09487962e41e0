/*
 * Reads, lists, saves, deletes and steps through rows of the SBTFAALIYETTURU table. It builds
 * Oracle SQL text by concatenation, passes values through SqlVtIslem.SqlKolonEkle and runs each
 * statement with VtIslem. Every SELECT requires ID > 0, and most also require KODU > 0. Lookups by
 * code and listings first find row IDs, then call OkuId for each; OkuId fills a SbtFaaliyetTuruCL
 * from the row and passes each assignment through SetDegisenler. Kayit gets a new ID and code from
 * VtIslem.VtDorlezaId when the object has no record and no ID, then runs the update statement the
 * object builds itself. Iptal writes the audit columns and deletes the row inside one
 * TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SabitTanitimlar.Lib;
using SabitTanitimlar.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// Has no fields, so nothing is shared between calls; each method builds and runs its own SQL.
    /// </summary>
    public class SbtFaaliyetTuruCI
    {
        /// <summary>
        /// Returns all columns of the matching rows as a DataTable named SBTFAALIYETTURU, ordered
        /// by KODU. Only search type 2 with a non-empty paramAdi narrows the result. Any other
        /// search type returns every row that passes the ID and KODU filter.
        /// </summary>
        public DataTable FaliyetTuruDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int vAramaTuru = paramAramaTuru;
            long vKodu = paramKodu;
            string vAdi = paramAdi;
            int vAdiUzunlugu = 0;
            string qsSql = " SELECT * FROM SBTFAALIYETTURU WHERE ID>0 AND KODU>0 ";
            if (vAramaTuru == 2)
            {
                // A null paramAdi throws here when the search type is 2. An empty paramAdi skips
                // the name filter.
                if (vAdi.Length > 0)
                {
                    vAdiUzunlugu = vAdi.Length;
                    // Oracle treats SUBSTR start position 0 as 1, so this takes the first N
                    // characters of ADI. For the input "ab" the condition is UPPER(SubStr(ADI, 0, 2))
                    // LIKE 'AB%'.
                    qsSql += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(vAdiUzunlugu) + ")) LIKE " + SqlVtIslem.SqlKolonEkle(vAdi.ToString().ToUpper() + "%") + " ";
                }
            }
            // No leading space is needed, because every earlier fragment ends with a space.
            qsSql += "ORDER BY KODU";
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            dt.TableName = "SBTFAALIYETTURU";
            return dt;
        }
        /// <summary>
        /// Kayıt okuma, belirtilen ID ye göre
        /// </summary>
        /// <param name="id">Kayıt ID</param>
        /// <returns></returns>
        public SbtFaaliyetTuruCL OkuId(long id)
        {
            // Returned as it is when no row matches, so a missing ID gives an object whose
            // KayitVarmi was never set to true.
            SbtFaaliyetTuruCL cd_faliyet_turu = new SbtFaaliyetTuruCL();
            string qsSql = "Select * FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
            {
                cd_faliyet_turu.KayitVarmi = true;
                // Each property is assigned inside the SetDegisenler argument, so setting it and
                // passing the value on happen in one expression.
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
               
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                cd_faliyet_turu.SetDegisenler(cd_faliyet_turu.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                // GetLog is called only after every column has been assigned, so it sees the whole
                // row.
                cd_faliyet_turu.Log = cd_faliyet_turu.GetLog();
            }
            return cd_faliyet_turu;
        }
        
        /// <summary>
        /// Kayıt okuma, belirtilen koda göre
        /// </summary>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public SbtFaaliyetTuruCL OkuKey(long kodu)
        {
            SbtFaaliyetTuruCL cd_faliyet_turu = new SbtFaaliyetTuruCL();
            // This query only supplies the ID. OkuId then reads the row again, so a lookup by code
            // costs two queries.
            string qsSql = "Select * FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
            {
                // If several rows share the code, the first returned row is used. The query has no
                // ORDER BY, so which row comes first is not fixed.
                cd_faliyet_turu = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return cd_faliyet_turu;
        }

        /// <summary>
        /// Veritabanındaki en son faaliyet türü kodunu getirir
        /// </summary>
        /// <returns>SbtFaaliyetTuruCL.Kodu</returns>
        public long OkuSonKod()
        {
            long vSonKodu = 0;
            // An aggregate with no GROUP BY always returns one row, even when nothing matches. In
            // that case its value is NULL, and the result is whatever ObjeDonustur.KentLong makes
            // of it.
            string qsSql = "Select MAX(KODU) AS SONKODU FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
                vSonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return vSonKodu;
        }

        /// <summary>
        /// KAYIT ET  (INSERT - UPDATE)       
        /// </summary>
        /// <param name="paramFaaliyetTuru"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public SbtFaaliyetTuruCL Kayit(SbtFaaliyetTuruCL paramFaaliyetTuru, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string qsSql = "";
            SbtFaaliyetTuruCL cvFaaliyetTuru = new SbtFaaliyetTuruCL();
            cvFaaliyetTuru = new SbtFaaliyetTuruCL();
            // cvFaaliyetTuru now refers to the caller's own object. Every change below is made on
            // that instance, and it is the one returned.
            cvFaaliyetTuru = paramFaaliyetTuru;
            //Değiştirilen Alanlar
            cvFaaliyetTuru.SetDegisenler(cvFaaliyetTuru.LogIslemNo = paramFaaliyetTuru.LogIslemNo);
            // The link number, the last user and the last date are taken from the request on every
            // save, not from the object that was sent in.
            cvFaaliyetTuru.SetDegisenler(cvFaaliyetTuru.LinkId = paramIstek.LinkNo);
            cvFaaliyetTuru.SetDegisenler(cvFaaliyetTuru.SonKayitKullaniciId = paramIstek.KullaniciId);
            cvFaaliyetTuru.SetDegisenler(cvFaaliyetTuru.SonKayitTarihi = paramIstek.SistemTarih);
            // These calls run on every save. On an insert, the first-record user and date are
            // passed to VtDorlezaId below instead.
            cvFaaliyetTuru.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cvFaaliyetTuru.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Becomes true only after the update runs without throwing. This method catches no
            // exceptions, so a failure leaves it false.
            cvFaaliyetTuru.KayitEdildimi = false;
            // The insert path needs both KayitVarmi false and an Id that converts to 0. An object
            // loaded through OkuId, or one with any other Id, goes straight to the update.
            if (cvFaaliyetTuru.KayitVarmi == false && ObjeDonustur.KentLong(cvFaaliyetTuru.Id) == 0)
            {
                KentIdReturn vcIdler = new KentIdReturn();
                // VtDorlezaId is given the table, the ID column, the KODU column and the initial
                // audit columns. It returns the new primary key in PkValue and the code in
                // UiValue.
                vcIdler = VtIslem.VtDorlezaId("SBTFAALIYETTURU",
                    new KentColumn { ColAd = ("ID"), ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "KODU",ColValue = cvFaaliyetTuru.Kodu},

                    },
                    new List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramFaaliyetTuru.LogIslemNo}
                    });
                cvFaaliyetTuru.SetDegisenler(cvFaaliyetTuru.Id = vcIdler.PkValue);
                // The code returned by VtDorlezaId replaces the one the caller sent, so a new
                // record's Kodu can differ from the input.
                cvFaaliyetTuru.SetDegisenler(cvFaaliyetTuru.Kodu = ObjeDonustur.KentLong(vcIdler.UiValue));
            }
            // Both paths end here. For a new record this runs after Id and Kodu have been set from
            // VtDorlezaId.
            qsSql = cvFaaliyetTuru.GetUpdate();
            VtIslem.ExecuteNonQuery(qsSql);
            cvFaaliyetTuru.KayitEdildimi = true;
            return cvFaaliyetTuru;
        }

        /// <summary>
        /// Kayıt iptal
        /// </summary>
        /// <param name="paramFaaliyetTuru"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public SbtFaaliyetTuruCL Iptal(SbtFaaliyetTuruCL paramFaaliyetTuru, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string qsSql = "";
            // Returned unchanged, with no result flags set, when the Id is 0 or less.
            SbtFaaliyetTuruCL cIstekFaaliyeTuru = new SbtFaaliyetTuruCL();
            
            //Id Alanı Dolu ise
            if (ObjeDonustur.KentLong(paramFaaliyetTuru.Id) > 0)
            {
                // The record is read before the transaction starts, so a failure can return the
                // current record with SonucAciklama filled in.
                cIstekFaaliyeTuru = OkuId(paramFaaliyetTuru.Id);
                
                //Transaction Control
                using (TransactionScope tScope = new TransactionScope())
                {
                    //Oracle Loglama Bilgileri
                    try
                    {
                        // The WHERE part is appended before formatting, and placeholders 0 to 2
                        // take the log number, the request user and the request date. This update
                        // runs before the delete in the same transaction, so the row holds these
                        // audit values when it is removed.
                        qsSql = String.Format(
                                        @"UPDATE SBTFAALIYETTURU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramFaaliyetTuru.Id),
                                        SqlVtIslem.SqlKolonEkle(paramFaaliyetTuru.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );
                        VtIslem.ExecuteNonQuery(qsSql);
                    }
                    catch (OracleException err)
                    {
                        // Only OracleException is handled. Any other exception leaves through the
                        // using block, which disposes the scope without committing.
                        cIstekFaaliyeTuru.SonucAciklama = err.Message;
                        // Disposing without Complete aborts the transaction, so the audit update
                        // is not committed.
                        tScope.Dispose();
                        return cIstekFaaliyeTuru;
                    }

                    //Veritabanından Silindiği için Oracle loglama tekrar çalışacak
                    try
                    {
                        qsSql = "Delete FROM SBTFAALIYETTURU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramFaaliyetTuru.Id);
                        VtIslem.ExecuteNonQuery(qsSql);

                    }
                    catch (OracleException err)
                    {
                        // Uses the message KentHata.GetHata returns for the Oracle error number,
                        // or a fixed text when it returns null. Disposing the scope aborts both
                        // the update and the delete.
                        cIstekFaaliyeTuru.SonucAciklama = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                        tScope.Dispose();
                        return cIstekFaaliyeTuru;
                    }

                    // Reached only when both statements succeed. The commit takes effect when the
                    // using block disposes the scope.
                    tScope.Complete();
                }
                // On success a new object is returned with only IptalEdildimi set, so the deleted
                // record's data is not sent back.
                cIstekFaaliyeTuru = new SbtFaaliyetTuruCL();
                cIstekFaaliyeTuru.IptalEdildimi = true;
            }
            return cIstekFaaliyeTuru;
        }

        /// <summary>
        /// KayıtKonumla (Isl_Tru: KAYITILK, KAYITONCEKI, KAYITSONRAKI, KAYITSON)
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramKodu"></param>
        /// <returns></returns>
        public SbtFaaliyetTuruCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtFaaliyetTuruCL cRetSbtFaaliyetTuru = new SbtFaaliyetTuruCL();
            string qsSql = "";
            // Modes are matched as exact strings, case included. For codes 3, 7 and 12 with
            // paramKodu 7: KAYITILK gives 3, KAYITONCEKI gives 3, KAYITSONRAKI gives 12 and
            // KAYITSON gives 12.
            if (paramIslemTuru == "KAYITILK")
                qsSql = "Select MIN(KODU) AS KODU FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                qsSql = "Select MAX(KODU) AS KODU FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                qsSql = "Select MIN(KODU) AS KODU FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                qsSql = "Select MAX(KODU) AS KODU FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU > 0 ";
            
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            // MIN and MAX always return one row. When nothing qualifies, for example KAYITSONRAKI
            // from 12, that row's value is NULL.
            if (dt.Rows.Count > 0)
            {
                cRetSbtFaaliyetTuru.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                // KayitVarmi is set only when the converted code is positive.
                if (cRetSbtFaaliyetTuru.Kodu > 0)
                    cRetSbtFaaliyetTuru.KayitVarmi = true;
            }
            return cRetSbtFaaliyetTuru;
        }

        /// <summary>
        /// Listele
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns>SbtFaaliyetTuruCL listesi</returns>
        public List<SbtFaaliyetTuruCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtFaaliyetTuruCL> res = new List<SbtFaaliyetTuruCL>();
            SbtFaaliyetTuruCL cdfaliyet_turu = new SbtFaaliyetTuruCL();
            int vAramaTuru = paramAramaTuru;
            long vKodu = paramKodu;
            string vAdi = paramAdi;
            int vAdiUzunlugu = 0;

            // Only IDs are selected here. Each row is then read in full by OkuId, one query per
            // row, and the list keeps this query's order.
            string qsSql = "Select ID FROM SBTFAALIYETTURU WHERE ID > 0 AND KODU > 0 ";

            if (vAramaTuru == 1)
            {
                // A code of 0 or less adds no lower bound, so search type 1 then lists every code
                // in KODU order.
                if (vKodu > 0)
                    qsSql += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(vKodu);
                qsSql += " ORDER BY KODU";
            }
            if (vAramaTuru == 2)
            {
                // A null paramAdi throws here for search types 2 and 3. An empty one skips the
                // filter but still sorts by ADI.
                if (vAdi.Length > 0)
                {
                    vAdiUzunlugu = vAdi.Length;
                    // Comparing the first N upper-cased characters with the upper-cased input
                    // gives a prefix match: input "ab" matches ADI "Abone" but not "Kabin".
                    qsSql += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(vAdiUzunlugu) + ")) = " + SqlVtIslem.SqlKolonEkle(vAdi.ToUpper());
                }
                
                qsSql += " ORDER BY ADI";
            }
            if (vAramaTuru == 3)
            {
                if (vAdi.Length > 0)
                {
                    // With % on both sides, "ab" becomes %AB% after upper-casing, so it matches
                    // anywhere in ADI, including "Kabin".
                    vAdi = "%" + vAdi + "%";
                    qsSql += " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(vAdi.ToUpper());
                }
                
                qsSql += " ORDER BY ADI";
            }
            // A search type other than 1, 2 or 3 adds no filter and no ORDER BY.
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; (i <= (dt.Rows.Count - 1)); i++)
                {
                    cdfaliyet_turu = new SbtFaaliyetTuruCL();
                    cdfaliyet_turu = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    res.Add(cdfaliyet_turu);
                }
            }
            return res;
        }

    }
}
