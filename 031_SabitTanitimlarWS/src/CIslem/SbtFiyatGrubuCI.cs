/*
 * Reads, saves, deletes and lists price group rows in the SBTFIYATGRUBU table, where a row is
 * found by ID or by its region (SBTBOLGEID) and code (KODU). OkuId alone maps a row into an
 * SbtFiyatGrubuCL, and it also loads the row's region through SbtBolgeCI. OkuKey and Liste first
 * select matching IDs and then pass each one through OkuId. Kayit inserts a row when the object is
 * new, then writes its fields with the update built by the object itself. Iptal stamps the audit
 * columns and deletes the row in one transaction, and KayitKonumlan returns the first, last,
 * previous or next code within a region for stepping through records.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtFiyatGrubuCI
    {
        /// <summary>
        /// Loads one row by primary key. Rows whose ID or KODU is not above zero are excluded, so
        /// an id of 0 or less, or one with no row, returns a fresh object with KayitVarmi never set
        /// to true. Each assignment is passed to SetDegisenler as it is made.
        /// </summary>
        public SbtFiyatGrubuCL OkuId(long id)
        {
            SbtFiyatGrubuCL Veri = new SbtFiyatGrubuCL();

            #region Oku
            string Sql = "Select * FROM SBTFIYATGRUBU WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            System.Data.DataTable Dt = new DataTable();
            Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Veri.KayitVarmi = true;


                    Veri.SetDegisenler(Veri.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    Veri.SetDegisenler(Veri.BolgeId = ObjeDonustur.KentLong(Dt.Rows[i]["SBTBOLGEID"]));
                    // Bolge comes from a further query through SbtBolgeCI.OkuId, so each price
                    // group read also costs a region read, including every row returned by Liste.
                    Veri.SetDegisenler(Veri.Bolge = new SbtBolgeCI().OkuId(ObjeDonustur.KentLong(Veri.BolgeId)));
                    Veri.SetDegisenler(Veri.Kodu = ObjeDonustur.KentLong(Dt.Rows[i]["KODU"]));
                    Veri.SetDegisenler(Veri.Adi = ObjeDonustur.KentString(Dt.Rows[i]["ADI"]));
                    Veri.SetDegisenler(Veri.LogIslemNo = ObjeDonustur.KentString(Dt.Rows[i]["LOGISLEMNO"]));
                    Veri.SetDegisenler(Veri.IlkKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Veri.SetDegisenler(Veri.SonKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Veri.SetDegisenler(Veri.IlkKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    Veri.SetDegisenler(Veri.SonKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                    Veri.SetDegisenler(Veri.LinkId = ObjeDonustur.KentLong(Dt.Rows[i]["LINKID"]));
                    // GetLog is called only after every field has been assigned from the row.
                    Veri.Log = Veri.GetLog();
                }
            }
            #endregion
            return Veri;
        }


        /// <summary>
        /// Finds the row by region and code, then reloads it by ID through OkuId, so the result is
        /// filled exactly as a read by id. With no match, the new empty object is returned.
        /// </summary>
        public SbtFiyatGrubuCL OkuKey(long bolgeId, long kodu)
        {
            SbtFiyatGrubuCL Veri = new SbtFiyatGrubuCL();

            #region Oku
            string Sql = "Select * FROM SBTFIYATGRUBU WHERE ID > 0 AND KODU > 0 AND SBTBOLGEID > 0 ";
            Sql += " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(bolgeId);
            Sql += " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            System.Data.DataTable Dt = new DataTable();
            Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Veri = OkuId(ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                }
            }
            #endregion
            return Veri;
        }


        /// <summary>
        /// Saves the given object and returns that same instance: Veri ends up referring to
        /// paramFiyatGrubu, so the caller's object receives the audit values, the generated id and
        /// code, and the KayitEdildimi flag. The last-save user, date and link come from the
        /// request.
        /// </summary>
        public SbtFiyatGrubuCL Kayit(SbtFiyatGrubuCL paramFiyatGrubu, ServisIstek paramIstek)
        {
            string Sql = "";
            SbtFiyatGrubuCL Veri = new SbtFiyatGrubuCL();

            Veri = new SbtFiyatGrubuCL();
            Veri = paramFiyatGrubu;

            Veri.SetDegisenler(Veri.LogIslemNo = paramFiyatGrubu.LogIslemNo);
            Veri.SetDegisenler(Veri.LinkId = paramIstek.LinkNo);
            Veri.SetDegisenler(Veri.SonKayitKullaniciId = paramIstek.KullaniciId);
            Veri.SetDegisenler(Veri.LinkId = paramIstek.LinkNo);
            Veri.SetDegisenler(Veri.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-save columns get values only in the insert branch below, and these calls
            // run on every save before GetUpdate builds the update.
            Veri.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Veri.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Veri.KayitEdildimi = false;

            #region Kayıt
            // A new row is created only when the object was not read from the database and has no
            // id. VtDorlezaId inserts it with ID and KODU generated, keyed by region and code, and
            // fills the first and last save audit columns.
            if (paramFiyatGrubu.KayitVarmi == false && ObjeDonustur.KentLong(paramFiyatGrubu.Id) == 0)
            {
                KentIdReturn Ret = new KentIdReturn();
                Ret = VtIslem.VtDorlezaId("SBTFIYATGRUBU", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir
                    , new List<KentColumn>() { new KentColumn() { ColAd = "SBTBOLGEID", ColValue = Veri.BolgeId }, new KentColumn() { ColAd = "KODU", ColValue = Veri.Kodu} }
                , new List<KentColumn>() {
                      new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                    , new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                    , new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                    , new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } 
                    , new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramFiyatGrubu.LogIslemNo } });
                // The ID and the code returned as UiValue replace what the caller sent, so the
                // Kodu on the returned object is the one the insert produced.
                Veri.SetDegisenler(Veri.Id = Ret.PkValue);
                Veri.SetDegisenler(Veri.Kodu = ObjeDonustur.KentLong(Ret.UiValue));
            }
            // The update runs for new and existing rows alike. For a new row, it follows the
            // insert and writes the remaining fields held on the object.
            Sql = Veri.GetUpdate();
            VtIslem.ExecuteNonQuery(Sql);
            #endregion
            // KayitEdildimi is set to true only if ExecuteNonQuery returns without throwing.
            // Because Veri is the caller's object, an exception leaves its flag false.
            Veri.KayitEdildimi = true;
            return Veri;
        }
        /// <summary>
        /// Deletes a price group by id. An id of 0 or less does nothing and returns an empty
        /// object. The row is read first, so a failed delete returns the row's data together with
        /// SonucAciklama.
        /// </summary>
        public SbtFiyatGrubuCL Iptal(SbtFiyatGrubuCL paramFiyatGrubu, ServisIstek paramIstek)
        {
            string Sql = "";
            SbtFiyatGrubuCL Veri = new SbtFiyatGrubuCL();

            #region Iptal
            if (ObjeDonustur.KentLong(paramFiyatGrubu.Id) > 0)
            {
                Veri = OkuId(paramFiyatGrubu.Id);
                using (TransactionScope Ts = new TransactionScope())
                {
                    try
                    {
                        // The audit update and the delete share one TransactionScope, so if
                        // Complete is not reached, the audit stamp is not kept either.
                        Sql = string.Format(@"UPDATE SBTFIYATGRUBU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramFiyatGrubu.Id) + "", SqlVtIslem.SqlKolonEkle(paramFiyatGrubu.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(Sql);
                    }
                    catch (OracleException ex)
                    {
                        Veri.SonucAciklama = ex.Message;
                        // Leaving the scope without Complete discards the work. The raw Oracle
                        // message is returned in SonucAciklama.
                        Ts.Dispose();
                        return Veri;
                    }

                    try
                    {
                        Sql = "Delete FROM SBTFIYATGRUBU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramFiyatGrubu.Id) + "";
                        VtIslem.ExecuteNonQuery(Sql);
                    }
                    catch (OracleException ex)
                    {
                        // KentHata.GetHata turns the Oracle error number into a message. When it
                        // returns null, the fixed text is used instead.
                        Veri.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        Ts.Dispose();
                        return Veri;
                    }

                    // This line is reached only when both statements have succeeded, and only then
                    // is the work committed as the scope is disposed.
                    Ts.Complete();
                }
                // On success, a fresh empty object is returned with only IptalEdildimi set, so the
                // caller no longer holds the deleted row's data.
                Veri = new SbtFiyatGrubuCL();
                Veri.IptalEdildimi = true;
            }
            #endregion
            return Veri;
        }
        /// <summary>
        /// Returns only a code for navigation within a region, not a full record. For example, with
        /// codes 3, 7 and 12 in the region and paramKodu 7, KAYITILK gives 3, KAYITSON gives 12,
        /// KAYITONCEKI gives 3 and KAYITSONRAKI gives 12.
        /// </summary>
        public SbtFiyatGrubuCL KayitKonumlan(string paramIslemTuru, long bolgeId, long paramKodu)
        {
            SbtFiyatGrubuCL Veri = new SbtFiyatGrubuCL();

            string Sql = "";

            #region Kayit Konumlan

            if (paramIslemTuru == "KAYITILK") Sql = "Select MIN(KODU) AS KODU FROM SBTFIYATGRUBU WHERE ID > 0 AND KODU > 0 AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(bolgeId) + "";
            if (paramIslemTuru == "KAYITSON") Sql = "Select MAX(KODU) AS KODU FROM SBTFIYATGRUBU WHERE ID > 0 AND KODU > 0 AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(bolgeId) + "";
            if (paramIslemTuru == "KAYITONCEKI") Sql = "Select MAX(KODU) AS KODU FROM SBTFIYATGRUBU WHERE ID > 0 AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(bolgeId) + " AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) + "";
            if (paramIslemTuru == "KAYITSONRAKI") Sql = "Select MIN(KODU) AS KODU FROM SBTFIYATGRUBU WHERE ID > 0 AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(bolgeId) + " AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) + "";

            DataTable Dt = VtIslem.ExecuteReader(Sql);
            // MIN and MAX return one row with a null KODU when nothing matches, so Rows.Count
            // alone cannot show a hit. KayitVarmi is set only when the converted code is positive,
            // as when asking for the code after 12 in the example above.
            if (Dt.Rows.Count > 0)
            {
                Veri.Kodu = ObjeDonustur.KentLong(Dt.Rows[0]["KODU"]);
                if (Veri.Kodu > 0) Veri.KayitVarmi = true;
            }
            #endregion

            return Veri;
        }


        /// <summary>
        /// Lists price groups, filtered by region only when paramBolgeId is above zero. Search type
        /// 1 keeps codes at or above paramKodu, ordered by code. Type 2 matches a case-insensitive
        /// name prefix and type 3 a name containing the text, both ordered by name. Any other type
        /// adds no filter and no ordering. Each ID is then reloaded through OkuId.
        /// </summary>
        public List<SbtFiyatGrubuCL> Liste(long paramBolgeId, int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtFiyatGrubuCL> Veri = new List<SbtFiyatGrubuCL>();
            SbtFiyatGrubuCL Emt = new SbtFiyatGrubuCL();
            #region Oku

            int tur = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int len = 0;

            string Sql = "Select ID FROM SBTFIYATGRUBU WHERE ID > 0 AND KODU > 0 ";
            if (paramBolgeId > 0)
            {
                Sql += " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(paramBolgeId);
            }

            if (tur == 1)
            {
                if (kodu > 0) Sql += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                Sql += " ORDER BY KODU";
            }
            if (tur == 2)
            {
                if (adi.Length > 0)
                {
                    len = adi.Length;
                    // Compares the first len characters of ADI in upper case, and Oracle SUBSTR
                    // treats a start of 0 as 1. For example, "ab" gives len 2 and the condition
                    // UPPER(SUBSTR(ADI, 0, 2)) = 'AB', which matches both "Abc" and "ABx".
                    Sql += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(len) + ")) = " + SqlVtIslem.SqlKolonEkle(adi.ToUpper());
                }
                Sql += " ORDER BY ADI";
            }
            if (tur == 3)
            {
                if (adi.Length > 0)
                {
                    // Wrapping the text in % turns LIKE into a contains match. Unlike type 2, no
                    // upper-casing is applied here.
                    adi = "%" + adi + "%";
                    Sql += " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(adi);
                }
                Sql += " ORDER BY ADI";
            }
            DataTable Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Emt = new SbtFiyatGrubuCL();
                    Emt = OkuId(ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    Veri.Add(Emt);
                }
            }
            #endregion
            return Veri;
        }

        /// <summary>
        /// Applies the same filters as Liste but returns the raw rows with all columns and without
        /// OkuId, so no region object is attached. In this method, the type 2 prefix comparison
        /// does not upper-case either side.
        /// </summary>
        public DataTable FiyatGrubuTableListe(long paramBolgeId, int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int tur = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int len = 0;

            #region Oku
            string Sql = "Select * FROM SBTFIYATGRUBU WHERE ID > 0 AND KODU > 0 ";
            if (paramBolgeId > 0)
            {
                Sql += " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(paramBolgeId);
            }
            if (tur == 1)
            {
                if (kodu > 0) Sql += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                Sql += " ORDER BY KODU";
            }
            if (tur == 2)
            {
                if (adi.Length > 0)
                {
                    len = adi.Length;
                    Sql += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(len) + ") = " + SqlVtIslem.SqlKolonEkle(adi);
                }
                Sql += " ORDER BY ADI";
            }
            if (tur == 3)
            {
                if (adi.Length > 0)
                {
                    adi = "%" + adi + "%";
                    Sql += " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(adi);
                }
                Sql += " ORDER BY ADI";
            }
            DataTable Dt = VtIslem.ExecuteReader(Sql);
            // A DataTable must have a TableName before it can be written as XML, as happens when
            // it is returned from a web service.
            Dt.TableName = "SBTFIYATGRUBU";

            #endregion

            return Dt;
        }

    }
}
