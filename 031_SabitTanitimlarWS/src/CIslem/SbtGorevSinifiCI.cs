/*
 * Manages rows of the SBTGOREVSINIFI table with the same pattern as SbtFaaliyetTuruCI. It builds
 * SQL text by concatenation, passes values through SqlVtIslem.SqlKolonEkle and runs it with
 * VtIslem. Lookups by code and listings first collect row IDs, then call OkuId for each; OkuId
 * fills a SbtGorevSinifiCL from every column and passes each assignment through SetDegisenler.
 * Kayit creates keys through VtIslem.VtDorlezaId for an object with no record and no ID, and then
 * runs the object's own update statement on every save. Iptal writes the audit columns and deletes
 * the row in one TransactionScope, and KayitKonumlan returns neighbouring codes for stepping
 * through records.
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
    public class SbtGorevSinifiCI
    {
        /// <summary>
        /// Kayıt okuma, belirtilen ID ye göre
        /// </summary>
        /// <param name="id">Kayıt ID</param>
        /// <returns></returns>
        public SbtGorevSinifiCL OkuId(long id)
        {
            // Keeps its defaults when no row has this ID with ID > 0 and KODU > 0. KayitVarmi
            // becomes true only in the branch below.
            SbtGorevSinifiCL cd_gorev_sinifi = new SbtGorevSinifiCL();
            string qsSql = "Select * FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
            {
                cd_gorev_sinifi.KayitVarmi = true;
                // Each property is set inside the SetDegisenler argument, so the assignment and
                // the call happen in one expression.
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
                
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                cd_gorev_sinifi.SetDegisenler(cd_gorev_sinifi.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                // GetLog is called last so that it covers every column just loaded.
                cd_gorev_sinifi.Log = cd_gorev_sinifi.GetLog();
            }
            return cd_gorev_sinifi;
        }


        /// <summary>
        /// Kayıt okuma, belirtilen koda göre
        /// </summary>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public SbtGorevSinifiCL OkuKey(long kodu)
        {
            SbtGorevSinifiCL cd_gorev_sinifi = new SbtGorevSinifiCL();
            // This query only finds the ID. OkuId reads the row again, so a lookup by code costs
            // two queries.
            string qsSql = "Select * FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
            {
                // With duplicate codes the first returned row is used, and without ORDER BY that
                // choice is not fixed.
                cd_gorev_sinifi = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return cd_gorev_sinifi;
        }

        /// <summary>
        /// Veritabanındaki en son görev sınıfı kodunu getirir
        /// </summary>
        /// <returns>SbtGorevSinifiCL.Kodu</returns>
        public long OkuSonKod()
        {
            long vSonKodu = 0;
            // An aggregate without GROUP BY returns one row even when nothing matches, so the
            // value read below can be NULL.
            string qsSql = "Select MAX(KODU) AS SONKODU FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
                vSonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return vSonKodu;
        }

        /// <summary>
        /// KAYIT ET  (INSERT - UPDATE)       
        /// </summary>
        /// <param name="paramGorevSinifi"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public SbtGorevSinifiCL Kayit(SbtGorevSinifiCL paramGorevSinifi, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string qsSql = "";
            SbtGorevSinifiCL cvGorevSinifi = new SbtGorevSinifiCL();
            cvGorevSinifi = new SbtGorevSinifiCL();
            // From here on cvGorevSinifi is the caller's object itself. It is changed in place and
            // returned.
            cvGorevSinifi = paramGorevSinifi;
            //Değiştirilen Alanlar
            cvGorevSinifi.SetDegisenler(cvGorevSinifi.LinkId = paramIstek.LinkNo);
            cvGorevSinifi.SetDegisenler(cvGorevSinifi.SonKayitKullaniciId = paramIstek.KullaniciId);
            cvGorevSinifi.SetDegisenler(cvGorevSinifi.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns are handled on every save. An insert gets their values
            // through VtDorlezaId below.
            cvGorevSinifi.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cvGorevSinifi.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Set to true only after the update runs without throwing. No exception is caught in
            // this method.
            cvGorevSinifi.KayitEdildimi = false;
            // A new record needs both KayitVarmi false and an Id that converts to 0. A record
            // loaded through OkuId skips key generation even if its Id was changed.
            if (cvGorevSinifi.KayitVarmi == false && ObjeDonustur.KentLong(cvGorevSinifi.Id) == 0)
            {
                KentIdReturn vcIdler = new KentIdReturn();
                // Passes the table, the ID column, IdArttirKeyArttir, the caller's KODU and the
                // initial audit values. PkValue and UiValue come back as the new ID and the new
                // code.
                vcIdler = VtIslem.VtDorlezaId("SBTGOREVSINIFI",
                    new KentColumn { ColAd = ("ID"), ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "KODU",ColValue = cvGorevSinifi.Kodu},

                    },
                    new List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramGorevSinifi.LogIslemNo}
                    });
                cvGorevSinifi.SetDegisenler(cvGorevSinifi.Id = vcIdler.PkValue);
                // The code returned by VtDorlezaId replaces the input Kodu for new records.
                cvGorevSinifi.SetDegisenler(cvGorevSinifi.Kodu = ObjeDonustur.KentLong(vcIdler.UiValue));
            }
            // Runs for both new and existing records, after any generated Id and Kodu are in
            // place.
            qsSql = cvGorevSinifi.GetUpdate();
            VtIslem.ExecuteNonQuery(qsSql);
            cvGorevSinifi.KayitEdildimi = true;
            return cvGorevSinifi;
        }

        /// <summary>
        /// Kayıt iptal
        /// </summary>
        /// <param name="paramGorevSinifi"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public SbtGorevSinifiCL Iptal(SbtGorevSinifiCL paramGorevSinifi, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string qsSql = "";
            // Returned untouched, without IptalEdildimi, when the Id is not positive.
            SbtGorevSinifiCL cIstekGorevSinifi = new SbtGorevSinifiCL();
            
            //Id Alanı Dolu ise
            if (ObjeDonustur.KentLong(paramGorevSinifi.Id) > 0)
            {
                // The current row is loaded first so that an error can be reported on it through
                // SonucAciklama.
                cIstekGorevSinifi = OkuId(paramGorevSinifi.Id);
                
                //Transaction Control
                using (TransactionScope tScope = new TransactionScope())
                {
                    //Oracle Loglama Bilgileri
                    try
                    {
                        // Only the WHERE part is concatenated before formatting, and placeholders
                        // 0 to 2 take the log number, the request user and the request date. This
                        // update runs before the delete, so the row holds these audit values when
                        // it is removed.
                        qsSql = String.Format(@"UPDATE SBTGOREVSINIFI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramGorevSinifi.Id),
                                        SqlVtIslem.SqlKolonEkle(paramGorevSinifi.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );
                        VtIslem.ExecuteNonQuery(qsSql);
                    }
                    catch (OracleException err)
                    {
                        // Only OracleException is handled. Other exceptions leave through the
                        // using block, which disposes the scope without committing.
                        cIstekGorevSinifi.SonucAciklama = err.Message;
                        // Disposing without Complete aborts the transaction, so the update is not
                        // committed.
                        tScope.Dispose();
                        return cIstekGorevSinifi;
                    }

                    //Veritabanından Silindiği için Oracle loglama tekrar çalışacak
                    try
                    {
                        qsSql = "Delete FROM SBTGOREVSINIFI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramGorevSinifi.Id);
                        VtIslem.ExecuteNonQuery(qsSql);

                    }
                    catch (OracleException err)
                    {
                        // Takes the message KentHata.GetHata gives for the Oracle error number, or
                        // a fixed text when it returns null. Neither the update nor the delete is
                        // committed.
                        cIstekGorevSinifi.SonucAciklama = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                        tScope.Dispose();
                        return cIstekGorevSinifi;
                    }

                    // Reached only after both statements succeed. The commit takes effect when the
                    // using block disposes the scope.
                    tScope.Complete();
                }
                // Success returns a new object with only IptalEdildimi set, not the deleted
                // record's data.
                cIstekGorevSinifi = new SbtGorevSinifiCL();
                cIstekGorevSinifi.IptalEdildimi = true;
            }
            return cIstekGorevSinifi;
        }

        /// <summary>
        /// KayıtKonumla (Isl_Tru: KAYITILK, KAYITONCEKI, KAYITSONRAKI, KAYITSON)
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramKodu"></param>
        /// <returns></returns>
        public SbtGorevSinifiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtGorevSinifiCL cRetSbtGorevSinifi = new SbtGorevSinifiCL();
            string qsSql = "";
            // Modes are exact string matches. With codes 2, 5 and 9, KAYITONCEKI from 5 gives 2,
            // KAYITSONRAKI from 5 gives 9, and KAYITSONRAKI from 9 finds nothing.
            if (paramIslemTuru == "KAYITILK")
                qsSql = "Select MIN(KODU) AS KODU FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                qsSql = "Select MAX(KODU) AS KODU FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                qsSql = "Select MIN(KODU) AS KODU FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                qsSql = "Select MAX(KODU) AS KODU FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU > 0 ";
            
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            // MIN or MAX always yields one row, which holds NULL when nothing qualifies.
            if (dt.Rows.Count > 0)
            {
                cRetSbtGorevSinifi.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                // KayitVarmi is raised only for a positive converted code.
                if (cRetSbtGorevSinifi.Kodu > 0)
                    cRetSbtGorevSinifi.KayitVarmi = true;
            }
            return cRetSbtGorevSinifi;
        }

        /// <summary>
        /// Listele
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns>SbtGorevSinifiCL listesi</returns>
        public List<SbtGorevSinifiCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtGorevSinifiCL> res = new List<SbtGorevSinifiCL>();
            SbtGorevSinifiCL cdgorev_sinifi = new SbtGorevSinifiCL();
            int vAramaTuru = paramAramaTuru;
            long vKodu = paramKodu;
            string vAdi = paramAdi;
            int vAdiUzunlugu = 0;

            // Selects IDs only. Full records come from OkuId, one per row, and the list keeps this
            // query's order.
            string qsSql = "Select ID FROM SBTGOREVSINIFI WHERE ID > 0 AND KODU > 0 ";

            if (vAramaTuru == 1)
            {
                // With paramKodu 0 or less no lower bound is added, and every code is listed in
                // KODU order.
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
                    // Equality on the first N characters acts as a prefix match after
                    // upper-casing: input "Te" is compared as "TE", so "Teknik" matches and
                    // "Atelye" does not.
                    qsSql += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(vAdiUzunlugu) + ")) = " + SqlVtIslem.SqlKolonEkle(vAdi.ToUpper());
                }
                
                qsSql += " ORDER BY ADI";
            }
            if (vAramaTuru == 3)
            {
                if (vAdi.Length > 0)
                {
                    // The surrounding % turns this into a substring match anywhere in ADI, so "ek"
                    // finds "Teknik".
                    vAdi = "%" + vAdi + "%";
                    qsSql += " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(vAdi.ToUpper());
                }
                
                qsSql += " ORDER BY ADI";
            }
            // Search types other than 1 to 3 add neither a filter nor an ORDER BY.
            DataTable dt = VtIslem.ExecuteReader(qsSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; (i <= (dt.Rows.Count - 1)); i++)
                {
                    cdgorev_sinifi = new SbtGorevSinifiCL();
                    cdgorev_sinifi = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    res.Add(cdgorev_sinifi);
                }
            }
            return res;
        }

    }
}
