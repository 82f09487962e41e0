/*
 * Reads, rewrites and deletes rows of the SBTGECIKMEORANLARI table, where each row holds a type
 * number, a start date in TARIH, a rate, an AYLIKGUNLUK value and, in TARIHSONRAKI, the start date
 * of the row that follows it. OkuId is the single-row reader, and the other methods first select
 * only IDs and then call it to load each full row. Kayit rewrites all rows of one type: it deletes
 * the existing rows, inserts the submitted ones, adds a 1986-01-01 row if none exists, then
 * reloads the rows through Yukle to fill TARIHSONRAKI. Iptal deletes one row inside a transaction
 * and reports Oracle errors in the returned object instead of throwing.
 */
namespace SabitTanitimlar.WS.CIslem
{
	#region USING BEGIN
	using System;
	using System.Collections.Generic;
    using System.Data;
    using System.Transactions;
    using BelmeRo.WS.Vt;
    using BelmeRo.Lib.Vt;
    using SabitTanitimlar.Lib.CLib;
    using SabitTanitimlar.Lib.CInterface;
    using Kent.Common;
	#endregion USING END

	/// <summary>
	/// Has no fields; each method runs its own queries through VtIslem and keeps nothing between
	/// calls.
	/// </summary>
	public class SbtGecikmeOranlariCI
	{
		#region Okuİd BEGIN

        /// <summary>
        /// Returns a new object filled from the row with the given ID and with KayitVarmi set to
        /// true. When no row matches, the object is returned as constructed, so callers test
        /// KayitVarmi rather than null. Each value is passed through SetDegisenler as it is
        /// assigned.
        /// </summary>
        public SbtGecikmeOranlariCL OkuId(long id)
        {            
            SbtGecikmeOranlariCL TabloObj = new SbtGecikmeOranlariCL();
            // Every query in this class repeats the ID > 0 condition, so rows with an ID of zero
            // or below are never read or deleted here.
            string vtSatir = "Select * FROM SBTGECIKMEORANLARI WHERE ID > " + (long)0;
            vtSatir += " AND ID = " + id.SqlKolonEkle();
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(vtSatir);
            if (dt.Rows.Count > 0)
            { 
                // If several rows came back, each pass would overwrite the same object and the
                // last row's values would remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TabloObj.KayitVarmi = true;
                    TabloObj.SetDegisenler(TabloObj.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    TabloObj.SetDegisenler(TabloObj.GecikmeTipi = ObjeDonustur.KentDbInt(dt.Rows[i]["GECIKMETIPI"]));
                    TabloObj.SetDegisenler(TabloObj.Tarih = ObjeDonustur.KentDbDate(dt.Rows[i]["TARIH"]));
                    TabloObj.SetDegisenler(TabloObj.TarihSonraki = ObjeDonustur.KentDbDate(dt.Rows[i]["TARIHSONRAKI"]));
                    TabloObj.SetDegisenler(TabloObj.Oran = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ORAN"]));
                    TabloObj.SetDegisenler(TabloObj.AylikGunluk = ObjeDonustur.KentDbInt(dt.Rows[i]["AYLIKGUNLUK"]));
                    TabloObj.SetDegisenler(TabloObj.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    TabloObj.SetDegisenler(TabloObj.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    TabloObj.SetDegisenler(TabloObj.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    TabloObj.SetDegisenler(TabloObj.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    TabloObj.SetDegisenler(TabloObj.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    TabloObj.SetDegisenler(TabloObj.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return TabloObj;
        }

        /// <summary>
        /// Finds the row whose type equals GecikmeTipi and whose TARIH equals tarih exactly, then
        /// loads it fully through OkuId. When nothing matches, the object constructed here is
        /// returned, so KayitVarmi tells the caller whether a match exists; Kayit relies on this.
        /// </summary>
        public SbtGecikmeOranlariCL GecikmeTipiTarihOku(int GecikmeTipi, DateTime? tarih)
        {
            SbtGecikmeOranlariCL TabloObj = new SbtGecikmeOranlariCL();
            string vtSatir = "Select ID FROM SBTGECIKMEORANLARI WHERE ID > " + (long)0;
            vtSatir += "  AND GECIKMETIPI = " + GecikmeTipi.SqlKolonEkle();
            vtSatir += " AND TARIH = " + tarih.SqlKolonEkle();
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(vtSatir);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TabloObj.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    // When several rows match, each iteration replaces TabloObj, so the last row
                    // returned is the one kept.
                    if (TabloObj.Id > 0) TabloObj = OkuId(TabloObj.Id);
                }
            }
            return TabloObj;
        }
        #endregion Okuİd END

		#region Kayit BEGIN

		/// <summary>
		/// Replaces every row of pType.GecikmeTipi with the entries of pType.Tablo. The steps must
		/// run in this order: delete the old rows, write the new ones, make sure a 1986-01-01 row
		/// exists, then recompute TARIHSONRAKI. The last step reads whatever rows exist at that
		/// point, so it must come after all inserts.
		/// </summary>
		public void Kayit(SbtGecikmeOranlariType pType)
		{
            string vtSatir = "";
            SbtGecikmeOranlariCL TabloObj = new SbtGecikmeOranlariCL();
            KentIdReturn idReturn = new KentIdReturn();
            int GecikmeTipi = 0;
            DateTime? tarih;
            decimal Oran;
            Oran = 0;
            int AyGun = 0;
            // Collects the IDs of all current rows of the type, so each can be stamped and removed
            // before the new set is written.
            vtSatir = "Select ID FROM SBTGECIKMEORANLARI WHERE ID > " + (long)0;
            vtSatir += " AND GECIKMETIPI = " + pType.GecikmeTipi.SqlKolonEkle();
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(vtSatir);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TabloObj.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    TabloObj = OkuId(TabloObj.Id);
                    // Each old row gets its own transaction, so its audit update and its delete
                    // commit together. An Oracle error is rethrown before Complete, which rolls
                    // back only that row's statements; rows handled in earlier iterations stay
                    // deleted.
                    using (TransactionScope ts = new TransactionScope())
                    {                      
                        try
                        {
                            // LOGISLEMNO, SONKAYITKULLANICIID and SONKAYITTARIHI are stamped on
                            // the row just before it is deleted.
                            vtSatir = string.Format(@"UPDATE SBTGECIKMEORANLARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + TabloObj.Id.SqlKolonEkle(), 
                                        pType.LogIslemNo.SqlKolonEkle(), pType.ServisKontrol.KullaniciId.SqlKolonEkle(), pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                            VtIslem.ExecuteNonQuery(vtSatir);
                        }
                        catch (Oracle.DataAccess.Client.OracleException)
                        {
                            throw;
                        }     

                        try
                        {
                            vtSatir = "Delete FROM SBTGECIKMEORANLARI WHERE ID > " + (long)0;
                            vtSatir += " AND ID = " + TabloObj.Id.SqlKolonEkle();
                            VtIslem.ExecuteNonQuery(vtSatir);
                        }
                        catch (Oracle.DataAccess.Client.OracleException)
                        {
                            throw;
                        }                        
                        ts.Complete();
                    }
                }
            }

            // Each submitted entry becomes one row. After the loop, the locals GecikmeTipi, Oran
            // and AyGun still hold the values of the last entry processed, and the 1986 step below
            // may use them.
            foreach (SbtGecikmeOranlariTablo item in pType.Tablo)
            {
                GecikmeTipi = ObjeDonustur.KentInt(item.GecikmeTipi);
                tarih = ObjeDonustur.KentDate(item.Tarih);
                Oran = ObjeDonustur.KentDecimal(item.Oran);
                AyGun = ObjeDonustur.KentInt(item.AylikGunluk);
                // An entry whose date fails KentIsDate is skipped entirely and neither inserts nor
                // updates anything.
                if (!ObjeDonustur.KentIsDate(tarih)) continue;
                long id = 0;
                // Because the old rows of pType.GecikmeTipi were deleted above, a match for an
                // entry of that type can only come from an earlier entry in this call with the
                // same date. That row is then updated instead of being inserted again.
                TabloObj = GecikmeTipiTarihOku(GecikmeTipi, tarih);
                bool varmi = TabloObj.KayitVarmi;
                if (varmi) id = TabloObj.Id;
                //Kayit yoksa
                if (!varmi)
                {
                    idReturn = new KentIdReturn();
                    // VtDorlezaId inserts a row keyed by the entry's type and date, with the given
                    // audit columns, and returns the new primary key in PkValue. ORAN and
                    // AYLIKGUNLUK are not in this insert; the update that follows writes them.
                    idReturn = VtIslem.VtDorlezaId("SBTGECIKMEORANLARI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() {  
                    new KentColumn() { ColAd = "GECIKMETIPI", ColValue = GecikmeTipi},
                    new KentColumn() { ColAd = "TARIH", ColValue = tarih}}, new List<KentColumn>() {
				    new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo }});
                    id = idReturn.PkValue;
                }
                TabloObj = new SbtGecikmeOranlariCL();
                // Only the fields set after SetDegisenlerBosalt pass through SetDegisenler before
                // GetUpdate builds the statement. GECIKMETIPI is written from pType here, not from
                // the entry.
                TabloObj.SetDegisenlerBosalt();
                TabloObj.SetDegisenler(TabloObj.Id = id);
                TabloObj.SetDegisenler(TabloObj.GecikmeTipi = pType.GecikmeTipi);
                TabloObj.SetDegisenler(TabloObj.Tarih = tarih);
                TabloObj.SetDegisenler(TabloObj.Oran = Oran);
                TabloObj.SetDegisenler(TabloObj.AylikGunluk = AyGun);
                TabloObj.SetDegisenler(TabloObj.LinkId = pType.ServisKontrol.LinkNo);
                TabloObj.SetDegisenler(TabloObj.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                TabloObj.SetDegisenler(TabloObj.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                vtSatir = TabloObj.GetUpdate();
                VtIslem.ExecuteNonQuery(vtSatir);
            }

            // The type must keep a row dated 1986-01-01. If it is missing, it is created with the
            // rate and AYLIKGUNLUK of the earliest-dated row. Example: if the earliest row is
            // dated 2000-01-01 with ORAN 2.5, a 1986-01-01 row with ORAN 2.5 is added. If the type
            // has no rows at all, Oran and AyGun keep the last entry's values, or 0 if no entry
            // was processed.
            tarih = new DateTime(1986, 1, 1);
            TabloObj = GecikmeTipiTarihOku(pType.GecikmeTipi, tarih);
            if (!TabloObj.KayitVarmi)
            {
                vtSatir = "Select ID FROM SBTGECIKMEORANLARI WHERE ID > " + (long)0;
                vtSatir += " AND GECIKMETIPI = " + pType.GecikmeTipi.SqlKolonEkle();
                vtSatir += " ORDER BY TARIH";
                dt = VtIslem.ExecuteReader(vtSatir);
                if (dt.Rows.Count > 0)
                {
                    // ORDER BY TARIH together with the break means only the first, earliest row is
                    // read.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        TabloObj = new SbtGecikmeOranlariCL();
                        TabloObj = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));  
                        Oran = ObjeDonustur.KentDecimal(TabloObj.Oran);
                        AyGun = TabloObj.AylikGunluk;
                        break;
                    }
                }
                TabloObj = new SbtGecikmeOranlariCL();
                TabloObj.SetDegisenlerBosalt();
                idReturn = new KentIdReturn();
                // The key columns use the local GecikmeTipi, which holds the last entry's type (0
                // if no entry was processed), while the update below writes pType.GecikmeTipi.
                idReturn = VtIslem.VtDorlezaId("SBTGECIKMEORANLARI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() {
                    new KentColumn() { ColAd = "GECIKMETIPI", ColValue = GecikmeTipi},
                    new KentColumn() { ColAd = "TARIH", ColValue = tarih}}, new List<KentColumn>() {
				    new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo }});
                TabloObj.SetDegisenler(TabloObj.Id = idReturn.PkValue);
                TabloObj.SetDegisenler(TabloObj.GecikmeTipi = pType.GecikmeTipi);
                TabloObj.SetDegisenler(TabloObj.Tarih = tarih);
                TabloObj.SetDegisenler(TabloObj.Oran = Oran);
                TabloObj.SetDegisenler(TabloObj.AylikGunluk = AyGun);
                TabloObj.SetDegisenler(TabloObj.LinkId = pType.ServisKontrol.LinkNo);
                TabloObj.SetDegisenler(TabloObj.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                TabloObj.SetDegisenler(TabloObj.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                vtSatir = TabloObj.GetUpdate();
                VtIslem.ExecuteNonQuery(vtSatir);
            }

            SbtGecikmeOranlariType tablo = new SbtGecikmeOranlariType();
            // Reloads the type's rows in TARIH order, now including the 1986-01-01 row, so each
            // row's TARIHSONRAKI can be set from the row after it.
            tablo = Yukle(pType.GecikmeTipi);

            SbtGecikmeOranlariTablo tbl = new SbtGecikmeOranlariTablo();
            for (int i = 0; i < tablo.Tablo.Count; i++)
            {
                TabloObj = new SbtGecikmeOranlariCL();
                tbl = tablo.Tablo[i];
                // For the last row, the read at index i + 1 fails and the bare catch uses
                // 2050-12-31 instead. Example: rows dated 1986-01-01, 2000-01-01 and 2010-06-01
                // get TARIHSONRAKI values of 2000-01-01, 2010-06-01 and 2050-12-31.
                try
                {
                    SbtGecikmeOranlariTablo tbl2 = new SbtGecikmeOranlariTablo();
                    tbl2 = tablo.Tablo[i + 1];
                    tarih = tbl2.Tarih;
                }
                catch
                {
                    tarih = new DateTime(2050, 12, 31);
                }
                // On this fresh object, only Id, LOGISLEMNO and TARIHSONRAKI pass through
                // SetDegisenler before GetUpdate.
                TabloObj.SetDegisenler(TabloObj.Id = ObjeDonustur.KentLong(tbl.Id));
                TabloObj.SetDegisenler(TabloObj.LogIslemNo = pType.LogIslemNo);
                TabloObj.SetDegisenler(TabloObj.TarihSonraki = tarih);
                vtSatir = TabloObj.GetUpdate();
                VtIslem.ExecuteNonQuery(vtSatir);
            }
        }
        #endregion Kayit END

        #region Iptal BEGIN

        /// <summary>
        /// Deletes the row with ID pType._id after stamping its audit columns, with both statements
        /// in one transaction. On success it returns a new object with IptalEdildimi set to true.
        /// On an Oracle error the scope is disposed without Complete, which rolls back both
        /// statements, and the object read by OkuId is returned with SonucAciklama set. An _id of
        /// zero or below does nothing and returns an empty object.
        /// </summary>
        public SbtGecikmeOranlariCL Iptal(SbtGecikmeOranlariType pType)
        {
            string vtSatir = "";
            SbtGecikmeOranlariCL TabloObj = new SbtGecikmeOranlariCL();
            if (ObjeDonustur.KentLong(pType._id) > 0)
            {
                TabloObj = OkuId(pType._id);
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // The update targets the ID read back through OkuId, while the delete
                        // below uses pType._id; the two match when the row exists.
                        vtSatir = string.Format(@"UPDATE SBTGECIKMEORANLARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + TabloObj.Id.SqlKolonEkle(),
                                        pType.LogIslemNo.SqlKolonEkle(), pType.ServisKontrol.KullaniciId.SqlKolonEkle(), pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(vtSatir);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        TabloObj.SonucAciklama = ex.Message;                        
                        ts.Dispose();
                        return TabloObj;
                    }

                    try
                    {
                        vtSatir = "Delete FROM SBTGECIKMEORANLARI WHERE ID > " + (long)0;
                        vtSatir += " AND ID = " + pType._id.SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(vtSatir);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ext)
                    {
                        // KentHata.GetHata maps the Oracle error number to a message; when it
                        // returns null, the fixed text İptal edilemiyor is used.
                        TabloObj.SonucAciklama = KentHata.GetHata(ext.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return TabloObj;
                    }                        
                    ts.Complete();
                }

                TabloObj = new SbtGecikmeOranlariCL();
                TabloObj.IptalEdildimi = true;         
            }
            return TabloObj;
        }
        #endregion Iptal END

        #region Yukle BEGIN

        /// <summary>
        /// Returns the rows of the given type as SbtGecikmeOranlariTablo entries in ascending TARIH
        /// order, adding nothing when there are none. Only IDs are selected here, and each row is
        /// then read again through OkuId, so n rows cost n + 1 queries.
        /// </summary>
        public SbtGecikmeOranlariType Yukle(int paramGecikmeTipi)
        {
            SbtGecikmeOranlariType tablo = new SbtGecikmeOranlariType();
            SbtGecikmeOranlariCL TabloObj = new SbtGecikmeOranlariCL();
            string vtSatir = "Select ID FROM SBTGECIKMEORANLARI WHERE ID > " + (long)0;
            vtSatir += " AND GECIKMETIPI = " + paramGecikmeTipi.SqlKolonEkle();
            vtSatir += " ORDER BY TARIH";
            DataTable dt = VtIslem.ExecuteReader(vtSatir);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TabloObj = new SbtGecikmeOranlariCL();
                    TabloObj = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    SbtGecikmeOranlariTablo Tablo = new SbtGecikmeOranlariTablo();
                    Tablo.Id = TabloObj.Id;
                    Tablo.GecikmeTipi = TabloObj.GecikmeTipi;
                    Tablo.Tarih = ObjeDonustur.KentDate(TabloObj.Tarih);
                    Tablo.TarihSonraki = ObjeDonustur.KentDate(TabloObj.TarihSonraki);
                    Tablo.Oran = ObjeDonustur.KentDecimal(TabloObj.Oran);
                    Tablo.AylikGunluk = TabloObj.AylikGunluk;
                    tablo.Tablo.Add(Tablo);
                }
            }
            return tablo;
        }
        #endregion Yukle END
    }
}
