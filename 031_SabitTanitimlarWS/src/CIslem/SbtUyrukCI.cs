/*
 * Serves the SBTUYRUK table: UyrukDoldur returns matching rows as a raw DataTable, while the other
 * methods work through SbtUyrukCL objects. OkuId alone copies columns, including UYRUKADI and
 * KPSKODU, into an object, and OkuKey and Liste locate IDs first and hand each to it. Kayit
 * creates the ID and code through VtIslem.VtDorlezaId only for an object not yet stored, then runs
 * its GetUpdate statement; Iptal updates the audit columns and deletes the row inside one
 * TransactionScope.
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
    public class SbtUyrukCI
    {


        /// <summary>
        /// paramKodu is not used; only type 2 with a nonempty paramAdi adds a filter, and every
        /// other case returns all rows with positive ID and KODU, ordered by code.
        /// </summary>
        public DataTable UyrukDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int aAramaTuru = paramAramaTuru;
            long aKodu = paramKodu;
            string aAdi = paramAdi;

            int aUzunluk = 0;

            // CASE SENSITIVE
            string aSql = " SELECT * FROM SBTUYRUK WHERE ID>0 AND KODU>0 ";
            if (aAramaTuru == 2)
            {
                if (aAdi.Length > 0)
                {
                    aUzunluk = aAdi.Length;
                    // ADI is compared as stored while the search text is uppercased with a
                    // trailing %, so only names whose leading characters are stored in upper case
                    // match; for "ab" the condition is SubStr(ADI,0,2) LIKE 'AB%'.
                    aSql = aSql + " AND SubStr ( ADI, 0, "
                                + SqlVtIslem.SqlKolonEkle(aUzunluk) + ") LIKE "
                                + SqlVtIslem.SqlKolonEkle(aAdi.ToString().ToUpper() + "%") + " ";

                }
            }

            #region SIRALAMA
            aSql = aSql + "ORDER BY KODU";
            #endregion

            DataTable dt = VtIslem.ExecuteReader(aSql);
            dt.TableName = "SBTUYRUK";
            return dt;
        }

        /// <summary>
        /// An unmatched ID, or a row with nonpositive ID or KODU, gives back an empty SbtUyrukCL
        /// with KayitVarmi unset. Values from the first row go through SetDegisenler as they are
        /// assigned, and Log is built only after the last of them.
        /// </summary>
        public SbtUyrukCL OkuId(long id)
        {
            SbtUyrukCL aKayit = new SbtUyrukCL();

            string aSql = "Select * FROM SBTUYRUK WHERE ID > 0 AND KODU > 0 AND ID = "
                        + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
            {
                aKayit.KayitVarmi = true;

                aKayit.SetDegisenler(aKayit.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                aKayit.SetDegisenler(aKayit.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                aKayit.SetDegisenler(aKayit.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
                aKayit.SetDegisenler(aKayit.UyrukAdi = ObjeDonustur.KentString(dt.Rows[0]["UYRUKADI"]));
                aKayit.SetDegisenler(aKayit.KpsKodu = ObjeDonustur.KentLong(dt.Rows[0]["KPSKODU"]));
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
        /// Resolves the code to an ID and reloads via OkuId, so both lookups fill the object the
        /// same way; the first matching row wins.
        /// </summary>
        public SbtUyrukCL OkuKey(long kodu)
        {
            SbtUyrukCL aKayit = new SbtUyrukCL();

            string aSql = "Select * FROM SBTUYRUK WHERE ID > 0 AND KODU > 0 AND KODU = "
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
            // The 0 start is kept only when no row returns; because MAX always yields one row, an
            // empty table depends on how KentLong handles NULL.
            long aSonKod = 0;
            string aSql = "Select MAX(KODU) AS SONKODU FROM SBTUYRUK WHERE ID > 0 AND KODU > 0";

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0) 
                aSonKod = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);

            return aSonKod;
        }

        /// <summary>
        /// paramUyruk itself is modified and returned, as aUyruk is reassigned to it; the request
        /// supplies the link and the last-change user and date, overriding what the object carried.
        /// </summary>
        public SbtUyrukCL Kayit(SbtUyrukCL paramUyruk, ServisIstek paramIstek)
        {
            string aSql = "";
            SbtUyrukCL aUyruk = new SbtUyrukCL();

            aUyruk = new SbtUyrukCL();
            aUyruk = paramUyruk;
            aUyruk.SetDegisenler(aUyruk.LogIslemNo = paramUyruk.LogIslemNo);
            aUyruk.SetDegisenler(aUyruk.LinkId = paramIstek.LinkNo);
            aUyruk.SetDegisenler(aUyruk.SonKayitKullaniciId = paramIstek.KullaniciId);
            aUyruk.SetDegisenler(aUyruk.SonKayitTarihi = paramIstek.SistemTarih);
            // The two first-record audit columns go through SetDegisenlerBosalt here; for a new
            // row VtDorlezaId writes them instead.
            aUyruk.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            aUyruk.SetDegisenlerBosalt("ILKKAYITTARIHI");

            aUyruk.KayitEdildimi = false;

            // YENI KAYIT
            if (!aUyruk.KayitVarmi && ObjeDonustur.KentLong(aUyruk.Id) == 0)
            {
                // Insertion happens only for an object that was not read from the database and
                // whose Id converts to 0; any other object is treated as existing and only
                // updated.
                KentIdReturn kentId = new KentIdReturn();

                // The IdArttirKeyArttir call receives the ID column, KODU as key and the initial
                // audit values, and its PkValue and UiValue replace Id and Kodu, so GetUpdate is
                // built from the new row's keys.
                kentId = VtIslem.VtDorlezaId("SBTUYRUK",
                                             new KentColumn { ColAd = "ID", ColValue = 0 },
                                             KentIdIslemTuru.IdArttirKeyArttir,
                                             new List<KentColumn> {
                                             new KentColumn { ColAd="KODU",ColValue = aUyruk.Kodu} },
                                             new List<KentColumn>{
                                             new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                             new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                             new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                             new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                             new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramUyruk.LogIslemNo } });

                aUyruk.SetDegisenler(aUyruk.Id = kentId.PkValue);
                aUyruk.SetDegisenler(aUyruk.Kodu = ObjeDonustur.KentLong(kentId.UiValue));
            }
            // YENI KAYIT

            aSql = aUyruk.GetUpdate();
            VtIslem.ExecuteNonQuery(aSql);

            // Reached only if the update did not throw; no exception is caught in this method.
            aUyruk.KayitEdildimi = true;

            return aUyruk;
        }

        /// <summary>
        /// A nonpositive Id skips all work and returns an empty object with IptalEdildimi unset.
        /// </summary>
        public SbtUyrukCL Iptal(SbtUyrukCL paramUyruk, ServisIstek paramIstek)
        {
            string aSql = "";
            SbtUyrukCL aUyruk = new SbtUyrukCL();

            if (ObjeDonustur.KentLong(paramUyruk.Id) > 0)
            {
                // DEGISKENLERE ATA
                aUyruk = this.OkuId(paramUyruk.Id);
                // DEGISKENLERE ATA

                using (TransactionScope kapsam = new TransactionScope())
                {
                    // Son Kayit Kullanici
                    try
                    {
                        // Recording who cancelled and when comes before the delete, inside the
                        // same scope, so a failed delete also undoes this update.
                        aSql = String.Format(@"UPDATE SBTUYRUK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramUyruk.Id),
                                        SqlVtIslem.SqlKolonEkle(paramUyruk.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (OracleException ex)
                    {
                        // Disposing without Complete aborts the scope; the caller gets the record
                        // loaded by OkuId with the Oracle message, and IptalEdildimi stays unset.
                        aUyruk.SonucAciklama = ex.Message;
                        kapsam.Dispose();
                        return aUyruk;
                    }
                    // Son Kayit Kullanici

                    // Kaydi Sil
                    try
                    {
                        aSql = "Delete FROM SBTUYRUK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramUyruk.Id);
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (OracleException ex)
                    {
                        // Here the Oracle error number is looked up through KentHata.GetHata, and
                        // a null result falls back to the fixed cancellation text.
                        aUyruk.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        kapsam.Dispose();
                        return aUyruk;
                    }
                    // Kaydi Sil
                    kapsam.Complete();    
                }
                // Only after Complete is a fresh object returned, with IptalEdildimi set and no
                // row data.
                aUyruk = new SbtUyrukCL();
                aUyruk.IptalEdildimi = true;
            }

            return aUyruk;

        }

        /// <summary>
        /// KAYITILK and KAYITSON return the lowest and highest positive code, KAYITONCEKI and
        /// KAYITSONRAKI the nearest code below and above paramKodu; codes 2, 5, 8 with paramKodu 5
        /// give 2, 8, 2 and 8. An unrecognised paramIslemTuru leaves aSql empty.
        /// </summary>
        public SbtUyrukCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtUyrukCL aUyruk = new SbtUyrukCL();

            string aSql = "";

            if (paramIslemTuru == "KAYITILK")
                aSql = "Select MIN(KODU) AS KODU FROM SBTUYRUK WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                aSql = "Select MAX(KODU) AS KODU FROM SBTUYRUK WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                aSql = "Select MIN(KODU) AS KODU FROM SBTUYRUK WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                aSql = "Select MAX(KODU) AS KODU FROM SBTUYRUK WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
            {
                // Only Kodu is returned, flagged by KayitVarmi when positive; the caller loads the
                // rest, for example through OkuKey.
                aUyruk.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                if (aUyruk.Kodu > 0)
                    aUyruk.KayitVarmi = true;
            }


            return aUyruk;
        }

        /// <summary>
        /// Type 1 filters KODU &gt;= paramKodu when positive and sorts by code; 2 is a
        /// case-insensitive prefix match and 3 a case-insensitive contains match on ADI, both
        /// sorted by name; other values apply no filter or order. Types 2 and 3 read
        /// paramAdi.Length, so it must not be null.
        /// </summary>
        public List<SbtUyrukCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtUyrukCL> liste = new List<SbtUyrukCL>();
            SbtUyrukCL aUyruk = new SbtUyrukCL();

            int aAramaTuru = paramAramaTuru;
            long aKodu = paramKodu;
            string aAdi = paramAdi;
            int aUzunluk = 0;

            string aSql = "Select ID FROM SBTUYRUK WHERE ID > 0 AND KODU > 0 ";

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
                    // With Oracle reading position 0 as 1, "ab" yields UPPER(SubStr(ADI,0,2)) =
                    // 'AB', comparing the first two characters.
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
                    // The % on both sides turns LIKE into a substring search, e.g. "ab" becomes
                    // '%AB%'.
                    aAdi = "%" + aAdi + "%";
                    aSql = aSql + " AND UPPER(ADI) LIKE "
                                + SqlVtIslem.SqlKolonEkle(aAdi.ToUpper());
                }

                aSql = aSql + " ORDER BY ADI";
            }

            DataTable dt = VtIslem.ExecuteReader(aSql);

            if (dt.Rows.Count > 0)
            {
                // Each selected ID is loaded by a separate OkuId query and appended in the query's
                // order.
                foreach (DataRow dr in dt.Rows)
                {
                    aUyruk = new SbtUyrukCL();
                    aUyruk = OkuId(ObjeDonustur.KentLong(dr["ID"]));
                    liste.Add(aUyruk);
                }
            }

            return liste;
        }

    }
}
