/*
 * Describes the BVKBEYANDETAYHASARBEDELI table for DorlezaVtObje, adding ten columns after the key
 * and four foreign keys. Besides the user and BVKBEYAN links shared with the other detail tables,
 * it ties SBTCEZAMADDESIID to SBTCEZAMADDESI.ID.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayHasarBedeli : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "BVKBEYANDETAYHASARBEDELI" };

            t.Id.ColumnName = "BVKBEYANID";
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TUTANAKNO", Size = 50 });
            // The column is held in nm so that the very same object can be added to Kolonlar and
            // also named as TabloKolon of the fourth constraint below.
            VtKolon nm = new VtKolonNumber() { ColumnName = "SBTCEZAMADDESIID", Precision = 18 };
            t.Kolonlar.Add(nm);
            // This table spells the date column ENCUMENTARIHI, while the other detail tables use
            // ENCUMENTARIH, so queries must use the name written here.
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "ENCUMENTARIHI" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ENCUMENNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOSYANO", Size = 20 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PLAKA", Size = 20 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "HASARADRESI", Size = 250 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITSAYISI", Precision = 4 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "HASARTARIHI" });

            VtKisitlamaForeignKey fk = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            fk = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            fk = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = t.Id,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            // Sira 4 continues the numbering after the three constraints shared with the other
            // detail tables.
            fk = new VtKisitlamaForeignKey()
            {
                Sira = 4,
                TabloKolon = nm,
                RefTablo = "SBTCEZAMADDESI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            return t;
        }
    }
}
