/*
 * Builds the SERVISKULLANICI table description: its columns in order, a unique index on KODU
 * together with TIP, and two foreign keys that tie the table's IlkKayitKullaniciId and
 * SonKayitKullaniciId columns back to SERVISKULLANICI.ID itself. The other tables in this group
 * point their foreign keys at this table, so its name must stay in step with the RefTablo strings
 * they use. Each DorlezaVtObje call returns a new VtTable.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace BelmeRo.WS.CVt
{
	public class VtServisKullanici : IVtObje
	{
		public VtObje DorlezaVtObje()
		{
			VtTable t = new VtTable();
			t.ObjeAd = "SERVISKULLANICI";
            // KODU is the only column in this table marked NotNull.
            VtKolon kod = new VtKolonVarChar2 { ColumnName = "KODU", Size = 50, NotNull = true };
            t.Kolonlar.Add(kod);

			// Despite its variable name, id holds the TIP column; it is kept in a variable so that
			// the unique index below can reuse the same instance.
			VtKolon id = new VtKolonNumber { ColumnName = "TIP", Precision = 1 };
            t.Kolonlar.Add(id);
			t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 100 });
			t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SIFRE", Size = 250 });
			t.Kolonlar.Add(new VtKolonDate() { ColumnName = "BSLTARIH" });
			t.Kolonlar.Add(new VtKolonDate() { ColumnName = "BTSTARIH" });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SICILID", Precision = 18 });
			t.Kolonlar.Add(new VtKolonDate() { ColumnName = "SIFREGECERLILIKTARIH" });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KILITLI", Precision = 1 });
			t.Kolonlar.Add(new VtKolonDate() { ColumnName = "KILITTARIH" });
			t.Kolonlar.Add(new VtKolonDate() { ColumnName = "SONSIFREGUNCELLEMETARIH" });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GIRISTESIFREGUNCELLE", Precision = 1 });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SIFREHERZAMANGECERLI", Precision = 1 });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SIFREDEGISTIREMEZ", Precision = 1 });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEKGIRISLIKKULLANICI", Precision = 1 });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SISTEMYETKISI", Precision = 1 });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PROGRAMYETKISI", Precision = 1 });
			t.Kolonlar.Add(new VtKolonBlob() { ColumnName = "RESIM" });
			// Precision 2 lets DORLEZATEMA hold up to two digits, 0 to 99 when not negative.
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DORLEZATEMA", Precision = 2 });
			t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIF", Precision = 1 });
			t.Kolonlar.Add(new VtKolonDate() { ColumnName = "LOGINDATE"});

			// The unique index pairs KODU with TIP, so a given KODU may appear once for each TIP
			// value.
			t.Indexler.Add(new VtUIndex { Kolonlar = new List<VtKolon>{ kod, id } });

            // These keys reference the table being defined, so a row's IlkKayitKullaniciId and
            // SonKayitKullaniciId must match an ID in SERVISKULLANICI itself; Sira 1 and 2 keep
            // the two constraints apart.
            VtKisitlama kf1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(kf1);
			VtKisitlama kf2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
			t.Kisitlamalar.Add(kf2);

			return t;
		}
	}
}
