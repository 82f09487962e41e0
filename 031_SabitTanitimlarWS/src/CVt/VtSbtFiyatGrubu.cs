/*
 * Builds SBTFIYATGRUBU as a child of SBTBOLGE. Each row carries a required SBTBOLGEID and a KODU,
 * and the pair must be unique. Besides the two SERVISKULLANICI foreign keys, a third foreign key
 * binds SBTBOLGEID to SBTBOLGE.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtFiyatGrubu : IVtObje
    {public VtObje DorlezaVtObje()
		{
			VtTable v = new VtTable { ObjeAd = "SBTFIYATGRUBU"};
			
			VtKolon k0 = new VtKolonNumber { ColumnName = "SBTBOLGEID", Precision = 18, NotNull = true};
			v.Kolonlar.Add(k0);
			VtKolon k1 = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true};
			v.Kolonlar.Add(k1);
			VtKolon k2 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200};
			v.Kolonlar.Add(k2);
			
			// Because the index covers SBTBOLGEID and KODU together, the same KODU may be used in
			// different regions.
			VtIndexObject i0 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() {k0, k1}};
			v.Indexler.Add(i0);

			VtKisitlama ki0 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = v.IlkKayitKullaniciId , RefTablo = "SERVISKULLANICI", RefKolon = "ID"};
			v.Kisitlamalar.Add(ki0);
			VtKisitlama ki1 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = v.SonKayitKullaniciId , RefTablo = "SERVISKULLANICI", RefKolon = "ID"};
			v.Kisitlamalar.Add(ki1);
			// Sira 3 follows the two user keys. SBTBOLGEID must match an existing SBTBOLGE.ID, so
			// SBTBOLGE rows have to exist before rows here can reference them.
			VtKisitlama ki2 = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = k0, RefTablo = "SBTBOLGE", RefKolon = "ID"};
			v.Kisitlamalar.Add(ki2);
			return v;
		}
	}
}
