/*
 * Reads, saves and deletes rows of the BVKTEBLIGATPARAMETRE table through VtIslem, copying each
 * column into a BvkTebligatParametreCL record. OkuId loads one record by ID and sets KayitVarmi.
 * OkuKey finds IDs by BELGETIPI and loads them through OkuId. OkuSonKod returns the largest
 * positive BELGETIPI. Kayit reads KayitVarmi and Id to decide whether a row must be created before
 * it runs the update built from the record's changed fields, and Iptal stamps the audit columns on
 * a row and then deletes it inside one transaction.
 */
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so every call builds its own SQL text and its own record, and the methods
    /// share nothing but the table.
    /// </summary>
    public class BvkTebligatParametreCI
    {

        /// <summary>
        /// Always returns a new record and never null; when no row matches, KayitVarmi keeps its
        /// default and the fields stay unset, so callers should test KayitVarmi rather than the
        /// reference.
        /// </summary>
        public BvkTebligatParametreCL OkuId(long id)
        {
            BvkTebligatParametreCL paramSicil = new BvkTebligatParametreCL();

            // The id is written into the SQL text through SqlVtIslem.SqlKolonEkle and not bound as
            // a parameter; the "ID > 0" term means an id of zero or below matches nothing.
            string s = "Select * FROM BVKTEBLIGATPARAMETRE WHERE ID > 0 " +
            " AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(s);

            if (dt.Rows.Count > 0)
            {
                // Every row fills the same record, so if the query returned more than one row the
                // last one read would be the one returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Kayit reads this flag: a record loaded here is never sent to VtDorlezaId and
                    // goes straight to the update.
                    paramSicil.KayitVarmi = true;
                    // Each value is assigned and the assigned value handed to SetDegisenler, the
                    // same call Kayit uses on the fields it sets before GetUpdate.
                    paramSicil.SetDegisenler(paramSicil.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    paramSicil.SetDegisenler(paramSicil.BelgeTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["BELGETIPI"]));
                    paramSicil.SetDegisenler(paramSicil.BolumTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["BOLUMTIPI"]));
                    paramSicil.SetDegisenler(paramSicil.BelgeBaslik1 = ObjeDonustur.KentDbString(dt.Rows[i]["BELGEBASLIK1"]));
                    paramSicil.SetDegisenler(paramSicil.BelgeBaslik2 = ObjeDonustur.KentDbString(dt.Rows[i]["BELGEBASLIK2"]));
                    paramSicil.SetDegisenler(paramSicil.BelgeBaslik3 = ObjeDonustur.KentDbString(dt.Rows[i]["BELGEBASLIK3"]));
                    paramSicil.SetDegisenler(paramSicil.BelgeBaslik4 = ObjeDonustur.KentDbString(dt.Rows[i]["BELGEBASLIK4"]));
                    paramSicil.SetDegisenler(paramSicil.BelgeBaslik5 = ObjeDonustur.KentDbString(dt.Rows[i]["BELGEBASLIK5"]));
                    paramSicil.SetDegisenler(paramSicil.FormTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["FORMTIPI"]));
                    // Property and column names differ here (MukerreGonderim from
                    // MUKERRERGONDERIM), so a search by one name will not find the other.
                    paramSicil.SetDegisenler(paramSicil.MukerreGonderim = ObjeDonustur.KentDbLong(dt.Rows[i]["MUKERRERGONDERIM"]));
                    // SbtVergiKalemiDosyaBedeli is read from the column
                    // SBTVERGIKALEMIIDDOSYABEDELI; the two spellings differ.
                    paramSicil.SetDegisenler(paramSicil.SbtVergiKalemiDosyaBedeli = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIIDDOSYABEDELI"]));
                    paramSicil.SetDegisenler(paramSicil.DosyaMasrafBedeli = ObjeDonustur.KentDbLong(dt.Rows[i]["DOSYAMASRAFBEDELI"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama1 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA1"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama2 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA2"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama3 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA3"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama4 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA4"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama5 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA5"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama6 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA6"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama7 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA7"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama8 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA8"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama9 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA9"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama10 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA10"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama11 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA11"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama12 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA12"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama13 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA13"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama14 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA14"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama15 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA15"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama16 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA16"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama17 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA17"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama18 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA18"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama19 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA19"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama20 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA20"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama21 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA21"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama22 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA22"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama23 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA23"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama24 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA24"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama25 = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA25"]));
                    paramSicil.SetDegisenler(paramSicil.Imza1AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA1ADSOYAD"]));
                    paramSicil.SetDegisenler(paramSicil.Imza1Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA1UNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.Imza2AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA2ADSOYAD"]));
                    paramSicil.SetDegisenler(paramSicil.Imza2Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA2UNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.Imza3AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA3ADSOYAD"]));
                    paramSicil.SetDegisenler(paramSicil.Imza3Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA3UNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.Imza4AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA4ADSOYAD"]));
                    // The fourth signer's title goes into Imza4Nvan, unlike the Unvan properties
                    // of the other five signers.
                    paramSicil.SetDegisenler(paramSicil.Imza4Nvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA4UNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.Imza5AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA5ADSOYAD"]));
                    paramSicil.SetDegisenler(paramSicil.Imza5Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA5UNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.Imza6AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA6ADSOYAD"]));
                    paramSicil.SetDegisenler(paramSicil.Imza6Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA6UNVAN"]));
                    paramSicil.SetDegisenler(paramSicil.AltNot1 = ObjeDonustur.KentDbString(dt.Rows[i]["ALTNOT1"]));
                    paramSicil.SetDegisenler(paramSicil.AltNot2 = ObjeDonustur.KentDbString(dt.Rows[i]["ALTNOT2"]));
                    paramSicil.SetDegisenler(paramSicil.AltNot3 = ObjeDonustur.KentDbString(dt.Rows[i]["ALTNOT3"]));
                    paramSicil.SetDegisenler(paramSicil.AltNot4 = ObjeDonustur.KentDbString(dt.Rows[i]["ALTNOT4"]));
                    paramSicil.SetDegisenler(paramSicil.AltNot5 = ObjeDonustur.KentDbString(dt.Rows[i]["ALTNOT5"]));
                    paramSicil.SetDegisenler(paramSicil.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));

                    // The first-save and last-save user and date are read as stored; Kayit later
                    // removes the first-save pair from the change set so an update leaves them
                    // alone.
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return paramSicil;
        }
        /// <summary>
        /// Selects only the IDs of rows whose BELGETIPI equals kodu and loads each one through
        /// OkuId; with no match the empty record from the start is returned.
        /// </summary>
        public BvkTebligatParametreCL OkuKey(long kodu)
        {
            BvkTebligatParametreCL paramSicil = new BvkTebligatParametreCL();
            string s = "Select ID FROM BVKTEBLIGATPARAMETRE WHERE ID > 0 " +
            " AND  BELGETIPI = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(s);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each pass replaces paramSicil, so with several matching rows only the record
                    // for the last ID returned by the query survives.
                    paramSicil = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return paramSicil;
        } //OkuKey() Fonksiyonu
        /// <summary>
        /// Takes MAX over rows with a positive BELGETIPI; for stored codes 3, 7 and 0 the 0 row is
        /// filtered out and 7 is returned.
        /// </summary>
        public Int64 OkuSonKod()
        {
            Int64 lngValue = 0;
            string s = "Select MAX(BELGETIPI) AS SONKODU FROM BVKTEBLIGATPARAMETRE WHERE ID > 0 AND BELGETIPI > 0";
            lngValue = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(s));
            return lngValue;
        } //OkuSonKod() Fonksiyonu
        /// <summary>
        /// Saves a parameter set. A new record first gets a row and ID from VtDorlezaId, and then
        /// all changed fields are written with one update.
        /// </summary>
        public BvkTebligatParametreCL Kayit(BvkTebligatParametreCL paramSicil, ServisIstek paramIstek)
        {
            string sqlIslem = "";

            // The new instance is dropped at once for the caller's object, so every change below
            // is made on the caller's record and that same instance is returned.
            BvkTebligatParametreCL bvkTebligatParametre = new BvkTebligatParametreCL();
            bvkTebligatParametre = paramSicil;

            // Assigning LogIslemNo to itself changes no value; the call only passes it to
            // SetDegisenler like the other fields set here.
            bvkTebligatParametre.SetDegisenler(bvkTebligatParametre.LogIslemNo = paramSicil.LogIslemNo);
            // Link number, last-save user and last-save date come from the request on every save,
            // whether the row is new or not.
            bvkTebligatParametre.SetDegisenler(bvkTebligatParametre.LinkId = paramIstek.LinkNo);
            bvkTebligatParametre.SetDegisenler(bvkTebligatParametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            bvkTebligatParametre.SetDegisenler(bvkTebligatParametre.SonKayitTarihi = paramIstek.SistemTarih);

            // Clearing the first-save columns from the change set keeps GetUpdate from overwriting
            // who created the row and when; for a new row those values are supplied to VtDorlezaId
            // instead.
            bvkTebligatParametre.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            bvkTebligatParametre.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Stays false if the update below throws, because it is only set to true after
            // ExecuteNonQuery returns.
            bvkTebligatParametre.KayitEdildimi = false;

            // A new row is made only when the record was not loaded by OkuId and also has an Id of
            // 0; a record with KayitVarmi false but a nonzero Id skips creation and is only
            // updated.
            if (!bvkTebligatParametre.KayitVarmi)
            {
                if (ObjeDonustur.KentLong(bvkTebligatParametre.Id) == 0)
                {
                    KentIdReturn retParametreIndex = new KentIdReturn();
                    // VtDorlezaId is called with the ID column at 0,
                    // KentIdIslemTuru.IdArttirKeyArttir, BELGETIPI and BOLUMTIPI as the second
                    // list, and the audit columns plus LOGISLEMNO as the third; its PkValue and
                    // UiValue feed the two lines below.
                    retParametreIndex = VtIslem.VtDorlezaId("BVKTEBLIGATPARAMETRE",
                                        new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                                        new System.Collections.Generic.List<KentColumn>()
                                        {
                                     new KentColumn{ ColAd="BELGETIPI",ColValue=bvkTebligatParametre.BelgeTipi},
                                     new KentColumn{ ColAd="BOLUMTIPI",ColValue=bvkTebligatParametre.BolumTipi}
                                        },
                                        new System.Collections.Generic.List<KentColumn>()
                                        {
                                     new KentColumn{ ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                                     new KentColumn{ ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                                     new KentColumn{ ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                                     new KentColumn{ ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                                     new KentColumn{ ColAd="LOGISLEMNO",ColValue=paramSicil.LogIslemNo}
                                        });

                    bvkTebligatParametre.SetDegisenler(bvkTebligatParametre.Id = retParametreIndex.PkValue);
                    // BolumTipi is replaced by the UiValue returned from VtDorlezaId, so the value
                    // the caller set may not be the one saved.
                    bvkTebligatParametre.SetDegisenler(bvkTebligatParametre.BolumTipi = ObjeDonustur.KentLong(retParametreIndex.UiValue));
                }

            }

            // For a new row this update fills in the remaining columns of the row VtDorlezaId just
            // created; for an existing row it writes the changed fields by Id.
            sqlIslem = bvkTebligatParametre.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlIslem);
            bvkTebligatParametre.KayitEdildimi = true;
            return bvkTebligatParametre;
        }

        /// <summary>
        /// Returns a blank record with IptalEdildimi set only when both statements ran; an Id of 0
        /// or below, or a caught exception, gives a blank record with the flag at its default.
        /// </summary>
        public BvkTebligatParametreCL Iptal(BvkTebligatParametreCL paramSicil, ServisIstek paramIstek)
        {
            string sqlIslem;
            var bvkTebligatParametre = new BvkTebligatParametreCL();
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                // Both statements run inside one TransactionScope, and only the Complete call
                // after the delete lets them commit together.
                using (var scope = new TransactionScope())
                {
                    try
                    {
                        // The audit update runs before the delete so the row carries the log
                        // number, user and date of the removal; the WHERE text is joined to the
                        // format string before string.Format fills {0} to {2}.
                        sqlIslem = string.Format(@"UPDATE BVKTEBLIGATPARAMETRE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                            SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo),
                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sqlIslem);

                    }
                    catch (OracleException)
                    {
                        // Leaving without Complete means the transaction is not committed; only
                        // OracleException is caught here, so any other exception from the update
                        // leaves the method.
                        scope.Dispose();
                        return bvkTebligatParametre;
                    }
                    try
                    {
                        // Unlike the first block, the catch below takes every exception type and
                        // returns the blank record without deleting.
                        sqlIslem = "Delete FROM BVKTEBLIGATPARAMETRE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                        VtIslem.ExecuteNonQuery(sqlIslem);
                    }
                    catch (Exception)
                    {
                        scope.Dispose();
                        return bvkTebligatParametre;
                    }
                    // Reached only when both the update and the delete returned without an
                    // exception.
                    scope.Complete();
                }

                // The caller gets a blank record carrying only IptalEdildimi, not the deleted
                // row's values.
                bvkTebligatParametre = new BvkTebligatParametreCL();
                bvkTebligatParametre.IptalEdildimi = true;
            }

            return bvkTebligatParametre;
        }
    }
}
