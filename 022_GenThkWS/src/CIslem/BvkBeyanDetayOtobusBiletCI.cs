/*
 * Reads and saves the bus ticket detail row in BVKBEYANDETAYOTOBUSBILET for one beyan id. OkuId
 * maps the selected columns onto a BvkBeyanDetayOtobusBiletCL through SetDegisenler. Kayit calls
 * OkuId only to learn whether a row exists, then fills a new object from pIslem's ticket fields
 * and from pIstek's link, user and system date. It finally runs the GetUpdate or GetInsert SQL.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using GenThk.Lib.CLib;

namespace GenThk.WS.CIslem
{
	public class BvkBeyanDetayOtobusBiletCI
	{
		/// <summary>
		/// The WHERE clause also demands BVKBEYANID &gt; 0, so any beyanId of 0 or below returns an
		/// empty object. KayitVarmi is set true only when a row is found.
		/// </summary>
		public BvkBeyanDetayOtobusBiletCL OkuId(long beyanId)
		{
			var sonuc = new BvkBeyanDetayOtobusBiletCL();
			var sorgu = "Select * FROM BVKBEYANDETAYOTOBUSBILET WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
			DataTable dataTable = null;
			dataTable = VtIslem.ExecuteReader(sorgu);
			if (dataTable.Rows.Count > 0)
			{
				// Each row is written into the same object, so with duplicates the last row is
				// what the caller sees.
				for (var i = 0; i < dataTable.Rows.Count; i++)
				{
					sonuc.KayitVarmi = true;
					sonuc.SetDegisenler(sonuc.BeyanId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKBEYANID"]));
					sonuc.SetDegisenler(sonuc.BiletTuru = ObjeDonustur.KentDbInt(dataTable.Rows[i]["BILETTURU"]));
					sonuc.SetDegisenler(sonuc.KocanSayisi = ObjeDonustur.KentDbLong(dataTable.Rows[i]["KOCANSAYISI"]));
					sonuc.SetDegisenler(sonuc.KocandakiAdet = ObjeDonustur.KentDbLong(dataTable.Rows[i]["KOCANDAKIADET"]));
					sonuc.SetDegisenler(sonuc.Seri = ObjeDonustur.KentDbString(dataTable.Rows[i]["SERI"]));
					sonuc.SetDegisenler(sonuc.Cilt = ObjeDonustur.KentDbLong(dataTable.Rows[i]["CILT"]));
					sonuc.SetDegisenler(sonuc.BslBiletNo = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BSLBILETNO"]));
					sonuc.SetDegisenler(sonuc.BtsBiletNo = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BTSBILETNO"]));
					sonuc.SetDegisenler(sonuc.Adet = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ADET"]));
					sonuc.SetDegisenler(sonuc.Matrah = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["MATRAH"]));
					sonuc.SetDegisenler(sonuc.TaksitSayisi = ObjeDonustur.KentDbInt(dataTable.Rows[i]["TAKSITSAYISI"]));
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

		public BvkBeyanDetayOtobusBiletCL Kayit(BvkBeyanDetayOtobusBiletCL pIslem, ServisIstek pIstek)
		{
			var sonuc = new BvkBeyanDetayOtobusBiletCL();
			// The guard runs before any query. For example, BeyanId -1 returns with the error
			// text, and KayitEdildimi is never assigned.
			if (pIslem.BeyanId <= 0)
			{
				sonuc.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayOtobusBiletCI_Kayit)";
				return sonuc;
			}
			var sql = "";
			sonuc = new BvkBeyanDetayOtobusBiletCI().OkuId(pIslem.BeyanId);
			var okunanKayitVarmi = sonuc.KayitVarmi;

			// Starting from a new object keeps the values read by OkuId out of the generated SQL.
			sonuc = new BvkBeyanDetayOtobusBiletCL();

			// Degisenleri atama
			sonuc.SetDegisenler(sonuc.BeyanId = pIslem.BeyanId);
			sonuc.SetDegisenler(sonuc.BiletTuru = pIslem.BiletTuru);
			sonuc.SetDegisenler(sonuc.KocanSayisi = pIslem.KocanSayisi);
			sonuc.SetDegisenler(sonuc.KocandakiAdet = pIslem.KocandakiAdet);
			sonuc.SetDegisenler(sonuc.Seri = pIslem.Seri);
			sonuc.SetDegisenler(sonuc.Cilt = pIslem.Cilt);
			sonuc.SetDegisenler(sonuc.BslBiletNo = pIslem.BslBiletNo);
			sonuc.SetDegisenler(sonuc.BtsBiletNo = pIslem.BtsBiletNo);
			sonuc.SetDegisenler(sonuc.Adet = pIslem.Adet);
			sonuc.SetDegisenler(sonuc.Matrah = pIslem.Matrah);
			sonuc.SetDegisenler(sonuc.TaksitSayisi = pIslem.TaksitSayisi);
			sonuc.SetDegisenler(sonuc.LogIslemNo = pIslem.LogIslemNo);
			// LinkId and the SonKayit fields come from pIstek, so pIslem's own values for them are
			// not used.
			sonuc.SetDegisenler(sonuc.LinkId = pIstek.LinkNo);
			sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = pIstek.KullaniciId);
			sonuc.SetDegisenler(sonuc.SonKayitTarihi = pIstek.SistemTarih);
			

			// Kaydet
			sonuc.KayitEdildimi = false;
			// The two ifs test the same unchanged local, so exactly one branch runs.
			if (okunanKayitVarmi)
			{
				sql = sonuc.GetUpdate();
				VtIslem.ExecuteNonQuery(sql);
				sonuc.KayitEdildimi = true;
			}
			if (!okunanKayitVarmi)
			{
				// The first-record user and date are set only when inserting. An update leaves
				// them out.
				sonuc.SetDegisenler(sonuc.IlkKayitKullaniciId = pIstek.KullaniciId);
				sonuc.SetDegisenler(sonuc.IlkKayitTarihi = pIstek.SistemTarih);

				sql = sonuc.GetInsert();
				VtIslem.ExecuteNonQuery(sql);
				// This flag is set only after ExecuteNonQuery returns. If it throws, the exception
				// leaves Kayit before this line.
				sonuc.KayitEdildimi = true;
			}
			return sonuc;
		}
	}
}
