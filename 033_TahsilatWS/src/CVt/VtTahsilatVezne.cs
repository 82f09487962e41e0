/*
 * Builds and returns the TAHSVEZNE table as a VtTable. It has one NotNull KODU number, text fields
 * for name, password, receipt series and printer names, and a long run of single-digit numeric
 * settings and permission columns. A VtUIndex on KODU and two foreign keys from the record user
 * columns to SERVISKULLANICI.ID follow. Each call of DorlezaVtObje creates a new object and
 * nothing is kept on the instance. Column order in Kolonlar follows the order of the Add calls.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatVezne : IVtObje
    {

        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable Tablo = new VtTable();
            Tablo.ObjeAd = "TAHSVEZNE";

            // KODU is kept in a variable because the same column object is reused in the index
            // list at the end. It is the only column in this table marked NotNull.
            VtKolon kolonKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            Tablo.Kolonlar.Add(kolonKodu);

            Tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 50 });
            Tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SIFRE", Size = 250 });
            Tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MAKBUZSERI", Size = 10 });
            // SONMAKBUZNO has Precision 18 like KODU. The four MAKBUZ count and spacing columns
            // after it allow four digits, so at most 9999.
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SONMAKBUZNO", Precision = 18 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "VEZNEAYARLARINIKULLAN", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZNOSU", Precision = 4 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZSATIRSAYISI", Precision = 4 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZUSTBOSLUKSAYISI", Precision = 4 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZALTBOSLUKSAYISI", Precision = 4 });
            Tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MAKBUZYAZICIADI", Size = 100 });
            Tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IRSALIYEYAZICIADI", Size = 100 });
            // Every column from here to VEZNEPASIFMI except ODEMETARIHIMAXGUNDEGISTIRME has
            // Precision 1, one digit each. None of them sets NotNull or a Default, so a row can
            // leave them empty.
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "KISMIODEMEALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "EMLAKALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SUALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "CTVALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "REKLAMALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "GENTHKALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "KIRAALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YATKATILIMALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "ARACCALISMARUHSATIALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "HALRUSUMALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "EMANETALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "BASKAGUNETAHSILATYAPARMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "GECIKMEDUZELTMEYAPABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "NORMALBORCALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "HACIZBORCALABILIRMI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILINORMALODEME", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILIPOSTACEKI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILIELMAKBUZU", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILIMAHSUP", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILIICRAMAHSUP", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILIKREDIKARTI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILIYEVMIYE", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKILIBANKA", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZILKODEMESEKLINDEKAL", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "ODEMEONCELIKSEKLI", Precision = 1 });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SONODEMESEKLISABITMI", Precision = 1 });
            // This is the only column here with a Default. The string "0" is given for a
            // three-digit number, so values reach at most 999.
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "ODEMETARIHIMAXGUNDEGISTIRME", Precision = 3, Default = "0" });
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "VEZNEPASIFMI", Precision = 1 });

            // The index covers KODU alone, unlike the PARENTID plus KODU pair used for
            // TAHSKASATANITIMI.
            VtIndexObject index = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolonKodu } };
            Tablo.Indexler.Add(index);

            // Both foreign keys use the IlkKayitKullaniciId and SonKayitKullaniciId columns
            // supplied by VtTable, numbered Sira 1 and 2, and both point at SERVISKULLANICI.ID.
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
                {
                    Sira = 1,
                    TabloKolon = Tablo.IlkKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID",
                });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = Tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            return Tablo;
        }

        #endregion
    }
}
