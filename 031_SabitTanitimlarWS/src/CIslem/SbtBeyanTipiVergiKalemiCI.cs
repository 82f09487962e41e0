/*
 * Reads and saves rows of the SBTBEYANTIPIVERGIKALEMI table, where each row pairs a BEYANTIPI
 * number with an SBTVERGIKALEMIID that points at an SBTVERGIKALEMI row. OkuId is the only method
 * that turns a row into a model; OkuKey and BeyanTipiOku first query for matching ids and then
 * load each one through OkuId. Kayit walks a submitted list and, for each entry, chooses delete,
 * update or insert from its Id, IptalOnayi and SbtVergiKalemiId. SQL is built as strings, with
 * most values passed through SqlVtIslem.SqlKolonEkle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so every call works only on the models it creates and the database.
    /// </summary>
    public class SbtBeyanTipiVergiKalemiCI
    { 
        #region Oku
        /// <summary>
        /// Returns a fresh model; when no row matches, nothing is assigned, so the caller gets the
        /// model exactly as constructed.
        /// </summary>
        public SbtBeyanTipiVergiKalemiCL OkuId(Int64 id)
        {
            SbtBeyanTipiVergiKalemiCL model = new SbtBeyanTipiVergiKalemiCL();
            
            // The ID > 0 condition means an id of zero or below never matches, so OkuId(0) returns
            // the unfilled model.
            string sSql = 
              "Select * " + 
              	   "FROM SBTBEYANTIPIVERGIKALEMI " +
                "WHERE ID > 0 " +
              	  " AND ID = " + SqlVtIslem.SqlKolonEkle(id)	;
            DataTable rsRead = null;
            rsRead = VtIslem.ExecuteReader(sSql);
            if (rsRead.Rows.Count > 0)
            {
                // If several rows came back, each pass overwrites the same model, so the last
                // row's values win.
                for (int i = 0; i < rsRead.Rows.Count; i++)
                {
                    model.KayitVarmi = true;
                    // Each assignment sits inside SetDegisenler, so the value just stored in the
                    // property is also the value handed to SetDegisenler.
                    model.SetDegisenler(model.Id = ObjeDonustur.KentLong(rsRead.Rows[i]["ID"]));
                    model.SetDegisenler(model.BeyanTipi = ObjeDonustur.KentInt(rsRead.Rows[i]["BEYANTIPI"]));
                    model.SetDegisenler(model.SbtVergiKalemiId = ObjeDonustur.KentLong(rsRead.Rows[i]["SBTVERGIKALEMIID"]));
                    
                    // Loads the linked tax item with its own query, so every OkuId call costs at
                    // least two round trips.
                    model.SetDegisenler(model.VergiKalemi = new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(model.SbtVergiKalemiId)));
                    
                    model.SetDegisenler(model.LogIslemNo = ObjeDonustur.KentString(rsRead.Rows[i]["LOGISLEMNO"]));
                    model.SetDegisenler(model.IlkKayitKullaniciId = ObjeDonustur.KentLong(rsRead.Rows[i]["ILKKAYITKULLANICIID"]));
                    model.SetDegisenler(model.SonKayitKullaniciId = ObjeDonustur.KentLong(rsRead.Rows[i]["SONKAYITKULLANICIID"]));
                    model.SetDegisenler(model.IlkKayitTarihi = ObjeDonustur.KentDate(rsRead.Rows[i]["ILKKAYITTARIHI"]));
                    model.SetDegisenler(model.SonKayitTarihi = ObjeDonustur.KentDate(rsRead.Rows[i]["SONKAYITTARIHI"]));
                    model.SetDegisenler(model.LinkId = ObjeDonustur.KentLong(rsRead.Rows[i]["LINKID"]));
                    // Log is taken only after every column is set, so it reflects the whole row.
                    model.Log = model.GetLog();
                }
			}
			return model;
        }         
        #endregion

        #region Oku
        /// <summary>
        /// Finds the id for a BEYANTIPI and SBTVERGIKALEMIID pair, then reloads the full record
        /// through OkuId. With no match, the unfilled model is returned, and Kayit reads its
        /// KayitVarmi to decide whether to insert.
        /// </summary>
        public SbtBeyanTipiVergiKalemiCL OkuKey(Int64 beyanTipi, Int64 vergiKalemiId)
        {
            SbtBeyanTipiVergiKalemiCL model = new SbtBeyanTipiVergiKalemiCL();
            
            string sSql = 
              "Select ID " + 
              	  "FROM SBTBEYANTIPIVERGIKALEMI " +
               "WHERE ID > 0 " +
              	 " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(beyanTipi) +
              	 " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId)	;
            DataTable rsRead = null;
            rsRead = VtIslem.ExecuteReader(sSql);
            if (rsRead.Rows.Count > 0)
            {
                for (int i = 0; i < rsRead.Rows.Count; i++)
                {
                    model.Id = ObjeDonustur.KentLong(rsRead.Rows[i]["ID"]);
                    // Replaces the model object entirely with OkuId's result; with several
                    // matches, the last id read is the one returned.
                    if (model.Id > 0)
                        model = OkuId(model.Id);
                }
			}
			return model;
        }
        #endregion

        #region Kayit
        /// <summary>
        /// Entries that match none of the three branches are passed over without any error. An
        /// example is Id 0 with IptalOnayi set, or SbtVergiKalemiId 0. Only the delete branch runs
        /// inside a TransactionScope.
        /// </summary>
        public void Kayit(SbtBeyanTipiVergiKalemiType pType)
        {
            string sSql = "";
            SbtBeyanTipiVergiKalemiCL modelSbtBeyanTipiVergiKalemi = new SbtBeyanTipiVergiKalemiCL();
            foreach (SbtBeyanTipiVergiKalemiCL deger in pType.Liste)
            {
                // Delete branch: the row already exists (Id > 0) and the entry is flagged for
                // cancellation.
                if (ObjeDonustur.KentLong(deger.Id) > 0 && deger.IptalOnayi && ObjeDonustur.KentLong(deger.SbtVergiKalemiId) > 0)
                {
                    // Complete is reached only after both statements succeed; if either throws,
                    // the scope is disposed without Complete and the transaction does not commit.
                    using (TransactionScope scope = new TransactionScope())
                    {
                        #region Update

                        try
                        {
                            // Stamps the row with this request's log number, user and system time
                            // just before it is removed.
                            sSql = string.Format(@"UPDATE SBTBEYANTIPIVERGIKALEMI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(deger.Id), 
                                         SqlVtIslem.SqlKolonEkle(pType.LogIslemNo),
                                          SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                          SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );
                            VtIslem.ExecuteNonQuery(sSql);
                        }
                        catch (Oracle.DataAccess.Client.OracleException ex)
                        {
                            // Rethrowing ends the whole loop, so list entries after the failing
                            // one are not processed.
                            throw;
                        }
                        #endregion
                        #region Delete
                        try
                        {
                        	// The id is converted with KentLong and appended as text instead of
                        	// going through SqlKolonEkle.
                        	sSql = "Delete "+
                                  		"FROM SBTBEYANTIPIVERGIKALEMI WHERE ID > 0 AND ID = " +
                        	             ObjeDonustur.KentLong(deger.Id).ToString();
                        	
                            VtIslem.ExecuteNonQuery(sSql);
                        }
                        catch (Oracle.DataAccess.Client.OracleException ex)
                        {
                            throw;
                        }
                        #endregion
                        scope.Complete();
                    }
                }
                else if (ObjeDonustur.KentLong(deger.Id) > 0 && !deger.IptalOnayi && ObjeDonustur.KentLong(deger.SbtVergiKalemiId) > 0)
                {
                    // Update branch: the current row is reloaded first, so values not set below
                    // keep what the database holds.
                    long SbtBeyanTipiVergiKalemiId = deger.Id;
                    modelSbtBeyanTipiVergiKalemi = OkuId(SbtBeyanTipiVergiKalemiId);
                    // Clears what OkuId recorded through SetDegisenler, so only the assignments
                    // below count as changes.
                    modelSbtBeyanTipiVergiKalemi.SetDegisenlerBosalt();

                    // This assigns to deger.Id, not the model; the model's Id stays the one OkuId
                    // read.
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(deger.Id = SbtBeyanTipiVergiKalemiId);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.BeyanTipi = deger.BeyanTipi);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.SbtVergiKalemiId = deger.SbtVergiKalemiId);

                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.LogIslemNo = pType.LogIslemNo);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.LinkId = pType.ServisKontrol.LinkNo);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.SonKayitTarihi = pType.ServisKontrol.SistemTarih);

                    // The UPDATE text comes from the model's GetUpdate, built after the fields
                    // above were set.
                    sSql = modelSbtBeyanTipiVergiKalemi.GetUpdate();
                    VtIslem.ExecuteNonQuery(sSql);
                }
                else if (ObjeDonustur.KentLong(deger.Id) == 0 && !deger.IptalOnayi && ObjeDonustur.KentLong(deger.SbtVergiKalemiId) > 0)
                {
                    //benzersiz Sbtbeyantipivergikalemi kontrol
                    modelSbtBeyanTipiVergiKalemi = OkuKey(deger.BeyanTipi, deger.SbtVergiKalemiId);
                    if (modelSbtBeyanTipiVergiKalemi.KayitVarmi)
                        continue;
                    // Sbtbeyantipivergikalemi ekleme
                    KentIdReturn cReturn = new KentIdReturn();
                    // ID is passed with value 0 together with the two key columns and the audit
                    // columns; the new key is read back from cReturn.PkValue.
                    cReturn = VtIslem.VtDorlezaId("SBTBEYANTIPIVERGIKALEMI",
                                                    new KentColumn() { ColAd = "ID", ColValue = 0 },
                                                    KentIdIslemTuru.IdArttirKeySabit,
                                                    new List<KentColumn>()
                                                    {
                                                        new KentColumn() { ColAd = "BEYANTIPI", ColValue = deger.BeyanTipi },
                                                        new KentColumn() { ColAd = "SBTVERGIKALEMIID", ColValue = deger.SbtVergiKalemiId },
                                                    },
                                                    new List<KentColumn>()
                                                    {
                                                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo },
                                                    }
                                                    );
                    // The model is the unfilled one from OkuKey; after clearing its changes it
                    // receives the new id.
                    modelSbtBeyanTipiVergiKalemi.SetDegisenlerBosalt();
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.Id = cReturn.PkValue);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.BeyanTipi = deger.BeyanTipi);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.SbtVergiKalemiId = deger.SbtVergiKalemiId);

                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.LogIslemNo = pType.LogIslemNo);
                    // LinkId is not among the inserted columns, so it reaches the new row only
                    // through this follow-up update.
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.LinkId = pType.ServisKontrol.LinkNo);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    modelSbtBeyanTipiVergiKalemi.SetDegisenler(modelSbtBeyanTipiVergiKalemi.SonKayitTarihi = pType.ServisKontrol.SistemTarih);

                    sSql = modelSbtBeyanTipiVergiKalemi.GetUpdate();
                    // A second statement per insert: the row is first created, then updated with
                    // the same audit values plus LinkId.
                    VtIslem.ExecuteNonQuery(sSql);

                }
            }
        }
        #endregion 
        
        #region BeyanTipineGoreVergiKalemler
        /// <summary>
        /// Returns every SBTVERGIKALEMI column for the tax items linked to the given BEYANTIPI,
        /// sorted by KODU; no links gives an empty table.
        /// </summary>
        public DataTable BeyanTipineGoreVergiKalemleri(int paramBeyanTipi)
        {
            string sSql =
            "Select V.* " +
                "FROM SBTBEYANTIPIVERGIKALEMI B, SBTVERGIKALEMI V " +
            	"WHERE B.ID > 0 AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi) +
            	    " AND B.SBTVERGIKALEMIID = V.ID " +
            	    "ORDER BY V.KODU" ;
            DataTable cRead = VtIslem.ExecuteReader(sSql);
            // Naming the table lets a caller tell it apart, for example once it is placed in a
            // DataSet.
            cRead.TableName = "BEYANTIPIGOREVERGIKALEMLERI";

            return cRead;
        }
        #endregion

        /// <summary>
        /// Same join as BeyanTipineGoreVergiKalemleri, but only link ids are read and each is
        /// expanded with OkuId. Five links mean one query here plus at least ten more inside OkuId.
        /// </summary>
        public List<SbtBeyanTipiVergiKalemiCL> BeyanTipiOku(int paramBeyanTipi)
        {
            List<SbtBeyanTipiVergiKalemiCL> model = new List<SbtBeyanTipiVergiKalemiCL>();
            SbtBeyanTipiVergiKalemiCL modelSbtBeyanTipiVergiKalemi = new SbtBeyanTipiVergiKalemiCL();
            
            string sSql =
            "Select B.ID" +
                " " +
                "FROM SBTBEYANTIPIVERGIKALEMI B, SBTVERGIKALEMI V " +
                "WHERE B.ID > 0 AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            sSql += " AND B.SBTVERGIKALEMIID = V.ID ";
            sSql += " ORDER BY V.KODU";
            DataTable rsPlus = VtIslem.ExecuteReader(sSql);
            if (rsPlus.Rows.Count > 0)
            {
                for (int i = 0; i < rsPlus.Rows.Count; i++)
                {
                    // This instance is discarded at once, since OkuId returns its own model.
                    modelSbtBeyanTipiVergiKalemi = new SbtBeyanTipiVergiKalemiCL();
                    modelSbtBeyanTipiVergiKalemi = OkuId(ObjeDonustur.KentLong(rsPlus.Rows[i]["ID"]));
                    model.Add(modelSbtBeyanTipiVergiKalemi);
                }
            }
            return model;
        }

        #region Contructor
        /// <summary>
        /// Nothing to set up, because the class keeps no state between calls.
        /// </summary>
        public SbtBeyanTipiVergiKalemiCI()
        {

        }
        #endregion
    }
}
