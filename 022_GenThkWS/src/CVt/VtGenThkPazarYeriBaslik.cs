/*
 * Builds and returns a new VtTable whose ObjeAd is GENTHKPAZARYERITANBASLIK. It has a required
 * KODU number column, three optional columns, a VtUIndex on KODU alone, and the two
 * SERVISKULLANICI foreign keys.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtGenThkPazarYeriBaslik : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var oVtTable = new VtTable();
            oVtTable.ObjeAd = "GENTHKPAZARYERITANBASLIK";
            VtKolon pVtKolonKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            oVtTable.Kolonlar.Add(pVtKolonKodu);
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAHAKKUKSEKLI", Precision = 18 });
            // PAZARYERISAYISI is declared as a VarChar2 of Size 50, not as a number column.
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PAZARYERISAYISI", Size = 50 });


            // Unlike the index in the other tables, this one does not set Sira, so it keeps
            // whatever default VtUIndex gives it.
            VtUIndex oVtIndex = new VtUIndex { Kolonlar = new List<VtKolon>(new[] { pVtKolonKodu }) };
            oVtTable.Indexler.Add(oVtIndex);

            VtKisitlama kstIlkKayitKullanici = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = oVtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstIlkKayitKullanici);
            VtKisitlama kstKayitDegistirenKullanici = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = oVtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstKayitDegistirenKullanici);


            return oVtTable;
        }
    }
}
