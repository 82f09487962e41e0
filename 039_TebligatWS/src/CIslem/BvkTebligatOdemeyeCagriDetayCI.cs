/*
 * Reads, saves, cancels and steps through rows of the BVKTEBODEMEYECAGRIDETAY table, mapping each
 * row onto a BvkTebligatOdemeyeCagriDetayCL. SQL is assembled by string concatenation with
 * SqlVtIslem.SqlKolonEkle and run through static VtIslem calls, so no state is kept between calls.
 * OkuKey maps a DETAYSIRA to IDs and loads them through OkuId, and KayitKonumlan yields only a
 * DETAYSIRA for OkuKey to load. Kayit creates a bare row through VtDorlezaId for a new record,
 * then runs the statement from GetUpdate either way. Iptal flags all detail rows of one header as
 * cancelled.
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
     public class BvkTebligatOdemeyeCagriDetayCI
    {
		/// <summary>
		/// Loads a single row by ID. Because of the ID &gt; 0 filter, a zero or negative id returns
		/// nothing, and an unmatched id returns the new object untouched, with KayitVarmi not set.
		/// </summary>
		public BvkTebligatOdemeyeCagriDetayCL OkuId(Int64 id) {
			BvkTebligatOdemeyeCagriDetayCL sicil = new BvkTebligatOdemeyeCagriDetayCL();
			string sql = "Select * FROM BVKTEBODEMEYECAGRIDETAY WHERE ID > 0 "; 
					sql += " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
			DataTable dt=null;
			dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                // If several rows were returned, later rows would overwrite earlier ones field by
                // field.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sicil.KayitVarmi = true;
                    // Assignments go through SetDegisenler one by one, as they do in Kayit before
                    // GetUpdate builds its statement.
                    sicil.SetDegisenler(sicil.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    sicil.SetDegisenler(sicil.BvkTebligatOdemeyeCagriBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBODEMEYECAGRIBASLIKID"]));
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

					// Because KayitVarmi is set and the audit columns are filled, a record read
					// here and passed to Kayit takes the update-only path.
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
 		/// Finds a record by DETAYSIRA: the IDs come first, then OkuId loads each one. Without
 		/// ORDER BY, duplicates of the number leave only the last returned row in the result; no
 		/// match leaves an empty object.
 		/// </summary>
 		public BvkTebligatOdemeyeCagriDetayCL OkuKey(Int64 kodu) { 
			BvkTebligatOdemeyeCagriDetayCL sicil = new BvkTebligatOdemeyeCagriDetayCL(); 
			string sql = "Select ID FROM BVKTEBODEMEYECAGRIDETAY WHERE ID > 0 "; 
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
 		/// Gives the largest DETAYSIRA above zero; with 2, 4 and 7 stored it returns 7.
 		/// </summary>
 		public Int64 OkuSonKod() { 
			Int64 sonKod = 0; 
			string sql = "Select MAX(DETAYSIRA) AS SONKODU FROM BVKTEBODEMEYECAGRIDETAY WHERE ID > 0 AND DETAYSIRA > 0"; 
			sonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql)); 
			return sonKod; 
		}
		/// <summary>
		/// Saves a record. The object saved and returned is the caller's paramSicil itself, since
		/// sicil is pointed at it.
		/// </summary>
		public BvkTebligatOdemeyeCagriDetayCL Kayit(BvkTebligatOdemeyeCagriDetayCL paramSicil, ServisIstek paramIstek)
		{
			string sql = "";
		    BvkTebligatOdemeyeCagriDetayCL sicil = new BvkTebligatOdemeyeCagriDetayCL();

			sicil = paramSicil;
			// LogIslemNo is set to its own value so it passes through SetDegisenler; the link
			// number, user and system date come from paramIstek.
			sicil.SetDegisenler(sicil.LogIslemNo = paramSicil.LogIslemNo);
			sicil.SetDegisenler(sicil.LinkId = paramIstek.LinkNo);
			sicil.SetDegisenler(sicil.SonKayitKullaniciId = paramIstek.KullaniciId);
			sicil.SetDegisenler(sicil.SonKayitTarihi = paramIstek.SistemTarih);

			// ILKKAYITKULLANICIID and ILKKAYITTARIHI are given to SetDegisenlerBosalt; on a new
			// record the insert below writes them instead.
			sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");

			// Zero-valued header or BVKTAHAKKUKDETAYID links are likewise named to
			// SetDegisenlerBosalt.
			if (sicil.BvkTebligatOdemeyeCagriBaslikId == 0) sicil.SetDegisenlerBosalt("BVKTEBODEMEYECAGRIBASLIKID");
			if (sicil.BvkTahakkukDetayId == 0) sicil.SetDegisenlerBosalt("BVKTAHAKKUKDETAYID");

		    // The flag is cleared first so it reads true only if the insert and the update both
		    // complete; any exception leaves it false.
		    sicil.KayitEdildimi = false; 

			// Only an unloaded record with no Id is inserted. A new object with Id 0 gets the
			// returned key, for example 112, and row 112 is then written again by the update
			// below.
			if (sicil.KayitVarmi == false && ObjeDonustur.KentLong(sicil.Id) == 0)
			{
				KentIdReturn idReturn = new KentIdReturn();

				// The insert carries only the header and accrual-detail IDs, DETAYSIRA and the
				// audit columns, with the ID produced by VtDorlezaId in IdArttirKeyYok mode.
				idReturn = VtIslem.VtDorlezaId(
				"BVKTEBODEMEYECAGRIDETAY",
				new KentColumn() { ColAd = "ID", ColValue = 0 },
				KentIdIslemTuru.IdArttirKeyYok,
				null,
				new System.Collections.Generic.List<KentColumn>()
				{
					new KentColumn() { ColAd = "BVKTEBODEMEYECAGRIBASLIKID", ColValue = sicil.BvkTebligatOdemeyeCagriBaslikId },
					new KentColumn() { ColAd = "DETAYSIRA", ColValue = sicil.DetaySira },
					new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = sicil.BvkTahakkukDetayId },
					
					new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
					new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
					new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
					new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
					new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo }
				});
				// Setting Id before GetUpdate means the update statement is built with the new
				// row's key.
				sicil.SetDegisenler(sicil.Id = idReturn.PkValue);
			} 

			sql = sicil.GetUpdate(); 
			VtIslem.ExecuteNonQuery(sql); 
			sicil.KayitEdildimi = true; 
			return sicil; 
		}
        /// <summary>
        /// Cancels all detail rows sharing paramSicil's BVKTEBODEMEYECAGRIBASLIKID, setting
        /// IPTALDURUMU = 1 with the log number, user and date. When that header ID is not positive,
        /// nothing is updated and an empty object is returned.
        /// </summary>
        public BvkTebligatOdemeyeCagriDetayCL Iptal(BvkTebligatOdemeyeCagriDetayCL paramSicil, ServisIstek paramIstek)
        {
            string sql = "";
            BvkTebligatOdemeyeCagriDetayCL sicil = new BvkTebligatOdemeyeCagriDetayCL();
            if (ObjeDonustur.KentLong(paramSicil.BvkTebligatOdemeyeCagriBaslikId) > 0)
            {
                try
                {
                    // After interpolation the doubled braces become {0}, {1} and {2}, which
                    // string.Format replaces with the log number, user ID and system date; the
                    // header ID is already concatenated into the WHERE clause.
                    sql = string.Format($@"UPDATE BVKTEBODEMEYECAGRIDETAY
                                    SET 
                                    LOGISLEMNO = {{0}},
                                    SONKAYITKULLANICIID = {{1}},
                                    SONKAYITTARIHI = {{2}},
                                    IPTALDURUMU = 1
                                    WHERE BVKTEBODEMEYECAGRIBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramSicil.BvkTebligatOdemeyeCagriBaslikId), SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Oracle.DataAccess.Client.OracleException)
                {
                    // On an Oracle error the fresh object is returned with IptalEdildimi unset;
                    // other exceptions are not caught here.
                    return sicil;
                }
                // The success result is a new empty object carrying only IptalEdildimi = true; the
                // cancelled rows are not reloaded.
                sicil = new BvkTebligatOdemeyeCagriDetayCL();
                sicil.IptalEdildimi = true;
            }
                
            return sicil;
        }
 		/// <summary>
 		/// Moves to the first, previous, next or last record by DETAYSIRA. With 2, 4 and 7 stored,
 		/// KAYITONCEKI from 4 gives 2, KAYITSONRAKI from 4 gives 7, KAYITILK gives 2 and KAYITSON
 		/// gives 7.
 		/// </summary>
 		public BvkTebligatOdemeyeCagriDetayCL KayitKonumlan(string paramIslemTuru, Int64 paramKodu) { 
			//İlk, Önceki, Sonraki, Son Kayıt 
			BvkTebligatOdemeyeCagriDetayCL sicil = new BvkTebligatOdemeyeCagriDetayCL(); 
			string sqlMax = "";
			if (paramIslemTuru == "KAYITILK") sqlMax = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBODEMEYECAGRIDETAY WHERE ID > 0 AND  DETAYSIRA > 0 ";
			if (paramIslemTuru == "KAYITONCEKI") sqlMax = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBODEMEYECAGRIDETAY WHERE ID > 0 AND  DETAYSIRA < " + SqlVtIslem.SqlKolonEkle( paramKodu ); 
			if (paramIslemTuru == "KAYITSONRAKI") sqlMax = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBODEMEYECAGRIDETAY WHERE ID > 0 AND  DETAYSIRA > " + SqlVtIslem.SqlKolonEkle(paramKodu); 
			if (paramIslemTuru == "KAYITSON") sqlMax = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBODEMEYECAGRIDETAY WHERE ID > 0 AND  DETAYSIRA > 0 ";
			
			// Only DetaySira is set, for OkuKey to load. The previous-record query does not
			// exclude values of zero or below, so KayitVarmi marks only a positive result.
			sicil.DetaySira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlMax));
			if (sicil.DetaySira > 0) sicil.KayitVarmi = true; 
			return sicil; 
		}
	}
}
