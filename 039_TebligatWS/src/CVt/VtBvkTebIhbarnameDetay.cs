/*
 * Builds the schema of the BVKTEBIHBARNAMEDETAY table as a VtTable, with its columns, indexes and
 * foreign keys. Indexes and keys refer to columns by position in Kolonlar, so the order of the
 * column Add calls is part of the definition.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebIhbarnameDetay : IVtObje
    {
        /// <summary>
        /// A new VtTable is built on every call; nothing is cached between calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var vt = new VtTable();
            vt.ObjeAd = "BVKTEBIHBARNAMEDETAY";

            // Positions 0 to 4 are used below by indexes and keys, so inserting a column before
            // them would shift those references.
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKTEBIHBARNAMEBASLIKID", Precision = 18, NotNull = true });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DETAYSIRA", Precision = 6, NotNull = true });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18, NotNull = true });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DOSYANO", Precision = 18, Scale = 0 });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IPTALDURUMU", Precision = 1, Scale = 0 });

            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAHAKKUKNO", Precision = 18 });
            // Precision 18 with Scale 2 keeps two decimal places for these amounts.
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BORCTUTAR", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BORCKDV", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BORCTOPLAM", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BORCGECIKME", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            vt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YILTAKSIT", Size = 50 });
            vt.Kolonlar.Add(new VtKolonDate() { ColumnName = "VADETARIHI" });
            vt.Kolonlar.Add(new VtKolonDate() { ColumnName = "TAHAKKUKTARIHI" });

            // Header id plus DETAYSIRA form a unique pair, so a sequence number can appear only
            // once per header.
            vt.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon>() { vt.Kolonlar[0], vt.Kolonlar[1] } });
            // These plain indexes cover BVKTAHAKKUKDETAYID, DOSYANO and IPTALDURUMU.
            vt.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon>() { vt.Kolonlar[2] } });
            vt.Indexler.Add(new VtIndex() { Sira = 2, Kolonlar = new System.Collections.Generic.List<VtKolon>() { vt.Kolonlar[3] } });
            vt.Indexler.Add(new VtIndex() { Sira = 3, Kolonlar = new System.Collections.Generic.List<VtKolon>() { vt.Kolonlar[4] } });

            // The first two keys link the table's user id columns to SERVISKULLANICI.ID.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = vt.Kolonlar[0], RefTablo = "BVKTEBIHBARNAMEBASLIK", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = vt.Kolonlar[2], RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" });
            return vt;
        }

    }
}
