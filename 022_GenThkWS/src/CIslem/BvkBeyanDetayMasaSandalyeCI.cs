/*
 * Reads and saves the table-and-chair detail row for one beyan id. The row is stored in the
 * BVKBEYANDETAYMASA table. OkuId maps the selected columns onto a BvkBeyanDetayMasaSandalyeCL
 * through SetDegisenler. Kayit uses OkuId to decide between update and insert, and builds the
 * saved object only from pIslem and the ServisIstek request data.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using GenThk.Lib.CLib;

namespace GenThk.WS.CIslem
{
	public class BvkBeyanDetayMasaSandalyeCI
	{
		/// <summary>
		/// No match, or any beyanId of 0 or below, returns the object with KayitVarmi never set
		/// true. Kayit treats that as the insert case.
		/// </summary>
		public BvkBeyanDetayMasaSandalyeCL OkuId(long beyanId)
		{
			var sonuc = new BvkBeyanDetayMasaSandalyeCL();
			var sorgu = "Select * FROM BVKBEYANDETAYMASA WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
			DataTable dataTable = VtIslem.ExecuteReader(sorgu);
			if (dataTable.Rows.Count > 0)
			{
				// Duplicate rows overwrite one another, so the returned values come from the last
				// row.
				for (var i = 0; i < dataTable.Rows.Count; i++)
				{
					sonuc.KayitVarmi = true;
					sonuc.SetDegisenler(sonuc.BeyanId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKBEYANID"]));
					sonuc.SetDegisenler(sonuc.En = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["EN"]));
					sonuc.SetDegisenler(sonuc.Boy = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["BOY"]));
					sonuc.SetDegisenler(sonuc.Metre = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["METRE"]));
					sonuc.SetDegisenler(sonuc.Matrah = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["MATRAH"]));
					sonuc.SetDegisenler(sonuc.LogIslemNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["LOGISLEMNO"]));
					sonuc.SetDegisenler(sonuc.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
					sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
					sonuc.SetDegisenler(sonuc.IlkKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
					sonuc.SetDegisenler(sonuc.SonKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
					sonuc.SetDegisenler(sonuc.LinkId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["LINKID"]));
				}
			}
			return sonuc;
		}

		public BvkBeyanDetayMasaSandalyeCL Kayit(BvkBeyanDetayMasaSandalyeCL pIslem, ServisIstek pIstek)
		{
			var sonuc = new BvkBeyanDetayMasaSandalyeCL();
			// For example, BeyanId 0 returns immediately with only SonucAciklama filled. No query
			// runs.
			if (pIslem.BeyanId <= 0)
			{
				sonuc.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayMasaSandalyeCI_Kayit)";
				return sonuc;
			}
			var sql = "";
			sonuc = new BvkBeyanDetayMasaSandalyeCI().OkuId(pIslem.BeyanId);
			var okunanKayitVarmi = sonuc.KayitVarmi;

			// Values read by OkuId are dropped here, so only the caller's En, Boy, Metre and
			// Matrah are saved.
			sonuc = new BvkBeyanDetayMasaSandalyeCL();

			// Degisenleri atama
			sonuc.SetDegisenler(sonuc.BeyanId = pIslem.BeyanId);
			sonuc.SetDegisenler(sonuc.En = pIslem.En);
			sonuc.SetDegisenler(sonuc.Boy = pIslem.Boy);
			sonuc.SetDegisenler(sonuc.Metre = pIslem.Metre);
			sonuc.SetDegisenler(sonuc.Matrah = pIslem.Matrah);
			sonuc.SetDegisenler(sonuc.LogIslemNo = pIslem.LogIslemNo);
			// Link and last-change user and date are always taken from the request.
			sonuc.SetDegisenler(sonuc.LinkId = pIstek.LinkNo);
			sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = pIstek.KullaniciId);
			sonuc.SetDegisenler(sonuc.SonKayitTarihi = pIstek.SistemTarih);

			// Kaydet
			sonuc.KayitEdildimi = false;
			// The update path never sets the IlkKayit fields. Those are added only in the insert
			// branch below.
			if (okunanKayitVarmi)
			{
				sql = sonuc.GetUpdate();
				VtIslem.ExecuteNonQuery(sql);
				sonuc.KayitEdildimi = true;
			}
			if (!okunanKayitVarmi)
			{
				sonuc.SetDegisenler(sonuc.IlkKayitKullaniciId = pIstek.KullaniciId);
				sonuc.SetDegisenler(sonuc.IlkKayitTarihi = pIstek.SistemTarih);

				sql = sonuc.GetInsert();
				VtIslem.ExecuteNonQuery(sql);
				sonuc.KayitEdildimi = true;
			}
			return sonuc;
		}
	}
}
