/*
 * Describes the EVLENDIRMEPARAMETRELER table as a VtTable that the caller receives through
 * IVtObje. It has seventeen scalar columns and eight blob columns. Two foreign keys link the
 * first-record and last-record user columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CVt
{
    /// <summary>
    /// Implements IVtObje, so callers get the table definition only through DorlezaVtObje.
    /// </summary>
    public class VtEvlendirmeParametre : IVtObje
    {
        /// <summary>
        /// Builds a new definition on each call, so the VtTable it returns is not shared between
        /// callers.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // None of these columns sets NotNull, and no index is declared, so every listed column
            // may stay empty.
            VtTable tablo = new VtTable()
            {
                ObjeAd = "EVLENDIRMEPARAMETRELER",

                // KOLONLAR
                Kolonlar = {
                    new VtKolonVarChar2() { ColumnName = "KURUMADI", Size = 120 },
                    new VtKolonNumber() { ColumnName = "KURUMIL", Precision = 10 },
                    new VtKolonNumber() { ColumnName = "KURUMILCE", Precision = 10 },
                    new VtKolonNumber() { ColumnName = "BIRIMID", Precision = 11 },
                    new VtKolonVarChar2() { ColumnName = "DEFTER", Size = 10 },
                    new VtKolonNumber() { ColumnName = "DUZENLEYENMEMUR", Precision = 11 },
                    new VtKolonNumber() { ColumnName = "ONAYLAYANMEMUR", Precision = 11 },
                    new VtKolonNumber() { ColumnName = "VERILISNEDEN", Precision = 2 },
                    new VtKolonNumber() { ColumnName = "YERTUR", Precision = 2 },
                    new VtKolonNumber() { ColumnName = "EVLENMETUR", Precision = 2 },
                    new VtKolonNumber() { ColumnName = "UYRUK", Precision = 10 },
                    new VtKolonNumber() { ColumnName = "DINI", Precision = 2 },
                    new VtKolonNumber() { ColumnName = "MALREJIMI", Precision = 2 },
                    new VtKolonVarChar2() { ColumnName = "ISLEMYAPANNUFUSMUDURLUGU", Size = 250 },
                    new VtKolonNumber() { ColumnName = "EVLENENSAYISINIGOSTERME", Precision = 2 },
                    new VtKolonNumber() { ColumnName = "RANDEVUGUNSAYI", Precision = 10 },
                    new VtKolonNumber() { ColumnName = "EVLENDIRMESAGLIKOCAKID", Precision = 11 },

                    new VtKolonBlob() { ColumnName = "MERNISFORM"},
                    new VtKolonBlob() { ColumnName = "CUZDANSAYFA1"},
                    new VtKolonBlob() { ColumnName = "CUZDANSAYFA2"},
                    new VtKolonBlob() { ColumnName = "CUZDANSAYFA3"},
                    new VtKolonBlob() { ColumnName = "SOYADIDILEKCE"},
                    new VtKolonBlob() { ColumnName = "EHLIYETON"},
                    new VtKolonBlob() { ColumnName = "EHLIYETARKA"},
                    new VtKolonBlob() { ColumnName = "EVLENMEKUTUGU"},
                },
            };

            // The constraints are added after the initializer because they read tablo's own
            // user-id columns, and tablo cannot be referenced inside its own object initializer.
            // These columns come from VtTable itself rather than from Kolonlar.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI", RefKolon = "ID"});

            // Sira 2 orders this key after the first-record key above.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI", RefKolon = "ID"});

            // The caller gets the definition with all columns and both constraints already
            // attached.
            return tablo;
        }

    }
}
