/*
 * Describes the GENTHKKESECRIMISILDETAY table as a VtTable and returns it as a VtObje. Each call
 * builds a fresh description, adds its columns in a fixed order with their types and sizes, then
 * adds four foreign-key constraints. Two constraints use user-id columns that the table object
 * supplies itself. The other two point at column objects created in this method, so those columns
 * must exist before the constraints that reference them.
 */
using String = System.String;
using System;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
	///<summary>
	///KesEcrimisilDetay ÖZEL NESNE
	///</summary>
	public class VtGenThkKesEcrimisilDetay : BelmeRo.Lib.Vt.IVtObje
	{
		/// <summary>
		/// Returns a new VtTable on each call and keeps no state between calls, so a caller that
		/// changes the result does not affect later calls.
		/// </summary>
		public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
		{
			BelmeRo.Lib.Vt.VtTable r = new BelmeRo.Lib.Vt.VtTable();
			r.ObjeAd = "GENTHKKESECRIMISILDETAY";
			// c0 is the only column marked NotNull here; it is held in a variable because
			// constraint 3 references this exact column object, not its name.
			BelmeRo.Lib.Vt.VtKolon c0 = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "GENTHKKESECRIMISILID", Precision = 18, NotNull = true };
			r.Kolonlar.Add(c0);
			BelmeRo.Lib.Vt.VtKolon c1 = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKTAHAKKUKBASLIKID", Precision = 18 };
			r.Kolonlar.Add(c1);
			BelmeRo.Lib.Vt.VtKolon c2 = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18 };
			r.Kolonlar.Add(c2);
			BelmeRo.Lib.Vt.VtKolon c3 = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKBEYANID", Precision = 18 };
			r.Kolonlar.Add(c3);
			// c4 is referenced the same way by constraint 4, which ties it to SBTVERGIKALEMI.ID.
			BelmeRo.Lib.Vt.VtKolon c4 = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 };
			r.Kolonlar.Add(c4);
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BEYANANAGELIRMI", Precision = 18 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SIRA", Precision = 18 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "TAHAKKUKTARIHI" });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "VERGIADI", Size = 50 });
			// Precision 4 allows at most four digits, so the largest value is 9999.
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAKSITNO", Precision = 4 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "VADETARIHI" });
			// Every amount column from here through TAHSILAT uses precision 18 and scale 2, which
			// keeps two digits after the decimal point, as in 1234.56.
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "CARPAN", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BOLEN", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KDVORANI", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KDVDURUMU", Size = 50 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KDVTUTARI", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TOPLAM", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "IPTAL", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAHSILAT", Precision = 18, Scale = 2 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAHAKKUKNO", Precision = 18 });
			// Precision 1 leaves room for a single digit.
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAHAKKUKBUGUNMU", Precision = 1 });

			// IlkKayitKullaniciId and SonKayitKullaniciId come from the VtTable itself rather than
			// from Kolonlar. The Sira values run from 1 to 4 in the order the constraints are
			// added.
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = r.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = r.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 3, TabloKolon = c0, RefTablo = "GENTHKKESECRIMISIL", RefKolon = "ID" });
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 4, TabloKolon = c4, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });

			return r;
		}
	}
}
