/*
 * Gives the SBTGOREVYERI table the same read, save, delete, navigate and list operations, each
 * mapping a row onto an SbtGorevYeriCL. OkuId is the one place that turns a row into an entry, and
 * OkuKey and Liste only locate IDs before calling it. Kayit stamps the link, user and time from
 * the ServisIstek, gets a fresh id and code from VtDorlezaId only for a new entry, and executes
 * the SQL that GetUpdate produces. Iptal updates the log columns and then deletes inside a single
 * TransactionScope, so either both take effect or neither does. KayitKonumlan answers with a code
 * alone, leaving the full load to OkuKey.
 */
#region Using Directives
using Oracle.DataAccess.Client;

using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CIstek;
#endregion


namespace SabitTanitimlar.WS.CIslem{
    /// <summary>
    /// Has no fields of its own; all data moves through parameters, return values and the VtIslem
    /// calls.
    /// </summary>
    public class SbtGorevYeriCI
    {
        /// <summary>
        /// Buradaki fonksiyonlar standart template fonksiyonları olarak adlandırılır.
        /// Her sınıf için ayrı ayrı değişmektedir.
        /// FONKSİYONLAR
        ///   OkuId
        ///   OkuKey
        ///   OkuSonKod
        ///   kayit
        ///   Iptal
        ///   KayitKonumlanma
        ///   Liste
        /// işlemlerinin ne yapmak istediğine göre yazılmıştır.
        /// Gerektiğinde ilave yeni fonksiyonlar tanımlayarak veri tabanı erişim performansını arttırabiliriz.
        /// Örneğin ; 
        ///   OkuKodu(string kodu)
        ///   OkuTemplate(long templateid)
        /// Gerektiğinde Tanimlamaları üzerinden çalışan fonksiyonlar yazılabilir.
        /// Örneğin ;
        ///   OkuKodu(TanimlamaCL tanimlama)
        ///   OkuTemplate(SablonCL sablon)
        ///   
        /// </summary>

        public SbtGorevYeriCL OkuId(long id)
        {
            SbtGorevYeriCL GorevYeri = new SbtGorevYeriCL();

            // A row only counts when ID and KODU are both positive, so an id whose code is zero or
            // negative is read as missing.
            string cmd = "Select * FROM SBTGOREVYERI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
                
            DataTable dt = VtIslem.ExecuteReader(cmd);
            // Only row zero is mapped; when nothing matches, the caller gets the new, empty entry
            // with KayitVarmi as constructed.
            if (dt.Rows.Count > 0)
            {
               GorevYeri.KayitVarmi = true;
               // Every column is assigned inside its SetDegisenler call, and the nine column names
               // here are the same ones that the insert and the Iptal update write.
               GorevYeri.SetDegisenler(GorevYeri.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
               GorevYeri.SetDegisenler(GorevYeri.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
               GorevYeri.SetDegisenler(GorevYeri.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
               GorevYeri.SetDegisenler(GorevYeri.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
               GorevYeri.SetDegisenler(GorevYeri.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
               GorevYeri.SetDegisenler(GorevYeri.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
               GorevYeri.SetDegisenler(GorevYeri.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
               GorevYeri.SetDegisenler(GorevYeri.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
               GorevYeri.SetDegisenler(GorevYeri.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
               // GetLog runs last, after every column is in place, so Log covers the whole row as
               // read.
               GorevYeri.Log = GorevYeri.GetLog();
            }
            return (GorevYeri);
        }

        public SbtGorevYeriCL OkuKey(long kodu)
        {
            SbtGorevYeriCL GorevYeri = new SbtGorevYeriCL();

            // This query only finds the ID for the code; OkuId rereads that ID so the column
            // mapping is not duplicated, at the price of a second round trip.
            string cmd = "Select * FROM SBTGOREVYERI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = VtIslem.ExecuteReader(cmd);
            if (dt.Rows.Count > 0)
            {
                // A code with no positive-id match leaves the empty entry from above as the
                // result.
                GorevYeri = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return (GorevYeri);
        }

        public long OkuSonKod()
        {
            long SonKodu = 0;

            // MAX always returns one row, holding NULL when no row qualifies, so the count check
            // cannot tell an empty table apart; KentLong decides what that NULL becomes.
            string cmd = "Select MAX(KODU) AS SONKODU FROM SBTGOREVYERI WHERE ID > 0 AND KODU > 0";

            DataTable dt = VtIslem.ExecuteReader(cmd);
            if (dt.Rows.Count > 0) SonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);

            return (SonKodu);
        }


        public SbtGorevYeriCL Kayit(SbtGorevYeriCL paramGorevYeri, ServisIstek paramIstek)
        {
            string sorgu = "";
            SbtGorevYeriCL GorevYeri = new SbtGorevYeriCL();
            GorevYeri = new SbtGorevYeriCL();
            GorevYeri = paramGorevYeri;

            // These three values come from the request for every save, new or existing.
            GorevYeri.SetDegisenler(GorevYeri.LinkId = paramIstek.LinkNo);
            GorevYeri.SetDegisenler(GorevYeri.SonKayitKullaniciId = paramIstek.KullaniciId);
            GorevYeri.SetDegisenler(GorevYeri.SonKayitTarihi = paramIstek.SistemTarih);
            // The two first-save columns go to SetDegisenlerBosalt before GetUpdate runs; a new
            // entry gets them only through the column list given to VtDorlezaId.
            GorevYeri.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            GorevYeri.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // If ExecuteNonQuery throws, the method exits before this flag turns true.
            GorevYeri.KayitEdildimi = false;

            // A new entry is one that was not read from the table and has no id; only then are the
            // id and the code taken from VtDorlezaId, and the first-save audit columns are written
            // there.
            if (!paramGorevYeri.KayitVarmi && ObjeDonustur.KentLong(paramGorevYeri.Id) == 0)
            {
                KentIdReturn idreturn = new KentIdReturn();
                // The call gets seed 0 for ID, the IdArttirKeyArttir mode and the current Kodu;
                // its PkValue becomes Id and its UiValue, passed through KentLong, overwrites
                // Kodu.
                idreturn = VtIslem.VtDorlezaId("SBTGOREVYERI",
                                               new KentColumn() { ColAd = "ID", ColValue = 0 },
                                               KentIdIslemTuru.IdArttirKeyArttir,
                                               new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = GorevYeri.Kodu } },
                                               new List<KentColumn>() {
                                                     new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                     new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                     new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                     new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                     new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramGorevYeri.LogIslemNo }
                                               });
                GorevYeri.SetDegisenler(GorevYeri.Id = idreturn.PkValue);
                GorevYeri.SetDegisenler(GorevYeri.Kodu = ObjeDonustur.KentLong(idreturn.UiValue));
            }

            // GetUpdate runs after any new Id is set, so the statement addresses the newly created
            // row for a new entry or the existing Id otherwise.
            sorgu = GorevYeri.GetUpdate();

            VtIslem.ExecuteNonQuery(sorgu);
            GorevYeri.KayitEdildimi = true;


            return (GorevYeri);

        }

        public SbtGorevYeriCL Iptal(SbtGorevYeriCL paramGorevYeri, ServisIstek paramIstek)
        {
            string sorgu = "";
            SbtGorevYeriCL cikis = new SbtGorevYeriCL();

            ///ıd kontrol
            if (ObjeDonustur.KentLong(paramGorevYeri.Id) > 0)
            {
                // Reading first lets both error paths return the row's current values together
                // with SonucAciklama.
                cikis = OkuId(paramGorevYeri.Id);

                using (TransactionScope scope = new TransactionScope())
                {
                    /// LOG İşlemleri
                    /// Log içinde bir log kaydettim diye eski kayıtları bozmuyorum. mükerrer bir Log olması sorun değil.
                    try
                    {
                        // The row gets the caller's LogIslemNo and the request's user and time
                        // just before the delete, within the same scope.
                        sorgu = string.Format(@"UPDATE SBTGOREVYERI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramGorevYeri.Id),
                       SqlVtIslem.SqlKolonEkle(paramGorevYeri.LogIslemNo),
                       SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                       SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                   );

                        VtIslem.ExecuteNonQuery(sorgu);


                    }
                    catch (OracleException ex)
                    {
                        cikis.SonucAciklama = ex.Message;
                        // Returning here without Complete commits nothing from the scope, and the
                        // delete is never run.
                        scope.Dispose();
                        return (cikis);

                    }

                    try
                    {
                        sorgu = "Delete FROM SBTGOREVYERI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramGorevYeri.Id);
                        
                        VtIslem.ExecuteNonQuery(sorgu);
                    }
                    catch (OracleException ex)
                    {
                        /// Ex.Number veri tabanından gelen hata kodu numarası
                        cikis.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        // The log update done earlier in this scope is discarded as well; "İptal
                        // edilemiyor" stands in only when GetHata yields null.
                        scope.Dispose();
                        return (cikis);
                    }
                    // Reached only when both statements succeeded; other exception types pass out
                    // of the using block, whose disposal runs without Complete.
                    scope.Complete();
                   
                }

                /// Mapleme yapılmasını istemediğimiz eski değerleri sıfırlayıp yerlerine yenilerini atıyoruz.
                cikis = new SbtGorevYeriCL();
                // The entry returned after a delete carries no row values, only the cancelled
                // flag.
                cikis.IptalEdildimi = true;
            }
            return (cikis);
        }

        public SbtGorevYeriCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtGorevYeriCL cevap = new SbtGorevYeriCL();
            string sorgu = "";


            // Example with codes 4, 10 and 15 and paramKodu 10: KAYITILK returns 4, KAYITONCEKI 4,
            // KAYITSONRAKI 15 and KAYITSON 15.
            if (paramIslemTuru == "KAYITILK") sorgu = "Select MIN(KODU) AS KODU FROM SBTGOREVYERI WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") sorgu = "Select MAX(KODU) AS KODU FROM SBTGOREVYERI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") sorgu = "Select MIN(KODU) AS KODU FROM SBTGOREVYERI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") sorgu = "Select MAX(KODU) AS KODU FROM SBTGOREVYERI WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = VtIslem.ExecuteReader(sorgu);
            if (dt.Rows.Count > 0)
            {
                cevap.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                // Only Kodu is set. Past either end, for example asking for the code before 4, the
                // aggregate is NULL, and KayitVarmi is set only when KentLong produces a positive
                // number.
                if (cevap.Kodu > 0) cevap.KayitVarmi = true;
            }

            return (cevap);
        }
        public List<SbtGorevYeriCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtGorevYeriCL> cikis = new List<SbtGorevYeriCL>();
            SbtGorevYeriCL alan = new SbtGorevYeriCL();
            #region parametreler

            int AramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int KarSay = 0;

            #endregion

            #region sorgu

            // Only IDs come back from this query; OkuId then issues a separate query for each of
            // them.
            string cmd = "Select ID FROM SBTGOREVYERI WHERE ID > 0 AND KODU > 0 ";
            if (AramaTuru == 1)
            {
                // Mode 1 starts the list at kodu, for example kodu 10 over codes 4, 10 and 15
                // gives 10 and 15; a kodu of zero or below returns every code.
                if (kodu > 0) cmd = cmd + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                cmd = cmd + " ORDER BY KODU";
            }

            if (AramaTuru == 2)
            {
                // Modes 2 and 3 read paramAdi.Length, so paramAdi must be non-null there.
                if (adi.Length > 0)
                {
                    KarSay = adi.Length;
                    // Starts-with match ignoring case: for "mer" the length is 3 and UPPER of the
                    // first three characters of ADI must equal "MER"; Oracle reads a SUBSTR start
                    // of 0 as 1.
                    cmd = cmd + " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(KarSay) + ")) = " + SqlVtIslem.SqlKolonEkle(adi.ToUpper());
                }
                cmd = cmd + " ORDER BY ADI";
            }
            if (AramaTuru == 3)
            {
                if (adi.Length > 0)
                {
                    // Wrapping the text in % signs turns it into a contains match, for example
                    // "ez" becomes "%EZ%" after ToUpper.
                    adi = "%" + adi + "%";
                    cmd = cmd + " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(adi.ToUpper());
                    
                }
                cmd = cmd + " ORDER BY ADI";
            }

            // When AramaTuru is not 1, 2 or 3, the query has neither an extra filter nor an ORDER
            // BY.
            DataTable dt = VtIslem.ExecuteReader(cmd);
            if (dt.Rows.Count > 0)
            {
                for (int s = 0; s < dt.Rows.Count; s++)
                {
                    alan = new SbtGorevYeriCL();
                    // Entries are added in the order the query returned their IDs.
                    alan = OkuId(ObjeDonustur.KentLong(dt.Rows[s]["ID"]));
                    cikis.Add(alan);
                }
            }
            #endregion

            return (cikis);


        }
    }
}
