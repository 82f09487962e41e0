/*
 * Builds and returns, through the IVtObje method DorlezaVtObje, an in-memory description of the
 * GENTHKHASARBEDELI table: its ordered column list, one VtUIndex over the four required number
 * columns, and three foreign-key constraints. Each call creates a new VtTable. Column objects that
 * the index or a constraint must point to are first kept in variables, so that the same instances
 * are reused.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtGenThkHasarBedeli : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var oVtTable = new VtTable();
            oVtTable.ObjeAd = "GENTHKHASARBEDELI";


            // The first four columns are the only ones marked NotNull, and they are exactly the
            // ones the index below covers; go by ColumnName here, since pVtKolonAktif holds
            // SBTBOLGEID and oVtKolonSicilId holds YILI.
            VtKolon pVtKolonAktif = new VtKolonNumber { ColumnName = "SBTBOLGEID", Precision = 18, NotNull = true };
            oVtTable.Kolonlar.Add(pVtKolonAktif);
            VtKolon oVtKolonFirmaId = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            oVtTable.Kolonlar.Add(oVtKolonFirmaId);
            VtKolon oVtKolonVeriKaynagiId = new VtKolonNumber { ColumnName = "SICILBEYANSIRA", Precision = 18, NotNull = true };
            oVtTable.Kolonlar.Add(oVtKolonVeriKaynagiId);
            VtKolon oVtKolonSicilId = new VtKolonNumber { ColumnName = "YILI", Precision = 18, NotNull = true };
            oVtTable.Kolonlar.Add(oVtKolonSicilId);
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TUTANAKNO", Size = 50 });
            // Kept in a variable because the foreign key with Sira 3 targets this exact column
            // object; unlike the first four columns, it may be null.
            VtKolon oVtKolonCezaMaddeId = new VtKolonNumber { ColumnName = "SBTCEZAMADDESIID", Precision = 18};
            oVtTable.Kolonlar.Add(oVtKolonCezaMaddeId);
            VtKolon oVtKolonAgBolumId = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };
            oVtTable.Kolonlar.Add(oVtKolonAgBolumId);
            VtKolon oVtKolonBeyanGiris = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18 };
            oVtTable.Kolonlar.Add(oVtKolonBeyanGiris);
            oVtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "ENCUMENTARIHI" });
            oVtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "TEBLIGTARIHI" });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "ENCUMENNO", Precision = 18 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DOSYANO", Size = 20 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TEBLIGEDILDIMI", Precision = 1 });

            oVtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "BEYANTARIHI" });
            oVtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "KABULTARIHI" });
            oVtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "HASARTARIHI" });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PLAKA", Size = 20 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HASARADRESI", Size = 250 });
            // Precision 18 with Scale 2 keeps two decimal places and leaves 16 digits before the
            // point, so a value such as 1234.56 fits.
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "MATRAH", Precision = 18, Scale =2 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKSITSAYISI", Precision = 4 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "BEYANSEKLI", Precision = 4 });

            // Index columns follow key order SBTBOLGEID, BVKSICILID, SICILBEYANSIRA, YILI, and are
            // the same objects already added to Kolonlar.
            VtUIndex oVtIndex = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>(new[] { pVtKolonAktif, oVtKolonFirmaId, oVtKolonVeriKaynagiId, oVtKolonSicilId }) };
            oVtTable.Indexler.Add(oVtIndex);

            // The first two constraints use the table object's own IlkKayitKullaniciId and
            // SonKayitKullaniciId columns, which this method never adds itself, and both point at
            // SERVISKULLANICI.ID; Sira numbers the constraints 1 to 3.
            VtKisitlama kstIlkKayitKullanici = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = oVtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstIlkKayitKullanici);
            VtKisitlama kstKayitDegistirenKullanici = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = oVtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstKayitDegistirenKullanici);
            VtKisitlama kstCezaMadde = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = oVtKolonCezaMaddeId, RefTablo = "SBTCEZAMADDESI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstCezaMadde);


            return oVtTable;
        }
    }
}
