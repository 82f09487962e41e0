/*
 * Builds the schema description of the SBTARACMARKA table as a VtTable: a required 18-digit KODU,
 * a 200-character ADI, a unique index on KODU, and two foreign keys that tie the table's
 * IlkKayitKullaniciId and SonKayitKullaniciId columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtAracMarka : IVtObje
    {public VtObje DorlezaVtObje()
		{
			VtTable v = new VtTable { ObjeAd = "SBTARACMARKA"};
			
			VtKolon k0 = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true};
			v.Kolonlar.Add(k0);
			VtKolon k1 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200};
			v.Kolonlar.Add(k1);
			
			// Only KODU is indexed as unique, so no two rows can share a code.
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
