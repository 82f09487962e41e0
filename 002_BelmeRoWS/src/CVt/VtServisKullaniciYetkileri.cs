/*
 * Builds the SERVISKULLANICIYETKILERI table description: four required columns and an optional
 * YETKI1, a unique index over KULLANICIID, TURID and YETKIID, a plain index on KULLANICIID alone,
 * and foreign keys from KULLANICIID and from the IlkKayitKullaniciId and SonKayitKullaniciId
 * columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace BelmeRo.WS.CVt
{
	public class VtServisKullaniciYetkileri : IVtObje
	{
		public VtObje DorlezaVtObje()
		{
			VtTable t = new VtTable();
			t.ObjeAd = "SERVISKULLANICIYETKILERI";
			VtKolon id1 = new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(id1);
			// TURID has precision 3 here, one digit more than the TURID column of
			// SERVISKULLANICIIZINADRES.
			VtKolon id2 = new VtKolonNumber { ColumnName = "TURID", Precision = 3, NotNull = true };
			t.Kolonlar.Add(id2);
			VtKolon id3 = new VtKolonNumber { ColumnName = "YETKIID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(id3);
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YETKI", Precision = 1, NotNull = true });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YETKI1", Precision = 1 });

			// Each combination of KULLANICIID, TURID and YETKIID may appear only once.
			t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>{ id1, id2, id3 } });
			t.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>{ id1 } });

			t.Kisitlamalar.Add(new VtKisitlamaForeignKey { TabloKolon = id1, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

			VtKisitlama kf1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(kf1);
			VtKisitlama kf2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(kf2);

			return t;
		}
	}
}
