/*
 * Loads, saves, deletes, steps through and lists rows of the SULAMAKANAL table by building SQL
 * text with SqlVtIslem.SqlKolonEkle and running it through VtIslem. No fields are kept, so each
 * call stands alone. OkuId maps one row onto a SulamaKanalCL; OkuKey and Liste find IDs and hand
 * each to OkuId. Each query ignores rows whose ID or KODU is not above zero. Kayit gets a new ID
 * and KODU from VtDorlezaId for a new object and then runs the object's UPDATE, and Iptal stamps
 * the audit columns and deletes the row within one TransactionScope.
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
    public class SulamaKanalCI
    {
        /// <summary>
        /// With no matching row the fresh object comes back with KayitVarmi at its default, so
        /// callers check KayitVarmi instead of null.
        /// </summary>
        public SulamaKanalCL OkuId(long id)
        {
            SulamaKanalCL veriCL = new SulamaKanalCL();

            //SQL hazırlığı
            string okuSql = "Select * FROM SULAMAKANAL WHERE ID > 0 AND KODU > 0 " +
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
                // Log is built last, once all columns are set, so it covers the whole row.
                veriCL.Log = veriCL.GetLog();
            }
            return veriCL;
        }
        /// <summary>
        /// Finds only the ID for the given KODU and reloads through OkuId, so both lookups fill the
        /// object the same way; with no match the unfilled object is returned.
        /// </summary>
        public SulamaKanalCL OkuKey(long kodu)
        {
            SulamaKanalCL veriCL = new SulamaKanalCL();

            //SQL hazırlığı
            string okuSql = "Select * FROM SULAMAKANAL WHERE ID > 0 AND KODU > 0 " +
                " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = VtIslem.ExecuteReader(okuSql);
            if (dt.Rows.Count > 0)
            {
                veriCL = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return veriCL;
        }
        /// <summary>
        /// An aggregate without GROUP BY always returns one row, so the count check passes on an
        /// empty table too, where SONKODU is NULL and the result rests on KentLong. Example: codes
        /// 2, 5 and 8 give 8.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKod = 0;
            //SQL hazırlığı
            string okuSql = "Select MAX(KODU) AS SONKODU FROM SULAMAKANAL WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(okuSql);
            if (dt.Rows.Count > 0)
            {
                sonKod = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            }
            return sonKod;
        }
        /// <summary>
        /// veriCL is the caller's object itself, so the stamped audit fields and any new Id and
        /// Kodu also appear in paramveriCL.
        /// </summary>
        public SulamaKanalCL Kayit(SulamaKanalCL paramveriCL, ServisIstek paramIstek)
        {
            string veriSQL = "";
            SulamaKanalCL veriCL = new SulamaKanalCL();
            veriCL = new SulamaKanalCL();
            veriCL = paramveriCL;
            veriCL.SetDegisenler(veriCL.LogIslemNo = paramveriCL.LogIslemNo);
            veriCL.SetDegisenler(veriCL.LinkId = paramIstek.LinkNo);
            veriCL.SetDegisenler(veriCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            veriCL.SetDegisenler(veriCL.SonKayitTarihi = paramIstek.SistemTarih);
            // Stays false until the UPDATE has run; if a database call throws, the caller sees
            // KayitEdildimi false.
            veriCL.SetDegisenler(veriCL.KayitEdildimi = false);
            // A new row is made only for an object that was never loaded and has Id 0. VtDorlezaId
            // gets ID 0, the IdArttirKeyArttir mode, the KODU key column and the audit values; its
            // PkValue and UiValue are copied into Id and Kodu.
            if (veriCL.KayitVarmi == false && ObjeDonustur.KentLong(veriCL.Id) == 0)
            {
                KentIdReturn bilgiCL = new KentIdReturn();
                bilgiCL = VtIslem.VtDorlezaId("SULAMAKANAL", new KentColumn() { ColAd = "ID", ColValue = 0 },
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

            // Every save, new or existing, ends with the UPDATE text that GetUpdate builds from
            // the object.
            veriSQL = veriCL.GetUpdate();
            VtIslem.ExecuteNonQuery(veriSQL);
            veriCL.KayitEdildimi = true;
            return veriCL;
        }
        /// <summary>
        /// An Id of zero or less skips all work and returns a blank object with IptalEdildimi
        /// unset. Otherwise the row is read first, so an error can return it with SonucAciklama
        /// filled.
        /// </summary>
        public SulamaKanalCL Iptal(SulamaKanalCL paramveriCL, ServisIstek paramIstek)
        {
            string veriSQL = "";
            SulamaKanalCL veriCL = new SulamaKanalCL();

            if (ObjeDonustur.KentLong(paramveriCL.Id) > 0)
            {
                veriCL = OkuId(paramveriCL.Id);
                //Transaction
                using (var scope = new TransactionScope())
                {
                    try
                    {
                        // Records this request's user, time, link and log number on the row just
                        // before it is deleted, in the same transaction.
                        veriSQL = string.Format(@"UPDATE SULAMAKANAL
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
                        // The scope is disposed without Complete, so the transaction is not
                        // committed and enlisted work is rolled back; the row read above is
                        // returned with the Oracle message.
                        scope.Dispose();
                        return veriCL;
                    }

                    try
                    {
                        veriSQL = "Delete FROM SULAMAKANAL WHERE ID > 0 " +
                            " AND ID = " + SqlVtIslem.SqlKolonEkle(paramveriCL.Id);
                        VtIslem.ExecuteNonQuery(veriSQL);
                    }
                    catch (OracleException ex)
                    {
                        // The Oracle error number is looked up through KentHata; if it has no
                        // text, the fixed fallback is used. The audit update from the first step
                        // is undone as well.
                        veriCL.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return veriCL;
                    }
                    // Reached only when both statements succeed; the commit happens when the using
                    // block disposes the scope.
                    scope.Complete();
                }
                // A successful delete returns a blank object with only IptalEdildimi set.
                veriCL = new SulamaKanalCL();
                veriCL.IptalEdildimi = true;
            }
            return veriCL;
        }
        /// <summary>
        /// Yields a KODU to step to, not a loaded row. Example with codes 10, 20 and 30 and
        /// paramKodu 20: KAYITILK gives 10, KAYITONCEKI 10, KAYITSONRAKI 30, KAYITSON 30.
        /// </summary>
        public SulamaKanalCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SulamaKanalCL veriCL = new SulamaKanalCL();
            string veriSQL = "";
            if (paramIslemTuru == "KAYITILK")
            {
                veriSQL = "Select MIN(KODU) AS KODU FROM SULAMAKANAL " +
                    "WHERE ID > 0 AND KODU > 0 ";
            }

            if (paramIslemTuru == "KAYITONCEKI")
            {
                veriSQL = "Select MAX(KODU) AS KODU FROM SULAMAKANAL " +
                    "WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSONRAKI")
            {
                veriSQL = "Select MIN(KODU) AS KODU FROM SULAMAKANAL " +
                    "WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }

            if (paramIslemTuru == "KAYITSON")
            {
                veriSQL = "Select MAX(KODU) AS KODU FROM SULAMAKANAL " +
                    "WHERE ID > 0 AND KODU > 0 ";
            }

            // If no code qualifies, as with KAYITONCEKI from the lowest code, MIN or MAX returns
            // NULL; KayitVarmi is set only when the converted value is above zero.
            veriCL.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(veriSQL));
            if (veriCL.Kodu > 0)
            {
                veriCL.KayitVarmi = true;
            }
            return veriCL;
        }
        /// <summary>
        /// paramAramaTuru chooses the filter: 1 lists codes from paramKodu upward ordered by KODU,
        /// 2 exact ADI prefix and 3 ADI substring, both ordered by ADI. Other values return every
        /// valid row with no ORDER BY. Each ID then costs one more query through OkuId.
        /// </summary>
        public List<SulamaKanalCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SulamaKanalCL> durumlar = new List<SulamaKanalCL>();
            SulamaKanalCL veriCL = new SulamaKanalCL();
            int iAramaTuru = paramAramaTuru;
            long iKodu = paramKodu;
            string iAdi = paramAdi;
            int harfSayisi = 0;

            string veriSQL = "Select ID FROM SULAMAKANAL " +
                         "WHERE ID > 0 AND KODU > 0 ";

            if (iAramaTuru == 1)
            {
                if (iKodu > 0)
                {
                    // With paramKodu zero or less no lower bound is added.
                    veriSQL += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(iKodu);
                }
                veriSQL += " ORDER BY KODU";
            }

            if (iAramaTuru == 2)
            {
                // iAdi must not be null, because Length is read directly; an empty string leaves
                // out the filter but keeps the ordering.
                if (iAdi.Length > 0)
                {
                    harfSayisi = iAdi.Length;
                    // Oracle reads start position 0 as 1, so the first harfSayisi characters of
                    // ADI must equal the text. For example, 'Ana' gives length 3 and matches names
                    // starting exactly with 'Ana', case included.
                    veriSQL += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(harfSayisi) + ") = " + SqlVtIslem.SqlKolonEkle(iAdi);
                }
                veriSQL += " ORDER BY ADI";
            }

            if (iAramaTuru == 3)
            {
                if (iAdi.Length > 0)
                {
                    // Percent signs on both ends make LIKE find the text anywhere in ADI: 'su'
                    // becomes '%su%'.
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
                    veriCL = new SulamaKanalCL();
                    veriCL = OkuId(ObjeDonustur.KentLong(veriDT.Rows[i]["ID"]));
                    durumlar.Add(veriCL);
                }
            }
            return durumlar;
        }
        /// <summary>
        /// Returns the rows as a DataTable rather than objects. Only search type 2 filters; every
        /// other value gives all valid rows, always ordered by KODU.
        /// </summary>
        public DataTable KanalListe(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int iAramaTuru = paramAramaTuru;
            long iKodu = paramKodu;
            string iAdi = paramAdi;

            int harfSayisi = 0;

            string veriSQL = " SELECT * FROM SULAMAKANAL WHERE ID>0 AND KODU>0 ";

            if (iAramaTuru == 2)
            {
                if (iAdi.Length > 0)
                {
                    harfSayisi = iAdi.Length;
                    // Upper-casing both sides and appending % makes the prefix match ignore case:
                    // 'ana' becomes 'ANA%'.
                    veriSQL += " AND UPPER(SubStr ( ADI, 0, " +
                        SqlVtIslem.SqlKolonEkle(harfSayisi) + ")) LIKE " + SqlVtIslem.SqlKolonEkle(iAdi.ToString().ToUpper() + "%") + " ";
                }
            }


            veriSQL += "ORDER BY KODU";

            DataTable veriDT = VtIslem.ExecuteReader(veriSQL);
            // A DataTable must have a TableName to be serialized as XML, so it takes its source
            // table's name.
            veriDT.TableName = "SULAMAKANAL";
            return veriDT;
        }
    }
}
