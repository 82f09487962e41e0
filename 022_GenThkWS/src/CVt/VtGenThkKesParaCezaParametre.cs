/*
 * Describes the GENTHKKESPARACEZAPARAMETRE table as a VtTable and returns it as a VtObje. Each
 * call builds a new object holding eleven text columns and one three-digit numeric column. It then
 * adds two constraints that link the table's first-record and last-record user columns to
 * SERVISKULLANICI.ID.
 */
using String = System.String;
using System;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
	///<summary>
	///KesParaCezaParametre ÖZEL NESNE
	///</summary>
	public class VtGenThkKesParaCezaParametre : BelmeRo.Lib.Vt.IVtObje
	{
		/// <summary>
		/// Everything after ObjeAd is the same, entry for entry, as VtGenThkKesEcrmisilParametre.
		/// </summary>
		public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
		{
			BelmeRo.Lib.Vt.VtTable r = new BelmeRo.Lib.Vt.VtTable();
			r.ObjeAd = "GENTHKKESPARACEZAPARAMETRE";
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIM1", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIM2", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DUZENLEYENUNVAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DUZENLEYEN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ONAYLAYANUNVAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ONAYLAYAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "IBAN", Size = 250 });
			// The bank and contact columns are sized at 500 characters; every other text column
			// here is sized at 250.
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BANKAADISUBE", Size = 500 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ILETISIMBILGILERI", Size = 500 });
			// Precision 3 limits this column to three digits, so the largest value is 999.
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "VADEYEEKGUN", Precision = 3 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIMSEFIUNVAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIMSEFI", Size = 250 });

			// Sira orders the two constraints. TabloKolon points at column objects owned by the
			// VtTable rather than at entries in Kolonlar.
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = r.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = r.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

			return r;
		}
	}
}
