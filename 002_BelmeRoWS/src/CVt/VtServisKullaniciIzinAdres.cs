/*
 * Builds the SERVISKULLANICIIZINADRES table description with KULLANICIID, TURID, IZIN and ADRES
 * columns, where only ADRES may be null. It adds no index of its own, so nothing here stops the
 * same KULLANICIID, TURID and ADRES from repeating.
 */
using BelmeRo.Lib.Vt;


namespace BelmeRo.WS.CVt
{
	public class VtServisKullaniciIzinAdres : IVtObje
	{
		public VtObje DorlezaVtObje()
		{
			VtTable obj = new VtTable();
			obj.ObjeAd = "SERVISKULLANICIIZINADRES";
            VtKolon fid1 = new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18, NotNull = true };
			obj.Kolonlar.Add(fid1);
			obj.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TURID", Precision = 2, NotNull = true });
			obj.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IZIN", Precision = 1, NotNull = true });
			obj.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADRES", Size = 200 });

			// Unlike the two keys below, this one links the table's own KULLANICIID column to
			// SERVISKULLANICI.ID, and it is given no Sira.
			obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { TabloKolon = fid1, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            VtKisitlama kf1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = obj.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			obj.Kisitlamalar.Add(kf1);
            VtKisitlama kf2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = obj.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			obj.Kisitlamalar.Add(kf2);

			return obj;
		}
	}
}
