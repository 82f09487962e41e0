/*
 * Provides search, single-row reads, next-code lookup, saving, deletion and record navigation for
 * the SBTMESLEKODA table. Statements are built as Oracle SQL text, with values formatted by
 * SqlVtIslem.SqlKolonEkle and executed by VtIslem. Every query skips rows whose ID or KODU is not
 * positive. OkuId builds SbtMeslekOdaCL from a row, including KISAADI, and OkuKey and Liste reach
 * it by ID. Kayit may first create the row through VtDorlezaId and then always runs GetUpdate,
 * while Iptal pairs a stamping update with the delete in one TransactionScope.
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
    public class SbtMeslekOdaCI
    {
        /// <summary>
        /// Search that returns raw rows for binding, always ordered by KODU. Type 2 narrows by name
        /// prefix, and every other type returns all qualifying rows.
        /// </summary>
        public DataTable MeslekOdasiDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int _AramaTuru = paramAramaTuru;
            long _Kodu = paramKodu;
            string _Adi = paramAdi;
            int _AdiLength = 0;

            string _Sql;

            _Sql = " SELECT * FROM SBTMESLEKODA WHERE ID>0 AND KODU>0 ";

            if (_AramaTuru == 2)
            {
                // paramAdi is dereferenced for type 2, so null input throws. An empty string adds
                // no filter.
                if (_Adi.Length > 0)
                {
                    _AdiLength = _Adi.Length;
                    // Oracle reads a SUBSTR start of 0 as 1, so the first n characters of ADI are
                    // compared. Example: "tab" gives SubStr(ADI, 0, 3) LIKE 'TAB%'. ADI itself is
                    // not uppercased here.
                    _Sql += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(_AdiLength) + ") LIKE " + SqlVtIslem.SqlKolonEkle(_Adi.ToString().ToUpper() + "%") + " ";
                }
            }
            _Sql += "ORDER BY KODU";

            DataTable dtbl = VtIslem.ExecuteReader(_Sql);
            // The name is needed before the DataTable can be serialized as a service result.
            dtbl.TableName = "SBTMESLEKODA";
            return dtbl;
        }

        /// <summary>
        /// Fills an object from the first row with this ID. With no row the object keeps its
        /// defaults and KayitVarmi is not set, which callers can test.
        /// </summary>
        public SbtMeslekOdaCL OkuId(long id)
        {
            SbtMeslekOdaCL MeslekOda = new SbtMeslekOdaCL();
            string _Sql = "Select * FROM SBTMESLEKODA WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtbl = VtIslem.ExecuteReader(_Sql);
            if (dtbl.Rows.Count > 0)
            {
                MeslekOda.KayitVarmi = true;
                // Each value is recorded through SetDegisenler as it is assigned, and GetLog is
                // taken only after the last one.
                MeslekOda.SetDegisenler(MeslekOda.Id = ObjeDonustur.KentLong(dtbl.Rows[0]["ID"]));
                MeslekOda.SetDegisenler(MeslekOda.Kodu = ObjeDonustur.KentLong(dtbl.Rows[0]["KODU"]));
                MeslekOda.SetDegisenler(MeslekOda.Adi = ObjeDonustur.KentString(dtbl.Rows[0]["ADI"]));
                MeslekOda.SetDegisenler(MeslekOda.KisaAdi = ObjeDonustur.KentString(dtbl.Rows[0]["KISAADI"]));
                MeslekOda.SetDegisenler(MeslekOda.LogIslemNo = ObjeDonustur.KentString(dtbl.Rows[0]["LOGISLEMNO"]));
                MeslekOda.SetDegisenler(MeslekOda.IlkKayitKullaniciId = ObjeDonustur.KentLong(dtbl.Rows[0]["ILKKAYITKULLANICIID"]));
                MeslekOda.SetDegisenler(MeslekOda.SonKayitKullaniciId = ObjeDonustur.KentLong(dtbl.Rows[0]["SONKAYITKULLANICIID"]));
                MeslekOda.SetDegisenler(MeslekOda.IlkKayitTarihi = ObjeDonustur.KentDate(dtbl.Rows[0]["ILKKAYITTARIHI"]));
                MeslekOda.SetDegisenler(MeslekOda.SonKayitTarihi = ObjeDonustur.KentDate(dtbl.Rows[0]["SONKAYITTARIHI"]));
                MeslekOda.SetDegisenler(MeslekOda.LinkId = ObjeDonustur.KentLong(dtbl.Rows[0]["LINKID"]));
                MeslekOda.Log = MeslekOda.GetLog();
            }
            return MeslekOda;
        }

        /// <summary>
        /// Looks up the ID for a code and reloads it through OkuId, so both read paths return
        /// identically built objects. Only the first matching row is used, and with none an empty
        /// object is returned.
        /// </summary>
        public SbtMeslekOdaCL OkuKey(long kodu)
        {
            SbtMeslekOdaCL MeslekOda = new SbtMeslekOdaCL();
            string _Sql = "Select * FROM SBTMESLEKODA WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtbl = VtIslem.ExecuteReader(_Sql);

            if (dtbl.Rows.Count > 0)
            {
                MeslekOda = OkuId(ObjeDonustur.KentLong(dtbl.Rows[0]["ID"]));
            }
            return MeslekOda;
        }

        /// <summary>
        /// Returns the highest code in use. When no row qualifies, MAX without GROUP BY still
        /// returns one row holding NULL, and the result is whatever KentLong makes of it.
        /// </summary>
        public long OkuSonKod()
        {
            long kodu = 0;
            string sql = "Select MAX(KODU) AS SONKODU FROM SBTMESLEKODA WHERE ID > 0 AND KODU > 0";
            DataTable dataTabl = VtIslem.ExecuteReader(sql);
            if (dataTabl.Rows.Count > 0) kodu = ObjeDonustur.KentLong(dataTabl.Rows[0]["SONKODU"]);

            return kodu;
        }


        /// <summary>
        /// Saves an entry. A new entry, with KayitVarmi false and Id 0, first gets its row and code
        /// from VtDorlezaId, then takes the same update path as an existing entry. The caller's
        /// object is changed and returned.
        /// </summary>
        public SbtMeslekOdaCL Kayit(SbtMeslekOdaCL paramMeslekOda, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string _Sql = "";
            SbtMeslekOdaCL MeslekOda = new SbtMeslekOdaCL();
            MeslekOda = new SbtMeslekOdaCL();
            // The caller's object is the one filled in and returned below.
            MeslekOda = paramMeslekOda;
            MeslekOda.SetDegisenler(MeslekOda.LogIslemNo = paramMeslekOda.LogIslemNo);
            MeslekOda.SetDegisenler(MeslekOda.LinkId = paramIstek.LinkNo);
            MeslekOda.SetDegisenler(MeslekOda.SonKayitKullaniciId = paramIstek.KullaniciId);
            MeslekOda.SetDegisenler(MeslekOda.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns are taken out of the recorded changes. For a new row, their
            // values are given to VtDorlezaId instead.
            MeslekOda.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            MeslekOda.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // KayitEdildimi is set to true only at the end, after the update statement has run
            // without throwing.
            MeslekOda.KayitEdildimi = false;
            // Only an object with KayitVarmi false and Id 0 creates a row. One read through OkuId
            // has KayitVarmi true and is only updated.
            if (!MeslekOda.KayitVarmi && ObjeDonustur.KentLong(MeslekOda.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();
                // The supplied Kodu goes in as the key column, and the row is created with the
                // first and last record stamps and the log number. The returned PkValue becomes
                // Id, and UiValue, converted to long, becomes Kodu.
                kentIdReturn = VtIslem.VtDorlezaId("SBTMESLEKODA",
                    new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = MeslekOda.Kodu } },
                    new List<KentColumn>
                    {
                        new KentColumn{ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                        new KentColumn{ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                        new KentColumn{ColAd="LOGISLEMNO",ColValue=paramMeslekOda.LogIslemNo}
                    });
                MeslekOda.SetDegisenler(MeslekOda.Id = kentIdReturn.PkValue);
                MeslekOda.SetDegisenler(MeslekOda.Kodu = ObjeDonustur.KentLong(kentIdReturn.UiValue));
            }

            // New and existing entries both end here, so a newly created row gets ADI, KISAADI and
            // its other fields from this update.
            _Sql = MeslekOda.GetUpdate();
            VtIslem.ExecuteNonQuery(_Sql);
            MeslekOda.KayitEdildimi = true;
            return MeslekOda;
        }

        /// <summary>
        /// Removes a row by Id, first stamping LOGISLEMNO, the last user and the date inside the
        /// same TransactionScope. Without a positive Id nothing is executed and an empty object is
        /// returned.
        /// </summary>
        public SbtMeslekOdaCL Iptal(SbtMeslekOdaCL paramMeslekOda, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string _Sql = "";
            SbtMeslekOdaCL MeslekOda = new SbtMeslekOdaCL();
            if (ObjeDonustur.KentLong(paramMeslekOda.Id) > 0)
            {
                MeslekOda = OkuId(paramMeslekOda.Id);
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    try
                    {
                        // The stamp takes the log number from the caller's object, but the user
                        // and date from the request.
                        _Sql = string.Format(@"UPDATE SBTMESLEKODA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramMeslekOda.Id), SqlVtIslem.SqlKolonEkle(paramMeslekOda.LogIslemNo)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (OracleException ex)
                    {
                        // Either failure returns the object read by OkuId with SonucAciklama set.
                        // The scope is disposed without Complete, so the transaction is not
                        // committed.
                        MeslekOda.SonucAciklama = ex.Message;
                        transactionScope.Dispose();
                        return MeslekOda;
                    }
                    try
                    {
                        _Sql = "Delete FROM SBTMESLEKODA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramMeslekOda.Id);
                        VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (OracleException ex)
                    {
                        // When GetHata has no text for the Oracle error number, the fixed message
                        // is used.
                        MeslekOda.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";

                        transactionScope.Dispose();
                        return MeslekOda;
                    }
                    transactionScope.Complete();
                }
                // A successful delete returns a new object with IptalEdildimi true and none of the
                // old values.
                MeslekOda = new SbtMeslekOdaCL();
                MeslekOda.IptalEdildimi = true;
            }
            return MeslekOda;
        }

        /// <summary>
        /// Navigates by code. KAYITILK and KAYITSON take the lowest and highest code, and
        /// KAYITONCEKI and KAYITSONRAKI take the nearest code below or above paramKodu. Example
        /// with codes 2, 5 and 9 and paramKodu 9: KAYITONCEKI gives 5 and KAYITSONRAKI finds
        /// nothing.
        /// </summary>
        public SbtMeslekOdaCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtMeslekOdaCL MeslekOda = new SbtMeslekOdaCL();
            string _Sql = "";
            if (paramIslemTuru == "KAYITILK") _Sql = "Select MIN(KODU) AS KODU FROM SBTMESLEKODA WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") _Sql = "Select MAX(KODU) AS KODU FROM SBTMESLEKODA WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") _Sql = "Select MIN(KODU) AS KODU FROM SBTMESLEKODA WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") _Sql = "Select MAX(KODU) AS KODU FROM SBTMESLEKODA WHERE ID > 0 AND KODU > 0 ";

            DataTable dtbl = VtIslem.ExecuteReader(_Sql);

            if (dtbl.Rows.Count > 0)
            {
                MeslekOda.Kodu = ObjeDonustur.KentLong(dtbl.Rows[0]["KODU"]);
                // When there is no neighbour, the single aggregate row holds NULL, so only a
                // positive code marks KayitVarmi true. The caller then loads the row by this code.
                if (MeslekOda.Kodu > 0) MeslekOda.KayitVarmi = true;
            }
            return MeslekOda;
        }

        /// <summary>
        /// Returns fully loaded objects by first running an ID query with the chosen filter and
        /// order, then one OkuId per ID. Types 1, 2 and 3 filter by code at or above paramKodu, by
        /// name prefix and by name substring. Other values return all rows in no set order.
        /// </summary>
        public List<SbtMeslekOdaCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtMeslekOdaCL> MeslekOdaListe = new List<SbtMeslekOdaCL>();
            SbtMeslekOdaCL MeslekOda = new SbtMeslekOdaCL();
            int _AramaTuru = paramAramaTuru;
            long _Kodu = paramKodu;
            string _Adi = paramAdi;
            int _AdiLength = 0;

            string _Sql = "Select ID FROM SBTMESLEKODA WHERE ID > 0 AND KODU > 0 ";
            if (_AramaTuru == 1)
            {
                // A paramKodu of 0 or less lists every code. Example: 20 keeps codes 20 and above,
                // ordered by KODU.
                if (_Kodu > 0) _Sql += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(_Kodu);
                _Sql += " ORDER BY KODU";
            }
            if (_AramaTuru == 2)
            {
                // For types 2 and 3, paramAdi must not be null. An empty string lists every row
                // ordered by ADI.
                if (_Adi.Length > 0)
                {
                    _AdiLength = _Adi.Length;
                    // Both sides are uppercased, so the prefix test ignores case. Example: "Ank"
                    // gives UPPER(SubStr(ADI, 0, 3)) = 'ANK'.
                    _Sql += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(_AdiLength) + ")) = " + SqlVtIslem.SqlKolonEkle(_Adi.ToUpper());
                }
                _Sql += " ORDER BY ADI";
            }
            if (_AramaTuru == 3)
            {
                if (_Adi.Length > 0)
                {
                    // Wrapping the text in % on both sides matches it anywhere in the name.
                    // Example: "ank" becomes '%ANK%'.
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
                    // Each ID found here becomes a separate database read through OkuId.
                    MeslekOda = new SbtMeslekOdaCL();
                    MeslekOda = OkuId(ObjeDonustur.KentLong(dbtl.Rows[i]["ID"]));
                    MeslekOdaListe.Add(MeslekOda);
                }
            }
            return MeslekOdaListe;
        }
    }
}
