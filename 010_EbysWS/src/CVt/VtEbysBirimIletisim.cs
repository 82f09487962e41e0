/*
 * Describes the EBYSBIRIMILETISIM table as a VtTable. The table has six columns, and DETSISNO and
 * EBYSBIRIMID are the only NOT NULL ones. Two foreign keys link the table to SERVISKULLANICI.ID.
 * Each call to DorlezaVtObje builds a new VtTable.
 */
using BelmeRo.Lib.Vt;
using System.Web;

namespace Ebys.WS.CVt
{ 
    public class VtEbysBirimIletisim : IVtObje
    { 
        public VtObje DorlezaVtObje()
        {
            VtTable data = new VtTable();
            data.ObjeAd = "EBYSBIRIMILETISIM";
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DETSISNO", Precision = 18, NotNull = true });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AKTIFMI", Precision = 18 });
            // Held in a variable and added after EBYSILETISIMTIPIID, so the column order is
            // DETSISNO, EBYSBIRIMID, AKTIFMI, EBYSILETISIMTIPIID, ILETISIMADI, ILETISIM.
            VtKolonVarChar2 kolonIletisimAdi = new VtKolonVarChar2() { ColumnName = "ILETISIMADI", Size = 150 };
            VtKolonVarChar2 kolonIletisim = new VtKolonVarChar2() { ColumnName = "ILETISIM", Size = 500 };
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBYSILETISIMTIPIID", Precision = 18 });
            data.Kolonlar.Add(kolonIletisimAdi);
            data.Kolonlar.Add(kolonIletisim);
            // Both foreign keys use VtTable's IlkKayitKullaniciId and SonKayitKullaniciId members
            // rather than entries from Kolonlar, so neither of their columns is among the six
            // added above. Sira gives the keys the order 1 then 2.
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = data.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = data.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return data;
        }
    }
}
