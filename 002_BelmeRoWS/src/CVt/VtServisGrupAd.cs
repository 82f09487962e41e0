/*
 * Builds a VtTable description of SERVISGRUPAD with a required AD text column of size 100 and an
 * optional ACIKLAMA column of size 200. Two foreign keys point the table's own IlkKayitKullaniciId
 * and SonKayitKullaniciId columns at SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace BelmeRo.WS.CVt
{
    public class VtServisGrupAd : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable()
            {
                ObjeAd = "SERVISGRUPAD"
            };
            VtKolonVarChar2 columnAd = new VtKolonVarChar2()
            {
                ColumnName = "AD",
                Size = 100,
                NotNull = true
            };
            // Only AD is kept in a local, but nothing later reuses it; ACIKLAMA is added inline.
            vtTable.Kolonlar.Add(columnAd);
            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ACIKLAMA",
                Size = 200
            });
            // The key columns come from vtTable's own IlkKayitKullaniciId and SonKayitKullaniciId,
            // not from the columns added above.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // Sira 2 keeps this constraint's order value distinct from the first key's Sira 1.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return vtTable;
        }
    }
}
