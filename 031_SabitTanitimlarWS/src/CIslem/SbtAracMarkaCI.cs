/*
 * Reads, saves, deletes and browses rows of the SBTARACMARKA table. Each statement is built as
 * Oracle SQL text, with values formatted by SqlVtIslem.SqlKolonEkle and run through VtIslem, and
 * every query keeps only rows with ID > 0 and KODU > 0. OkuId is the one place that maps a row
 * onto SbtAracMarkaCL, recording each field with SetDegisenler before taking GetLog. OkuKey and
 * Liste first find IDs and then call OkuId for each one. Kayit fills the caller's object and
 * writes it with GetUpdate, Iptal stamps and deletes a row inside one TransactionScope, and
 * KayitKonumlan returns only a code for the caller to load.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtAracMarkaCI
    {
        /// <summary>
        /// Returns raw rows as a DataTable, always ordered by KODU. Only search type 2 narrows the
        /// result, by name prefix; any other type returns every qualifying row.
        /// </summary>
        public DataTable AracMarkaDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int _AramaTuru = paramAramaTuru;
            long _Kodu = paramKodu;
            string _Adi = paramAdi;
            int _AdiLength = 0;

            string _Sql;

            _Sql = " SELECT * FROM SBTARACMARKA WHERE ID>0 AND KODU>0 ";

            if (_AramaTuru == 2)
            {
                // For type 2, paramAdi must not be null because its Length is read. An empty
                // string adds no filter.
                if (_Adi.Length > 0)
                {
                    _AdiLength = _Adi.Length;
                    // Oracle treats a SUBSTR start of 0 as 1, so this takes the first n characters
                    // of ADI, where n is the input's length. Example: "bmw" gives SubStr(ADI, 0,
                    // 3) LIKE 'BMW%'. The input is uppercased, but ADI is compared as stored.
                    _Sql += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(_AdiLength) + ") LIKE " + SqlVtIslem.SqlKolonEkle(_Adi.ToString().ToUpper() + "%") + " ";
                }
            }
            _Sql += "ORDER BY KODU";

            DataTable dtbl = VtIslem.ExecuteReader(_Sql);
            // A DataTable needs a TableName before it can be serialized as a service result.
            dtbl.TableName = "SBTARACMARKA";
            return dtbl;
        }

        /// <summary>
        /// Loads one row by ID. If nothing matches, the new object comes back with its defaults and
        /// KayitVarmi is not set, which callers can test.
        /// </summary>
        public SbtAracMarkaCL OkuId(long id)
        {
            SbtAracMarkaCL AracMarka = new SbtAracMarkaCL();
            string _Sql = "Select * FROM SBTARACMARKA WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtbl = null;
            dtbl = VtIslem.ExecuteReader(_Sql);

            if (dtbl.Rows.Count > 0)
            {
                // Every matching row overwrites the same object, so if more than one row matches,
                // the last row's values remain.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    AracMarka.KayitVarmi = true;
                    AracMarka.SetDegisenler(AracMarka.Id = ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                    AracMarka.SetDegisenler(AracMarka.Kodu = ObjeDonustur.KentLong(dtbl.Rows[i]["KODU"]));
                    AracMarka.SetDegisenler(AracMarka.Adi = ObjeDonustur.KentString(dtbl.Rows[i]["ADI"]));
                    AracMarka.SetDegisenler(AracMarka.LogIslemNo = ObjeDonustur.KentString(dtbl.Rows[i]["LOGISLEMNO"]));
                    AracMarka.SetDegisenler(AracMarka.IlkKayitKullaniciId = ObjeDonustur.KentLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    AracMarka.SetDegisenler(AracMarka.SonKayitKullaniciId = ObjeDonustur.KentLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]));
                    AracMarka.SetDegisenler(AracMarka.IlkKayitTarihi = ObjeDonustur.KentDate(dtbl.Rows[i]["ILKKAYITTARIHI"]));
                    AracMarka.SetDegisenler(AracMarka.SonKayitTarihi = ObjeDonustur.KentDate(dtbl.Rows[i]["SONKAYITTARIHI"]));
                    AracMarka.SetDegisenler(AracMarka.LinkId = ObjeDonustur.KentLong(dtbl.Rows[i]["LINKID"]));
                    // GetLog runs only after every field has been recorded through SetDegisenler.
                    AracMarka.Log = AracMarka.GetLog();
                }
            }
            return AracMarka;
        }

        /// <summary>
        /// Finds rows with this code and hands each ID to OkuId, so the result is built exactly as
        /// a read by ID. Each match triggers a full OkuId read and the last one is returned. With
        /// no match, an empty object is returned.
        /// </summary>
        public SbtAracMarkaCL OkuKey(long kodu)
        {
            SbtAracMarkaCL AracMarka = new SbtAracMarkaCL();
            string _Sql = "Select * FROM SBTARACMARKA WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtbl = VtIslem.ExecuteReader(_Sql);

            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    AracMarka = OkuId(ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                }
            }
            return AracMarka;
        }

        /// <summary>
        /// Returns the highest code in use. MAX without GROUP BY yields one row even when nothing
        /// qualifies, so the row check passes and the result is whatever KentLong makes of NULL.
        /// </summary>
        public long OkuSonKod()
        {
            long kodu = 0;
            string sql = "Select MAX(KODU) AS SONKODU FROM SBTARACMARKA WHERE ID > 0 AND KODU > 0";
            DataTable dataTabl = VtIslem.ExecuteReader(sql);
            if (dataTabl.Rows.Count > 0) kodu = ObjeDonustur.KentLong(dataTabl.Rows[0]["SONKODU"]);

            return kodu;
        }


        /// <summary>
        /// Saves an entry. A new entry, with KayitVarmi false and Id 0, first gets its row and code
        /// from VtDorlezaId, then runs the same update as an existing one. Unlike the chamber
        /// service, KayitEdildimi is never set to true here.
        /// </summary>
        public SbtAracMarkaCL Kayit(SbtAracMarkaCL paramAracMarka, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string _Sql = "";
            SbtAracMarkaCL AracMarka = new SbtAracMarkaCL();
            AracMarka = new SbtAracMarkaCL();
            // From here AracMarka is the caller's own instance, so every change below is visible
            // to the caller as well as returned.
            AracMarka = paramAracMarka;
            AracMarka.SetDegisenler(AracMarka.LogIslemNo = paramAracMarka.LogIslemNo);
            AracMarka.SetDegisenler(AracMarka.LinkId = paramIstek.LinkNo);
            AracMarka.SetDegisenler(AracMarka.SonKayitKullaniciId = paramIstek.KullaniciId);
            AracMarka.SetDegisenler(AracMarka.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are removed from the recorded changes after the
            // last-record stamps are set. For a new row, those first-record values are supplied to
            // VtDorlezaId below.
            AracMarka.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            AracMarka.SetDegisenlerBosalt("ILKKAYITTARIHI");

            AracMarka.KayitEdildimi = false;
            // A row counts as new only when KayitVarmi is false and Id is also 0. An object read
            // through OkuId has KayitVarmi true and goes straight to the update.
            if (!AracMarka.KayitVarmi && ObjeDonustur.KentLong(AracMarka.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();
                // Creates the row with the ID column, the supplied KODU as key, and
                // IdArttirKeyArttir. It fills in the first and last record user, date and log
                // number. PkValue and UiValue carry back the ID and code this call assigned.
                kentIdReturn = VtIslem.VtDorlezaId("SBTARACMARKA",
                    new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = AracMarka.Kodu } },
                    new List<KentColumn>
                    {
                        new KentColumn{ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                        new KentColumn{ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                        new KentColumn{ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="LOGISLEMNO",ColValue=paramAracMarka.LogIslemNo}
                    });
                AracMarka.SetDegisenler(AracMarka.Id = kentIdReturn.PkValue);
                AracMarka.SetDegisenler(AracMarka.Kodu = ObjeDonustur.KentLong(kentIdReturn.UiValue));
            }

            // New and existing entries both end here, so a newly created row gets its other
            // fields, such as ADI, from this update.
            _Sql = AracMarka.GetUpdate();
            VtIslem.ExecuteNonQuery(_Sql);
            return AracMarka;
        }

        /// <summary>
        /// Deletes a row by Id after stamping it with the caller's log number and the request's
        /// user and date. With an Id of 0 or less nothing runs and an empty object is returned.
        /// </summary>
        public SbtAracMarkaCL Iptal(SbtAracMarkaCL paramAracMarka, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string _Sql = "";
            SbtAracMarkaCL AracMarka = new SbtAracMarkaCL();
            if (ObjeDonustur.KentLong(paramAracMarka.Id) > 0)
            {
                // The row is read first, so a failure message travels back on an object that holds
                // the row's current values.
                AracMarka = OkuId(paramAracMarka.Id);
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    try
                    {
                        _Sql = string.Format(@"UPDATE SBTARACMARKA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramAracMarka.Id), SqlVtIslem.SqlKolonEkle(paramAracMarka.LogIslemNo)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (OracleException ex)
                    {
                        // Both failure paths dispose the scope before Complete is reached, so the
                        // ambient transaction is not committed.
                        AracMarka.SonucAciklama = ex.Message;
                        transactionScope.Dispose();
                        return AracMarka;
                    }
                    try
                    {
                        _Sql = "Delete FROM SBTARACMARKA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramAracMarka.Id);
                        VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (OracleException ex)
                    {
                        // KentHata.GetHata maps the Oracle error number to a message. When it
                        // returns null, the fixed text is used instead.
                        AracMarka.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";

                        transactionScope.Dispose();
                        return AracMarka;
                    }
                    transactionScope.Complete();
                }
                // On success a fresh object is returned, so only IptalEdildimi true comes back,
                // not the deleted values.
                AracMarka = new SbtAracMarkaCL();
                AracMarka.IptalEdildimi = true;
            }
            return AracMarka;
        }

        /// <summary>
        /// Moves to the first, previous, next or last code. Example with codes 3, 7 and 12 and
        /// paramKodu 7: KAYITONCEKI gives 3 and KAYITSONRAKI gives 12. Only Kodu and KayitVarmi are
        /// set, so the caller must load the row itself, for example with OkuKey.
        /// </summary>
        public SbtAracMarkaCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtAracMarkaCL AracMarka = new SbtAracMarkaCL();
            string _Sql = "";
            if (paramIslemTuru == "KAYITILK") _Sql = "Select MIN(KODU) AS KODU FROM SBTARACMARKA WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") _Sql = "Select MAX(KODU) AS KODU FROM SBTARACMARKA WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") _Sql = "Select MIN(KODU) AS KODU FROM SBTARACMARKA WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") _Sql = "Select MAX(KODU) AS KODU FROM SBTARACMARKA WHERE ID > 0 AND KODU > 0 ";

            DataTable dtbl = VtIslem.ExecuteReader(_Sql);

            if (dtbl.Rows.Count > 0)
            {
                AracMarka.Kodu = ObjeDonustur.KentLong(dtbl.Rows[0]["KODU"]);
                // Past either end the aggregate still returns one row holding NULL, so KayitVarmi
                // is set only when the code is positive.
                if (AracMarka.Kodu > 0) AracMarka.KayitVarmi = true;
            }
            return AracMarka;
        }

        /// <summary>
        /// Finds matching IDs, then loads each one through OkuId, one query per row. Type 1 lists
        /// codes from paramKodu upward, ordered by code. Type 2 matches a name prefix and type 3 a
        /// substring, both case-insensitive and ordered by name. Any other type lists every row in
        /// no set order.
        /// </summary>
        public List<SbtAracMarkaCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtAracMarkaCL> AracMarkaListe = new List<SbtAracMarkaCL>();
            SbtAracMarkaCL AracMarka = new SbtAracMarkaCL();
            int _AramaTuru = paramAramaTuru;
            long _Kodu = paramKodu;
            string _Adi = paramAdi;
            int _AdiLength = 0;

            string _Sql = "Select ID FROM SBTARACMARKA WHERE ID > 0 AND KODU > 0 ";
            if (_AramaTuru == 1)
            {
                // A paramKodu of 0 or less lists every code.
                if (_Kodu > 0) _Sql += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(_Kodu);
                _Sql += " ORDER BY KODU";
            }
            if (_AramaTuru == 2)
            {
                // For types 2 and 3, paramAdi must not be null. An empty string lists all rows
                // ordered by ADI.
                if (_Adi.Length > 0)
                {
                    _AdiLength = _Adi.Length;
                    // Both sides are uppercased and compared with equality. Example: "ford" gives
                    // UPPER(SubStr(ADI, 0, 4)) = 'FORD'.
                    _Sql += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(_AdiLength) + ")) = " + SqlVtIslem.SqlKolonEkle(_Adi.ToUpper());
                }
                _Sql += " ORDER BY ADI";
            }
            if (_AramaTuru == 3)
            {
                if (_Adi.Length > 0)
                {
                    // Example: "ord" becomes '%ORD%' after uppercasing, which matches any name
                    // that contains it.
                    _Adi = "%" + _Adi + "%";
                    _Sql += " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(_Adi.ToUpper());
                }
                _Sql += " ORDER BY ADI";
            }

            DataTable dbtl = VtIslem.ExecuteReader(_Sql);
            if (dbtl.Rows.Count > 0)
            {
                for (int i = 0; i < dbtl.Rows.Count; i++)
                {
                    AracMarka = new SbtAracMarkaCL();
                    AracMarka = OkuId(ObjeDonustur.KentLong(dbtl.Rows[i]["ID"]));
                    AracMarkaListe.Add(AracMarka);
                }
            }
            return AracMarkaListe;
        }
    }
}
