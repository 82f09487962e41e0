/*
 * Builds the definition of the EBYSEIMZAPARAMETRE table as a VtTable and returns it through the
 * IVtObje method. It has seven VARCHAR2 columns, one NUMBER and one BLOB, all nullable and with no
 * index, plus two foreign keys to SERVISKULLANICI.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEImzaParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable()
            {
                ObjeAd = "EBYSEIMZAPARAMETRE",
            };
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ZAMANDAMGASIURL",
                Size = 50
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ZAMANDAMGASIKULLANICIADI",
                Size = 20
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ZAMANDAMGASIPAROLA",
                Size = 20
            });
            // Only Precision 5 is given, so any scale is whatever VtKolonNumber uses by default.
            tablo.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "ALGORITMA",
                Precision = 5,
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ADRES",
                Size = 250
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "SEHIR",
                Size = 20
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ILCE",
                Size = 30
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ULKE",
                Size = 20
            });
            // No size is set for LOGO, the only BLOB column in this table.
            tablo.Kolonlar.Add(new VtKolonBlob()
            {
                ColumnName = "LOGO",
            });
            // The key columns come from the table object's own IlkKayitKullaniciId and
            // SonKayitKullaniciId properties, not from the Kolonlar added above. Sira numbers the
            // two constraints 1 and 2, the same pair every table definition here adds.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return tablo;
        }
    }
}
