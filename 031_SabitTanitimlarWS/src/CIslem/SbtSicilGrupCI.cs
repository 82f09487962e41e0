/*
 * Reads, saves, deletes, steps through and lists rows of the SBTSICILGRUP table, filling
 * SbtSicilGrupCL objects. The patterns for reading, navigating and listing match those for
 * professions: lookups filter on ID > 0 and KODU > 0, and OkuKey and Liste load full records
 * through OkuId. Kayit checks whether a row exists by reading it back with OkuId, allocates an id
 * and code through VtIslem.VtDorlezaId only for a record with Id 0, and then writes changes with
 * GetUpdate. KayitSabit takes a different path: it writes ID, KODU and ADI directly with the
 * caller's values and touches no audit columns. SicilGrupDoldur returns the raw rows as a
 * DataTable instead of objects.
 */
using BelmeRo.Lib.CIstek;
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
    public class SbtSicilGrupCI
    {
        /// <summary>
        /// Returns every column of the matching rows as a DataTable, always ordered by KODU. Only
        /// search type 2 with a non-empty paramAdi adds a filter; paramKodu is never used here.
        /// </summary>
        public DataTable SicilGrupDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            #region TABLOYU DOLDUR

            int paramAramaTurux = paramAramaTuru;
            long paramKodux = paramKodu;
            string paramAdix = paramAdi;

            int adiUzunluk = 0;
            string querySelect = " SELECT * FROM SBTSICILGRUP WHERE ID>0 AND KODU>0 ";

            if (paramAramaTurux == 2)
            {
                if (paramAdix.Length > 0)
                {
                    adiUzunluk = paramAdix.Length;
                    // Example: "ab" has length 2, so the filter is UPPER(SubStr(ADI, 0, 2)) LIKE
                    // 'AB%'. The substring is already as long as the prefix, so the trailing %
                    // only matches an empty rest.
                    querySelect +=
                        " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiUzunluk) + ")) LIKE " +
                        SqlVtIslem.SqlKolonEkle(paramAdix.ToString().ToUpper() + "%") + " ";
                }
            }
            querySelect += "ORDER BY KODU";

            DataTable dt = VtIslem.ExecuteReader(querySelect);
            // The returned table is named after the source table, so callers receive a named
            // DataTable.
            dt.TableName = "SBTSICILGRUP";
            return dt;
            #endregion
        }

        /// <summary>
        /// Loads one group by primary key. When no row matches, a new SbtSicilGrupCL is returned on
        /// which this method never sets KayitVarmi to true.
        /// </summary>
        public SbtSicilGrupCL OkuId(long id)
        {
            SbtSicilGrupCL sicilgrup = new SbtSicilGrupCL();
            string query = "Select * FROM SBTSICILGRUP WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                sicilgrup.KayitVarmi = true;
                // Each assignment expression yields its value, so the property is set and passed
                // to SetDegisenler in the same step.
                sicilgrup.SetDegisenler(sicilgrup.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                sicilgrup.SetDegisenler(sicilgrup.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                sicilgrup.SetDegisenler(sicilgrup.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
                sicilgrup.SetDegisenler(sicilgrup.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                sicilgrup.SetDegisenler(sicilgrup.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                sicilgrup.SetDegisenler(sicilgrup.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                sicilgrup.SetDegisenler(sicilgrup.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                sicilgrup.SetDegisenler(sicilgrup.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                sicilgrup.SetDegisenler(sicilgrup.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                // Log is built only after all columns are copied, so GetLog sees the complete
                // loaded record.
                sicilgrup.Log = sicilgrup.GetLog();
            }
            return sicilgrup;
        }

        /// <summary>
        /// The code lookup supplies only the ID; the full record comes from OkuId. An unknown code
        /// returns the empty object created above.
        /// </summary>
        public SbtSicilGrupCL OkuKey(long kodu)
        {
            SbtSicilGrupCL sicilgrup = new SbtSicilGrupCL();
            string query = "Select * FROM SBTSICILGRUP WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                sicilgrup = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return sicilgrup;
        }

        /// <summary>
        /// With no matching rows, MAX still returns one row holding NULL, so the result is whatever
        /// KentLong makes of that NULL.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKodu = 0;
            string query = "Select MAX(KODU) AS SONKODU FROM SBTSICILGRUP WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
                sonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return sonKodu;
        }

        /// <summary>
        /// Saves an entry. A new entry (Id 0 and not found) first gets an id and code from
        /// VtDorlezaId. Every save then writes the changed fields through GetUpdate. The same
        /// instance that was passed in is changed and returned.
        /// </summary>
        public SbtSicilGrupCL Kayit(SbtSicilGrupCL paramSicilGrup, ServisIstek paramIstek)
        {
            string sqlText = "";
            #region KAYIT OKU

            // Existence is taken from the database, not from the caller's KayitVarmi. With an Id >
            // 0 but no row, kayitVar stays false while Id is non-zero, so no row is allocated and
            // only the GetUpdate statement runs.
            SbtSicilGrupCL sicilgrupDB = new SbtSicilGrupCL();
            bool kayitVar = false;
            if (paramSicilGrup.Id > 0)
            {
                sicilgrupDB = OkuId(paramSicilGrup.Id);
                kayitVar = sicilgrupDB.KayitVarmi;
            }
            #endregion KAYIT OKU

            #region PACKAGE

            SbtSicilGrupCL sonuc = new SbtSicilGrupCL();
            sonuc = new SbtSicilGrupCL();
            // sonuc now refers to the caller's instance, so every change below is visible to the
            // caller as well as returned.
            sonuc = paramSicilGrup;
            sonuc.SetDegisenler(sonuc.LogIslemNo = paramSicilGrup.LogIslemNo);
            // LinkId is set on the object but, unlike the audit fields below, it is not passed to
            // SetDegisenler.
            sonuc.LinkId = paramIstek.LinkNo;
            sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
            sonuc.SetDegisenler(sonuc.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns are passed to SetDegisenlerBosalt. For a new record, they
            // are instead supplied through the column list given to VtDorlezaId.
            sonuc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sonuc.SetDegisenlerBosalt("ILKKAYITTARIHI");
            sonuc.KayitEdildimi = false;

            // Example: Id 0 always takes this branch, because Id 0 is never looked up and kayitVar
            // stays false. Id 8 with an existing row skips it.
            if (!kayitVar
                && ObjeDonustur.KentLong(sonuc.Id) == 0
                )
            {
                KentIdReturn kayitId = new KentIdReturn();
                // IdArttirKeyArttir with ID seeded as 0 has the helper produce the primary key, with KODU
                // passed as its own column. The first-record audit fields and LOGISLEMNO are
                // handed over for the insert.
                kayitId = VtIslem.VtDorlezaId("SBTSICILGRUP", new KentColumn() { ColAd = "ID", ColValue = 0 },
                                              KentIdIslemTuru.IdArttirKeyArttir,
                                              new List<KentColumn>
                                                  {
                                                      new KentColumn
                                                          {
                                                              ColAd = "KODU",
                                                              ColValue = sonuc.Kodu
                                                          }
                                                  },
                                              new List<KentColumn>
                                                  {
                                                      new KentColumn
                                                          {
                                                          ColAd = "ILKKAYITKULLANICIID",
                                                          ColValue = paramIstek.KullaniciId
                                                      }, 
                                                      new KentColumn
                                                          {
                                                          ColAd = "ILKKAYITTARIHI",
                                                          ColValue = paramIstek.SistemTarih
                                                      },  
                                                      new KentColumn
                                                          {
                                                          ColAd = "SONKAYITKULLANICIID",
                                                          ColValue = paramIstek.KullaniciId
                                                      }, 
                                                      new KentColumn
                                                          {
                                                          ColAd = "SONKAYITTARIHI",
                                                          ColValue = paramIstek.SistemTarih
                                                      },
                                                      new KentColumn
                                                          {
                                                              ColAd = "LOGISLEMNO",
                                                              ColValue = paramSicilGrup.LogIslemNo
                                                          }
                                                  });
                // Copying PkValue and UiValue back and marking them changed makes the following
                // GetUpdate address the new row. It also gives the caller the assigned code.
                sonuc.SetDegisenler(sonuc.Id = kayitId.PkValue);
                sonuc.SetDegisenler(sonuc.Kodu = ObjeDonustur.KentLong(kayitId.UiValue));
            }

            // Runs for both new and existing records. No exception is caught, so KayitEdildimi is
            // set to true only when the statement returns normally.
            sqlText = sonuc.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlText);
            sonuc.KayitEdildimi = true;
            return sonuc;
            #endregion PACKAGE
        }

        /// <summary>
        /// Writes a group with the caller's own Id, Kodu and Adi, with no id allocation and no
        /// audit or log columns. It inserts when no row with that Id is found, which includes any
        /// Id of 0 or less, and otherwise updates. Example: Id 5 with an existing row runs UPDATE
        /// ... WHERE ID = 5, while Id 5 without a row runs INSERT with (5, Kodu, Adi). Nothing is
        /// returned and database errors propagate to the caller.
        /// </summary>
        public void KayitSabit(SbtSicilGrupCL paramSicilGrup, ServisIstek paramIstek)
        {
            string sqlText = "";
            #region KAYIT OKU
            SbtSicilGrupCL sicilgrupDB = new SbtSicilGrupCL();
            bool kayitVar = false;
            if (paramSicilGrup.Id > 0)
            {
                sicilgrupDB = OkuId(paramSicilGrup.Id);
                kayitVar = sicilgrupDB.KayitVarmi;
            }
            #endregion KAYIT OKU

            #region SABIT
            // Exactly one of the two branches builds sqlText, because kayitVar is either false or
            // true.
            if (!kayitVar)
            {
                sqlText = "";
                sqlText += "INSERT INTO SBTSICILGRUP (ID,KODU,ADI) VALUES (";
                sqlText += SqlVtIslem.SqlKolonEkle(paramSicilGrup.Id) + ",";
                sqlText += SqlVtIslem.SqlKolonEkle(paramSicilGrup.Kodu) + ",";
                sqlText += SqlVtIslem.SqlKolonEkle(paramSicilGrup.Adi) + ")";
            }

            if (kayitVar)
            {
                sqlText = "";
                sqlText += "UPDATE SBTSICILGRUP SET ";
                // ID is written back with the same value it is matched on in the WHERE clause, so
                // only KODU and ADI can change.
                sqlText += " ID = " + SqlVtIslem.SqlKolonEkle(paramSicilGrup.Id) + ",";
                sqlText += " KODU = " + SqlVtIslem.SqlKolonEkle(paramSicilGrup.Kodu) + ",";
                sqlText += " ADI = " + SqlVtIslem.SqlKolonEkle(paramSicilGrup.Adi);
                sqlText += " WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicilGrup.Id) + "";
            }

            VtIslem.ExecuteNonQuery(sqlText);
            #endregion SABIT
        }

        /// <summary>
        /// Deletes a group by Id only when Id is positive. The audit columns are updated first,
        /// then the row is deleted, with both statements in one transaction. Failures return the
        /// record read beforehand with SonucAciklama set. Success returns a fresh object with
        /// IptalEdildimi true, and a non-positive Id returns an empty object.
        /// </summary>
        public SbtSicilGrupCL Iptal(SbtSicilGrupCL paramSicilGrup, ServisIstek paramIstek)
        {
            string sqlText = "";
            SbtSicilGrupCL sicilgrupDB = new SbtSicilGrupCL();
            if (ObjeDonustur.KentLong(paramSicilGrup.Id) > 0)
            {
                // The existing record is read before the transaction so that a failure result can
                // carry its data.
                sicilgrupDB = OkuId(paramSicilGrup.Id);
                // The update and the delete commit together only through Complete. Every early
                // return leaves the block without it, so neither statement is kept.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        sqlText =
                            string.Format(@"UPDATE SBTSICILGRUP
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicilGrup.Id),
                                          SqlVtIslem.SqlKolonEkle(paramSicilGrup.LogIslemNo),
                                          SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                          SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sqlText);
                    }
                    catch (OracleException oex)
                    {
                        // The raw Oracle message is returned for an update failure. The scope is
                        // disposed here before returning, just as in the delete handler.
                        sicilgrupDB.SonucAciklama = oex.Message;
                        ts.Dispose();
                        return sicilgrupDB;
                    }

                    try
                    {
                        sqlText = "Delete FROM SBTSICILGRUP WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicilGrup.Id);
                        VtIslem.ExecuteNonQuery(sqlText);
                    }
                    catch (OracleException oex)
                    {
                        // KentHata.GetHata maps the Oracle error number to a message. A null
                        // result falls back to the fixed text.
                        sicilgrupDB.SonucAciklama = KentHata.GetHata(oex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return sicilgrupDB;
                    }
                    // Complete runs only after both statements succeed; the commit happens when
                    // the using block disposes the scope.
                    ts.Complete();
                }
                // The success result is a new object, so apart from IptalEdildimi it carries
                // nothing from the deleted record.
                sicilgrupDB = new SbtSicilGrupCL();
                sicilgrupDB.IptalEdildimi = true;
            }
            return sicilgrupDB;
        }

        /// <summary>
        /// Returns the code of the first, previous, next or last group relative to paramKodu,
        /// without loading the record. Example with codes 2, 5 and 9 and paramKodu 5: KAYITONCEKI
        /// gives 2 and KAYITSONRAKI gives 9. The previous-record query filters only on ID &gt; 0
        /// and KODU below paramKodu.
        /// </summary>
        public SbtSicilGrupCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtSicilGrupCL sonuc = new SbtSicilGrupCL();
            string sqlText = "";

            //KAYIT ARA
            if (paramIslemTuru == "KAYITILK")
                sqlText = "Select MIN(KODU) AS KODU FROM SBTSICILGRUP WHERE ID > 0 AND KODU > 0 ";

            if (paramIslemTuru == "KAYITONCEKI")
                sqlText =
                    "Select MAX(KODU) AS KODU FROM SBTSICILGRUP WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                sqlText =
                    "Select MIN(KODU) AS KODU FROM SBTSICILGRUP WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                sqlText = "Select MAX(KODU) AS KODU FROM SBTSICILGRUP WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlText);

            if (dt.Rows.Count > 0)
            {
                // An aggregate query returns a single row, so this loop runs once. KayitVarmi is
                // set only for a positive code, which excludes NULL results past either end.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonuc.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]);
                    if (sonuc.Kodu > 0)
                        sonuc.KayitVarmi = true;
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Builds an ID query for search type 1 (codes from paramKodu upward, ordered by KODU),
        /// type 2 (names starting with paramAdi, ignoring case) or type 3 (names containing it).
        /// Any other type gets no filter and no ordering. Each ID is then loaded through OkuId,
        /// which costs one query per row. paramAdi must not be null for types 2 and 3.
        /// </summary>
        public List<SbtSicilGrupCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtSicilGrupCL> Liste = new List<SbtSicilGrupCL>();
            SbtSicilGrupCL sicilgrup = new SbtSicilGrupCL();

            #region TABLOYU DOLDUR

            int paramAramaTurux = paramAramaTuru;
            long paramKodux = paramKodu;
            string paramAdix = paramAdi;

            int adiUzunluk = 0;
            string querySelect = "Select ID FROM SBTSICILGRUP WHERE ID > 0 AND KODU > 0 ";

            if (paramAramaTurux == 1) //KODU
            {
                if (paramKodux > 0)
                    querySelect += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(paramKodux);
                querySelect += " ORDER BY KODU";
            }

            if (paramAramaTurux == 2)
            {
                if (paramAdix.Length > 0)
                {
                    adiUzunluk = paramAdix.Length;
                    // Example: "me" has length 2, so the filter compares UPPER(SubStr(ADI, 0, 2))
                    // with 'ME' using equality, not LIKE. Oracle starts SubStr at position 1 when
                    // given 0.
                    querySelect +=
                        " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiUzunluk) + ")) = " +
                        SqlVtIslem.SqlKolonEkle(paramAdix.ToUpper());
                }
                querySelect += " ORDER BY ADI";
            }

            if (paramAramaTurux == 3)
            {
                if (paramAdix.Length > 0)
                {
                    // The % signs on both sides let LIKE find the text anywhere in ADI. An empty
                    // paramAdi skips the filter and returns all rows.
                    paramAdix = "%" + paramAdix + "%";
                    querySelect += " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(paramAdix.ToUpper());
                }
                querySelect += " ORDER BY ADI";
            }
            DataTable dt = VtIslem.ExecuteReader(querySelect);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sicilgrup = new SbtSicilGrupCL();
                    // Each row is reloaded through OkuId in query order, so the list keeps the
                    // KODU or ADI ordering.
                    sicilgrup = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    Liste.Add(sicilgrup);
                }
            }
            #endregion TABLOYU DOLDUR

            return Liste;
        }
    }
}
