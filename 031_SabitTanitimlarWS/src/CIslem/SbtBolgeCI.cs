/*
 * Reads, saves, deletes, steps through and lists region rows in SBTBOLGE by building SQL text and
 * running it through VtIslem. OkuId is the one place that fills an SbtBolgeCL from a row. OkuKey
 * and Liste first find IDs and then call OkuId for each, so their objects are filled the same way.
 * Kayit creates a row through the id generator only for an object that was never loaded and has no
 * id, and then runs the object's update statement in every case. Iptal writes audit columns and
 * deletes the row inside one TransactionScope. Most queries skip rows whose ID or KODU is not
 * above zero.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data;
using BelmeRo.WS.Vt;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtBolgeCI
    {
         /// <summary>
         /// Loads one row by ID. If nothing matches, the new object comes back with KayitVarmi not
         /// set. The filter also needs KODU above zero, so an id of 0, or a row whose KODU is 0,
         /// reads as missing.
         /// </summary>
         public SabitTanitimlar.Lib.CLib.SbtBolgeCL OkuId(long id)
        {
            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeCL = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();

            String Sorgu = "Select * FROM SBTBOLGE WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt1 = VtIslem.ExecuteReader(Sorgu);
            // Only row 0 is copied, because the lookup is on ID.
            if (dt1.Rows.Count > 0)
            {
                sbtBolgeCL.KayitVarmi = true;
                // Each value is assigned and the same value is passed to SetDegisenler in one
                // expression, so every loaded column goes through SetDegisenler.
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.Id = ObjeDonustur.KentLong(dt1.Rows[0]["ID"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.Kodu = ObjeDonustur.KentLong(dt1.Rows[0]["KODU"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.Adi = ObjeDonustur.KentString(dt1.Rows[0]["ADI"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.LogIslemNo = ObjeDonustur.KentString(dt1.Rows[0]["LOGISLEMNO"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt1.Rows[0]["ILKKAYITKULLANICIID"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dt1.Rows[0]["SONKAYITKULLANICIID"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.IlkKayitTarihi = ObjeDonustur.KentDate(dt1.Rows[0]["ILKKAYITTARIHI"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.SonKayitTarihi = ObjeDonustur.KentDate(dt1.Rows[0]["SONKAYITTARIHI"]));
                sbtBolgeCL.SetDegisenler(sbtBolgeCL.LinkId = ObjeDonustur.KentLong(dt1.Rows[0]["LINKID"]));
                // Log is taken from GetLog only after all columns are set, so it sees the whole
                // loaded row.
                sbtBolgeCL.Log = sbtBolgeCL.GetLog();
            }
            
            return sbtBolgeCL;
        }
        /// <summary>
        /// Turns a code into its ID, then rereads the full row through OkuId, which queries
        /// SBTBOLGE a second time. A missing code returns the empty object made at the start.
        /// </summary>
        public  SabitTanitimlar.Lib.CLib.SbtBolgeCL OkuKey(long kodu)
         {
            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeCL = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();

            String Sorgu = "Select * FROM SBTBOLGE WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt1 = VtIslem.ExecuteReader(Sorgu);
            if (dt1.Rows.Count > 0)
            {
                sbtBolgeCL = OkuId(ObjeDonustur.KentLong(dt1.Rows[0]["ID"]));
            }
            
            return sbtBolgeCL;
        }
         /// <summary>
         /// Returns the highest positive code. For example, codes 3, 7 and 12 give 12. MAX always
         /// returns one row, so the row check passes even for an empty table, and SONKODU is then
         /// null.
         /// </summary>
         public long OkuSonKod()
         {
             long sonKodu = 0;
             String Sorgu = "Select MAX(KODU) AS SONKODU FROM SBTBOLGE WHERE ID > 0 AND KODU > 0";
             DataTable dt1 = VtIslem.ExecuteReader(Sorgu);
             if (dt1.Rows.Count > 0)
                 sonKodu = ObjeDonustur.KentLong(dt1.Rows[0]["SONKODU"]);

             return sonKodu;
         }

         /// <summary>
         /// sbtBolgeCL ends up as the same reference as paramBolge, so the caller's object is
         /// changed and returned, and the two objects created first are discarded. LinkId and the
         /// last-save user and date are stamped from the request on every save.
         /// </summary>
         public SabitTanitimlar.Lib.CLib.SbtBolgeCL Kayit(SabitTanitimlar.Lib.CLib.SbtBolgeCL paramBolge, ServisIstek paramIstek)
         {
             string Sorgu = "";
             SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeCL = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();

             sbtBolgeCL = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();
             sbtBolgeCL = paramBolge;
            
             sbtBolgeCL.SetDegisenler(sbtBolgeCL.LogIslemNo = paramBolge.LogIslemNo);
             sbtBolgeCL.SetDegisenler(sbtBolgeCL.LinkId = paramIstek.LinkNo);
             sbtBolgeCL.SetDegisenler(sbtBolgeCL.SonKayitKullaniciId = paramIstek.KullaniciId);
             sbtBolgeCL.SetDegisenler(sbtBolgeCL.SonKayitTarihi = paramIstek.SistemTarih);
             // KayitEdildimi stays false until the update has run, so an exception from either
             // database call leaves it false on the caller's object.
             sbtBolgeCL.SetDegisenler(sbtBolgeCL.KayitEdildimi = false);
             // Only an object that was not loaded and whose Id is 0 gets a new row. An object with
             // KayitVarmi false but a nonzero Id goes straight to the update.
             if (!sbtBolgeCL.KayitVarmi && ObjeDonustur.KentLong(sbtBolgeCL.Id) == 0)
             {
                 KentIdReturn kentIdReturn = new KentIdReturn();
                 // VtDorlezaIdSEQ in IdArttirKeyArttir mode creates the row with the audit columns and
                 // returns the new id. It also returns UiValue, which becomes Kodu, so the stored
                 // code may differ from the one sent in.
                 kentIdReturn = VtIslem.VtDorlezaIdSEQ("SBTBOLGE", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                                                               new List<KentColumn>{
                                                      new KentColumn { ColAd = "KODU", ColValue = sbtBolgeCL.Kodu }},
                                                               new List<KentColumn>{
                                                           new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                           new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                           new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                           new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                           new KentColumn { ColAd = "LINKID", ColValue = paramIstek.LinkNo },
                                                           new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramBolge.LogIslemNo }});
                 // Id and Kodu are replaced by the generated values, so the update that follows
                 // targets the new row.
                 sbtBolgeCL.SetDegisenler(sbtBolgeCL.Id = kentIdReturn.PkValue);
                 sbtBolgeCL.SetDegisenler(sbtBolgeCL.Kodu = ObjeDonustur.KentLong(kentIdReturn.UiValue));
             }
             // This runs for new and existing records alike. Columns not given to the generator,
             // such as ADI, reach a new row only through this statement.
             Sorgu = sbtBolgeCL.GetUpdate();
             VtIslem.ExecuteNonQuery(Sorgu);
             sbtBolgeCL.KayitEdildimi = true;

             return sbtBolgeCL;
         }
         /// <summary>
         /// On success, returns a fresh object with IptalEdildimi true. On an Oracle error, returns
         /// the row as read before the change, with SonucAciklama set. When Id is not positive,
         /// returns an empty object with neither field set.
         /// </summary>
         public SabitTanitimlar.Lib.CLib.SbtBolgeCL Iptal(SabitTanitimlar.Lib.CLib.SbtBolgeCL paramBolge, ServisIstek paramIstek)
         {
             string Sorgu = "";

             SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeEski = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();
             if (ObjeDonustur.KentLong(paramBolge.Id) > 0)
             {
                 // Read before the transaction starts, so the original row can be returned if
                 // either statement fails.
                 sbtBolgeEski = OkuId(paramBolge.Id);
                 using (TransactionScope TScope = new TransactionScope())
                 {
                    try
                    {
                        // The audit stamp runs before the delete in the same scope. If the delete
                        // fails, Complete is never called, so the stamp is not committed either.
                        Sorgu = string.Format(@"UPDATE SBTBOLGE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2},
                                        LINKID = {3}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramBolge.Id)
                                           ,SqlVtIslem.SqlKolonEkle(paramBolge.LogIslemNo)
                                           ,SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                           ,SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                           ,paramIstek.LinkNo);

                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    catch (OracleException oEx)
                    {
                        sbtBolgeEski.SonucAciklama = oEx.Message;
                        TScope.Dispose();
                        return sbtBolgeEski;
                    }

                    try
                    {
                        Sorgu = "Delete FROM SBTBOLGE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramBolge.Id);
                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    catch (OracleException oEx)
                    {
                        // Uses the KentHata text for the Oracle error number, and falls back to
                        // the fixed text when that lookup returns null.
                        sbtBolgeEski.SonucAciklama = KentHata.GetHata(oEx.Number) ?? "İptal edilemiyor";
                        TScope.Dispose();
                        return sbtBolgeEski;
                    }

                     // Reached only when both the update and the delete succeeded.
                     TScope.Complete();
                 }
                 sbtBolgeEski = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();
                 sbtBolgeEski.IptalEdildimi = true;
             }

             return sbtBolgeEski;
         }

        /// <summary>
        /// Record navigation that returns only Kodu, never Id or other columns. KayitVarmi is true
        /// only for a positive result. For example, with codes 5, 9 and 14 and paramKodu 9:
        /// KAYITONCEKI gives 5, KAYITSONRAKI gives 14, KAYITILK gives 5 and KAYITSON gives 14.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtBolgeCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeCL = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();
            String Sorgu = "";
            if (paramIslemTuru == "KAYITILK")
                Sorgu = "Select MIN(KODU) AS KODU FROM SBTBOLGE WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                Sorgu = "Select MAX(KODU) AS KODU FROM SBTBOLGE WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                Sorgu = "Select MIN(KODU) AS KODU FROM SBTBOLGE WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                Sorgu = "Select MAX(KODU) AS KODU FROM SBTBOLGE WHERE ID > 0 AND KODU > 0 ";

            sbtBolgeCL.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sorgu));
            if (sbtBolgeCL.Kodu > 0)
                sbtBolgeCL.KayitVarmi = true;

            return sbtBolgeCL;
        }

        /// <summary>
        /// Mode 1 lists codes from paramKodu upward, ordered by code. Mode 2 matches names that
        /// start with paramAdi, and mode 3 matches names that contain it anywhere; both sort by
        /// name. Any other mode lists every row with no ORDER BY. Each ID is then loaded through
        /// OkuId, one query per row.
        /// </summary>
        public List<SabitTanitimlar.Lib.CLib.SbtBolgeCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SabitTanitimlar.Lib.CLib.SbtBolgeCL> sbtBolgeCLListe = new List<SabitTanitimlar.Lib.CLib.SbtBolgeCL>();
            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeCLOku = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();

            int aramaturu = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;

            int strLen = 0;
            String Sorgu = "Select ID FROM SBTBOLGE WHERE ID > 0 AND KODU > 0 ";

            if (aramaturu == 1)
            {
                if (kodu > 0)
                    Sorgu += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                Sorgu += " ORDER BY KODU";
            }
            if (aramaturu == 2)
            {
                if (adi.Length > 0)
                {
                    strLen = adi.Length;
                    // Oracle SUBSTR treats start position 0 as 1. For example, paramAdi "Ege"
                    // compares the first 3 characters of ADI with "Ege", case-sensitively.
                    Sorgu += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(strLen) + ") = " + SqlVtIslem.SqlKolonEkle(adi);
                }
                Sorgu += " ORDER BY ADI";
            }
            if (aramaturu == 3)
            {
                if (adi.Length > 0)
                {
                    adi = "%" + adi + "%";
                    Sorgu += " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(adi);
                }
                Sorgu += " ORDER BY ADI";
            }

            DataTable dt1 = null;
            dt1 = VtIslem.ExecuteReader(Sorgu);
            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    sbtBolgeCLOku = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();
                    sbtBolgeCLOku = OkuId(ObjeDonustur.KentLong(dt1.Rows[i]["ID"]));
                    sbtBolgeCLListe.Add(sbtBolgeCLOku);

                }
            }

            return sbtBolgeCLListe;
        }
        /// <summary>
        /// Returns raw rows as a DataTable named SBTBOLGE, always sorted by code. Only mode 2
        /// filters: both sides are upper-cased, so the name prefix matches regardless of case.
        /// paramKodu and the other modes do not change the query.
        /// </summary>
        public DataTable BolgeListe(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int aramaturu = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;

            int strLen = 0;

            string Sorgu = " SELECT * FROM SBTBOLGE WHERE ID>0 AND KODU>0 ";

            if (aramaturu == 2)
            {
                if (adi.Length > 0)
                {
                    strLen = adi.Length;
                    Sorgu += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(strLen) + ")) LIKE " + SqlVtIslem.SqlKolonEkle(adi.ToString().ToUpper() + "%") + " ";
                }

            }

            Sorgu += "ORDER BY KODU";
            DataTable dt1 = VtIslem.ExecuteReader(Sorgu);
            dt1.TableName = "SBTBOLGE";
            return dt1;
        }

    }
}
