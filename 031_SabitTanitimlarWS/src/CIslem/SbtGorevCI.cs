/*
 * Reads, saves, deletes and lists rows of the SBTGOREV table, mapping each row onto an SbtGorevCL
 * through OkuId, which OkuKey and Liste both reuse after first finding the matching IDs. Kayit
 * stamps the request's link, user and time onto the entry, asks VtDorlezaId for a new id and code
 * only when the entry is new, and then runs the statement that GetUpdate builds. Iptal writes the
 * log columns and deletes the row inside one TransactionScope, and returns either the reread row
 * with an error text or an empty entry marked cancelled. KayitKonumlan returns only a code for
 * first, previous, next or last navigation, which a caller can then load with OkuKey. The reads
 * and lists skip rows whose ID is not positive, and most of them also skip rows whose KODU is not
 * positive.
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
    /// Holds no fields; every method builds its SQL text and calls the VtIslem helpers, so one
    /// instance can serve any number of calls.
    /// </summary>
    public class SbtGorevCI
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

        public SbtGorevCL OkuId(long id)
        {
            SbtGorevCL Gorev = new SbtGorevCL();

            // Both ID > 0 and KODU > 0 must hold, so a row with a zero or negative code is
            // reported as missing even when its id matches.
            string cmd = "Select * FROM SBTGOREV WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
                
            DataTable dt = VtIslem.ExecuteReader(cmd);
            // Only the first row is mapped; with no row the freshly constructed entry is returned
            // with KayitVarmi left as constructed.
            if (dt.Rows.Count > 0)
            {
               Gorev.KayitVarmi = true;
               // Each value is assigned and passed to SetDegisenler in the same expression; the
               // column names are the same ones that VtDorlezaId and the Iptal update write.
               Gorev.SetDegisenler(Gorev.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
               Gorev.SetDegisenler(Gorev.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
               Gorev.SetDegisenler(Gorev.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
               Gorev.SetDegisenler(Gorev.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
               Gorev.SetDegisenler(Gorev.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
               Gorev.SetDegisenler(Gorev.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
               Gorev.SetDegisenler(Gorev.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
               Gorev.SetDegisenler(Gorev.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
               Gorev.SetDegisenler(Gorev.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
               // Log is taken only after all nine columns are set, so it reflects the full row as
               // read.
               Gorev.Log = Gorev.GetLog();
            }
            return (Gorev);
        }

        public SbtGorevCL OkuKey(long kodu)
        {
            SbtGorevCL Gorev = new SbtGorevCL();

            // The matched row is used only for its ID, and OkuId then rereads and maps it, so the
            // column mapping lives in one place at the cost of a second query.
            string cmd = "Select * FROM SBTGOREV WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = VtIslem.ExecuteReader(cmd);
            if (dt.Rows.Count > 0)
            {
                Gorev = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return (Gorev);
        }

        public long OkuSonKod()
        {
            long SonKodu = 0;

            // MAX over no matching rows still returns one row holding NULL, so the count check
            // does not detect an empty table; the result is then whatever KentLong makes of that
            // NULL.
            string cmd = "Select MAX(KODU) AS SONKODU FROM SBTGOREV WHERE ID > 0 AND KODU > 0";

            DataTable dt = VtIslem.ExecuteReader(cmd);
            if (dt.Rows.Count > 0) SonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);

            return (SonKodu);
        }


        public SbtGorevCL Kayit(SbtGorevCL paramGorev, ServisIstek paramIstek)
        {
            string sorgu = "";
            SbtGorevCL Gorev = new SbtGorevCL();
            Gorev = new SbtGorevCL();
            Gorev = paramGorev;

            // The request supplies the link and the last-save user and time for both new and
            // existing entries.
            Gorev.SetDegisenler(Gorev.LinkId = paramIstek.LinkNo);
            Gorev.SetDegisenler(Gorev.SonKayitKullaniciId = paramIstek.KullaniciId);
            Gorev.SetDegisenler(Gorev.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-save columns are passed to SetDegisenlerBosalt here; for a new entry they
            // are written only through VtDorlezaId's column list below.
            Gorev.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Gorev.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Stays false if ExecuteNonQuery throws, because the exception leaves the method
            // before the flag is set again.
            Gorev.KayitEdildimi = false;

            // Only an entry that was not read and has no id gets a new id and code from
            // VtDorlezaId, together with its first-save audit columns.
            if (!Gorev.KayitVarmi && ObjeDonustur.KentLong(Gorev.Id) == 0)
            {
                KentIdReturn idreturn = new KentIdReturn();
                // The call gets ID seed 0, the IdArttirKeyArttir mode and the entry's own Kodu;
                // PkValue becomes Id, and UiValue, converted with KentLong, replaces whatever Kodu
                // the caller set.
                idreturn = VtIslem.VtDorlezaId("SBTGOREV",
                                               new KentColumn() { ColAd = "ID", ColValue = 0 },
                                               KentIdIslemTuru.IdArttirKeyArttir,
                                               new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = Gorev.Kodu } },
                                               new List<KentColumn>() {
                                                     new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                     new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                     new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                     new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                     new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramGorev.LogIslemNo }
                                               });
                Gorev.SetDegisenler(Gorev.Id = idreturn.PkValue);
                Gorev.SetDegisenler(Gorev.Kodu = ObjeDonustur.KentLong(idreturn.UiValue));
            }

            // The statement is built only after Id is known, so for a new entry it targets the row
            // just created, while an existing entry uses the Id it already carries.
            sorgu = Gorev.GetUpdate();

            VtIslem.ExecuteNonQuery(sorgu);
            Gorev.KayitEdildimi = true;


            return (Gorev);

        }

        public SbtGorevCL Iptal(SbtGorevCL paramGorev, ServisIstek paramIstek)
        {
            string sorgu = "";
            SbtGorevCL cikis = new SbtGorevCL();

            ///ıd kontrol
            if (ObjeDonustur.KentLong(paramGorev.Id) > 0)
            {
                // The row is read before the transaction so that a failure can hand the caller the
                // current values with SonucAciklama filled in.
                cikis = OkuId(paramGorev.Id);

                using (TransactionScope scope = new TransactionScope())
                {
                    /// LOG İşlemleri
                    /// Log içinde bir log kaydettim diye eski kayıtları bozmuyorum. mükerrer bir Log olması sorun değil.
                    try
                    {
                        // The caller's LogIslemNo and the request's user and time are written onto
                        // the row just before it is deleted, inside the same scope.
                        sorgu = string.Format(@"UPDATE SBTGOREV
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramGorev.Id),
                       SqlVtIslem.SqlKolonEkle(paramGorev.LogIslemNo),
                       SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                       SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                   );

                        VtIslem.ExecuteNonQuery(sorgu);


                    }
                    catch (OracleException ex)
                    {
                        cikis.SonucAciklama = ex.Message;
                        // Leaving without Complete means nothing done in this scope is committed,
                        // and the delete is never attempted.
                        scope.Dispose();
                        return (cikis);

                    }

                    try
                    {
                        sorgu = "Delete FROM SBTGOREV WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramGorev.Id);
                        
                        VtIslem.ExecuteNonQuery(sorgu);
                    }
                    catch (OracleException ex)
                    {
                        /// Ex.Number veri tabanından gelen hata kodu numarası
                        cikis.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        // A failed delete also rolls back the log update made earlier in the
                        // scope; the fixed text is used only when GetHata returns null for the
                        // error number.
                        scope.Dispose();
                        return (cikis);
                    }
                    // Reached only when both statements succeeded; any other exception type leaves
                    // through the using block, which disposes the scope without Complete.
                    scope.Complete();
                   
                }

                /// Mapleme yapılmasını istemediğimiz eski değerleri sıfırlayıp yerlerine yenilerini atıyoruz.
                cikis = new SbtGorevCL();
                cikis.IptalEdildimi = true;
            }
            return (cikis);
        }

        public SbtGorevCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtGorevCL cevap = new SbtGorevCL();
            string sorgu = "";


            // With codes 3, 7 and 12 and paramKodu 7, KAYITONCEKI gives 3, KAYITSONRAKI gives 12,
            // KAYITILK gives 3 and KAYITSON gives 12.
            if (paramIslemTuru == "KAYITILK") sorgu = "Select MIN(KODU) AS KODU FROM SBTGOREV WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") sorgu = "Select MAX(KODU) AS KODU FROM SBTGOREV WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") sorgu = "Select MIN(KODU) AS KODU FROM SBTGOREV WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") sorgu = "Select MAX(KODU) AS KODU FROM SBTGOREV WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = VtIslem.ExecuteReader(sorgu);
            if (dt.Rows.Count > 0)
            {
                cevap.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                // Only Kodu is filled. At the end of the range, for example asking for the code
                // after 12, MAX or MIN returns NULL, and KayitVarmi becomes true only if KentLong
                // turns the value into a positive number.
                if (cevap.Kodu > 0) cevap.KayitVarmi = true;
            }

            return (cevap);
        }
        public List<SbtGorevCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtGorevCL> cikis = new List<SbtGorevCL>();
            SbtGorevCL alan = new SbtGorevCL();
            #region parametreler

            int AramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int KarSay = 0;

            #endregion

            #region sorgu

            // Only IDs are selected; each one is then loaded in full by OkuId below, one query per
            // row.
            string cmd = "Select ID FROM SBTGOREV WHERE ID > 0 AND KODU > 0 ";
            if (AramaTuru == 1)
            {
                // Mode 1 lists codes from kodu upward, for example kodu 5 over codes 3, 5 and 9
                // gives 5 and 9; a kodu of 0 or less lists every code.
                if (kodu > 0) cmd = cmd + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                cmd = cmd + " ORDER BY KODU";
            }

            if (AramaTuru == 2)
            {
                // paramAdi must not be null in modes 2 and 3, since its Length is read.
                if (adi.Length > 0)
                {
                    KarSay = adi.Length;
                    // Prefix match ignoring case: for "ka" the length is 2 and the first two
                    // characters of ADI must equal "KA". Oracle treats a SUBSTR start of 0 as 1.
                    cmd = cmd + " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(KarSay) + ")) = " + SqlVtIslem.SqlKolonEkle(adi.ToUpper());
                }
                cmd = cmd + " ORDER BY ADI";
            }
            if (AramaTuru == 3)
            {
                if (adi.Length > 0)
                {
                    // Contains match: "ret" becomes "%RET%" after ToUpper and matches the text
                    // anywhere in ADI.
                    adi = "%" + adi + "%";
                    cmd = cmd + " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(adi.ToUpper());
                    
                }
                cmd = cmd + " ORDER BY ADI";
            }

            // Any other AramaTuru adds no filter and no ORDER BY.
            DataTable dt = VtIslem.ExecuteReader(cmd);
            if (dt.Rows.Count > 0)
            {
                for (int s = 0; s < dt.Rows.Count; s++)
                {
                    alan = new SbtGorevCL();
                    // The list keeps the order of the query's ORDER BY.
                    alan = OkuId(ObjeDonustur.KentLong(dt.Rows[s]["ID"]));
                    cikis.Add(alan);
                }
            }
            #endregion

            return (cikis);


        }
    }
}
