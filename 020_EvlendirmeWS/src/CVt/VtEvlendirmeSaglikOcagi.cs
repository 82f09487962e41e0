/*
 * Builds the schema description of the EVLENDIRMESAGLIKOCAK table as a VtTable: a required numeric
 * KODU, an optional ADI text, a unique index on KODU and foreign keys from the table's two
 * record-user columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Evlendirme.WS.CVt
{
    /// <summary>
    /// Health centre table read and written by EvlenmeSaglikOcagiCI and pointed at by
    /// EVLENDIRME.EVLENDIRMESAGLIKOCAKID; KODU is the unique key, ADI the name shown in lists.
    /// </summary>
    public class VtEvlendirmeSaglikOcagi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "EVLENDIRMESAGLIKOCAK";
            // Kept in a variable so the unique index below refers to this same column object
            // rather than to a second one with the same name.
            VtKolon Kolon_kodu = new VtKolonNumber
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            table.Kolonlar.Add(Kolon_kodu);
            table.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "ADI",
                Size = 150
            });
            table.Indexler.Add(new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { Kolon_kodu }
            });

            // Sira 1 and 2 number the two constraints; both columns come from VtTable itself and
            // are not added to Kolonlar here.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = table.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            return table;
        }
    }
}
