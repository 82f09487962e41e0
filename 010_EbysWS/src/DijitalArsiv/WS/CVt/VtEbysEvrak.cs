/*
 * Describes the DJABELGE table as a VtTable: its columns, one index on the klasor id and two
 * foreign keys to SERVISKULLANICI. DorlezaVtObje, the only IVtObje member implemented here, builds
 * a new object on each call, so no two callers share its column, index or constraint lists.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace DijitalArsiv.WS.CVt
{
    public class VtEbysEvrak : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable();
            vt.ObjeAd = "DJABELGE";
            vt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EVRAKGUID", NotNull = true, Size = 254 });
            vt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BELGEADI", Size = 254 });
            // Kept in a variable because the index below refers to this same column object, not
            // just its name. It is NOT NULL with 18 digits of precision.
            VtKolon KOLON_EBYSARSIVKLASORID = new VtKolonNumber() { ColumnName = "EBYSARSIVKLASORID", Precision = 18, NotNull = true };
            vt.Kolonlar.Add(KOLON_EBYSARSIVKLASORID);
            VtKolon KOLON_KONUSU = new VtKolonVarChar2() { ColumnName = "KONUSU", Size = 3900 };
            vt.Kolonlar.Add(KOLON_KONUSU);
            vt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "URETICI", Size = 50 });
            vt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ALICI", Size = 50 });
            // GELISTIPI, GIZLILIK and ACILIYET are nullable numeric columns of up to 5 digits.
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GELISTIPI", Precision = 5 });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GIZLILIK", Precision = 5 });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ACILIYET", Precision = 5 });
            vt.Kolonlar.Add(new VtKolonDate() { ColumnName = "ISLEMTARIHI" });
            vt.Kolonlar.Add(new VtKolonDate() { ColumnName = "URETIMTARIHI" });
            vt.Kolonlar.Add(new VtKolonDate() { ColumnName = "ALMATARIHI" });

            // Single-column index on EBYSARSIVKLASORID, with a Sira value of 2.
            VtIndex i2010151526429532 = new VtIndex()
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { KOLON_EBYSARSIVKLASORID }
            };
            vt.Indexler.Add(i2010151526429532);

            // Both foreign keys point at SERVISKULLANICI.ID. They use the first-record and
            // last-record user id columns that the VtTable itself exposes, not columns added
            // above. Sira 1 and 2 order the two constraints.
            VtKisitlama VtK1 = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = vt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vt.Kisitlamalar.Add(VtK1);

            VtKisitlama VtK2 = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = vt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vt.Kisitlamalar.Add(VtK2);

            return vt;
        }
    }
}
