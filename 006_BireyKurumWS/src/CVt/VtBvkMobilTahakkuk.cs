/*
 * Describes the BVKMOBILTAHAKKUK table as a VtTable returned through the IVtObje interface: ten
 * numeric columns, one unique index and five foreign keys. DorlezaVtObje builds a new table object
 * on each call and fills Kolonlar in a fixed order. It then builds the index and constraints by
 * reading columns back out of Kolonlar by position, so the column blocks must run before the index
 * and key blocks. Nothing is stored on the class; the returned object is the only output.
 */
using System.Collections.Generic;

namespace BireyKurum.WS.CVt
{
    public class VtBvkMobilTahakkuk : BelmeRo.Lib.Vt.IVtObje
    {
        /// <summary>
        /// Each call allocates its own table, so two callers never share or mutate the same
        /// definition.
        /// </summary>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable Tablo = new BelmeRo.Lib.Vt.VtTable();

            Tablo.ObjeAd = "BVKMOBILTAHAKKUK";
            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                // The four NotNull identifier columns come first because the unique index and
                // foreign keys below are attached to them.
                Kolon.ColumnName = "BVKMOBILBEYANID";
                Kolon.NotNull = true;
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "SIRA";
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
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "BVKTAHAKKUKDETAYID";
                Kolon.NotNull = true;
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                // The money columns FIYATI, TUTAR, KDV and TOPLAM use Precision 18 with Scale 2:
                // up to 16 digits before the decimal point and 2 after, so 1234.567 would be held
                // as 1234.57 under the usual rounding of such columns.
                Kolon.ColumnName = "FIYATI";
                Kolon.Precision = 18;
                Kolon.Scale = 2;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                // CARPAN and BOLEN set no Scale and no NotNull, so unlike the money columns they
                // take whole numbers and may be left empty.
                Kolon.ColumnName = "CARPAN";
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "BOLEN";
                Kolon.Precision = 18;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "TUTAR";
                Kolon.Precision = 18;
                Kolon.Scale = 2;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "KDV";
                Kolon.Precision = 18;
                Kolon.Scale = 2;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                BelmeRo.Lib.Vt.VtKolonNumber Kolon = new BelmeRo.Lib.Vt.VtKolonNumber();
                Kolon.ColumnName = "TOPLAM";
                Kolon.Precision = 18;
                Kolon.Scale = 2;
                Tablo.Kolonlar.Add(Kolon);
            }

            {
                // The unique index picks its columns by list position, not by name. Adding,
                // removing or reordering a column block above shifts which columns it covers.
                BelmeRo.Lib.Vt.VtUIndex Index = new BelmeRo.Lib.Vt.VtUIndex();
                Index.Sira = 1;
                Index.Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>
            {
                Tablo.Kolonlar[0],
                Tablo.Kolonlar[1],
            };
                Tablo.Indexler.Add(Index);
            }

            {
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 1;
                // Keys 1 and 2 use IlkKayitKullaniciId and SonKayitKullaniciId, which VtTable
                // supplies rather than this method adding them to Kolonlar. Both point at
                // SERVISKULLANICI.ID.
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
                // Keys 3 to 5 take Kolonlar positions 0, 2 and 3 and point them at the ID of
                // BVKMOBILBEYAN, SBTVERGIKALEMI and BVKTAHAKKUKDETAY. Position 1 gets no key.
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 3;
                Kisitlama.TabloKolon = Tablo.Kolonlar[0];
                Kisitlama.RefTablo = "BVKMOBILBEYAN";
                Kisitlama.RefKolon = "ID";
                Tablo.Kisitlamalar.Add(Kisitlama);
            }

            {
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 4;
                Kisitlama.TabloKolon = Tablo.Kolonlar[2];
                Kisitlama.RefTablo = "SBTVERGIKALEMI";
                Kisitlama.RefKolon = "ID";
                Tablo.Kisitlamalar.Add(Kisitlama);
            }

            {
                BelmeRo.Lib.Vt.VtKisitlamaForeignKey Kisitlama = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey();
                Kisitlama.Sira = 5;
                Kisitlama.TabloKolon = Tablo.Kolonlar[3];
                Kisitlama.RefTablo = "BVKTAHAKKUKDETAY";
                Kisitlama.RefKolon = "ID";
                Tablo.Kisitlamalar.Add(Kisitlama);
            }

            // Returned as the base VtObje type the interface requires. The caller sees no
            // table-specific members without a cast.
            return Tablo;
        }
    }
}
