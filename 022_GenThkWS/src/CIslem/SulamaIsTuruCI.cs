/*
 * Loads, saves, deletes, steps through and lists rows of the SULAMAISTURU table, building SQL text
 * with SqlVtIslem.SqlKolonEkle and running it through VtIslem. The class keeps no state of its
 * own, so each call stands alone. OkuId fills a SulamaIsTuruCL from one row; OkuKey and Liste only
 * find IDs and pass each one to OkuId. Every query skips rows whose ID or KODU is not above zero.
 * Kayit creates a new row through VtDorlezaId when needed and then writes the object's values with
 * its own UPDATE, while Iptal stamps the audit columns and deletes the row inside one
 * TransactionScope.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Kent.Common;

namespace GenThk.WS.CIslem
{
    public class SulamaIsTuruCI
    {
        /// <summary>
        /// When no row matches, the fresh object is returned with KayitVarmi left at its default,
        /// so callers test KayitVarmi rather than null.
        /// </summary>
        public SulamaIsTuruCL OkuId(long id)
        {
            SulamaIsTuruCL veriCL = new SulamaIsTuruCL();

            //SQL hazırlığı
            string okuSql = "Select * FROM SULAMAISTURU WHERE ID > 0 AND KODU > 0 " +
                " AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = VtIslem.ExecuteReader(okuSql);
            if (dt.Rows.Count > 0)
            {
                veriCL.KayitVarmi = true;
                veriCL.SetDegisenler(veriCL.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                veriCL.SetDegisenler(veriCL.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                veriCL.SetDegisenler(veriCL.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
                veriCL.SetDegisenler(veriCL.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                veriCL.SetDegisenler(veriCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                veriCL.SetDegisenler(veriCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                veriCL.SetDegisenler(veriCL.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                veriCL.SetDegisenler(veriCL.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                veriCL.SetDegisenler(veriCL.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                // GetLog runs only after every column has been copied in, so the log reflects the
                // full row.
                veriCL.Log = veriCL.GetLog();
            }
            return veriCL;
        }
        /// <summary>
        /// Reads only the ID for the given KODU and then reloads through OkuId, so a row found by
        /// code is filled the same way as one found by ID; with no match the unfilled object is
        /// returned.
        /// </summary>
        public SulamaIsTuruCL OkuKey(long kodu)
        {
            SulamaIsTuruCL veriCL = new SulamaIsTuruCL();

            //SQL hazırlığı
            string okuSql = "Select * FROM SULAMAISTURU WHERE ID > 0 AND KODU > 0 " +
                " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = VtIslem.ExecuteReader(okuSql);
            if (dt.Rows.Count > 0)
            {
                veriCL = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return veriCL;
        }
        /// <summary>
        /// MAX with no GROUP BY always yields one row, so the count check passes even on an empty
        /// table, where SONKODU is NULL and the result depends on KentLong. Example: codes 4, 9 and
        /// 12 give 12.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKod = 0;
            //SQL hazırlığı
            string okuSql = "Select MAX(KODU) AS SONKODU FROM SULAMAISTURU WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(okuSql);
            if (dt.Rows.Count > 0)
            {
                sonKod = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            }
            return sonKod;
        }
        /// <summary>
        /// veriCL ends up as the caller's own object, so every change here, including a new Id and
        /// Kodu, is visible through paramveriCL as well.
        /// </summary>
        public SulamaIsTuruCL Kayit(SulamaIsTuruCL paramveriCL, ServisIstek paramIstek)
        {
            string veriSQL = "";
            SulamaIsTuruCL veriCL = new SulamaIsTuruCL();
            veriCL = new SulamaIsTuruCL();
            veriCL = paramveriCL;
            veriCL.SetDegisenler(veriCL.LogIslemNo = paramveriCL.LogIslemNo);
            veriCL.SetDegisenler(veriCL.LinkId = paramIstek.LinkNo);
            veriCL.SetDegisenler(veriCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            veriCL.SetDegisenler(veriCL.SonKayitTarihi = paramIstek.SistemTarih);
            // KayitEdildimi starts false and becomes true only after the UPDATE has run, so a
            // thrown database error leaves it false.
            veriCL.SetDegisenler(veriCL.KayitEdildimi = false);
            // Only an object that was never loaded and has no Id gets a new row. VtDorlezaId
            // receives ID 0, the IdArttirKeyArttir mode, the KODU key column and the audit values,
            // and its PkValue and UiValue become the object's Id and Kodu.
            if (veriCL.KayitVarmi == false && ObjeDonustur.KentLong(veriCL.Id) == 0)
            {
                KentIdReturn bilgiCL = new KentIdReturn();
                bilgiCL = VtIslem.VtDorlezaId("SULAMAISTURU", new KentColumn() { ColAd = "ID", ColValue = 0 },
                            KentIdIslemTuru.IdArttirKeyArttir,
                            new List<KentColumn> { new KentColumn() { ColAd = "KODU", ColValue = veriCL.Kodu } },
                            new List<KentColumn>
                            {
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn() { ColAd = "LINKID", ColValue = paramIstek.LinkNo },
                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramveriCL.LogIslemNo },
                            }
                            );
                veriCL.SetDegisenler(veriCL.Id = bilgiCL.PkValue);
                veriCL.SetDegisenler(veriCL.Kodu = ObjeDonustur.KentLong(bilgiCL.UiValue));
            }

            // New and existing records both finish with the UPDATE text that GetUpdate builds from
            // the object.
            veriSQL = veriCL.GetUpdate();
            VtIslem.ExecuteNonQuery(veriSQL);
            veriCL.KayitEdildimi = true;
            return veriCL;
        }
        /// <summary>
        /// With an Id of zero or less nothing runs, and a blank object with IptalEdildimi unset is
        /// returned. Otherwise the current row is read first, so a failure can return it with
        /// SonucAciklama set.
        /// </summary>
        public SulamaIsTuruCL Iptal(SulamaIsTuruCL paramveriCL, ServisIstek paramIstek)
        {
            string veriSQL = "";
            SulamaIsTuruCL veriCL = new SulamaIsTuruCL();

            if (ObjeDonustur.KentLong(paramveriCL.Id) > 0)
            {
                veriCL = OkuId(paramveriCL.Id);
                //Transaction
                using (var scope = new TransactionScope())
                {
                    try
                    {
                        // The audit columns get this request's user, time, link and log number
                        // just before the delete, inside the same transaction.
                        veriSQL = string.Format(@"UPDATE SULAMAISTURU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2},
                                        LINKID = {3}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramveriCL.Id),
                                                SqlVtIslem.SqlKolonEkle(paramveriCL.LogIslemNo), /*{0}*/
                                                SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), /*{1}*/
                                                SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih), /*{2}*/
                                                paramIstek.LinkNo /*{3}*/
                                                );
                        VtIslem.ExecuteNonQuery(veriSQL);
                    }
                    catch (OracleException ex)
                    {
                        veriCL.SonucAciklama = ex.Message;
                        // Disposing the scope without Complete leaves the transaction uncommitted,
                        // so work enlisted in it is rolled back; the row read above goes back with
                        // the Oracle message.
                        scope.Dispose();
                        return veriCL;
                    }

                    try
                    {
                        veriSQL = "Delete FROM SULAMAISTURU WHERE ID > 0 " +
                            " AND ID = " + SqlVtIslem.SqlKolonEkle(paramveriCL.Id);
                        VtIslem.ExecuteNonQuery(veriSQL);
                    }
                    catch (OracleException ex)
                    {
                        // Oracle errors on delete are mapped by error number through KentHata.
                        // When no text is mapped, the fixed fallback text is used, and the earlier
                        // update is undone along with the scope.
                        veriCL.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return veriCL;
                    }
                    // Reached only when both statements succeeded; the commit takes effect as the
                    // using block disposes the scope.
                    scope.Complete();
                }
                // On success the loaded row is replaced by a blank object whose only set flag is
                // IptalEdildimi.
                veriCL = new SulamaIsTuruCL();
                veriCL.IptalEdildimi = true;
            }
            return veriCL;
        }
        /// <summary>
        /// Returns only a KODU for stepping between records, not a loaded row. Example with codes
        /// 3, 7 and 9 and paramKodu 7: KAYITILK gives 3, KAYITONCEKI 3, KAYITSONRAKI 9, KAYITSON 9.
        /// </summary>
        public SulamaIsTuruCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SulamaIsTuruCL veriCL = new SulamaIsTuruCL();
            string veriSQL = "";
            if (paramIslemTuru == "KAYITILK")
            {
                veriSQL = "Select MIN(KODU) AS KODU FROM SULAMAISTURU " +
                    "WHERE ID > 0 AND KODU > 0 ";
            }

            if (paramIslemTuru == "KAYITONCEKI")
            {
                veriSQL = "Select MAX(KODU) AS KODU FROM SULAMAISTURU " +
                    "WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSONRAKI")
            {
                veriSQL = "Select MIN(KODU) AS KODU FROM SULAMAISTURU " +
                    "WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSON")
            {
                veriSQL = "Select MAX(KODU) AS KODU FROM SULAMAISTURU " +
                    "WHERE ID > 0 AND KODU > 0 ";
            }

            // When no code qualifies, as with KAYITSONRAKI from the highest code, MIN or MAX
            // yields NULL, and KayitVarmi is set only if the converted value is above zero.
            veriCL.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(veriSQL));
            if (veriCL.Kodu > 0)
            {
                veriCL.KayitVarmi = true;
            }
            return veriCL;
        }
        /// <summary>
        /// paramAramaTuru picks the filter and order: 1 takes codes from paramKodu upward ordered
        /// by KODU, 2 matches ADI by exact prefix and 3 by substring, both ordered by ADI. Any
        /// other value returns every valid row with no ORDER BY. Each ID found is then loaded with
        /// its own OkuId query.
        /// </summary>
        public List<SulamaIsTuruCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SulamaIsTuruCL> durumlar = new List<SulamaIsTuruCL>();
            SulamaIsTuruCL veriCL = new SulamaIsTuruCL();
            int iAramaTuru = paramAramaTuru;
            long iKodu = paramKodu;
            string iAdi = paramAdi;
            int harfSayisi = 0;

            string veriSQL = "Select ID FROM SULAMAISTURU " +
                         "WHERE ID > 0 AND KODU > 0 ";

            if (iAramaTuru == 1)
            {
                if (iKodu > 0)
                {
                    // A paramKodu of zero or less adds no lower bound.
                    veriSQL += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(iKodu);
                }
                veriSQL += " ORDER BY KODU";
            }

            if (iAramaTuru == 2)
            {
                // iAdi must not be null, since Length is read directly; an empty string adds no
                // filter but keeps the ADI ordering.
                if (iAdi.Length > 0)
                {
                    harfSayisi = iAdi.Length;
                    // Oracle treats start position 0 as 1, so this compares the first harfSayisi
                    // characters of ADI to the text. For example, 'Dam' gives length 3 and matches
                    // only names whose first three characters are exactly 'Dam', case included.
                    veriSQL += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(harfSayisi) + ") = " + SqlVtIslem.SqlKolonEkle(iAdi);
                }
                veriSQL += " ORDER BY ADI";
            }

            if (iAramaTuru == 3)
            {
                if (iAdi.Length > 0)
                {
                    // The percent signs make LIKE match the text anywhere in ADI: 'kan' becomes
                    // '%kan%'.
                    iAdi = "%" + iAdi + "%";
                    veriSQL += " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(iAdi);
                }
                veriSQL += " ORDER BY ADI";
            }
            DataTable veriDT = null;

            veriDT = VtIslem.ExecuteReader(veriSQL);
            if (veriDT.Rows.Count > 0)
            {
                for (int i = 0; i < veriDT.Rows.Count; i++)
                {
                    veriCL = new SulamaIsTuruCL();
                    veriCL = OkuId(ObjeDonustur.KentLong(veriDT.Rows[i]["ID"]));
                    durumlar.Add(veriCL);
                }
            }
            return durumlar;
        }
        /// <summary>
        /// Returns the raw rows as a DataTable instead of objects. Only search type 2 adds a
        /// filter; any other value returns all valid rows, always ordered by KODU.
        /// </summary>
        public DataTable IsTuruListe(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int iAramaTuru = paramAramaTuru;
            long iKodu = paramKodu;
            string iAdi = paramAdi;

            int harfSayisi = 0;

            string veriSQL = " SELECT * FROM SULAMAISTURU WHERE ID>0 AND KODU>0 ";

            if (iAramaTuru == 2)
            {
                if (iAdi.Length > 0)
                {
                    harfSayisi = iAdi.Length;
                    // Both sides are upper-cased and a trailing % is added, so this prefix match
                    // ignores case: 'dam' becomes 'DAM%'.
                    veriSQL += " AND UPPER(SubStr ( ADI, 0, " +
                        SqlVtIslem.SqlKolonEkle(harfSayisi) + ")) LIKE " + SqlVtIslem.SqlKolonEkle(iAdi.ToString().ToUpper() + "%") + " ";
                }
            }


            veriSQL += "ORDER BY KODU";

            DataTable veriDT = VtIslem.ExecuteReader(veriSQL);
            // A DataTable needs a TableName to be serialized as XML, so it is named after its
            // source table.
            veriDT.TableName = "SULAMAISTURU";
            return veriDT;
        }
    }
}
