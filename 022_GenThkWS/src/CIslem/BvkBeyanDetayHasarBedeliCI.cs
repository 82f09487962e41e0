/*
 * Reads and saves the damage-fee detail row in BVKBEYANDETAYHASARBEDELI for one beyan id. OkuId
 * selects the row, copies its columns into a BvkBeyanDetayHasarBedeliCL through SetDegisenler, and
 * attaches the matching SbtCezaMaddesiCI lookup. Kayit calls OkuId only to learn whether a row
 * already exists. It then builds a new object from the caller's values and the ServisIstek user,
 * link and system date, and runs either the GetUpdate or the GetInsert SQL.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using GenThk.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

namespace GenThk.WS.CIslem
{
	public class BvkBeyanDetayHasarBedeliCI
	{
		/// <summary>
		/// Returns an empty object when no row matches. That includes any beyanId of 0 or below,
		/// because the WHERE clause also requires BVKBEYANID &gt; 0. KayitVarmi is set true only
		/// inside the loop, and Kayit relies on it to choose between update and insert.
		/// </summary>
		public BvkBeyanDetayHasarBedeliCL OkuId(long beyanId)
		{
			var sonuc = new BvkBeyanDetayHasarBedeliCL();
			var sorgu = "Select * FROM BVKBEYANDETAYHASARBEDELI WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
			DataTable dataTable = null;
			dataTable = VtIslem.ExecuteReader(sorgu);
			if (dataTable.Rows.Count > 0)
			{
				// When several rows share one id, each pass overwrites the same object, so the
				// result holds the last row's values.
				for (var i = 0; i < dataTable.Rows.Count; i++)
				{
					sonuc.KayitVarmi = true;
					sonuc.SetDegisenler(sonuc.BeyanId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKBEYANID"]));
					sonuc.SetDegisenler(sonuc.TutanakNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["TUTANAKNO"]));
					sonuc.SetDegisenler(sonuc.CezaMaddesiId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SBTCEZAMADDESIID"]));
					// This runs one extra query per row and does not go through SetDegisenler. The
					// lookup object appears only on the read result and is never carried into
					// Kayit.
					sonuc.CezaMaddesi = new SbtCezaMaddesiCI().OkuId(sonuc.CezaMaddesiId);
					sonuc.SetDegisenler(sonuc.EncumenTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ENCUMENTARIHI"]));
					sonuc.SetDegisenler(sonuc.HasarTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["HASARTARIHI"]));
					sonuc.SetDegisenler(sonuc.EncumenNo = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ENCUMENNO"]));
					sonuc.SetDegisenler(sonuc.DosyaNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["DOSYANO"]));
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

		public BvkBeyanDetayHasarBedeliCL Kayit(BvkBeyanDetayHasarBedeliCL pIslem, ServisIstek pIstek)
		{
			var sonuc = new BvkBeyanDetayHasarBedeliCL();
			// For example, BeyanId 0 returns at once with only SonucAciklama set. No query runs
			// and KayitEdildimi is never assigned.
			if (pIslem.BeyanId <= 0)
			{
				sonuc.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayParaCezalariCI_Kayit)";
				return sonuc;
			}
			var sql = "";
			sonuc = new BvkBeyanDetayHasarBedeliCI().OkuId(pIslem.BeyanId);
			var okunanKayitVarmi = sonuc.KayitVarmi;

			// A new object is used so that no value read by OkuId is carried into the save. Only
			// the existence flag survives.
			sonuc = new BvkBeyanDetayHasarBedeliCL();

			// Degisenleri atama
			sonuc.SetDegisenler(sonuc.BeyanId = pIslem.BeyanId);
			sonuc.SetDegisenler(sonuc.TutanakNo = pIslem.TutanakNo);
			sonuc.SetDegisenler(sonuc.CezaMaddesiId = pIslem.CezaMaddesiId);
			sonuc.SetDegisenler(sonuc.EncumenTarihi = pIslem.EncumenTarihi);
			sonuc.SetDegisenler(sonuc.HasarTarihi = pIslem.HasarTarihi);
			sonuc.SetDegisenler(sonuc.EncumenNo = pIslem.EncumenNo);
			sonuc.SetDegisenler(sonuc.DosyaNo = pIslem.DosyaNo);
			sonuc.SetDegisenler(sonuc.Matrah = pIslem.Matrah);
			sonuc.SetDegisenler(sonuc.TaksitSayisi = pIslem.TaksitSayisi);
			// LinkId and the SonKayit fields come from pIstek, so any values the caller put in
			// pIslem's copies are ignored.
			sonuc.SetDegisenler(sonuc.LinkId = pIstek.LinkNo);
			sonuc.SetDegisenler(sonuc.LogIslemNo = pIslem.LogIslemNo);
			sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = pIstek.KullaniciId);
			sonuc.SetDegisenler(sonuc.SonKayitTarihi = pIstek.SistemTarih);

			// Kaydet
			sonuc.KayitEdildimi = false;
			// The two branches exclude each other because okunanKayitVarmi does not change between
			// them. The update path never touches the IlkKayit fields.
			if (okunanKayitVarmi)
			{
				sql = sonuc.GetUpdate();
				VtIslem.ExecuteNonQuery(sql);
				// This line is reached only after ExecuteNonQuery returns. If it throws, the
				// exception leaves Kayit before this point.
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
