/*
 * Reads and saves the misdemeanour detail row in BVKBEYANDETAYKABAHATLER for one beyan id. OkuId
 * selects the row, maps each column onto a BvkBeyanDetayKabahatlerCL through SetDegisenler, and
 * loads the related SbtKabahatMaddesiCI record. Kayit uses OkuId only as an existence check. It
 * then copies pIslem's fields and the request's link, user and system date into a new object,
 * which produces either UPDATE or INSERT SQL.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using GenThk.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.Lib;

namespace GenThk.WS.CIslem
{
	public class BvkBeyanDetayKabahatlerCI
	{
		/// <summary>
		/// The row is found only when BVKBEYANID is positive and equal to beyanId. Otherwise the
		/// returned object keeps its defaults and KayitVarmi is never set true.
		/// </summary>
		public BvkBeyanDetayKabahatlerCL OkuId(long beyanId)
		{
			var sonuc = new BvkBeyanDetayKabahatlerCL();
			var sorgu = "Select * FROM BVKBEYANDETAYKABAHATLER WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
			DataTable dataTable = null;
			dataTable = VtIslem.ExecuteReader(sorgu);
			if (dataTable.Rows.Count > 0)
			{
				// Every row writes into the same object, so with duplicates the last row's values
				// are returned.
				for (var i = 0; i < dataTable.Rows.Count; i++)
				{
					sonuc.KayitVarmi = true;
					sonuc.SetDegisenler(sonuc.BeyanId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKBEYANID"]));
					sonuc.SetDegisenler(sonuc.KabahatlerMaddesiId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SBTKABAHATLERMADDESIID"]));
					// The KabahatlerMaddesiId just read is used to query the lookup once per row.
					// The result is attached directly rather than through SetDegisenler, and Kayit
					// never copies it.
					sonuc.KabahatMaddesi = new SbtKabahatMaddesiCI().OkuId(sonuc.KabahatlerMaddesiId);
					sonuc.SetDegisenler(sonuc.EncumenTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ENCUMENTARIHI"]));
					sonuc.SetDegisenler(sonuc.EncumenNo = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ENCUMENNO"]));
					sonuc.SetDegisenler(sonuc.TutanakTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["TUTANAKTARIHI"]));
					sonuc.SetDegisenler(sonuc.TutanakNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["TUTANAKNO"]));
					sonuc.SetDegisenler(sonuc.DosyaNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["DOSYANO"]));
					sonuc.SetDegisenler(sonuc.DefterSayfaNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["DEFTERSAYFANO"]));
					sonuc.SetDegisenler(sonuc.KabahatTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["KABAHATTARIHI"]));
					// The time of the offence is read as a string column, and Kayit copies it back
					// unchanged.
					sonuc.SetDegisenler(sonuc.KabahatSaatDakika = ObjeDonustur.KentDbString(dataTable.Rows[i]["KABAHATSAATDAKIKA"]));
					sonuc.SetDegisenler(sonuc.Matrah = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["MATRAH"]));
					sonuc.SetDegisenler(sonuc.TaksitSayisi = ObjeDonustur.KentDbInt(dataTable.Rows[i]["TAKSITSAYISI"]));
					sonuc.SetDegisenler(sonuc.Deliller = ObjeDonustur.KentDbString(dataTable.Rows[i]["DELILLER"]));
					sonuc.SetDegisenler(sonuc.Adres = ObjeDonustur.KentDbString(dataTable.Rows[i]["ADRES"]));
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

		public BvkBeyanDetayKabahatlerCL Kayit(BvkBeyanDetayKabahatlerCL pIslem, ServisIstek pIstek)
		{
			var sonuc = new BvkBeyanDetayKabahatlerCL();
			// A BeyanId of 0 or below returns at once with SonucAciklama set. No read or write
			// happens, and KayitEdildimi is left unassigned.
			if (pIslem.BeyanId <= 0)
			{
				sonuc.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayKabahatlerCI_Kayit)";
				return sonuc;
			}
			var sql = "";
			sonuc = new BvkBeyanDetayKabahatlerCI().OkuId(pIslem.BeyanId);
			var okunanKayitVarmi = sonuc.KayitVarmi;

			// Only the existence flag is kept from OkuId. A new object ensures the save contains
			// just the caller's values and request data.
			sonuc = new BvkBeyanDetayKabahatlerCL();

			// Degisenleri atama
			sonuc.SetDegisenler(sonuc.BeyanId = pIslem.BeyanId);
			sonuc.SetDegisenler(sonuc.KabahatlerMaddesiId = pIslem.KabahatlerMaddesiId);
			sonuc.SetDegisenler(sonuc.EncumenTarihi = pIslem.EncumenTarihi);
			sonuc.SetDegisenler(sonuc.EncumenNo = pIslem.EncumenNo);
			sonuc.SetDegisenler(sonuc.TutanakTarihi = pIslem.TutanakTarihi);
			sonuc.SetDegisenler(sonuc.TutanakNo = pIslem.TutanakNo);
			sonuc.SetDegisenler(sonuc.DosyaNo = pIslem.DosyaNo);
			sonuc.SetDegisenler(sonuc.DefterSayfaNo = pIslem.DefterSayfaNo);
			sonuc.SetDegisenler(sonuc.KabahatTarihi = pIslem.KabahatTarihi);
			sonuc.SetDegisenler(sonuc.KabahatSaatDakika = pIslem.KabahatSaatDakika);
			sonuc.SetDegisenler(sonuc.Matrah = pIslem.Matrah);
			sonuc.SetDegisenler(sonuc.TaksitSayisi = pIslem.TaksitSayisi);
			sonuc.SetDegisenler(sonuc.Deliller = pIslem.Deliller);
			sonuc.SetDegisenler(sonuc.Adres = pIslem.Adres);
			sonuc.SetDegisenler(sonuc.LogIslemNo = pIslem.LogIslemNo);
			// LinkId and the SonKayit fields come from pIstek, whatever pIslem holds.
			sonuc.SetDegisenler(sonuc.LinkId = pIstek.LinkNo);
			sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = pIstek.KullaniciId);
			sonuc.SetDegisenler(sonuc.SonKayitTarihi = pIstek.SistemTarih);

			// Kaydet
			sonuc.KayitEdildimi = false;
			// Both ifs test the same unchanged local, so exactly one of them runs.
			if (okunanKayitVarmi)
			{
				sql = sonuc.GetUpdate();
				VtIslem.ExecuteNonQuery(sql);
				sonuc.KayitEdildimi = true;
			}
			if (!okunanKayitVarmi)
			{
				// The IlkKayit user and date are added only here. On update they are never
				// assigned, so the stored first-record values are not sent.
				sonuc.SetDegisenler(sonuc.IlkKayitKullaniciId = pIstek.KullaniciId);
				sonuc.SetDegisenler(sonuc.IlkKayitTarihi = pIstek.SistemTarih);

				sql = sonuc.GetInsert();
				VtIslem.ExecuteNonQuery(sql);
				// This flag is reached only after ExecuteNonQuery returns. If it throws, the
				// exception leaves Kayit before this line.
				sonuc.KayitEdildimi = true;
			}
			return sonuc;
		}
	}
}
