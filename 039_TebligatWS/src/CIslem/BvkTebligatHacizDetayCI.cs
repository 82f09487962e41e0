/*
 * Reads, saves, cancels and steps through rows of the BVKTEBHACIZDETAY table, mapping each row
 * onto a BvkTebligatHacizDetayCL. Every method builds its SQL by concatenation with
 * SqlVtIslem.SqlKolonEkle and runs it through the static VtIslem helpers, so the class holds no
 * state between calls. OkuKey turns a DETAYSIRA into IDs and loads each through OkuId, and
 * KayitKonumlan returns only a DETAYSIRA, which OkuKey can then load. Kayit inserts a bare row
 * through VtDorlezaId when the record is new, then in both cases runs the statement GetUpdate
 * builds. Iptal marks every detail row of one header as cancelled.
 */
using System;
using BelmeRo.Lib;
using BelmeRo.WS.Vt;
using Kent.Common;
using Tebligat.Lib.CLib;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CIslem 
{
     public class BvkTebligatHacizDetayCI
    {
		/// <summary>
		/// Looks up one row by ID; the ID &gt; 0 filter means a zero or negative id finds nothing.
		/// When no row matches, the freshly constructed object comes back with KayitVarmi never
		/// set, so callers test that flag rather than null.
		/// </summary>
		public BvkTebligatHacizDetayCL OkuId(Int64 id) {
			BvkTebligatHacizDetayCL sicil = new BvkTebligatHacizDetayCL();
			string sql = "Select * FROM BVKTEBHACIZDETAY WHERE ID > 0 "; 
					sql += " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
			DataTable dt=null;
			dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                // Should more than one row come back, each pass overwrites the same fields and the
                // last row wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sicil.KayitVarmi = true;
                    // Each value is passed to SetDegisenler as it is assigned, the same pattern
                    // Kayit uses for the fields it sets before calling GetUpdate.
                    sicil.SetDegisenler(sicil.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    sicil.SetDegisenler(sicil.BvkTebligatHacizBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBHACIZBASLIKID"]));
                    sicil.SetDegisenler(sicil.DetaySira = ObjeDonustur.KentDbLong(dt.Rows[i]["DETAYSIRA"]));
                    sicil.SetDegisenler(sicil.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    sicil.SetDegisenler(sicil.BorcTutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCTUTAR"]));
                    sicil.SetDegisenler(sicil.BorcKdv = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCKDV"]));
                    sicil.SetDegisenler(sicil.BorcToplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCTOPLAM"]));
                    sicil.SetDegisenler(sicil.BorcGecikme = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCGECIKME"]));
                    sicil.SetDegisenler(sicil.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    sicil.SetDegisenler(sicil.YilTaksit = ObjeDonustur.KentDbString(dt.Rows[i]["YILTAKSIT"]));
                    sicil.SetDegisenler(sicil.VadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    sicil.SetDegisenler(sicil.TahakkuTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    sicil.SetDegisenler(sicil.IptalDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALDURUMU"]));
                    sicil.SetDegisenler(sicil.DosyaNo = ObjeDonustur.KentDbLong(dt.Rows[i]["DOSYANO"]));

					// The audit and link columns are read too, and KayitVarmi is set, so a record
					// loaded here and handed to Kayit skips the insert branch and goes straight to
					// the update.
					sicil.SetDegisenler(sicil.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
					sicil.SetDegisenler(sicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
					sicil.SetDegisenler(sicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
					sicil.SetDegisenler(sicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
					sicil.SetDegisenler(sicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
					sicil.SetDegisenler(sicil.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
				} 
			} 
			return sicil;
		}
 		/// <summary>
 		/// Resolves a DETAYSIRA to a full record in two steps: fetch the matching IDs, then load
 		/// each through OkuId. The query has no ORDER BY, so if several rows share the number only
 		/// the one returned last is kept; with no match an empty object is returned.
 		/// </summary>
 		public BvkTebligatHacizDetayCL OkuKey(Int64 kodu) { 
			BvkTebligatHacizDetayCL sicil = new BvkTebligatHacizDetayCL(); 
			string sql = "Select ID FROM BVKTEBHACIZDETAY WHERE ID > 0 "; 
				   sql += " AND  DETAYSIRA = " + SqlVtIslem.SqlKolonEkle(kodu);
			DataTable dt=null;
			dt = VtIslem.ExecuteReader(sql);
			if(dt.Rows.Count > 0) { 
				for(int i=0; i<dt.Rows.Count; i++) { 
					sicil = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
				} 
			} 
			return sicil; 
		}
 		/// <summary>
 		/// Returns the highest positive DETAYSIRA; for stored values 3, 5 and 9 the result is 9,
 		/// and zero or negative values never count.
 		/// </summary>
 		public Int64 OkuSonKod() { 
			BvkTebligatHacizDetayCL sicil = new BvkTebligatHacizDetayCL(); 
			Int64 sonKod = 0; 
			string sql = "Select MAX(DETAYSIRA) AS SONKODU FROM BVKTEBHACIZDETAY WHERE ID > 0 AND DETAYSIRA > 0"; 
			sonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql)); 
			return sonKod; 
		}
		/// <summary>
		/// Saves a record. sicil refers to the same object as paramSicil, so the caller's object is
		/// the one changed and returned.
		/// </summary>
		public BvkTebligatHacizDetayCL Kayit(BvkTebligatHacizDetayCL paramSicil, ServisIstek paramIstek)
		{
			string sql = "";
		    BvkTebligatHacizDetayCL sicil = new BvkTebligatHacizDetayCL();

			sicil = paramSicil;
			// LogIslemNo is assigned its own value, which passes it through SetDegisenler; LinkId
			// and the last-change user and time are taken from the request.
			sicil.SetDegisenler(sicil.LogIslemNo = paramSicil.LogIslemNo);
			sicil.SetDegisenler(sicil.LinkId = paramIstek.LinkNo);
			sicil.SetDegisenler(sicil.SonKayitKullaniciId = paramIstek.KullaniciId);
			sicil.SetDegisenler(sicil.SonKayitTarihi = paramIstek.SistemTarih);

			// The first-record audit columns are handed to SetDegisenlerBosalt by name; for a new
			// record the VtDorlezaId insert below writes them from the same request values.
			sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");

			// A zero header ID or zero BVKTAHAKKUKDETAYID is handed to SetDegisenlerBosalt by
			// column name in the same way.
			if (sicil.BvkTebligatHacizBaslikId == 0) sicil.SetDegisenlerBosalt("BVKTEBHACIZBASLIKID");
			if (sicil.BvkTahakkukDetayId == 0) sicil.SetDegisenlerBosalt("BVKTAHAKKUKDETAYID");

		    // KayitEdildimi turns true only after both the insert and the update finish; an
		    // exception from either propagates and leaves it false on the caller's object.
		    sicil.KayitEdildimi = false; 

			// The insert runs only for a record that was not loaded and has no Id. For example, a
			// fresh object with Id 0 is inserted, takes a PkValue such as 57 as its Id, and is
			// then written again by the update below. The amount, date and text fields are not in
			// the insert list.
			if (sicil.KayitVarmi == false && ObjeDonustur.KentLong(sicil.Id) == 0)
			{
				KentIdReturn idReturn = new KentIdReturn();

				// VtDorlezaId creates the row with an incremented ID and the key and audit
				// columns, and returns the new key.
				idReturn = VtIslem.VtDorlezaId(
				"BVKTEBHACIZDETAY",
				new KentColumn() { ColAd = "ID", ColValue = 0 },
				KentIdIslemTuru.IdArttirKeyYok,
				null,
				new System.Collections.Generic.List<KentColumn>()
				{
					new KentColumn() { ColAd = "BVKTEBHACIZBASLIKID", ColValue = sicil.BvkTebligatHacizBaslikId },
					new KentColumn() { ColAd = "DETAYSIRA", ColValue = sicil.DetaySira },
					new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = sicil.BvkTahakkukDetayId },
					
					new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
					new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
					new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
					new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
					new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo }
				});
				// The new key is stored before GetUpdate is called, so the update statement is
				// built with the Id of the row just created.
				sicil.SetDegisenler(sicil.Id = idReturn.PkValue);
			} 

			sql = sicil.GetUpdate(); 
			VtIslem.ExecuteNonQuery(sql); 
			sicil.KayitEdildimi = true; 
			return sicil; 
		}
        /// <summary>
        /// Cancels by header, not by the detail's own ID: every row whose BVKTEBHACIZBASLIKID
        /// matches gets IPTALDURUMU = 1 and new last-change values. A header ID of zero or less
        /// skips the update and returns an empty object with IptalEdildimi unset.
        /// </summary>
        public BvkTebligatHacizDetayCL Iptal(BvkTebligatHacizDetayCL paramSicil, ServisIstek paramIstek)
        {
            string sql = "";
            BvkTebligatHacizDetayCL sicil = new BvkTebligatHacizDetayCL();
            if (ObjeDonustur.KentLong(paramSicil.BvkTebligatHacizBaslikId) > 0)
            {
                try
                {
                    // The doubled braces survive the $@ interpolation as {0}, {1} and {2}, which
                    // string.Format then fills with the log number, user ID and system date; the
                    // header ID is concatenated in before formatting.
                    sql = string.Format($@"UPDATE BVKTEBHACIZDETAY
                                    SET 
                                    LOGISLEMNO = {{0}},
                                    SONKAYITKULLANICIID = {{1}},
                                    SONKAYITTARIHI = {{2}},
                                    IPTALDURUMU = 1
                                    WHERE BVKTEBHACIZBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramSicil.BvkTebligatHacizBaslikId), SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Oracle.DataAccess.Client.OracleException)
                {
                    // An Oracle error ends the call with the fresh object and IptalEdildimi unset;
                    // other exception types propagate to the caller.
                    return sicil;
                }
                // On success a new empty object is returned whose only set flag is IptalEdildimi;
                // none of the updated rows are read back.
                sicil = new BvkTebligatHacizDetayCL();
                sicil.IptalEdildimi = true;
            }
                
            return sicil;
        }
 		/// <summary>
 		/// Navigates by DETAYSIRA rather than ID. First and last take MIN and MAX over positive
 		/// values, while previous and next take the nearest value below or above paramKodu. With
 		/// stored values 3, 5 and 9, KAYITSONRAKI from 5 gives 9 and KAYITONCEKI from 5 gives 3.
 		/// </summary>
 		public BvkTebligatHacizDetayCL KayitKonumlan(string paramIslemTuru, Int64 paramKodu) { 
			//İlk, Önceki, Sonraki, Son Kayıt 
			BvkTebligatHacizDetayCL sicil = new BvkTebligatHacizDetayCL(); 
			string sqlMax = "";
			if (paramIslemTuru == "KAYITILK") sqlMax = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBHACIZDETAY WHERE ID > 0 AND  DETAYSIRA > 0 ";
			if (paramIslemTuru == "KAYITONCEKI") sqlMax = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBHACIZDETAY WHERE ID > 0 AND  DETAYSIRA < " + SqlVtIslem.SqlKolonEkle( paramKodu ); 
			if (paramIslemTuru == "KAYITSONRAKI") sqlMax = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBHACIZDETAY WHERE ID > 0 AND  DETAYSIRA > " + SqlVtIslem.SqlKolonEkle(paramKodu); 
			if (paramIslemTuru == "KAYITSON") sqlMax = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBHACIZDETAY WHERE ID > 0 AND  DETAYSIRA > 0 ";
			
			// Only DetaySira is filled, and OkuKey can load the full row from it. The
			// previous-record query has no DETAYSIRA > 0 bound, so KayitVarmi is set only when the
			// number found is positive.
			sicil.DetaySira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlMax));
			if (sicil.DetaySira > 0) sicil.KayitVarmi = true; 
			return sicil; 
		}
	}
}
