/*
 * Builds a description of the EBYSEVRAKPOSTA table in the same pattern as the control table, then
 * returns it. EBYSEVRAKID gets a VtUIndex, and three foreign keys are declared: two to
 * SERVISKULLANICI.ID and one from EBYSEVRAKID to EBYSEVRAK.ID.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
	/// <summary>
	/// <b>EBYSEVRAKPOSTA</b> tablosu için otomatik üretilen sınıftır...
	/// </summary>
	public class VtEbysEvrakPosta : IVtObje
	{
		public VtObje DorlezaVtObje()
		{
			var t = new VtTable { ObjeAd = "EBYSEVRAKPOSTA" };
			// c0 is kept in a variable because both the index and the EBYSEVRAK foreign key below
			// refer to this same column object.
			VtKolon c0 = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(c0);
			t.Kolonlar.Add(new VtKolonDate { ColumnName = "POSTATARIHI" });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTASAATI", Size = 10 });
			VtKolon c1 = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true };
			t.Kolonlar.Add(c1);
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "POSTAKABUL", Precision = 2 });
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "POSTAKABULKULLANICIID", Precision = 18 });
			t.Kolonlar.Add(new VtKolonDate { ColumnName = "POSTAKABULTARIH" });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTAKABULSAAT", Size = 10 });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTAKABULACIKLAMASI", Size = 250 });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTAILEGIDENVRAKLAR", Size = 2000 });
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "GOSTERME", Precision = 2 });
			// Unlike the control table, this table uses VtUIndex at Sira 1 and indexes no column
			// other than EBYSEVRAKID.
			var i1 = new VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { c0 } };
			t.Indexler.Add(i1);
			var k1 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(k1);
			var k2 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(k2);
			// Sira goes from 2 to 5 here. The key links c0 to EBYSEVRAK.ID, which the control
			// table does not declare.
			var k3 = new VtKisitlamaForeignKey { Sira = 5, TabloKolon = c0, RefTablo = "EBYSEVRAK", RefKolon = "ID" };
			t.Kisitlamalar.Add(k3);
			return t;
		}
	}
}
