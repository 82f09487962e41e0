/*
 * Builds the SBTTATIL table description: required start and end dates (BSLTARIH, BTSTARIH), a
 * 50-character ACIKLAMA, a unique index on the start date, and the usual two foreign keys to
 * SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtTatil : IVtObje
    {public VtObje DorlezaVtObje()
		{
			VtTable v = new VtTable { ObjeAd = "SBTTATIL"};
			
			VtKolon k0 = new VtKolonDate { ColumnName = "BSLTARIH", NotNull = true};
			v.Kolonlar.Add(k0);
			v.Kolonlar.Add(new VtKolonDate { ColumnName = "BTSTARIH", NotNull = true});
			v.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 50});
			
			// Only BSLTARIH is in the unique index. Two rows cannot start on the same date, even
			// if their BTSTARIH values differ.
			VtIndexObject i0 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() {k0}};
			v.Indexler.Add(i0);

			VtKisitlama ki0 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = v.IlkKayitKullaniciId , RefTablo = "SERVISKULLANICI", RefKolon = "ID"};
			v.Kisitlamalar.Add(ki0);
			VtKisitlama ki1 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = v.SonKayitKullaniciId , RefTablo = "SERVISKULLANICI", RefKolon = "ID"};
			v.Kisitlamalar.Add(ki1);
			return v;
		}
	}
}
