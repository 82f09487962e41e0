/*
 * Builds the EBYSSEMABIRIM table definition in the same way: two required 16-digit id columns, two
 * optional 18-digit columns, an index on the unit id, and the two SERVISKULLANICI foreign keys
 * taken from VtTable's own columns.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysSemaBirim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var tablo = new VtTable();
            tablo.ObjeAd = "EBYSSEMABIRIM";
            // Kept in a variable because the index below refers to this exact column object.
            var ebysBirimId = new VtKolonNumber() { ColumnName = "EBYSBIRIMID", Precision = 16, NotNull = true };
            tablo.Kolonlar.Add(ebysBirimId);
            var ebysSemaId = new VtKolonNumber() { ColumnName = "EBYSSEMAID", Precision = 16, NotNull = true };
            tablo.Kolonlar.Add(ebysSemaId);
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PARENTID", Precision=18 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SEVIYEKODU", Precision = 18 });
            
            // No Sira is set on this index, unlike the personnel table's, and only EBYSBIRIMID is
            // covered, not EBYSSEMAID.
            tablo.Indexler.Add(new VtUIndex() {  Kolonlar = new List<VtKolon>() { ebysBirimId } });

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return tablo;
        }
    }
}
