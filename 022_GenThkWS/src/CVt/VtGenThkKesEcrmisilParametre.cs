/*
 * Describes the GENTHKKESECRIMISILPARAMETRE table as a VtTable and returns it as a VtObje. Each
 * call builds a new object with twelve columns, eleven of them text and one numeric. It also adds
 * two foreign keys that link the table's first-record and last-record user columns to
 * SERVISKULLANICI.ID.
 */
using String = System.String;
using System;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
	///<summary>
	///KesEcrimisilParametre ÖZEL NESNE
	///</summary>
	public class VtGenThkKesEcrmisilParametre : BelmeRo.Lib.Vt.IVtObje
	{
		/// <summary>
		/// The column list and constraints match VtGenThkKesParaCezaParametre entry for entry; only
		/// ObjeAd differs.
		/// </summary>
		public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
		{
			BelmeRo.Lib.Vt.VtTable r = new BelmeRo.Lib.Vt.VtTable();
			r.ObjeAd = "GENTHKKESECRIMISILPARAMETRE";
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIM1", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIM2", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DUZENLEYENUNVAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DUZENLEYEN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ONAYLAYANUNVAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ONAYLAYAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "IBAN", Size = 250 });
			// The bank and contact columns allow 500 characters, twice the 250 used by the other
			// text columns.
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BANKAADISUBE", Size = 500 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ILETISIMBILGILERI", Size = 500 });
			// Precision 3 caps the value at three digits, so the largest value is 999.
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "VADEYEEKGUN", Precision = 3 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIMSEFIUNVAN", Size = 250 });
			r.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BIRIMSEFI", Size = 250 });

			// Both user-id columns are properties of the table object, not columns added above,
			// and both reference the same SERVISKULLANICI.ID.
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = r.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
			r.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = r.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

			return r;
		}
	}
}
