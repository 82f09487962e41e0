/*
 * Builds the SERVISKULLANICIBOLGEYETKI table description: two required columns, KULLANICIID and
 * SBTBOLGEID, under a unique index, plus the same two SERVISKULLANICI foreign keys on
 * IlkKayitKullaniciId and SonKayitKullaniciId that the sibling tables declare.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;


namespace BelmeRo.WS.CVt
{
	public class VtServisKullaniciBolgeYetki : IVtObje
	{
		public VtObje DorlezaVtObje()
		{
			VtTable t = new VtTable();
			t.ObjeAd = "SERVISKULLANICIBOLGEYETKI";
			VtKolon id1 = new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(id1);
            VtKolon id2 = new VtKolonNumber { ColumnName = "SBTBOLGEID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(id2);

			// The unique index lets each pair of KULLANICIID and SBTBOLGEID appear at most once.
			t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>{ id1, id2 } });

			VtKisitlama kf1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(kf1);
			VtKisitlama kf2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(kf2);

			return t;
		}
	}
}
