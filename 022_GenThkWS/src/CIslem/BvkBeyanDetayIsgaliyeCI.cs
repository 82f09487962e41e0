/*
 * Reads and saves the occupation detail row in BVKBEYANDETAYISGALIYE for one beyan id. OkuId maps
 * the selected columns onto a BvkBeyanDetayIsgaliyeCL through SetDegisenler. Kayit first asks
 * OkuId whether a row exists, then fills a new object from pIslem and the request context. It
 * handles the price group column separately before choosing update or insert SQL.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using GenThk.Lib.CLib;

namespace GenThk.WS.CIslem
{
	public class BvkBeyanDetayIsgaliyeCI
	{
		/// <summary>
		/// An empty result, or any beyanId of 0 or below, leaves KayitVarmi unset. Kayit then takes
		/// the insert path.
		/// </summary>
		public BvkBeyanDetayIsgaliyeCL OkuId(long beyanId)
		{
			var sonuc = new BvkBeyanDetayIsgaliyeCL();
			var sorgu = "Select * FROM BVKBEYANDETAYISGALIYE WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
			DataTable dataTable = null;
			dataTable = VtIslem.ExecuteReader(sorgu);
			if (dataTable.Rows.Count > 0)
			{
				// Repeated rows for one id overwrite the same object, so the last row's values
				// win.
				for (var i = 0; i < dataTable.Rows.Count; i++)
				{
					sonuc.KayitVarmi = true;
					sonuc.SetDegisenler(sonuc.BeyanId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKBEYANID"]));
					sonuc.SetDegisenler(sonuc.Sayisi = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SAYISI"]));
					sonuc.SetDegisenler(sonuc.BirimFiyati = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["BIRIMFIYATI"]));
					sonuc.SetDegisenler(sonuc.IsgalAlani = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["ISGALALANI"]));
					sonuc.SetDegisenler(sonuc.CalismaSekli = ObjeDonustur.KentDbInt(dataTable.Rows[i]["CALISMASEKLI"]));
					sonuc.SetDegisenler(sonuc.Matrah = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["MATRAH"]));
					sonuc.SetDegisenler(sonuc.TaksitSayisi = ObjeDonustur.KentDbInt(dataTable.Rows[i]["TAKSITSAYISI"]));
					sonuc.SetDegisenler(sonuc.Yil = ObjeDonustur.KentDbInt(dataTable.Rows[i]["YIL"]));
					sonuc.SetDegisenler(sonuc.Donem = ObjeDonustur.KentDbInt(dataTable.Rows[i]["DONEM"]));
					sonuc.SetDegisenler(sonuc.FiyatGrubuId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SBTFIYATGRUBUID"]));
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

		public BvkBeyanDetayIsgaliyeCL Kayit(BvkBeyanDetayIsgaliyeCL pIslem, ServisIstek pIstek)
		{
			var sonuc = new BvkBeyanDetayIsgaliyeCL();
			// The guard stops before any database call. For example, BeyanId -5 returns an object
			// that carries only the error text.
			if (pIslem.BeyanId <= 0)
			{
				sonuc.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayIsgaliyeCI_Kayit)";
				return sonuc;
			}
			var sql = "";
			sonuc = new BvkBeyanDetayIsgaliyeCI().OkuId(pIslem.BeyanId);
			var okunanKayitVarmi = sonuc.KayitVarmi;

			// The object is rebuilt so that the values just read cannot slip into the UPDATE or
			// INSERT.
			sonuc = new BvkBeyanDetayIsgaliyeCL();

			// Degisenleri atama
			sonuc.SetDegisenler(sonuc.BeyanId = pIslem.BeyanId);
			sonuc.SetDegisenler(sonuc.Sayisi = pIslem.Sayisi);
			sonuc.SetDegisenler(sonuc.BirimFiyati = pIslem.BirimFiyati);
			sonuc.SetDegisenler(sonuc.IsgalAlani = pIslem.IsgalAlani);
			sonuc.SetDegisenler(sonuc.CalismaSekli = pIslem.CalismaSekli);
			sonuc.SetDegisenler(sonuc.Matrah = pIslem.Matrah);
			sonuc.SetDegisenler(sonuc.TaksitSayisi = pIslem.TaksitSayisi);
			sonuc.SetDegisenler(sonuc.Yil = pIslem.Yil);
			sonuc.SetDegisenler(sonuc.Donem = pIslem.Donem);
			sonuc.SetDegisenler(sonuc.LogIslemNo = pIslem.LogIslemNo);
			// Link and last-change user and date are taken from pIstek, not from pIslem.
			sonuc.SetDegisenler(sonuc.LinkId = pIstek.LinkNo);
			sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = pIstek.KullaniciId);
			sonuc.SetDegisenler(sonuc.SonKayitTarihi = pIstek.SistemTarih);
			
			// Fiyat Grubu boş gelirse boş kayıt işlensin diye...
			sonuc.SetDegisenlerBosalt("SBTFIYATGRUBUID");
			// SetDegisenlerBosalt runs on the SBTFIYATGRUBUID column before this check, and
			// FiyatGrubuId is assigned only when it is positive. For example, FiyatGrubuId 0 skips
			// the assignment, so the property keeps the new object's default.
			if (pIslem.FiyatGrubuId > 0)
				sonuc.SetDegisenler(sonuc.FiyatGrubuId = pIslem.FiyatGrubuId);

			// Kaydet
			sonuc.KayitEdildimi = false;
			// Exactly one of the two branches runs, since the flag is fixed before this point.
			if (okunanKayitVarmi)
			{
				sql = sonuc.GetUpdate();
				VtIslem.ExecuteNonQuery(sql);
				sonuc.KayitEdildimi = true;
			}
			if (!okunanKayitVarmi)
			{
				// IlkKayit user and date are set only when inserting. An update keeps whatever the
				// stored row already has.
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
