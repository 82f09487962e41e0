/*
 * Returns the VtTable for SBTBOLGE: a required KODU, an ADI text, a unique index on KODU, and the
 * two standard foreign keys to SERVISKULLANICI.ID. It is the only table in this folder built with
 * SequenceVarMi set to true.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtBolge : IVtObje
    {public VtObje DorlezaVtObje()
		{
			VtTable v = new VtTable { ObjeAd = "SBTBOLGE", SequenceVarMi = true};
			
			// KODU has precision 5 here, narrower than the 18 used for KODU in the other tables
			// shown.
			VtKolon k0 = new VtKolonNumber { ColumnName = "KODU", Precision = 5, NotNull = true};
			v.Kolonlar.Add(k0);
			v.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200});
			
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
