/*
 * Describes the BVKMOBILVERGIKALEMI table as a VtTable returned through IVtObje: seven numeric
 * columns, one text column, a unique index and four foreign keys. DorlezaVtObje creates a new
 * table per call and adds the columns in order. It then picks columns back out of Kolonlar by
 * position for the index and keys, so the Add order fixes what those cover.
 */
using System.Collections.Generic;

namespace BireyKurum.WS.CVt
{
    public class VtBvkMobilVergiKalemi : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable Tablo = new BelmeRo.Lib.Vt.VtTable();

            Tablo.ObjeAd = "BVKMOBILVERGIKALEMI";
            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "SBTBOLGEID";
                Kolon.NotNull = true;
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                // With Precision 4 and no Scale, YILI holds at most four digits, so 9999 fits and
                // 10000 does not.
                Kolon.ColumnName = "YILI";
                Kolon.NotNull = true;
                Kolon.Precision = 4;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "VERGIGRUBU";
                Kolon.NotNull = true;
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "SBTVERGIKALEMIID";
                Kolon.NotNull = true;
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                // MOBILVERGIADI is the only text column. It is nullable and capped at Size 200.
                BelmeRo.Lib.Vt.VtKolonVarChar2 Kolon = new BelmeRo.Lib.Vt.VtKolonVarChar2();
                Kolon.ColumnName = "MOBILVERGIADI";
                Kolon.Size = 200;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                // FIYAT takes two decimal places, as in the money columns of the tahakkuk table.
                Kolon.ColumnName = "FIYAT";
                Kolon.Precision = 18;
                Kolon.Scale = 2;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                // DURUM with Precision 2 allows at most two digits, for example 7 or 42. It may
                // also be left null.
                Kolon.ColumnName = "DURUM";
                Kolon.Precision = 2;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                // SIRA here is nullable and outside the unique index, unlike the tahakkuk table,
                // where SIRA is NotNull and indexed.
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "SIRA";
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                // The unique index spans the first four list positions, so only the full
                // combination must be distinct. Two rows may share the first three values if the
                // fourth differs.
                BelmeRo.Lib.Vt.VtUIndex Index = new BelmeRo.Lib.Vt.VtUIndex();
                Index.Sira = 1;
                Index.Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>
            {
                Tablo.Kolonlar[0],
                Tablo.Kolonlar[1],
                Tablo.Kolonlar[2],
                Tablo.Kolonlar[3],
            };
                Tablo.Indexler.Add(Index);
            }

            {
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 1;
                Kisitlama.TabloKolon = Tablo.IlkKayitKullaniciId;
                Kisitlama.RefTablo = "SERVISKULLANICI";
                Kisitlama.RefKolon = "ID";
                Tablo.Kisitlamalar.Add(Kisitlama);
            }

            {
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 2;
                Kisitlama.TabloKolon = Tablo.SonKayitKullaniciId;
                Kisitlama.RefTablo = "SERVISKULLANICI";
                Kisitlama.RefKolon = "ID";
                Tablo.Kisitlamalar.Add(Kisitlama);
            }

            {
                // Keys 3 and 4 link positions 0 and 3 to SBTBOLGE.ID and SBTVERGIKALEMI.ID.
                // Positions 1 and 2 are indexed but have no reference.
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 3;
                Kisitlama.TabloKolon = Tablo.Kolonlar[0];
                Kisitlama.RefTablo = "SBTBOLGE";
                Kisitlama.RefKolon = "ID";
                Tablo.Kisitlamalar.Add(Kisitlama);
            }

            {
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 4;
                Kisitlama.TabloKolon = Tablo.Kolonlar[3];
                Kisitlama.RefTablo = "SBTVERGIKALEMI";
                Kisitlama.RefKolon = "ID";
                Tablo.Kisitlamalar.Add(Kisitlama);
            }

            // The caller receives the table as the base VtObje type.
            return Tablo;
        }
    }
}
