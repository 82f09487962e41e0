/*
 * Builds a description of the EBYSEVRAKKONTROL table as a VtTable. Columns are appended to
 * Kolonlar in order, three single-column indexes reuse column objects kept in locals, and two
 * foreign keys link user columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
	/// <summary>
	/// <b>EBYSEVRAKKONTROL</b> tablosu için otomatik üretilen sınıftır...
	/// </summary>
	public class VtEbysEvrakKontrol : IVtObje
	{
		/// <summary>
		/// Creates a fresh VtTable on every call, so no description object is shared between calls.
		/// </summary>
		public VtObje DorlezaVtObje()
		{
			var t = new VtTable { ObjeAd = "EBYSEVRAKKONTROL" };
			// EBYSEVRAKID, EBYSBIRIMID and EBYSPERSONELID are kept in c0, c1 and c2 because the
			// indexes below must reference these same column objects.
			VtKolon c0 = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(c0);
			t.Kolonlar.Add(new VtKolonDate { ColumnName = "KONTROLTARIHI" });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KONTROLSAATI", Size = 10 });
			VtKolon c1 = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(c1);
			VtKolon c2 = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(c2);
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "KONTROLKABUL", Precision = 2 });
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "KONTROLKABULKULLANICIID", Precision = 18 });
			t.Kolonlar.Add(new VtKolonDate { ColumnName = "KONTROLKABULTARIH" });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KONTROLKABULSAAT", Size = 10 });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GONDERIMACIKLAMASI", Size = 3000 });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KONTROLKABULACIKLAMASI", Size = 3000 });
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "GORULDU", Precision = 2 });
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "ONAYDANSONRAIMZAYAGONDER", Precision = 2 });
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "IMZATUR", Precision = 2 });
			// Sira numbers the indexes 2, 3 and 4: c0 on EBYSEVRAKID, c2 on EBYSPERSONELID, and c1
			// on EBYSBIRIMID.
			var i1 = new VtIndex { Sira = 2, Kolonlar = new System.Collections.Generic.List<VtKolon> { c0 } };
			t.Indexler.Add(i1);
			var i2 = new VtIndex { Sira = 3, Kolonlar = new System.Collections.Generic.List<VtKolon> { c2 } };
			t.Indexler.Add(i2);
			var i3 = new VtIndex { Sira = 4, Kolonlar = new System.Collections.Generic.List<VtKolon> { c1 } };
			t.Indexler.Add(i3);
			// The key columns come from the VtTable's IlkKayitKullaniciId and SonKayitKullaniciId
			// properties; this method never adds them to Kolonlar.
			var k1 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(k1);
			var k2 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(k2);
			return t;
		}
	}
}
