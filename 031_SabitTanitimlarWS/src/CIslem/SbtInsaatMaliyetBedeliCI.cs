/*
 * Keeps yearly cost-bound records in the SBTKULTURUINSMALIYETI table. Each record is keyed by
 * year, SBTKULLANIMTURUID, SBTINSAATTURUID and SBTINSAATSINIFIID, and holds a lower amount, an
 * upper amount and an average amount. OkuId loads one full row together with its three related
 * records, and OkuKey resolves the four keys to an ID before handing over to OkuId. Both writers,
 * Kayit for grids sent by callers and SabitInsaatMaliyetBedeliYukle for the built-in 2026 table,
 * first ask OkuKey whether the keyed row exists, insert it through VtDorlezaId when it does not,
 * and then run the SQL that GetUpdate builds. DataYukle reads the same way to return a full
 * construction type by class grid for one year and usage type. The dtMaliyetDegeri field is shared
 * by SabitInsaatMaliyetBedeliYukle, which recreates it with its columns, and Yili_2026, which
 * fills it, so they must run in that order.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// The class holds no state other than dtMaliyetDegeri. Every public method reaches the
    /// database through VtIslem, either directly or through OkuKey. Because each call builds its
    /// own objects and SQL, a new instance can be created per request, as this class itself does
    /// with the related classes it calls.
    /// </summary>
    public class SbtInsaatMaliyetBedeliCI
    {
        /// <summary>
        /// Returns a populated object when a row with this ID exists. Otherwise it returns a bare
        /// new object whose KayitVarmi was never set here. Kayit and SabitInsaatMaliyetBedeliYukle
        /// reach this method through OkuKey and read KayitVarmi to choose between inserting and
        /// updating, so that flag is the real result of the lookup, not the return value itself.
        /// </summary>
        public SbtInsaatMaliyetBedeliCL OkuId(long id)
        {
            var data = new SbtInsaatMaliyetBedeliCL();
            // The ID > 0 condition means that an id of zero or less matches nothing, so OkuId(0)
            // returns the bare object without mapping any column. The value is spliced into the
            // text through SqlKolonEkle, not passed as a parameter.
            var SQL = "Select * FROM SBTKULTURUINSMALIYETI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dataTable = null;
            // The result is used without a null check, so the code expects an empty table, not
            // null, when nothing matches.
            dataTable = VtIslem.ExecuteReader(SQL);
            // With no rows, the object goes back exactly as constructed. Callers rely on that
            // untouched state to signal a missing record.
            if (dataTable.Rows.Count > 0)
            {
                // The loop accepts any number of rows, but every pass writes into the same object.
                // If more than one row came back, each later row overwrites the earlier one, and
                // the last row read wins.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // KayitVarmi is set to true only here in this class. Both writers test this
                    // flag after OkuKey to decide whether to insert.
                    data.KayitVarmi = true;
                    long integerValue;
                    // Each statement sets a property from its column and passes the assigned value
                    // to SetDegisenler in the same expression. The property and SetDegisenler
                    // therefore always see the same converted value. Every mapped column except
                    // Log follows this pattern.
                    data.SetDegisenler(data.Id = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    data.SetDegisenler(data.Yili = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["YILI"]));
                    data.SetDegisenler(data.KullanimTuruId = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["SBTKULLANIMTURUID"]));
                    data.SetDegisenler(data.InsaatTuruId = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["SBTINSAATTURUID"]));
                    data.SetDegisenler(data.InsaatSinifiId = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["SBTINSAATSINIFIID"]));
                    // Once the three foreign-key IDs are set, each related record is loaded
                    // through its own class's OkuId. A found row therefore costs this query plus
                    // whatever those three lookups run. The calls are made even when a foreign-key
                    // ID converted to zero.
                    data.SetDegisenler(data.KullanimTuru = new SbtKullanimTuruCI().OkuId(ObjeDonustur.KentLong(data.KullanimTuruId)));
                    data.SetDegisenler(data.InsaatTuru = new SbtInsaatTuruCI().OkuId(ObjeDonustur.KentLong(data.InsaatTuruId)));
                    data.SetDegisenler(data.InsaatSinifi = new SbtInsaatSinifiCI().OkuId(ObjeDonustur.KentLong(data.InsaatSinifiId)));

                    decimal decimalValue;
                    // The three amounts are read with KentDecimal. In the seeded rows the third
                    // value is the midpoint of the first two, rounded to two places. For example,
                    // (7424.73 + 8261.44) / 2 = 7843.085, stored as 7843.09.
                    data.SetDegisenler(data.AsgariBedeli = decimalValue = ObjeDonustur.KentDecimal(dataTable.Rows[i]["ASGARIBEDELI"]));
                    data.SetDegisenler(data.AzamiBedeli = decimalValue = ObjeDonustur.KentDecimal(dataTable.Rows[i]["AZAMIBEDELI"]));
                    data.SetDegisenler(data.OrtalamaBedeli = decimalValue = ObjeDonustur.KentDecimal(dataTable.Rows[i]["ORTALAMABEDELI"]));

                    // The audit columns are read back as well. The writers set the ILKKAYIT user
                    // and date only in their insert call and set the SONKAYIT pair again on
                    // update.
                    data.SetDegisenler(data.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[i]["LOGISLEMNO"]));
                    data.SetDegisenler(data.IlkKayitKullaniciId = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    data.SetDegisenler(data.SonKayitKullaniciId = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));

                    DateTime? dateTimeValue;
                    data.SetDegisenler(data.IlkKayitTarihi = dateTimeValue = ObjeDonustur.KentDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    data.SetDegisenler(data.SonKayitTarihi = dateTimeValue = ObjeDonustur.KentDate(dataTable.Rows[i]["SONKAYITTARIHI"]));

                    // LINKID is the column that Kayit fills from ServisKontrol.LinkNo on every
                    // save. SabitInsaatMaliyetBedeliYukle never sets it on the update object.
                    data.SetDegisenler(data.LinkId = integerValue = ObjeDonustur.KentLong(dataTable.Rows[i]["LINKID"]));

                    // GetLog runs after every field has been assigned, so Log reflects the whole
                    // row. It is assigned directly rather than through SetDegisenler.
                    data.Log = data.GetLog();
                }
            }
            // The same instance is returned whether or not a row was found. Test KayitVarmi, not
            // null, to tell the two cases apart.
            return data;
        }
        /// <summary>
        /// Finds the row whose year, usage type, construction type and class all equal the
        /// arguments, and returns it fully loaded through OkuId. When nothing matches, the result
        /// is a fresh object with KayitVarmi never set. Both writers treat these four values as the
        /// record's natural key: they call this first so that an existing combination is updated
        /// instead of inserted a second time.
        /// </summary>
        public SbtInsaatMaliyetBedeliCL OkuKey(int yili, long kullanimTuruId, long insaatTuruId, long insaatSinifiId)
        {
            var data = new SbtInsaatMaliyetBedeliCL();
            // Only the ID is selected here; the rest of the row comes from a second query inside
            // OkuId. A hit therefore costs two queries on this table plus the three related
            // lookups.
            var SQL = "Select ID FROM SBTKULTURUINSMALIYETI WHERE ID > 0  AND YILI = " + SqlVtIslem.SqlKolonEkle(yili)
                + " AND SBTKULLANIMTURUID = " + SqlVtIslem.SqlKolonEkle(kullanimTuruId)
                + " AND SBTINSAATTURUID = " + SqlVtIslem.SqlKolonEkle(insaatTuruId)
                + " AND SBTINSAATSINIFIID = " + SqlVtIslem.SqlKolonEkle(insaatSinifiId);

            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(SQL);
            if (dataTable.Rows.Count > 0)
            {
                // If the key matches more than one row, each match is loaded in turn and only the
                // last one is kept.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Id is written straight onto the fresh object without SetDegisenler. It only
                    // feeds the check below and the OkuId call, which returns a new object anyway.
                    data.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]);
                    // A converted ID of zero or less skips the load. The object then has Id set
                    // but KayitVarmi never set, so callers still treat the key as missing.
                    if (data.Id > 0)
                        data = OkuId(data.Id);
                }
            }
            // Returns either the object from the last OkuId call or the bare object when no row
            // matched.
            return data;
        }
        /// <summary>
        /// Saves a grid for one year and usage type. pType supplies Yili, KullanimTuruId,
        /// LogIslemNo and ServisKontrol, and each Tablo item supplies the construction type, the
        /// class and the three amounts. Each item is upserted on its own: the keyed row is created
        /// if missing, then an update carries the amounts and last-change details. An empty Tablo
        /// writes nothing.
        /// </summary>
        public void Kayit(SbtInsaatMaliyetBedeliType pType)
        {
            // Holds the update statement of the current item. It is replaced on each pass and run
            // right after it is built.
            string DataSQL = "";
            var Data = new SbtInsaatMaliyetBedeliCL();
            // Items are handled in list order, and each runs its own lookup, optional insert and
            // update before the next item starts.
            foreach (SbtInsaatMaliyetBedeliTablo item in pType.Tablo)
            {
                // Only the type, class and amounts come from the item. Year and usage type always
                // come from pType, so every item in one call lands under the same year and usage
                // type.
                var insaatTuruId = item.InsaatTuruId;
                var insaatSinifiId = item.InsaatSinifiId;
                var asgariBedeli = item.AsgariBedeli;
                var azamiBedeli = item.AzamiBedeli;
                var ortalamaBedeli = item.OrtalamaBedeli;

                long id = 0;
                // OkuKey both tests for existence and, on a hit, supplies the ID to update. Data
                // is replaced again further down, so nothing loaded here survives except the id
                // taken from it.
                Data = OkuKey(pType.Yili, pType.KullanimTuruId, insaatTuruId, insaatSinifiId);
                var kayitVar = Data.KayitVarmi;
                // For an existing row only its Id is kept. Its stored amounts are replaced by the
                // item's values in the update below.
                if (kayitVar == true)
                {
                    id = Data.Id;
                }
                // A missing key is inserted first so the update below has a primary key to target.
                // VtDorlezaId receives the table name, the ID column with a starting value of 0,
                // the IdArttirKeySabit mode, the four key columns and the five audit columns.
                if (kayitVar == false)
                {
                    var rId = new KentIdReturn();
                    // On insert, the first-record and last-record user and date both get the
                    // caller's KullaniciId and SistemTarih. The ILKKAYIT columns are written
                    // nowhere else in this class.
                    rId = VtIslem.VtDorlezaId("SBTKULTURUINSMALIYETI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                       new List<KentColumn>() { new KentColumn { ColAd = "YILI", ColValue = pType.Yili },
                            new KentColumn { ColAd = "SBTKULLANIMTURUID", ColValue = pType.KullanimTuruId },
                            new KentColumn { ColAd = "SBTINSAATTURUID", ColValue = insaatTuruId },
                            new KentColumn { ColAd = "SBTINSAATSINIFIID", ColValue = insaatSinifiId }},
                       new List<KentColumn>() { new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                       new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                       new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                       new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                       new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo }});
                    // From here on, id is either the existing key or the newly created primary key
                    // for this item's four-part key.
                    id = rId.PkValue;
                }
                // A fresh object is built instead of reusing the loaded one, so only the fields
                // set below go through SetDegisenler before GetUpdate. ILKKAYITKULLANICIID and
                // ILKKAYITTARIHI are not set on this object.
                Data = new SbtInsaatMaliyetBedeliCL();
                long integerValue;
                decimal decimalValue;
                // Id is assigned first and goes through SetDegisenler like the other fields. The
                // four key values are set to the same values the row was found or inserted with.
                Data.SetDegisenler(Data.Id = integerValue = id);
                Data.SetDegisenler(Data.LogIslemNo = pType.LogIslemNo);
                Data.SetDegisenler(Data.Yili = integerValue = pType.Yili);
                Data.SetDegisenler(Data.KullanimTuruId = integerValue = pType.KullanimTuruId);
                Data.SetDegisenler(Data.InsaatTuruId = integerValue = insaatTuruId);
                Data.SetDegisenler(Data.InsaatSinifiId = integerValue = insaatSinifiId);
                Data.SetDegisenler(Data.AsgariBedeli = decimalValue = asgariBedeli);
                Data.SetDegisenler(Data.AzamiBedeli = decimalValue = azamiBedeli);
                Data.SetDegisenler(Data.OrtalamaBedeli = decimalValue = ortalamaBedeli);
                // LinkId is set on every save from the caller's LinkNo, and the last-change user
                // and date are refreshed. For an item inserted just above, these equal the values
                // the insert already wrote.
                Data.SetDegisenler(Data.LinkId = integerValue = pType.ServisKontrol.LinkNo);
                Data.SetDegisenler(Data.SonKayitKullaniciId = integerValue = pType.ServisKontrol.KullaniciId);
                Data.SetDegisenler(Data.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                // One update statement is built and run per item, immediately. Three new items
                // therefore cost three OkuKey queries, three VtDorlezaId calls and three updates.
                DataSQL = Data.GetUpdate();
                VtIslem.ExecuteNonQuery(DataSQL);
            }
        }
        
        
        /// <summary>
        /// Builds the editing grid for one year and usage type by pairing every construction type
        /// with every construction class, whether or not a saved row exists for the pair. Names and
        /// codes come from the two lists; Id and amounts come from OkuKey. Unsaved pairs therefore
        /// come back holding a new empty object's values. The result has the item shape that Kayit
        /// reads back.
        /// </summary>
        public SbtInsaatMaliyetBedeliType DataYukle(int paramYili, long paramKullanimTuruId)
        {
            var data = new SbtInsaatMaliyetBedeliType();
            // Both lists are loaded once, before the loops. The grid follows their order: types in
            // the outer loop, classes in the inner loop.
            var insaatTuruListe = new SbtInsaatTuruCI().Liste();
            var insaatSinifiListe = new SbtInsaatSinifiCI().Liste();
            foreach (SbtInsaatTuruCL x in insaatTuruListe)
            {
                foreach (SbtInsaatSinifiCL y in insaatSinifiListe)
                {
                    var liste = new SbtInsaatMaliyetBedeliCL();
                    // There is one OkuKey call per pair. With 8 types and 5 classes that is 40 key
                    // queries, plus an OkuId load with its related lookups for each pair that has
                    // a row.
                    liste = OkuKey(paramYili, paramKullanimTuruId, x.Id, y.Id);
                    var railCL = new SbtInsaatMaliyetBedeliTablo();
                    // For a pair with no row, Id keeps the empty object's value. Kayit does not
                    // read the item's Id; it resolves the row again from the keys.
                    railCL.Id = liste.Id;
                    // Type and class IDs, codes and names come from the list entries, not from the
                    // loaded record, so they are filled even for unsaved pairs.
                    railCL.InsaatTuruId = x.Id;
                    railCL.InsaatTuruKodu = x.Kodu;
                    railCL.InsaatTuruAdi = x.Adi;
                    railCL.InsaatSinifiId = y.Id;
                    railCL.InsaatSinifiKodu = y.Kodu;
                    railCL.InsaatSinifiAdi = y.Adi;
                    // The amounts come from the loaded record. For a missing pair they are
                    // whatever a new SbtInsaatMaliyetBedeliCL holds.
                    railCL.AsgariBedeli = liste.AsgariBedeli;
                    railCL.AzamiBedeli = liste.AzamiBedeli;
                    railCL.OrtalamaBedeli = liste.OrtalamaBedeli;
                    // data.Tablo is added to here without being created, so a new
                    // SbtInsaatMaliyetBedeliType is expected to already hold a list.
                    data.Tablo.Add(railCL);
                }
            }
            // Year and usage type are not copied onto the returned object, so the caller must
            // supply them again when it passes the grid back to Kayit.
            return data;
        }

        /// <summary>
        /// Seeds the built-in cost table for the given year. It rebuilds dtMaliyetDegeri with seven
        /// columns, fills it when a data method exists for that year, and then upserts each row by
        /// its four keys. Only 2026 has such a method, so any other year leaves the table empty and
        /// writes nothing. paramIstek supplies the user and system date that inserted rows receive
        /// as both first and last change.
        /// </summary>
        public void SabitInsaatMaliyetBedeliYukle(int Yili, ServisIstek paramIstek)
        {
            // The field is replaced on each call, so rows from an earlier call never carry over,
            // and Yili_2026 always starts from an empty table.
            dtMaliyetDegeri = new DataTable();
            // Column order matters. Yili_2026 adds rows by position, so its seven values map in
            // order to YILI, SBTKULLANIMTURUID, SBTINSAATTURUID, SBTINSAATSINIFIID, ASGARIBEDELI,
            // AZAMIBEDELI and ORTALAMABEDELI.
            dtMaliyetDegeri.Columns.Add("YILI", typeof(int));
            dtMaliyetDegeri.Columns.Add("SBTKULLANIMTURUID", typeof(long));
            dtMaliyetDegeri.Columns.Add("SBTINSAATTURUID", typeof(long));
            dtMaliyetDegeri.Columns.Add("SBTINSAATSINIFIID", typeof(long));
            // The seed values are strings, and the DataTable converts each one to its column type
            // as the row is added. Texts such as "7424,73" are therefore read with the comma as
            // the decimal separator only when the table's culture uses a comma that way.
            dtMaliyetDegeri.Columns.Add("ASGARIBEDELI", typeof(decimal));
            dtMaliyetDegeri.Columns.Add("AZAMIBEDELI", typeof(decimal));
            dtMaliyetDegeri.Columns.Add("ORTALAMABEDELI", typeof(decimal));
            // Only the year 2026 has a data method. For any other year dtMaliyetDegeri keeps its
            // columns but has no rows, and the loop below does nothing.
            if (Yili == 2026) { Yili_2026(); }

            foreach (DataRow row in dtMaliyetDegeri.Rows)
            {
                // The log number is computed for each row from the current clock ticks. Rows
                // seeded in one run do not share one LOGISLEMNO value set up front.
                var logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
                // The KentDb conversions turn the typed cells back into int, long and decimal for
                // the key lookup and the amounts.
                var yili = ObjeDonustur.KentDbInt(row["YILI"]);
                var kullanimTuruId = ObjeDonustur.KentDbLong(row["SBTKULLANIMTURUID"]);
                var insaatTuruId = ObjeDonustur.KentDbLong(row["SBTINSAATTURUID"]);
                var insaatSinifiId = ObjeDonustur.KentDbLong(row["SBTINSAATSINIFIID"]);
                var asgariBedeli = ObjeDonustur.KentDbDecimal(row["ASGARIBEDELI"]);
                var azamiBedeli = ObjeDonustur.KentDbDecimal(row["AZAMIBEDELI"]);
                var ortalamaBedeli = ObjeDonustur.KentDbDecimal(row["ORTALAMABEDELI"]);
                var data = new SbtInsaatMaliyetBedeliCL();
                // OkuKey decides the path. When the row is found, data already carries every
                // column; when it is missing, data is a bare object with KayitVarmi never set.
                data = OkuKey(yili, kullanimTuruId, insaatTuruId, insaatSinifiId);
                // The three amounts are set on whichever object OkuKey returned, before the insert
                // check, so both paths send them in the update.
                data.SetDegisenler(data.AsgariBedeli = asgariBedeli);
                data.SetDegisenler(data.AzamiBedeli = azamiBedeli);
                data.SetDegisenler(data.OrtalamaBedeli = ortalamaBedeli);
                // Unlike Kayit, this method reuses the object from OkuKey. For a new row the
                // update object holds only the amounts and the Id, and the keys and audit columns
                // reach the row through the insert alone.
                if (data.KayitVarmi == false)
                {
                    var rId = new KentIdReturn();
                    // The VtDorlezaId call has the same shape as the one in Kayit, but here the
                    // key values come from the seed row and the audit columns come from paramIstek
                    // and the per-row log number.
                    rId = VtIslem.VtDorlezaId("SBTKULTURUINSMALIYETI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                       new List<KentColumn>() { new KentColumn { ColAd = "YILI", ColValue = yili },
                            new KentColumn { ColAd = "SBTKULLANIMTURUID", ColValue = kullanimTuruId },
                            new KentColumn { ColAd = "SBTINSAATTURUID", ColValue = insaatTuruId },
                            new KentColumn { ColAd = "SBTINSAATSINIFIID", ColValue = insaatSinifiId }},
                       new List<KentColumn>() { new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                       new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                       new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                       new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                       new KentColumn { ColAd = "LOGISLEMNO", ColValue = logIslemNo }});
                    // The new primary key goes through SetDegisenler before GetUpdate is built.
                    // The Id that OkuKey sets on a found row is assigned directly instead.
                    data.SetDegisenler(data.Id = rId.PkValue);
                }

                // One update runs per seed row. For 2026 that is 880 updates, each preceded by an
                // OkuKey query and, for rows that already exist, an OkuId load with its three
                // related lookups.
                var dataSql = data.GetUpdate();
                VtIslem.ExecuteNonQuery(dataSql);
            }
        }

        /// <summary>
        /// Appends the fixed 2026 rows to dtMaliyetDegeri, 880 in all: SBTKULLANIMTURUID 1 to 22,
        /// each with SBTINSAATTURUID 1 to 8 and, within that, SBTINSAATSINIFIID 1 to 5. The seven
        /// columns created by SabitInsaatMaliyetBedeliYukle must exist first, because DataTable
        /// rejects a seven-value row on the field's initial table, which has no columns. Rows whose
        /// three amounts are zero are still added, and the loop stores them like any other row.
        /// </summary>
        void Yili_2026()
        {
            // This block is SBTKULLANIMTURUID 1. Class 1 is zero for every construction type.
            // Types 1 to 3 carry amounts in classes 2 to 5, and types 4 to 8 only in classes 4 and
            // 5. The year and IDs are given as text and become int and long in the typed columns.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "1", "2", "7424,73", "8261,44", "7843,09" });
            // Worked midpoint example: (4665.80 + 5122.88) / 2 = 9788.68 / 2 = 4894.34, which
            // matches the third value.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "1", "3", "4665,80", "5122,88", "4894,34" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "1", "4", "3503,17", "3968,05", "3735,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "1", "5", "1991,81", "2177,60", "2084,71" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "2", "2", "6122,70", "6727,16", "6424,93" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "2", "3", "3921,52", "4092,33", "4006,93" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "2", "4", "2766,83", "2976,24", "2871,54" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "2", "5", "1550,10", "1890,69", "1720,40" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "3", "2", "4200,71", "5146,20", "4673,46" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "3", "3", "2487,91", "3006,78", "2747,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "3", "4", "1534,81", "2007,52", "1771,17" });
            // Three-digit amounts use the same format. For example, (821.39 + 992.25) / 2 =
            // 1813.64 / 2 = 906.82.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "3", "5", "821,39", "992,25", "906,82" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "4", "4", "1138,97", "1394,81", "1266,89" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "4", "5", "627,95", "821,39", "724,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "5", "4", "1720,59", "2170,06", "1945,33" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "5", "5", "1116,08", "1131,71", "1123,90" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "6", "4", "1239,97", "1518,99", "1379,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "6", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "7", "4", "1255,18", "1317,69", "1286,44" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "7", "5", "588,88", "689,52", "639,20" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "8", "4", "960,69", "1239,97", "1100,33" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "1", "8", "5", "457,24", "480,42", "468,83" });
            // This block is SBTKULLANIMTURUID 2. It has the same zero pattern as block 1, and for
            // construction types 1 to 4 it repeats block 1's amounts exactly. The first difference
            // is at type 5 class 5, where the upper bound is 1154.74 instead of 1131.71.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "1", "2", "7424,73", "8261,44", "7843,09" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "1", "3", "4665,80", "5122,88", "4894,34" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "1", "4", "3503,17", "3968,05", "3735,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "1", "5", "1991,81", "2177,60", "2084,71" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "2", "2", "6122,70", "6727,16", "6424,93" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "2", "3", "3921,52", "4092,33", "4006,93" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "2", "4", "2766,83", "2976,24", "2871,54" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "2", "5", "1550,10", "1890,69", "1720,40" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "3", "2", "4200,71", "5146,20", "4673,46" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "3", "3", "2487,91", "3006,78", "2747,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "3", "4", "1534,81", "2007,52", "1771,17" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "3", "5", "821,39", "992,25", "906,82" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "4", "4", "1138,97", "1394,81", "1266,89" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "4", "5", "627,95", "821,39", "724,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "5", "4", "1720,59", "2170,06", "1945,33" });
            // (1116.08 + 1154.74) / 2 = 1135.41. Block 1's row for the same type and class has an
            // upper bound of 1131.71, which gives 1123.895, stored as 1123.90.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "5", "5", "1116,08", "1154,74", "1135,41" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "6", "4", "1239,97", "1518,99", "1379,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "6", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "7", "3", "0", "0", "0" });
            // In this row, type 7 class 4 carries the same three amounts as block 1's type 8 class
            // 4 row, not block 1's own type 7 class 4 row.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "7", "4", "960,69", "1239,97", "1100,33" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "7", "5", "457,24", "557,57", "507,41" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "8", "4", "798,65", "960,69", "879,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "2", "8", "5", "333,09", "457,24", "395,17" });
            // This block is SBTKULLANIMTURUID 3. Class 1 carries the largest amounts in the block.
            // Types 1 and 2 are zero in class 5, and types 7 and 8 are zero in all five classes.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "1", "1", "18452,97", "19817,07", "19135,02" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "1", "2", "13283,70", "14345,51", "13814,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "1", "3", "8943,81", "9602,63", "9273,22" });
            // Some averages are written without decimals. For example, "7320" is (6967.41 +
            // 7672.59) / 2 = 14640 / 2. The decimal column holds the same value either way.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "1", "4", "6967,41", "7672,59", "7320" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "1", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "2", "1", "15422,69", "16755,56", "16089,13" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "2", "2", "10726,03", "11780,24", "11253,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "2", "3", "7169,02", "7610,63", "7389,83" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "2", "4", "4990,64", "5626,44", "5308,54" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "2", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "3", "1", "13562,64", "14903,30", "14232,97" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "3", "2", "9408,54", "10005,41", "9706,98" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "3", "3", "5804,78", "6587,49", "6196,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "3", "4", "3789,97", "4510,75", "4150,36" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "3", "5", "992,25", "1216,70", "1104,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "4", "1", "9695,39", "10958,64", "10327,02" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "4", "2", "6944,02", "7362,58", "7153,30" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "4", "3", "4456,48", "4657,84", "4557,16" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "4", "4", "3131,12", "3340,38", "3235,75" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "4", "5", "736,21", "960,69", "848,45" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "5", "1", "16275,35", "17367,92", "16821,64" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "5", "2", "10865,79", "12129,08", "11497,44" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "5", "3", "7169,02", "8044,57", "7606,80" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "5", "4", "5153,47", "5990,80", "5572,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "5", "5", "1860,12", "2332,82", "2096,47" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "6", "1", "13314,95", "14763,96", "14039,46" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "6", "2", "9191,62", "10245,63", "9718,63" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "6", "3", "5727,45", "6331,82", "6029,64" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "6", "4", "3626,71", "4340,10", "3983,41" });
            // Whole-number text such as "1426" converts to the same decimal as "1426,00". Here
            // (1186.09 + 1426) / 2 = 1306.045, stored as 1306.05.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "6", "5", "1186,09", "1426", "1306,05" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "3", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 4. Types 1 to 4 carry amounts in classes 1 to 4, and
            // only types 3 and 4 also have class 5. Type 5 is zero throughout. Types 6 to 8 carry
            // amounts only in class 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "1", "1", "20594,69", "22117,47", "21356,08" });
            // (14825.58 + 16010.62) / 2 = 30836.20 / 2 = 15418.10, which matches the stored
            // average.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "1", "2", "14825,58", "16010,62", "15418,10" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "1", "3", "9981,75", "10717,39", "10349,57" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "1", "4", "7776,12", "8563,41", "8169,77" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "1", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "2", "1", "16693,80", "17809,59", "17251,70" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "2", "2", "11971,09", "12421,01", "12196,05" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "2", "3", "8001,13", "8493,93", "8247,53" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "2", "4", "5569,98", "6279,41", "5924,70" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "2", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "3", "1", "15136,71", "16633,22", "15884,97" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "3", "2", "10500,66", "11166,58", "10833,62" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "3", "3", "6478,58", "7352,06", "6915,32" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "3", "4", "4229,86", "5034,51", "4632,19" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "3", "5", "1072,60", "1288,98", "1180,79" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "4", "1", "10345,15", "11919,33", "11132,24" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "4", "2", "7749,95", "8216,89", "7983,42" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "4", "3", "4973,79", "5198,62", "5086,21" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "4", "4", "3494,48", "3728,03", "3611,26" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "4", "5", "665,96", "795,66", "730,81" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "6", "5", "882,20", "1176,40", "1029,30" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "7", "5", "605,59", "744,06", "674,83" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "4", "8", "5", "458,30", "579,15", "518,73" });
            // This block is SBTKULLANIMTURUID 5. It follows block 4's zero pattern: types 1 and 2
            // are zero in class 5, types 3 and 4 are filled in all classes, type 5 is all zero,
            // and types 6 to 8 are filled only in class 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "1", "1", "19603,69", "20905,01", "20254,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "1", "2", "14044,99", "15132,53", "14588,76" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "1", "3", "9471,67", "10141,21", "9806,44" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "1", "4", "7371,09", "8105,53", "7738,31" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "1", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "2", "1", "15755,48", "16861,37", "16308,43" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "2", "2", "11339,99", "11804,89", "11572,44" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "2", "3", "7529,13", "8021,85", "7775,49" });
            // "5628" is another whole-number average: (5279.24 + 5976.76) / 2 = 11256 / 2 = 5628.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "2", "4", "5279,24", "5976,76", "5628" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "2", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "3", "1", "12994,44", "14295,78", "13645,11" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "3", "2", "9908,66", "10577,92", "10243,29" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "3", "3", "6134,55", "6962,06", "6548,31" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "3", "4", "4015,60", "4759,10", "4387,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "3", "5", "985,20", "1190,10", "1087,65" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "4", "1", "9834,26", "11284,38", "10559,32" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "4", "2", "7324,47", "7770,54", "7547,51" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "4", "3", "4703,15", "4907,90", "4805,53" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "4", "4", "3318,13", "3569,39", "3443,76" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "4", "5", "622,68", "752,82", "687,75" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "6", "5", "668,77", "1059,82", "864,30" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "7", "5", "576,26", "668,77", "622,52" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "5", "8", "5", "455,79", "585,76", "520,78" });
            // This block is SBTKULLANIMTURUID 6. Types 1 to 4 carry amounts in all five classes,
            // and types 5 to 8 only in class 5. The lower bound "19771" has no decimals: (19771 +
            // 22656.45) / 2 = 21213.725, stored as 21213.73.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "1", "1", "19771", "22656,45", "21213,73" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "1", "2", "14232,52", "15369,93", "14801,23" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "1", "3", "9582,61", "10288,58", "9935,60" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "1", "4", "7465,02", "7763,95", "7614,49" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "1", "5", "2424,77", "2632,33", "2528,55" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "2", "1", "16025,94", "17097,36", "16561,65" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "2", "2", "10429,20", "11492,19", "10960,70" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "2", "3", "7057,92", "7681,07", "7369,50" });
            // (4832.90 + 5339.10) / 2 = 10172 / 2 = 5086, written without a decimal part.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "2", "4", "4832,90", "5339,10", "5086" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "2", "5", "1303,65", "1785,44", "1544,55" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "3", "1", "11741,36", "13178,08", "12459,72" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "3", "2", "8145,78", "9300,03", "8722,91" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "3", "3", "4924,33", "5995,20", "5459,77" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "3", "4", "3362,97", "4093,62", "3728,30" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "3", "5", "1029,34", "1237,48", "1133,41" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "4", "1", "9931,18", "11442,58", "10686,88" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "4", "2", "6543,26", "7515,14", "7029,20" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "4", "3", "4185,31", "4924,14", "4554,73" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "4", "4", "3105,26", "3479,28", "3292,27" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "4", "5", "788,98", "1029,34", "909,16" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "5", "5", "1129,26", "1353,52", "1241,39" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "6", "5", "847,03", "1129,26", "988,15" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "7", "5", "722,48", "847,03", "784,76" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "6", "8", "5", "514,69", "597,46", "556,08" });
            // This block is SBTKULLANIMTURUID 7. It has block 6's zero pattern: types 1 to 4 are
            // filled in every class, and types 5 to 8 only in class 5. Several rows repeat amounts
            // found elsewhere. For example, type 2 class 2 equals block 1's type 1 class 2 row.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "1", "1", "15957,35", "16995,85", "16476,60" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "1", "2", "9842,59", "10772,62", "10307,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "1", "3", "6277,71", "6688,55", "6483,13" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "1", "4", "4401,59", "4983,21", "4692,40" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "1", "5", "1991,81", "2425,81", "2208,81" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "2", "1", "10834,62", "11919,41", "11377,02" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "2", "2", "7424,73", "8261,44", "7843,09" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "2", "3", "4905,53", "5122,88", "5014,21" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "2", "4", "3348,06", "3968,05", "3658,06" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "2", "5", "1186,09", "1457,08", "1321,59" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "3", "1", "8509,65", "9695,39", "9102,52" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "3", "2", "5688,75", "6478,85", "6083,80" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "3", "3", "3820,62", "4092,33", "3956,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "3", "4", "2697,08", "2976,24", "2836,66" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "3", "5", "627,95", "821,39", "724,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "4", "1", "6269,86", "8199,67", "7234,77" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "4", "2", "4611,31", "5332,10", "4971,71" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "4", "3", "2526,32", "3185,07", "2855,70" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "4", "4", "1580,99", "2085,04", "1833,02" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "4", "5", "627,95", "821,39", "724,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "5", "4", "0", "0", "0" });
            // This row equals block 2's type 5 class 5 row: 1116.08, 1154.74 and their midpoint
            // 1135.41.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "5", "5", "1116,08", "1154,74", "1135,41" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "6", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "7", "5", "588,88", "689,52", "639,20" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "7", "8", "5", "380,01", "480,42", "430,22" });
            // This block is SBTKULLANIMTURUID 8. Types 1 to 3 carry amounts in all five classes.
            // Types 4 to 8 are zero in classes 1 to 3 and filled in classes 4 and 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "1", "1", "15081,52", "16187,40", "15634,46" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "1", "2", "10142,75", "11123,93", "10633,34" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "1", "3", "6227,03", "7000,28", "6613,66" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "1", "4", "4273,48", "4722,12", "4497,80" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "1", "5", "1579,88", "2028,09", "1803,99" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "2", "1", "11622,82", "12786,75", "12204,79" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "2", "2", "7964,99", "8862,69", "8413,84" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "2", "3", "4930,16", "5495,31", "5212,74" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "2", "4", "2968,13", "3583,56", "3275,85" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "2", "5", "1130,51", "1563,21", "1346,86" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "3", "1", "9128,66", "10400,97", "9764,82" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "3", "2", "5761,46", "6950,42", "6355,94" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "3", "3", "3483,52", "4190,22", "3836,87" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "3", "4", "1695,95", "2278,25", "1987,10" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "3", "5", "881,25", "1064,59", "972,92" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "4", "4", "1221,96", "1496,41", "1359,19" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "4", "5", "673,46", "881,25", "777,36" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "5", "4", "1695,95", "2327,83", "2011,89" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "5", "5", "947,82", "1030,99", "989,41" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "6", "4", "1330,23", "1629,80", "1480,02" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "6", "5", "598,24", "947,82", "773,03" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "7", "3", "0", "0", "0" });
            // Neighbouring types meet at their bounds here. The upper bound 1330.23 of this row is
            // the lower bound of type 6 class 4, and (856.34 + 1330.23) / 2 = 1093.285, stored as
            // 1093.29.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "7", "4", "856,34", "1330,23", "1093,29" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "7", "5", "490,46", "598,24", "544,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "8", "4", "648,60", "856,34", "752,47" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "8", "8", "5", "357,52", "490,46", "423,99" });
            // This block is SBTKULLANIMTURUID 9. Types 1 and 2 are zero in classes 1 and 2 and
            // filled in classes 3 to 5. Types 3 to 5 are zero throughout, and types 6 to 8 are
            // filled only in class 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "1", "3", "6987,33", "8035,46", "7511,40" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "1", "4", "4990,64", "5580,12", "5285,38" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "1", "5", "1991,81", "2425,81", "2208,81" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "2", "3", "5079,53", "6251,45", "5665,49" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "2", "4", "3503,17", "4224,03", "3863,60" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "2", "5", "1550,10", "1991,81", "1770,96" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "3", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "3", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "3", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "4", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "4", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "6", "4", "0", "0", "0" });
            // (395.09 + 527.25) / 2 = 922.34 / 2 = 461.17. This block holds some of the smallest
            // non-zero amounts in the table.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "6", "5", "395,09", "527,25", "461,17" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "7", "5", "270,77", "333,09", "301,93" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "9", "8", "5", "205,40", "259,73", "232,57" });
            // This block is SBTKULLANIMTURUID 10. Types 1 to 7 are zero in classes 1 and 2 and
            // filled in classes 3 to 5. Type 8 is zero in classes 1 to 3 and filled in classes 4
            // and 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "1", "3", "4155,59", "4692,83", "4424,21" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "1", "4", "2968,25", "3503,17", "3235,71" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "1", "5", "1550,10", "1890,69", "1720,40" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "2", "3", "3294,18", "4038,36", "3666,27" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "2", "4", "2111,92", "2588,71", "2350,32" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "2", "5", "1186,09", "1457,08", "1321,59" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "3", "3", "1849,83", "2054,26", "1952,05" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "3", "4", "1379,53", "1457,08", "1418,31" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "3", "5", "472,68", "588,88", "530,78" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "4", "3", "1803,41", "2231,87", "2017,64" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "4", "4", "1138,97", "1394,81", "1266,89" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "4", "5", "627,95", "821,39", "724,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "5", "3", "2442,99", "3059,50", "2751,25" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "5", "4", "1720,59", "2170,06", "1945,33" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "5", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "6", "3", "1959,03", "2412,59", "2185,81" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "6", "4", "1239,97", "1527,03", "1383,50" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "6", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "7", "2", "0", "0", "0" });
            // (1197.86 + 1736.11) / 2 = 2933.97 / 2 = 1466.985, stored as 1466.99.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "7", "3", "1197,86", "1736,11", "1466,99" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "7", "4", "798,65", "1239,97", "1019,31" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "7", "5", "380,01", "480,42", "430,22" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "8", "4", "712,88", "798,65", "755,77" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "10", "8", "5", "333,09", "457,24", "395,17" });
            // This block is SBTKULLANIMTURUID 11. Only types 1 and 2 carry amounts, in classes 3
            // to 5, and types 3 to 8 are zero in every class. The zero rows are still inserted or
            // updated by the seeding loop.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "1", "3", "7909,08", "8636,43", "8272,76" });
            // (5417.28 + 5719.28) / 2 = 11136.56 / 2 = 5568.28, which matches the stored average.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "1", "4", "5417,28", "5719,28", "5568,28" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "1", "5", "2456,72", "2898,14", "2677,43" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "2", "3", "5577,08", "6426,98", "6002,03" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "2", "4", "3983,61", "4401,59", "4192,60" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "2", "5", "1550,10", "1991,81", "1770,96" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "3", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "3", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "3", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "4", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "4", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "6", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "11", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 12. Types 1 to 4 are zero in classes 1 and 2 and
            // filled in classes 3 to 5. Types 5 to 8 are filled only in class 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "1", "3", "5975,64", "6602,91", "6289,28" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "1", "4", "3983,61", "4401,59", "4192,60" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "1", "5", "1991,81", "2425,81", "2208,81" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "2", "3", "3858,62", "4659,41", "4259,02" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "2", "4", "2968,25", "3503,17", "3235,71" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "2", "5", "883,40", "1154,74", "1019,07" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "3", "3", "3235,79", "3868,83", "3552,31" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "3", "4", "2588,71", "2976,24", "2782,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "3", "5", "627,95", "821,39", "724,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "4", "3", "3236,35", "3720,18", "3478,27" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "4", "4", "2697,08", "2976,24", "2836,66" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "4", "5", "519,07", "627,95", "573,51" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "5", "5", "1116,08", "1263,25", "1189,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "6", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "7", "4", "0", "0", "0" });
            // (557.57 + 883.40) / 2 = 1440.97 / 2 = 720.485, stored as 720.49.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "7", "5", "557,57", "883,40", "720,49" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "12", "8", "5", "333,09", "457,24", "395,17" });
            // This block is SBTKULLANIMTURUID 13. Types 1 to 6 are zero in classes 1 and 2 and
            // filled in classes 3 to 5. Types 7 and 8 are zero in classes 1 to 3 and filled in
            // classes 4 and 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "1", "3", "7012,11", "7637,56", "7324,84" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "1", "4", "4836,06", "5378,65", "5107,36" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "1", "5", "1991,81", "2177,60", "2084,71" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "2", "3", "4352,54", "5158,51", "4755,53" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "2", "4", "3348,06", "3968,05", "3658,06" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "2", "5", "992,25", "1154,74", "1073,50" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "3", "3", "3458,51", "3720,18", "3589,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "3", "4", "2766,83", "2976,24", "2871,54" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "3", "5", "631,75", "821,39", "726,57" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "4", "3", "2918,91", "3624,37", "3271,64" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "4", "4", "2085,04", "2588,71", "2336,88" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "4", "5", "829,29", "875,77", "852,53" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "5", "3", "2629,04", "3226,47", "2927,76" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "5", "4", "2286,34", "2805,59", "2545,97" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "5", "5", "914,32", "1100,32", "1007,32" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "6", "3", "1983,65", "2430,72", "2207,19" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "6", "4", "1239,97", "1518,99", "1379,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "6", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "7", "4", "798,65", "1239,97", "1019,31" });
            // (480.42 + 557.57) / 2 = 1037.99 / 2 = 518.995, written as the whole number "519".
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "7", "5", "480,42", "557,57", "519" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "8", "3", "0", "0", "0" });
            // This row matches block 10's type 8 class 4 row exactly: 712.88, 798.65 and 755.77.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "8", "4", "712,88", "798,65", "755,77" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "13", "8", "5", "333,09", "457,24", "395,17" });
            // This block is SBTKULLANIMTURUID 14. Types 1 to 3 are zero in classes 1 and 5 and
            // filled in classes 2 to 4. Types 4 to 8 are zero in every class.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "1", "1", "0", "0", "0" });
            // (10042.43 + 11419.55) / 2 = 21461.98 / 2 = 10730.99, which matches the stored
            // average.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "1", "2", "10042,43", "11419,55", "10730,99" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "1", "3", "5804,78", "6525,60", "6165,19" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "1", "4", "4215,87", "4836,06", "4525,97" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "1", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "2", "2", "6687,53", "7404,73", "7046,13" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "2", "3", "4053,17", "4355,42", "4204,30" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "2", "4", "2588,71", "2976,24", "2782,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "2", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "3", "2", "3731,50", "4789,58", "4260,54" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "3", "3", "2487,91", "3193,23", "2840,57" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "3", "4", "1216,70", "1580,99", "1398,85" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "3", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "4", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "4", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "6", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "14", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 15 and has exactly block 14's zero pattern: types 1
            // to 3 are filled in classes 2 to 4, and everything else is zero.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "1", "1", "0", "0", "0" });
            // (14291.07 + 15484.89) / 2 = 29775.96 / 2 = 14887.98, which matches the stored
            // average.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "1", "2", "14291,07", "15484,89", "14887,98" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "1", "3", "9052,23", "9819,58", "9435,91" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "1", "4", "6758,04", "7246,35", "7002,20" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "1", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "2", "2", "7285,26", "8013,65", "7649,46" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "2", "3", "4595,77", "5122,88", "4859,33" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "2", "4", "2766,83", "3340,38", "3053,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "2", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "3", "2", "5432,70", "6478,85", "5955,78" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "3", "3", "3797,22", "4092,33", "3944,78" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "3", "4", "2045,73", "2588,71", "2317,22" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "3", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "4", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "4", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "6", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "15", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 16. Types 1 to 6 are zero in classes 1 to 3 and
            // filled in classes 4 and 5. Types 7 and 8 are zero throughout.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "1", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "1", "4", "3348,06", "3968,05", "3658,06" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "1", "5", "2177,60", "2549,55", "2363,58" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "2", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "2", "4", "2162,11", "2728,02", "2445,07" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "2", "5", "992,25", "1154,74", "1073,50" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "3", "3", "0", "0", "0" });
            // (1813.47 + 2007.52) / 2 = 3820.99 / 2 = 1910.495, stored as 1910.50.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "3", "4", "1813,47", "2007,52", "1910,50" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "3", "5", "821,39", "992,25", "906,82" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "4", "4", "1394,81", "1580,99", "1487,90" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "4", "5", "627,95", "821,39", "724,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "5", "4", "1976,13", "2170,06", "2073,10" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "5", "5", "1116,08", "1263,25", "1189,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "6", "4", "1239,97", "1518,99", "1379,48" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "6", "5", "712,88", "883,40", "798,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "16", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 17. Types 1 to 3 are zero in classes 1 and 2 and
            // filled in classes 3 to 5. Types 4 to 8 are zero in every class.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "1", "3", "5460,56", "6034,07", "5747,32" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "1", "4", "3983,61", "4401,59", "4192,60" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "1", "5", "1550,10", "1991,81", "1770,96" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "2", "3", "3916,47", "4622,40", "4269,44" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "2", "4", "2968,25", "3503,17", "3235,71" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "2", "5", "1340,74", "1550,10", "1445,42" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "3", "2", "0", "0", "0" });
            // (3552.13 + 4329.87) / 2 = 7882 / 2 = 3941, written without a decimal part.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "3", "3", "3552,13", "4329,87", "3941" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "3", "4", "2123,55", "2588,71", "2356,13" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "3", "5", "821,39", "992,25", "906,82" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "4", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "4", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "6", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "17", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 18. Types 1 to 4 are zero in classes 1 to 3 and
            // filled in classes 4 and 5. Types 5 to 8 are zero throughout.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "1", "3", "0", "0", "0" });
            // (3968.05 + 4224.03) / 2 = 8192.08 / 2 = 4096.04, which matches the stored average.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "1", "4", "3968,05", "4224,03", "4096,04" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "1", "5", "2177,60", "2549,55", "2363,58" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "2", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "2", "4", "2162,11", "2728,02", "2445,07" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "2", "5", "875,77", "1054,04", "964,91" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "3", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "3", "4", "1813,47", "2007,52", "1910,50" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "3", "5", "829,29", "875,77", "852,53" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "4", "4", "1379,53", "1457,08", "1418,31" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "4", "5", "519,07", "627,95", "573,51" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "6", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "18", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 19. Types 1 and 2 are filled only in classes 3 and
            // 4, and types 3 to 8 are zero in every class.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "1", "2", "0", "0", "0" });
            // This row matches block 15's type 1 class 3 row exactly: 9052.23, 9819.58 and
            // 9435.91.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "1", "3", "9052,23", "9819,58", "9435,91" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "1", "4", "7013,88", "7602,76", "7308,32" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "1", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "2", "3", "4905,53", "5657,36", "5281,45" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "2", "4", "3503,17", "3968,05", "3735,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "2", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "3", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "3", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "3", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "4", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "4", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "4", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "6", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "19", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 20. Types 1 to 4 carry amounts only in class 4, and
            // types 5 to 8 are zero throughout.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "1", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "1", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "1", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "1", "4", "4495,08", "5060,57", "4777,83" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "1", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "2", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "2", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "2", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "2", "4", "2456,72", "2983,76", "2720,24" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "2", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "3", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "3", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "3", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "3", "4", "1239,97", "1441,53", "1340,75" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "3", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "4", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "4", "3", "0", "0", "0" });
            // The upper bound "1085" has no decimals: (1038.45 + 1085) / 2 = 2123.45 / 2 =
            // 1061.725, stored as 1061.73.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "4", "4", "1038,45", "1085", "1061,73" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "4", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "5", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "5", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "5", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "5", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "5", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "6", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "7", "5", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "20", "8", "5", "0", "0", "0" });
            // This block is SBTKULLANIMTURUID 21. Types 1 to 5 carry amounts in all five classes,
            // and types 6 to 8 only in class 5. The lower bound "19771" repeats block 6's first
            // lower bound, but the upper bound and the average differ.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "1", "1", "19771", "21232,79", "20501,90" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "1", "2", "13518,30", "14522,89", "14020,60" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "1", "3", "9059,30", "9956,31", "9507,81" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "1", "4", "6061,56", "6775,30", "6418,43" });
            // (2632.33 + 2889.66) / 2 = 5521.99 / 2 = 2760.995, written as the whole number
            // "2761".
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "1", "5", "2632,33", "2889,66", "2761" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "2", "1", "13178,08", "14531,40", "13854,74" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "2", "2", "9300,03", "10080,54", "9690,29" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "2", "3", "6003,67", "6219,43", "6111,55" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "2", "4", "4060,65", "4832,90", "4446,78" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "2", "5", "1386,53", "1785,44", "1585,99" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "3", "1", "10387,98", "11741,36", "11064,67" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "3", "2", "6543,26", "7888,34", "7215,80" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "3", "3", "3885,85", "4783", "4334,43" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "3", "4", "2615,40", "3163,81", "2889,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "3", "5", "1029,34", "1237,48", "1133,41" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "4", "1", "7955,22", "9382,95", "8669,09" });
            // The lower bound "4027" has no decimals: (4027 + 5148.14) / 2 = 9175.14 / 2 =
            // 4587.57.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "4", "2", "4027", "5148,14", "4587,57" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "4", "3", "2258,35", "2856,51", "2557,43" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "4", "4", "1544,34", "1934,94", "1739,64" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "4", "5", "788,98", "1029,34", "909,16" });
            // (14357 + 15818.70) / 2 = 30175.70 / 2 = 15087.85, with the lower bound written as a
            // whole number.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "5", "1", "14357", "15818,70", "15087,85" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "5", "2", "10130,30", "10977,37", "10553,84" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "5", "3", "6526,51", "6784,18", "6655,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "5", "4", "4425,84", "5255,90", "4840,87" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "5", "5", "1063,23", "1353,52", "1208,38" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "6", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "6", "5", "847,03", "1129,26", "988,15" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "7", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "7", "5", "722,48", "847,03", "784,76" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "8", "4", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "21", "8", "5", "439,99", "556,14", "498,07" });
            // This block is SBTKULLANIMTURUID 22, the last one. Types 1 to 3 and 5 are filled in
            // all classes, and type 4 in classes 2 to 5. Types 6 and 7 are filled in classes 4 and
            // 5, and type 8 only in class 5.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "1", "1", "20420,41", "21776,10", "21098,26" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "1", "2", "13497,26", "14562,37", "14029,82" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "1", "3", "8956,55", "9866,25", "9411,40" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "1", "4", "6041,95", "6719,70", "6380,83" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "1", "5", "2488,41", "3030,52", "2759,47" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "2", "1", "12112,84", "13594,20", "12853,52" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "2", "2", "7649,60", "8404,38", "8026,99" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "2", "3", "4898,92", "5819,19", "5359,06" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "2", "4", "3456,65", "4134,09", "3795,37" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "2", "5", "1761,95", "2488,41", "2125,18" });
            // (9934.52 + 10244.03) / 2 = 20178.55 / 2 = 10089.275, stored as 10089.28.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "3", "1", "9934,52", "10244,03", "10089,28" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "3", "2", "6361,44", "6709,77", "6535,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "3", "3", "4163,11", "4357,19", "4260,15" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "3", "4", "3108,11", "3234,21", "3171,16" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "3", "5", "987,58", "1026,28", "1006,93" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "4", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "4", "2", "4192,52", "4395,76", "4294,14" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "4", "3", "2953,45", "3001,77", "2977,61" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "4", "4", "2081,75", "2120,39", "2101,07" });
            // This row repeats type 3 class 5 of this block exactly: 987.58, 1026.28 and 1006.93.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "4", "5", "987,58", "1026,28", "1006,93" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "5", "1", "16179,30", "17834,67", "17006,99" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "5", "2", "10408,72", "11691,59", "11050,16" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "5", "3", "6719,70", "7697,65", "7208,68" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "5", "4", "3505,11", "3718,24", "3611,68" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "5", "5", "1142,64", "1374,51", "1258,58" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "6", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "6", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "6", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "6", "4", "1742,63", "2149,41", "1946,02" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "6", "5", "696,86", "1103,83", "900,35" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "7", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "7", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "7", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "7", "4", "997,65", "1549,18", "1273,42" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "7", "5", "600,07", "696,86", "648,47" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "8", "1", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "8", "2", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "8", "3", "0", "0", "0" });
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "8", "4", "0", "0", "0" });
            // This is the final row, making 880 with the 22 blocks of 40. Its upper bound 600.07
            // is the lower bound of type 7 class 5, and (474.70 + 600.07) / 2 = 537.385, stored as
            // 537.39.
            dtMaliyetDegeri.Rows.Add(new object[] { "2026", "22", "8", "5", "474,70", "600,07", "537,39" });
        }
        /// <summary>
        /// The field is created here with no columns. SabitInsaatMaliyetBedeliYukle replaces it
        /// with a seven-column table before Yili_2026 fills it, and the filled table stays on the
        /// instance after the seeding call until the next call replaces it.
        /// </summary>
        DataTable dtMaliyetDegeri = new DataTable();
    }

}
