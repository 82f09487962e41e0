/*
 * Builds the EBYSKURUMILETISIM table definition with two NOT NULL id columns, two nullable numeric
 * columns and two text columns. It adds the two SERVISKULLANICI foreign keys and no indexes.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysKurumIletisim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable()
            {
                ObjeAd = "EBYSKURUMILETISIM",
            };
            var detSisNo = new VtKolonNumber()
            {
                ColumnName = "DETSISNO",
                Precision = 18,
                NotNull = true
            };
            tablo.Kolonlar.Add(detSisNo);
            var ebysKurumId = new VtKolonNumber()
            {
                ColumnName = "EBYSKURUMID",
                Precision = 18,
                NotNull = true
            };
            tablo.Kolonlar.Add(ebysKurumId);
            // AKTIFMI and EBYSILETISIMTIPIID are nullable, unlike the two id columns above.
            tablo.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "AKTIFMI",
                Precision = 18,
            });
            // These two columns are built here but added only after EBYSILETISIMTIPIID. The
            // Kolonlar list therefore follows the Add calls: DETSISNO, EBYSKURUMID, AKTIFMI,
            // EBYSILETISIMTIPIID, ILETISIMADI, ILETISIM.
            var iletisimAdi=new VtKolonVarChar2()
            {
                ColumnName = "ILETISIMADI",
                Size = 150
            };
           var iletisim= new VtKolonVarChar2()
            {
                ColumnName = "ILETISIM",
                Size = 500
            };
            tablo.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "EBYSILETISIMTIPIID",
                Precision = 18,
            });
            tablo.Kolonlar.Add(iletisimAdi);
            tablo.Kolonlar.Add(iletisim);
            // The foreign-key columns come from the table object itself, with Sira 1 and 2 as in
            // the other definitions.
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
