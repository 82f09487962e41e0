/*
 * Reads, saves, deletes, steps through and lists rows of the SBTSIKAYETTURU table as
 * SbtSikayetTuruCL objects, building each SQL text by concatenating values passed through
 * SqlVtIslem.SqlKolonEkle. OkuId is the only method that copies columns into an object, so OkuKey
 * and Liste find IDs first and then call it. Kayit gets a new ID and code from VtIslem.VtDorlezaId
 * for an unsaved object and then runs the object's GetUpdate statement. Iptal stamps the audit
 * columns and deletes the row in one TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System.Transactions;
using Oracle.DataAccess.Client;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtSikayetTuruCI
    {

        /// <summary>
        /// Returns a new, empty object when nothing matches; the filter also needs a positive ID
        /// and KODU, so a row with a nonpositive code reads as missing. Only the first row is used,
        /// and each property is assigned inside its SetDegisenler call, so that call receives the
        /// assigned value.
        /// </summary>
        public SbtSikayetTuruCL OkuId(long id)
        {
            SbtSikayetTuruCL aKayit = new SbtSikayetTuruCL();

            string aSql = "Select * FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU > 0 AND ID = "
                        + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
            {
                aKayit.KayitVarmi = true;

                aKayit.SetDegisenler(aKayit.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                aKayit.SetDegisenler(aKayit.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                aKayit.SetDegisenler(aKayit.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
                aKayit.SetDegisenler(aKayit.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                aKayit.SetDegisenler(aKayit.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                aKayit.SetDegisenler(aKayit.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                aKayit.SetDegisenler(aKayit.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                aKayit.SetDegisenler(aKayit.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                aKayit.SetDegisenler(aKayit.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                aKayit.Log = aKayit.GetLog();
            }

            return aKayit;
        }

        /// <summary>
        /// Looks up the ID by code and reloads it through OkuId, so the result is filled exactly
        /// like an ID lookup; with no match the empty object is returned.
        /// </summary>
        public SbtSikayetTuruCL OkuKey(long kodu)
        {
            SbtSikayetTuruCL aKayit = new SbtSikayetTuruCL();

            string aSql = "Select * FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU > 0 AND KODU = "
                        + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
            {
                aKayit = this.OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }

            return aKayit;
        }

        public long OkuSonKod()
        {
            // aSonKod stays 0 only if no row comes back; MAX returns one row even for an empty
            // table, so that case rests on how KentLong converts a NULL.
            long aSonKod = 0;
            string aSql = "Select MAX(KODU) AS SONKODU FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU > 0";

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
                aSonKod = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);

            return aSonKod;
        }

        /// <summary>
        /// Because aSikayetTuru ends up referring to paramSikayetTuru, the caller's own object is
        /// changed and returned; database exceptions are not caught here and leave KayitEdildimi
        /// false.
        /// </summary>
        public SbtSikayetTuruCL Kayit(SbtSikayetTuruCL paramSikayetTuru, ServisIstek paramIstek)
        {
            string aSql = "";
            SbtSikayetTuruCL aSikayetTuru = new SbtSikayetTuruCL();

            aSikayetTuru = new SbtSikayetTuruCL();
            aSikayetTuru = paramSikayetTuru;
            aSikayetTuru.SetDegisenler(aSikayetTuru.LogIslemNo = paramSikayetTuru.LogIslemNo);
            aSikayetTuru.SetDegisenler(aSikayetTuru.LinkId = paramIstek.LinkNo);
            aSikayetTuru.SetDegisenler(aSikayetTuru.SonKayitKullaniciId = paramIstek.KullaniciId);
            aSikayetTuru.SetDegisenler(aSikayetTuru.SonKayitTarihi = paramIstek.SistemTarih);
            // SetDegisenlerBosalt is called for the two first-record audit columns; on a new row
            // those are written by VtDorlezaId below instead.
            aSikayetTuru.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            aSikayetTuru.SetDegisenlerBosalt("ILKKAYITTARIHI");

            aSikayetTuru.KayitEdildimi = false;

            // YENI KAYIT
            if (!aSikayetTuru.KayitVarmi && ObjeDonustur.KentLong(aSikayetTuru.Id) == 0)
            {
                // The insert path runs only when the object was not loaded and its Id converts to
                // 0; a nonzero Id with KayitVarmi false goes straight to the update.
                KentIdReturn kentId = new KentIdReturn();

                // VtDorlezaId gets the ID column, the IdArttirKeyArttir mode, KODU as key and the
                // initial audit values; the returned PkValue and UiValue become Id and Kodu before
                // GetUpdate is called.
                kentId = VtIslem.VtDorlezaId("SBTSIKAYETTURU",
                                             new KentColumn { ColAd = "ID", ColValue = 0 },
                                             KentIdIslemTuru.IdArttirKeyArttir,
                                             new List<KentColumn> {
                                             new KentColumn { ColAd="KODU",ColValue = aSikayetTuru.Kodu} },
                                             new List<KentColumn>{
                                             new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                             new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                             new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                             new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                             new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramSikayetTuru.LogIslemNo } });

                aSikayetTuru.SetDegisenler(aSikayetTuru.Id = kentId.PkValue);
                aSikayetTuru.SetDegisenler(aSikayetTuru.Kodu = ObjeDonustur.KentLong(kentId.UiValue));
            }
            // YENI KAYIT

            aSql = aSikayetTuru.GetUpdate();
            VtIslem.ExecuteNonQuery(aSql);

            aSikayetTuru.KayitEdildimi = true;

            return aSikayetTuru;
        }

        /// <summary>
        /// A nonpositive Id returns a new, empty object with no SonucAciklama and IptalEdildimi at
        /// its default.
        /// </summary>
        public SbtSikayetTuruCL Iptal(SbtSikayetTuruCL paramSikayetTuru, ServisIstek paramIstek)
        {
            string aSql = "";
            SbtSikayetTuruCL aSikayetTuru = new SbtSikayetTuruCL();

            if (ObjeDonustur.KentLong(paramSikayetTuru.Id) > 0)
            {
                // DEGISKENLERE ATA
                aSikayetTuru = this.OkuId(paramSikayetTuru.Id);
                // DEGISKENLERE ATA

                using (TransactionScope kapsam = new TransactionScope())
                {
                    // Son Kayit Kullanici
                    try
                    {
                        // Stamping the log number, user and date before the delete puts both
                        // statements in the same transaction scope.
                        aSql = String.Format(@"UPDATE SBTSIKAYETTURU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSikayetTuru.Id),
                                        SqlVtIslem.SqlKolonEkle(paramSikayetTuru.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (OracleException ex)
                    {
                        // Disposing the scope without Complete rolls the transaction back; the
                        // record loaded by OkuId is returned carrying the raw Oracle message.
                        aSikayetTuru.SonucAciklama = ex.Message;
                        kapsam.Dispose();
                        return aSikayetTuru;
                    }
                    // Son Kayit Kullanici

                    // Kaydi Sil
                    try
                    {
                        aSql = "Delete FROM SBTSIKAYETTURU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSikayetTuru.Id);
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (OracleException ex)
                    {
                        // Delete failures are mapped from the Oracle error number by
                        // KentHata.GetHata, falling back to the fixed text when it returns null.
                        aSikayetTuru.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        kapsam.Dispose();
                        return aSikayetTuru;
                    }
                    // Kaydi Sil
                    kapsam.Complete();
                }
                // On success the caller gets a fresh object with only IptalEdildimi set, not the
                // deleted row's values.
                aSikayetTuru = new SbtSikayetTuruCL();
                aSikayetTuru.IptalEdildimi = true;
            }

            return aSikayetTuru;

        }

        /// <summary>
        /// KAYITILK and KAYITSON take the smallest and largest positive code, KAYITONCEKI the
        /// largest below paramKodu and KAYITSONRAKI the smallest above it; with codes 3, 7, 9 and
        /// paramKodu 7 these give 3, 9, 3 and 9.
        /// </summary>
        public SbtSikayetTuruCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtSikayetTuruCL aSikayetTuru = new SbtSikayetTuruCL();

            string aSql = "";

            if (paramIslemTuru == "KAYITILK")
                aSql = "Select MIN(KODU) AS KODU FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                aSql = "Select MAX(KODU) AS KODU FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                aSql = "Select MIN(KODU) AS KODU FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                aSql = "Select MAX(KODU) AS KODU FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
            {
                // Only Kodu is filled, and KayitVarmi is set only for a positive code; the full
                // record has to be loaded separately, for example by OkuKey.
                aSikayetTuru.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                if (aSikayetTuru.Kodu > 0)
                    aSikayetTuru.KayitVarmi = true;
            }


            return aSikayetTuru;
        }

        /// <summary>
        /// Type 1 lists codes from paramKodu upward by code, type 2 names starting with paramAdi,
        /// type 3 names containing it, both case-insensitive and by name; any other value lists all
        /// rows unordered. paramAdi must not be null for types 2 and 3.
        /// </summary>
        public List<SbtSikayetTuruCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtSikayetTuruCL> liste = new List<SbtSikayetTuruCL>();
            SbtSikayetTuruCL aSikayetTuru = new SbtSikayetTuruCL();

            int aAramaTuru = paramAramaTuru;
            long aKodu = paramKodu;
            string aAdi = paramAdi;
            int aUzunluk = 0;

            string aSql = "Select ID FROM SBTSIKAYETTURU WHERE ID > 0 AND KODU > 0 ";

            if (aAramaTuru == 1)
            {
                if (aKodu > 0)
                    aSql = aSql + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(aKodu);

                aSql = aSql + " ORDER BY KODU";
            }

            if (aAramaTuru == 2)
            {
                if (aAdi.Length > 0)
                {
                    aUzunluk = aAdi.Length;
                    // Oracle treats start position 0 as 1, so for "ab" this becomes
                    // UPPER(SubStr(ADI,0,2)) = 'AB', a prefix test on the first two characters.
                    aSql = aSql + " AND UPPER(SubStr ( ADI, 0, "
                                + SqlVtIslem.SqlKolonEkle(aUzunluk) + ")) = "
                                + SqlVtIslem.SqlKolonEkle(aAdi.ToUpper());
                }

                aSql = aSql + " ORDER BY ADI";
            }

            if (aAramaTuru == 3)
            {
                if (aAdi.Length > 0)
                {
                    // The surrounding % signs let LIKE match anywhere, e.g. "ab" becomes '%AB%'.
                    aAdi = "%" + aAdi + "%";
                    aSql = aSql + " AND UPPER(ADI) LIKE "
                                + SqlVtIslem.SqlKolonEkle(aAdi.ToUpper());
                }

                aSql = aSql + " ORDER BY ADI";
            }

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
            {
                // Only IDs were selected, so each row is read again through OkuId, one query per
                // ID, keeping the list order.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    aSikayetTuru = new SbtSikayetTuruCL();
                    aSikayetTuru = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    liste.Add(aSikayetTuru);
                }
            }

            return liste;
        }

    }
}
