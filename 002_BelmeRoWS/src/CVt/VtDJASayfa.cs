/*
 * Describes the DJASAYFA table as a VtTable in the DORLEZADOC schema and returns it from
 * DorlezaVtObje through IVtObje. Each call builds a new description holding eleven columns in a
 * fixed order, and adds no indexes or constraints of its own.
 */
using BelmeRo.Lib.Vt;

namespace BelmeRo.WS.CVt
{
	public class VtDJASayfa : IVtObje
	{
		public VtObje DorlezaVtObje()
		{
			VtTable t = new VtTable();
            // The table is created in the DORLEZADOC schema instead of the default one.
            t.SchemaAd = "DORLEZADOC";
			t.ObjeAd = "DJASAYFA";
			t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BELGEID", Precision = 18 });
			t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TIP", Size = 20 });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SEC", Precision = 1, });
			t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOSYAADI", Size = 250 });
			t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "UZANTI", Size = 10 });
			t.Kolonlar.Add(new VtKolonDate() { ColumnName = "TARIH" });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BOYUT", Precision = 18 });
			t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PATH", Size = 250 });
			// ICERIK and METIN are the only columns declared without a size or precision; they use
			// the blob and clob kinds.
			t.Kolonlar.Add(new VtKolonBlob() { ColumnName = "ICERIK" });
			t.Kolonlar.Add(new VtKolonClob() { ColumnName = "METIN" });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            return t;
		}
	}
}
