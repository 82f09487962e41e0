/*
 * Builds the EBYSKURUM table as a VtTable. It has seventeen columns, and DETSISNO is the only NOT
 * NULL one. A VtUIndex covers ADI, and two foreign keys go to SERVISKULLANICI.ID. kolonAdi is held
 * in a variable so that the same VtKolon instance can be both added to Kolonlar and listed in the
 * index.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
using System.Web;

namespace Ebys.WS.CVt
{ 
    public class VtEbysKurum : IVtObje
    { 
        public VtObje DorlezaVtObje()
        {
            VtTable data = new VtTable();
            data.ObjeAd = "EBYSKURUM";
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DETSISNO", Precision = 18, NotNull=true });
            // The index below refers to this object and not to the column name. Renaming
            // ColumnName here therefore also changes the column the index covers.
            VtKolonVarChar2 kolonAdi = new VtKolonVarChar2() { ColumnName = "ADI", Size = 250};
            data.Kolonlar.Add(kolonAdi);
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "USTBASLIK", Size = 100 });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KURUMILILCE", Size = 100 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TIP", Precision = 2 });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BABAADI", Size = 100 });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ANAADI", Size = 100 });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOGUMYERI", Size = 100 });
            // DOGUMTARIHI is the only VtKolonDate column in these tables.
            data.Kolonlar.Add(new VtKolonDate() { ColumnName = "DOGUMTARIHI" });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGINO", Size = 50 });
            // TELEFON1, TELEFON2 and FAXS are capped at 13 characters. A 14-character value such
            // as one with a leading plus, a country code and eleven more digits needs Size raised
            // on each of them. EPOSTA is capped at 30.
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TELEFON1", Size = 13});
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TELEFON2", Size = 13});
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "FAXS", Size = 13});
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EPOSTA", Size = 30});
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADRES", Size = 500});
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AKTIF", Precision = 2});
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KEPADRES1", Size = 100});
            // Sira 1 is the only index on this table. Its Kolonlar list holds only kolonAdi, so
            // the index is on ADI alone.
            data.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolonAdi } });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = data.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = data.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return data;
        }
    }
}
