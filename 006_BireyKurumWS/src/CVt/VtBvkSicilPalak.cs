/*
 * Describes a BVKSICILPLAKA table as a VtTable. It has a required sicil id, a cooperative name, a
 * required numeric first plate part and two text plate parts, plus three foreign keys. The two
 * audit user columns, IlkKayitKullaniciId and SonKayitKullaniciId, are taken from the VtTable
 * object itself and tied to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtBvkSicilPalak : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var tablo = new VtTable
            {
                ObjeAd = "BVKSICILPLAKA"
            };

            var bvkSicilId = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            tablo.Kolonlar.Add(bvkSicilId);
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KOOPERATIFADI", Size = 100 });
            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "PLAKA1", Precision = 3, NotNull = true });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PLAKA2", Size = 5});
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PLAKA3", Size = 20 });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // Constraint 3 links each row to a BVKSICIL record. Because BVKSICILID is also
            // NotNull, a plate row needs a valid sicil id.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = bvkSicilId,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            return tablo;
        }
    }
}
