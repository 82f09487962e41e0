/*
 * Reads, saves, deletes and lists rows of the SBTECZANE table, building each SQL string by hand
 * with SqlVtIslem.SqlKolonEkle for the values and running it through VtIslem. Every read filters
 * on ID > 0 and KODU > 0. OkuKey and Liste first find IDs and then call OkuId, so OkuId is the one
 * place that maps columns onto SbtEczaneCL through SetDegisenler. Kayit creates a row through
 * VtIslem.VtDorlezaId when the object has no ID, then runs the object's GetUpdate SQL. Iptal
 * stamps the audit columns and deletes the row under one TransactionScope, and KayitKonumlan
 * returns only a code for first, previous, next or last navigation, which can be passed to OkuKey
 * to load the full record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;
using System.Transactions;

namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// Holds no fields; every method builds and runs its own queries, so one instance can serve any
    /// number of calls.
    /// </summary>
    public class SbtEczaneCI
    {
        /// <summary>
        /// Returns a new SbtEczaneCL. When a row with this ID exists, KayitVarmi is set and every
        /// column is copied from the first row; otherwise the constructor defaults are kept. A row
        /// whose KODU is not positive counts as absent.
        /// </summary>
        public SbtEczaneCL OkuId(Int64 id)
        {
            SbtEczaneCL paramBolge = new SbtEczaneCL();
            string sqlComm = "Select * FROM SBTECZANE WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dataTable = VtIslem.ExecuteReader(sqlComm);
            if (dataTable.Rows.Count > 0)
            {
                paramBolge.KayitVarmi = true;

                // Each assignment is wrapped in SetDegisenler, the same call Kayit uses on the
                // fields it sets before running GetUpdate.
                paramBolge.SetDegisenler(paramBolge.Id = ObjeDonustur.KentLong(dataTable.Rows[0]["ID"]));
                paramBolge.SetDegisenler(paramBolge.Kodu = ObjeDonustur.KentLong(dataTable.Rows[0]["KODU"]));
                paramBolge.SetDegisenler(paramBolge.Adi = ObjeDonustur.KentString(dataTable.Rows[0]["ADI"]));
                paramBolge.SetDegisenler(paramBolge.Adres = ObjeDonustur.KentString(dataTable.Rows[0]["ADRES"]));
                paramBolge.SetDegisenler(paramBolge.Telefon = ObjeDonustur.KentString(dataTable.Rows[0]["TELEFON"]));
                paramBolge.SetDegisenler(paramBolge.Faks = ObjeDonustur.KentString(dataTable.Rows[0]["FAKS"]));
                paramBolge.SetDegisenler(paramBolge.Enlem = ObjeDonustur.KentString(dataTable.Rows[0]["ENLEM"]));
                paramBolge.SetDegisenler(paramBolge.Boylam = ObjeDonustur.KentString(dataTable.Rows[0]["BOYLAM"]));
                paramBolge.SetDegisenler(paramBolge.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[0]["LOGISLEMNO"]));
                paramBolge.SetDegisenler(paramBolge.IlkKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[0]["ILKKAYITKULLANICIID"]));
                paramBolge.SetDegisenler(paramBolge.SonKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[0]["SONKAYITKULLANICIID"]));
                paramBolge.SetDegisenler(paramBolge.IlkKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[0]["ILKKAYITTARIHI"]));
                paramBolge.SetDegisenler(paramBolge.SonKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[0]["SONKAYITTARIHI"]));
                paramBolge.SetDegisenler(paramBolge.LinkId = ObjeDonustur.KentLong(dataTable.Rows[0]["LINKID"]));
                // GetLog runs only after all fourteen columns are assigned; moving it higher would
                // run it on a partly filled object.
                paramBolge.Log = paramBolge.GetLog();
            }
            return paramBolge;
        }

        /// <summary>
        /// Looks up the ID by KODU and then reloads it through OkuId, so the result is mapped
        /// exactly as an ID lookup would be, at the cost of two queries. With no match, the empty
        /// constructor object is returned. If several rows share a KODU, the first row returned
        /// supplies the ID.
        /// </summary>
        public SbtEczaneCL OkuKey(Int64 kodu)
        {
            SbtEczaneCL paramBolge = new SbtEczaneCL();

            string sqlComm = @"Select * FROM SBTECZANE WHERE ID > 0 AND KODU > 0 AND " +
                              "KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dataTable = VtIslem.ExecuteReader(sqlComm);
            if (dataTable.Rows.Count > 0)
            {
                    paramBolge = OkuId(ObjeDonustur.KentLong(dataTable.Rows[0]["ID"]));
            }
            return paramBolge;
        }

        /// <summary>
        /// Returns the largest positive KODU; for example, codes 4, 9 and 15 give 15. The MAX value
        /// comes back in a single row and is converted by KentLong.
        /// </summary>
        public Int64 OkuSonKod()
        {
            Int64 paKod = 0;

            string sqlComm = @"Select MAX(KODU) AS SONKODU FROM SBTECZANE WHERE ID > 0 AND KODU > 0";

            DataTable dataTable = VtIslem.ExecuteReader(sqlComm);
            if (dataTable.Rows.Count > 0)
                paKod = ObjeDonustur.KentLong(dataTable.Rows[0]["SONKODU"]);
            return paKod;
        }

      #region Kayit
        /// <summary>
        /// Saves the object. A row is created first only when the object has neither KayitVarmi nor
        /// an ID, and the GetUpdate SQL then runs for new and existing rows alike. The last-save
        /// user, date and LinkId always come from paramIstek, not from the caller's object.
        /// KayitEdildimi becomes true only after the update has run, so an exception from either
        /// database call leaves it false and propagates to the caller.
        /// </summary>
        public SbtEczaneCL Kayit(SbtEczaneCL paramBolge, ServisIstek paramIstek)
        {
            string cSqlComm = "";

            // Assigns LogIslemNo to itself so that the caller's unchanged value passes through
            // SetDegisenler like the other fields.
            paramBolge.SetDegisenler(paramBolge.LogIslemNo = paramBolge.LogIslemNo);
            paramBolge.SetDegisenler(paramBolge.LinkId = paramIstek.LinkNo);
            paramBolge.SetDegisenler(paramBolge.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramBolge.SetDegisenler(paramBolge.SonKayitTarihi = paramIstek.SistemTarih);
            paramBolge.SetDegisenler(paramBolge.KayitEdildimi = false);
            
            // An object loaded by OkuId has KayitVarmi true and goes straight to the update. Only
            // an object that was never loaded and still has ID 0 creates a row here.
            if (!paramBolge.KayitVarmi && ObjeDonustur.KentLong(paramBolge.Id) == 0)
            {
                KentIdReturn vrn = new KentIdReturn();
                // VtDorlezaId receives the ID column, IdArttirKeyArttir, KODU with the caller's
                // value and the first and last audit values. Its PkValue and UiValue are then
                // copied back as Id and Kodu, so the Kodu the caller sent is replaced by UiValue.
                vrn = VtIslem.VtDorlezaId("SBTECZANE",
                                          new KentColumn { ColAd = "ID", ColValue = 0 },
                                          KentIdIslemTuru.IdArttirKeyArttir,
                                    new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = paramBolge.Kodu } },
                                    new List<KentColumn> {  
                                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                            new KentColumn { ColAd = "LINKID", ColValue = paramIstek.LinkNo },                                            
                                            new KentColumn {ColAd = "LOGISLEMNO", ColValue = paramBolge.LogIslemNo}
                                            });
                paramBolge.SetDegisenler(paramBolge.Id = vrn.PkValue);
                paramBolge.SetDegisenler(paramBolge.Kodu = ObjeDonustur.KentLong(vrn.UiValue));
            }
            // For a new row, this second statement is the only one here that can carry ADI, ADRES
            // and the other fields, because VtDorlezaId was given only key and audit columns.
            cSqlComm = paramBolge.GetUpdate();
            VtIslem.ExecuteNonQuery(cSqlComm);
            paramBolge.KayitEdildimi = true;
            
            return paramBolge;
        }
      #endregion

      #region Iptal
      /// <summary>
      /// Deletes the row with paramBolge.Id. A non-positive ID does nothing and returns an empty
      /// object with IptalEdildimi left at its default. On success, a fresh object with
      /// IptalEdildimi true is returned. On an OracleException, the record read beforehand is
      /// returned with SonucAciklama set, so callers tell the two outcomes apart by IptalEdildimi.
      /// </summary>
      public SbtEczaneCL Iptal(SbtEczaneCL paramBolge, ServisIstek paramIstek)
      {
          string cSqlComm = "";
          SbtEczaneCL paramSonuc = new SbtEczaneCL();

          if (ObjeDonustur.KentLong(paramBolge.Id) > 0)
          {
              
              // The record is read before the transaction starts, so an error result still carries
              // the record as it was stored.
              paramSonuc = OkuId(paramBolge.Id);
              // The audit update and the delete run inside one TransactionScope, which is
              // completed only after the delete succeeds.
              using (TransactionScope ettt = new TransactionScope())
              {
                  try
                  {
                      // Stamps the log number, user, date and LinkId on the row just before it is
                      // removed.
                      cSqlComm = string.Format(@"UPDATE SBTECZANE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2},
                                        LINKID = {3}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramBolge.Id),
                                        SqlVtIslem.SqlKolonEkle(paramBolge.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih),
                                        paramIstek.LinkNo);
                      VtIslem.ExecuteNonQuery(cSqlComm);
                  }
                  catch (OracleException ex)
                  {
                      paramSonuc.SonucAciklama = ex.Message;
                      // Disposing the scope without Complete aborts its transaction before the
                      // early return.
                      ettt.Dispose();
                      return paramSonuc;
                  }

                  try
                  {
                      cSqlComm = @"Delete FROM SBTECZANE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramBolge.Id);
                      VtIslem.ExecuteNonQuery(cSqlComm);

                  }
                  catch (OracleException ex)
                  {
                      
                      // KentHata.GetHata is given the Oracle error number; a null result falls
                      // back to the fixed text.
                      paramSonuc.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                      ettt.Dispose();
                      return paramSonuc;
                  }

                  // This line is reached only when both statements ran without an OracleException;
                  // any other exception type leaves the method before it.
                  ettt.Complete();
              }

              // A new empty object replaces the preloaded record, so a successful result carries
              // only IptalEdildimi.
              paramSonuc = new SbtEczaneCL();
              paramSonuc.IptalEdildimi = true;
          }

          return paramSonuc;
      }
      #endregion

        #region KayitKonumlan
      /// <summary>
      /// Finds a neighbouring code for navigation: KAYITILK and KAYITSON give the smallest and the
      /// largest positive KODU, while KAYITONCEKI and KAYITSONRAKI give the nearest code below or
      /// above paramKodu. For codes 3, 7 and 12 with paramKodu 7, KAYITONCEKI returns 3 and
      /// KAYITSONRAKI returns 12. Only Kodu and KayitVarmi are filled, and KayitVarmi is set only
      /// for a positive code.
      /// </summary>
      public SbtEczaneCL KayitKonumlan(string paramIslemTuru, Int64 paramKodu)
      {
          SbtEczaneCL paramBolge = new SbtEczaneCL();

          string cSqlComm = "";
          if (paramIslemTuru == "KAYITILK")
              cSqlComm = @"Select MIN(KODU) AS KODU FROM SBTECZANE WHERE ID > 0 AND KODU > 0 ";

          if (paramIslemTuru == "KAYITONCEKI")
              cSqlComm = @"Select MAX(KODU) AS KODU FROM SBTECZANE WHERE ID > 0 AND KODU < " +
                           SqlVtIslem.SqlKolonEkle(paramKodu);
          
          if (paramIslemTuru == "KAYITSONRAKI")
              cSqlComm = @"Select MIN(KODU) AS KODU FROM SBTECZANE WHERE ID > 0 AND KODU > " +
                           SqlVtIslem.SqlKolonEkle(paramKodu);
          
          if (paramIslemTuru == "KAYITSON")
              cSqlComm = @"Select MAX(KODU) AS KODU FROM SBTECZANE WHERE ID > 0 AND KODU > 0 ";

          paramBolge.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(cSqlComm));
          if (paramBolge.Kodu > 0)
              paramBolge.KayitVarmi = true;

          return paramBolge;
      }
        #endregion

        #region Liste

        /// <summary>
        /// Returns full objects for the IDs chosen by paramAramaTuru. Type 1 keeps codes from
        /// paramKodu upward (all codes when paramKodu is 0), ordered by KODU. Type 2 matches the
        /// start of ADI and type 3 matches ADI anywhere, both ordered by ADI. Any other value lists
        /// every row with no ORDER BY. Each ID is then loaded with OkuId, one extra query per row.
        /// </summary>
        public List<SbtEczaneCL> Liste(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            List<SbtEczaneCL> paramListe = new List<SbtEczaneCL>();
            SbtEczaneCL paramBolge = new SbtEczaneCL();
            Int32 paramAramaTurNo = paramAramaTuru;
            Int64 paramSicilNo = paramKodu;
            string paramSoyadi = paramAdi;
            Int32 paramUnvanSayisi = 0;
            
            string cSqlComm = "Select ID FROM SBTECZANE WHERE ID > 0 AND KODU > 0 ";
            if (paramAramaTurNo == 1)
            {
                if (paramSicilNo > 0)
                    cSqlComm += @" AND KODU >= " + SqlVtIslem.SqlKolonEkle(paramSicilNo);

                cSqlComm += @" ORDER BY KODU";
            }
            if (paramAramaTurNo == 2)
            {
                // paramAdi must not be null for types 2 and 3, because its Length is read; an
                // empty string adds no filter.
                if (paramSoyadi.Length > 0)
                {
                    paramUnvanSayisi = paramSoyadi.Length;
                    // Oracle's SUBSTR treats start position 0 as 1, so a 3-character input is
                    // compared with the first three characters of ADI, with no case change, unlike
                    // EczaneListe.
                    cSqlComm += @" AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(paramUnvanSayisi) + @") = " + SqlVtIslem.SqlKolonEkle(paramSoyadi);
                }

                cSqlComm += @" ORDER BY ADI";
            }
            if (paramAramaTurNo == 3)
            {
                if (paramSoyadi.Length > 0)
                {
                    // Wrapping the input in % makes LIKE match it anywhere in ADI; for example, AB
                    // matches any name that contains AB.
                    paramSoyadi = "%" + paramSoyadi + "%";
                    cSqlComm += @" AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(paramSoyadi);
                }

                cSqlComm += @" ORDER BY ADI";
            }

            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(cSqlComm);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                   paramBolge = new SbtEczaneCL();
                   // Loading inside the loop keeps the list in the order set by the ID query's
                   // ORDER BY.
                   paramBolge = OkuId(ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    paramListe.Add(paramBolge);
                }
            }

            return paramListe;
        }


        #endregion

        #region EczaneListe
        /// <summary>
        /// Returns all columns as a DataTable named SBTECZANE, ordered by KODU. Only paramAramaTuru
        /// 2 filters, matching the start of ADI regardless of case. paramKodu is never used, so
        /// every other type returns all rows.
        /// </summary>
        public DataTable EczaneListe(Int32 paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            Int32 paramAramaTurNo = paramAramaTuru;
            Int64 paramSicilNo = paramKodu;
            string paramSoyadi = paramAdi;
            Int32 paramUnvanSayisi = 0;

            string cSqlComm = @" SELECT * FROM SBTECZANE WHERE ID>0 AND KODU>0 ";

            if (paramAramaTurNo == 2)
            {
                if (paramSoyadi.Length > 0)
                {
                    paramUnvanSayisi = paramSoyadi.Length;
                    // For input ab, SubStr takes two characters of ADI, upper-cases them and
                    // compares them with LIKE against AB%. The trailing space keeps the ORDER BY
                    // added next from running into the literal.
                    cSqlComm += @" AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(paramUnvanSayisi) + @")) LIKE " + SqlVtIslem.SqlKolonEkle(paramSoyadi.ToString().ToUpper() + "%") + " ";
                }
            }
            cSqlComm += @"ORDER BY KODU";
            DataTable paDt = VtIslem.ExecuteReader(cSqlComm);
            paDt.TableName = "SBTECZANE";
            return paDt;
        }
        #endregion
    }
}
