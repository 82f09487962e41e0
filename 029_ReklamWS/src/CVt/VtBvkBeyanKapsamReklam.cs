/*
 * Builds the VtTable definition for BVKBEYANKAPSAMREKLAM and returns it from DorlezaVtObje. It
 * holds number, date, text and blob columns, one unique index and five foreign keys. Unlike a
 * table that renames its Id, this one keeps Id and adds BVKBEYANID as a separate required column.
 * Several rows can therefore point to the same BVKBEYAN row, and the unique index on BVKBEYANID
 * with REKLAMSIRA keeps those rows apart.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtBvkBeyanKapsamReklam: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTabloBvkBeyanKapsamReklam = new VtTable() { ObjeAd = "BVKBEYANKAPSAMREKLAM" };
            // The four key columns are kept in local variables so that the index and the
            // constraints below use these same column objects rather than newly built ones.
            VtKolon vtKolonBvkBeyanKapsamReklam_BvkBeyanId = new VtKolonNumber() { ColumnName = "BVKBEYANID", Precision = 18, NotNull = true };
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(vtKolonBvkBeyanKapsamReklam_BvkBeyanId);
            // Both this column and BVKBEYANID are NotNull, so each part of the unique index below
            // always has a value.
            VtKolon vtKolonBvkBeyanKapsamReklam_ReklamSira = new VtKolonNumber() { ColumnName = "REKLAMSIRA", Precision = 6, NotNull = true };
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(vtKolonBvkBeyanKapsamReklam_ReklamSira);
            VtKolon vtKolonBvkBeyanKapsamReklam_SbtFiyatGrubuId = new VtKolonNumber() { ColumnName = "SBTFIYATGRUBUID", Precision = 18 };
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(vtKolonBvkBeyanKapsamReklam_SbtFiyatGrubuId);
            VtKolon vtKolonBvkBeyanKapsamReklam_SbtVergiKalemiId = new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 };
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(vtKolonBvkBeyanKapsamReklam_SbtVergiKalemiId);
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            // Precision 18 with Scale 2 gives two digits after the decimal point and up to sixteen
            // before it; the area-type columns below use the same shape.
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBAT1", Precision = 18, Scale = 2 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBAT2", Precision = 18, Scale = 2 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HESAPLANANALAN", Precision = 18, Scale = 2 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YUVARLAMA", Precision = 18, Scale = 2 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MUAFALAN", Precision = 18, Scale = 2 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "REKLAMALANI", Precision = 18, Scale = 2 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YON", Precision = 5 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ADET", Precision = 5 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TOPLAMALAN", Precision = 18, Scale = 2 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonDate() { ColumnName = "BEYANTARIHI" });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonDate() { ColumnName = "BASLAMATARIHI" });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonDate() { ColumnName = "ASILISTARIHI" });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonDate() { ColumnName = "BITISTARIHI" });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BITISNEDENI", Size = 250 });
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonBlob() { ColumnName = "REKLAMGORUNTUSU" });
            // The one-digit MOBILREKLAM has the default "0", so a row inserted without it gets 0.
            vtTabloBvkBeyanKapsamReklam.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MOBILREKLAM", Precision = 1, Default = "0" });
            // The pair BVKBEYANID and REKLAMSIRA must be unique. One BVKBEYAN row can have rows
            // with REKLAMSIRA 1, 2 and 3, but not two rows with REKLAMSIRA 1.
            vtTabloBvkBeyanKapsamReklam.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { vtKolonBvkBeyanKapsamReklam_BvkBeyanId, vtKolonBvkBeyanKapsamReklam_ReklamSira } });
            vtTabloBvkBeyanKapsamReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtTabloBvkBeyanKapsamReklam.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTabloBvkBeyanKapsamReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtTabloBvkBeyanKapsamReklam.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Here the BVKBEYAN reference sits on the separate BVKBEYANID column, not on Id. Sira
            // continues at 3 after the two user keys.
            vtTabloBvkBeyanKapsamReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = vtKolonBvkBeyanKapsamReklam_BvkBeyanId, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            // SBTFIYATGRUBUID and SBTVERGIKALEMIID are not NotNull, so these two references may be
            // left empty.
            vtTabloBvkBeyanKapsamReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = vtKolonBvkBeyanKapsamReklam_SbtFiyatGrubuId, RefTablo = "SBTFIYATGRUBU", RefKolon = "ID" });
            vtTabloBvkBeyanKapsamReklam.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 5, TabloKolon = vtKolonBvkBeyanKapsamReklam_SbtVergiKalemiId, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });
            return vtTabloBvkBeyanKapsamReklam;
        }
    }
}
