/*
 * Describes SBTGOREVSINIFI for the Vt layer. It has a required 18-digit KODU that is unique
 * through its index, a 200-character ADI, and foreign keys from v's two user columns to
 * SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtGorevSinifi : IVtObje
    {public VtObje DorlezaVtObje()
		{
			VtTable v = new VtTable { ObjeAd = "SBTGOREVSINIFI"};
			
			VtKolon k0 = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true};
			v.Kolonlar.Add(k0);
			v.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200});
			
			// KODU is the only column in the unique index.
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
