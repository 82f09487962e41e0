/*
 * Describes the table BVKKESKAPSAMREKLAM, whose rows each belong to a BVKKESDETAYREKLAM row
 * through BVKKESDETAYREKLAMID and carry sizes, areas, dates and an image. DorlezaVtObje builds the
 * column list, one VtUIndex over the parent id and REKLAMSIRA, and five foreign keys, and returns
 * a new VtTable on each call. The four columns needed by the index or the constraints are kept in
 * CKOLON_1 to CKOLON_4 so the same objects can be reused.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtBvkKesKapsamReklam : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable();
            vtTable.ObjeAd = "BVKKESKAPSAMREKLAM";
            // Both the parent link and REKLAMSIRA are NotNull, so every row names its parent and
            // its position. Precision 6 allows sequence values up to 999999.
            VtKolon CKOLON_1 = new VtKolonNumber { ColumnName = "BVKKESDETAYREKLAMID", Precision = 18, NotNull = true }; vtTable.Kolonlar.Add(CKOLON_1);
            VtKolon CKOLON_2 = new VtKolonNumber { ColumnName = "REKLAMSIRA", Precision = 6, NotNull = true }; vtTable.Kolonlar.Add(CKOLON_2);
            VtKolon CKOLON_3 = new VtKolonNumber { ColumnName = "SBTFIYATGRUBUID", Precision = 18 }; vtTable.Kolonlar.Add(CKOLON_3);
            VtKolon CKOLON_4 = new VtKolonNumber { ColumnName = "SBTVERGIKALEMIID", Precision = 18 }; vtTable.Kolonlar.Add(CKOLON_4);
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
            // Size and area columns use Precision 18 with Scale 2, which gives up to 16 digits
            // before the decimal point and 2 after. For example, 12.5 and 3.25 fit as they are,
            // but a value with a third decimal place does not.
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBAT1", Precision = 18, Scale = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBAT2", Precision = 18, Scale = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "HESAPLANANALAN", Precision = 18, Scale = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "YUVARLAMA", Precision = 18, Scale = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "MUAFALAN", Precision = 18, Scale = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "REKLAMALANI", Precision = 18, Scale = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "YON", Precision = 5 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "ADET", Precision = 5 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAMALAN", Precision = 18, Scale = 2 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "BEYANTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "BASLAMATARIHI" });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "ASILISTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "BITISTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BITISNEDENI", Size = 250 });
            vtTable.Kolonlar.Add(new VtKolonBlob { ColumnName = "REKLAMGORUNTUSU" });
            // The default is given as the text "0", so a row inserted without MOBILREKLAM gets 0
            // in this one-digit column.
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "MOBILREKLAM", Precision = 1, Default = "0" });
            // The index lists CKOLON_1 before CKOLON_2, so it pairs each parent id with its
            // REKLAMSIRA value.
            vtTable.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { CKOLON_1, CKOLON_2 } });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Links each row to its parent in the table that VtBvkKesDetayReklam defines. The
            // price group and tax item keys that follow point at nullable columns, so those two
            // links may be left empty.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = CKOLON_1, RefTablo = "BVKKESDETAYREKLAM", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = CKOLON_3, RefTablo = "SBTFIYATGRUBU", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = CKOLON_4, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });
            return vtTable;
        }
    }
}
