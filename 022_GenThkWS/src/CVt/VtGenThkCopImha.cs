/*
 * Describes the GENTHKCOPIMHA table: five required identifying columns, a required TARIH, two
 * optional links and several free data columns. Columns that later take part in indexes or foreign
 * keys are held in local variables, so the same instances can be passed to VtUIndex, VtIndex and
 * VtKisitlamaForeignKey. A unique index spans the five identifying columns and three single-column
 * indexes follow. Seven numbered foreign keys link to SERVISKULLANICI, SBTBOLGE, BVKSICIL,
 * SBTVERGIKALEMI, SBTFIYATGRUBU and BVKBEYAN, and then the VtTable is returned.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace GenThk.WS.CVt
{
    public class VtGenThkCopImha : IVtObje
    {
        
        /// <summary>DorlezaVtObje</summary>
        public VtObje DorlezaVtObje()
        {
            // Unlike the BVKBEYAN detail tables, the Id column keeps its own name here, and
            // BVKBEYANID is an ordinary column.
            var zTablo = new VtTable { ObjeAd = "GENTHKCOPIMHA" };
            var zSbtBolge = new VtKolonNumber { ColumnName = "SBTBOLGEID", Precision = 18, NotNull = true };
            zTablo.Kolonlar.Add(zSbtBolge);
            var zBvkSicil = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            zTablo.Kolonlar.Add(zBvkSicil);
            var zSbtVergiKalemi = new VtKolonNumber { ColumnName = "SBTVERGIKALEMIID", Precision = 18, NotNull = true };
            zTablo.Kolonlar.Add(zSbtVergiKalemi);
            var zYil = new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true };
            zTablo.Kolonlar.Add(zYil);
            var zSira = new VtKolonNumber { ColumnName = "SIRA", Precision = 5, NotNull = true };
            zTablo.Kolonlar.Add(zSira);
            // SBTFIYATGRUBUID and BVKBEYANID carry no NotNull, so a row may leave them empty even
            // though both get foreign keys below.
            var zSbtFiyatGrubu = new VtKolonNumber { ColumnName = "SBTFIYATGRUBUID", Precision = 18 };
            zTablo.Kolonlar.Add(zSbtFiyatGrubu);
            var zBvkBeyanId = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18 };
            zTablo.Kolonlar.Add(zBvkBeyanId);
            var zTarih = new VtKolonDate { ColumnName = "TARIH", NotNull = true };
            zTablo.Kolonlar.Add(zTarih);
            // SAAT and DAKIKA have Precision 2, which allows values up to 99; nothing here limits
            // them to a clock range.
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SAAT", Precision = 2 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "DAKIKA", Precision = 2 });
            zTablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PLAKANO", Size = 20 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MIKTAR", Precision = 18, Scale = 2 });
            zTablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SOFORADI", Size = 50 });

            // The unique key is SBTBOLGEID, BVKSICILID, SBTVERGIKALEMIID, YILI, SIRA in that
            // order. Two rows with the same first four values and SIRA 1 and 2 are both allowed,
            // but a second row with SIRA 1 is rejected.
            var zUIndex1 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { zSbtBolge, zBvkSicil, zSbtVergiKalemi, zYil, zSira } };
            zTablo.Indexler.Add(zUIndex1);
            // VtIndex numbers its Sira separately from the unique index and starts again at 1.
            // SBTBOLGEID has no single-column index of its own, but it is the leading column of
            // the unique index.
            var zIndex2 = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { zBvkSicil } };
            zTablo.Indexler.Add(zIndex2);
            var zIndex3 = new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { zSbtVergiKalemi } };
            zTablo.Indexler.Add(zIndex3);
            var zIndex4 = new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { zTarih } };
            zTablo.Indexler.Add(zIndex4);

            // The foreign keys are numbered 1 to 7 in the order they are added.
            var zIlkKayitKullaniciFk = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = zTablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zIlkKayitKullaniciFk);

            var zSonKayitKullaniciFk = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = zTablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zSonKayitKullaniciFk);

            var zSbtBolgeFk = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = zSbtBolge, RefTablo = "SBTBOLGE", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zSbtBolgeFk);

            var zBvkSicilFk = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = zBvkSicil, RefTablo = "BVKSICIL", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zBvkSicilFk);

            var zSbtVergiKalemiFk = new VtKisitlamaForeignKey { Sira = 5, TabloKolon = zSbtVergiKalemi, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zSbtVergiKalemiFk);

            var zSbtFiyatGrubuFk = new VtKisitlamaForeignKey { Sira = 6, TabloKolon = zSbtFiyatGrubu, RefTablo = "SBTFIYATGRUBU", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zSbtFiyatGrubuFk);

            var zBvkBeyanFk = new VtKisitlamaForeignKey { Sira = 7, TabloKolon = zBvkBeyanId, RefTablo = "BVKBEYAN", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zBvkBeyanFk);

            return zTablo;
        }

    }
}
