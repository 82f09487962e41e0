/*
 * Describes the building-parcel, street and street-detail tables. Each DorlezaVtObje builds a
 * VtTable, adds its columns and indexes, then adds numbered VtKisitlamaForeignKey constraints.
 * Every table first links the IlkKayitKullaniciId and SonKayitKullaniciId columns that VtTable
 * itself provides to SERVISKULLANICI.ID, as Sira 1 and 2. It then links its own columns to other
 * tables from Sira 3 onward. NUMCADDEDETAY references NUMCADDE, so the NUMCADDE definition is the
 * one that detail rows point at.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Numarataj.WS.CVt
{
    public class VtNumBinaParsel : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable
            {
                ObjeAd = "NUMBINAPARSEL",
            };
            // YILI is the only required column here, with precision 4.
            VtKolon KolonYILI = new VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true }; t.Kolonlar.Add(KolonYILI);
            // NUMBINAID is kept in a local so the third foreign key can point at this exact column
            // object.
            VtKolon KolonNUMBINAID = new VtKolonNumber() { ColumnName = "NUMBINAID", Precision = 18 }; t.Kolonlar.Add(KolonNUMBINAID);
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ADA", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PARSEL", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PAFTA", Size = 50 });
            // The two user foreign keys use columns that VtTable defines, not ones added in this
            // method.
            VtKisitlama vk1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }; t.Kisitlamalar.Add(vk1);
            VtKisitlama vk2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }; t.Kisitlamalar.Add(vk2);
            // Sira 3 follows the two user keys and links NUMBINAID to NUMBINA.ID.
            VtKisitlama vkNUMBINAID = new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = KolonNUMBINAID, RefTablo = "NUMBINA", RefKolon = "ID" }; t.Kisitlamalar.Add(vkNUMBINAID);
            return t;
        }
    }


    /// <summary>
    /// Join table pairing a NUMCADDE row with a NUMCSBM row.
    /// </summary>
    public class VtNumCaddeDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable
            {
                ObjeAd = "NUMCADDEDETAY",
            };
            // Both reference columns are NotNull, so every detail row must name a street and a
            // NUMCSBM row.
            VtKolon VtNUMCADDEID = new VtKolonNumber() { ColumnName = "NUMCADDEID", Precision = 18, NotNull = true }; t.Kolonlar.Add(VtNUMCADDEID);
            VtKolon VtNUMCSBMID = new VtKolonNumber() { ColumnName = "NUMCSBMID", Precision = 18, NotNull = true }; t.Kolonlar.Add(VtNUMCSBMID);
            // A single VtUIndex spans both columns together, in the order NUMCADDEID then
            // NUMCSBMID.
            VtUIndex vUIndex = new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { VtNUMCADDEID, VtNUMCSBMID } }; t.Indexler.Add(vUIndex);
            VtKisitlama vk1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }; t.Kisitlamalar.Add(vk1);
            VtKisitlama vk2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }; t.Kisitlamalar.Add(vk2);
            // Sira 3 and 4 continue the numbering after the two user keys, one constraint per
            // reference column.
            VtKisitlama vkCADDEREFID = new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = VtNUMCADDEID, RefTablo = "NUMCADDE", RefKolon = "ID" }; t.Kisitlamalar.Add(vkCADDEREFID);
            VtKisitlama vkCSBMREFID = new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = VtNUMCSBMID, RefTablo = "NUMCSBM", RefKolon = "ID" }; t.Kisitlamalar.Add(vkCSBMREFID);
            return t;
        }
    }

    public class VtNumCadde : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable
            {
                ObjeAd = "NUMCADDE",
            };
            // KODU is required and kept in a local for the VtUIndex below.
            VtKolon VtKODU = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true }; t.Kolonlar.Add(VtKODU);
            VtKolon VtADI = new VtKolonVarChar2() { ColumnName = "ADI", Size = 200 }; t.Kolonlar.Add(VtADI);
            // KODU gets a VtUIndex and ADI gets a plain VtIndex. Both use Sira 1 and are added to
            // the same Indexler list in this order.
            VtUIndex vUIndex = new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { VtKODU } }; t.Indexler.Add(vUIndex);
            VtIndex vIndex = new VtIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { VtADI } }; t.Indexler.Add(vIndex);
            VtKisitlama vk1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }; t.Kisitlamalar.Add(vk1);
            VtKisitlama vk2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }; t.Kisitlamalar.Add(vk2);
            return t;
        }
    }
}
