/*
 * Describes the SBTBANKA table for the Vt layer. Rows are keyed by PARENTID together with KODU,
 * and carry a name, two one-digit numeric fields and a 30-character MUHHESAPKODU. As in the other
 * tables in this folder, the two user columns that v supplies point to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtBanka : IVtObje
    {public VtObje DorlezaVtObje()
		{
			VtTable v = new VtTable { ObjeAd = "SBTBANKA"};
			
			VtKolon k0 = new VtKolonNumber { ColumnName = "PARENTID", Precision = 18, NotNull = true};
			v.Kolonlar.Add(k0);
			VtKolon k1 = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true};
			v.Kolonlar.Add(k1);
			VtKolon k2 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200};
			v.Kolonlar.Add(k2);
			// ISLEM and KREDIKARTIHESABI are both one-digit numbers, but only ISLEM is NotNull, so
			// KREDIKARTIHESABI may be left empty.
			VtKolon k3 = new VtKolonNumber { ColumnName = "ISLEM", Precision = 1, NotNull = true};
			v.Kolonlar.Add(k3);
			VtKolon k4 = new VtKolonNumber { ColumnName = "KREDIKARTIHESABI", Precision = 1};
			v.Kolonlar.Add(k4);
			VtKolon k5 = new VtKolonVarChar2 { ColumnName = "MUHHESAPKODU", Size = 30};
			v.Kolonlar.Add(k5);
			
			// Uniqueness covers the pair, so a KODU may repeat under different PARENTID values.
			// For example, (1, 5) and (2, 5) can coexist, but a second (1, 5) is rejected.
			VtIndexObject i0 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() {k0, k1}};
			v.Indexler.Add(i0);

			VtKisitlama ki0 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = v.IlkKayitKullaniciId , RefTablo = "SERVISKULLANICI", RefKolon = "ID"};
			v.Kisitlamalar.Add(ki0);
			VtKisitlama ki1 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = v.SonKayitKullaniciId , RefTablo = "SERVISKULLANICI", RefKolon = "ID"};
			v.Kisitlamalar.Add(ki1);
			return v;
		}
	}
}
