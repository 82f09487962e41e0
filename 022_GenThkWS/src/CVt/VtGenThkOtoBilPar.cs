/*
 * Builds and returns a new VtTable describing GENTHKOTOBILPAR. It has two required number columns,
 * YILI and SBTVERGIKALEMIID, that together form its VtUIndex, plus six optional value columns and
 * the two SERVISKULLANICI foreign keys. Only the two indexed column objects are held in variables,
 * because the index must reference those same instances.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtGenThkOtoBilPar : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var oVtTable = new VtTable();
            oVtTable.ObjeAd = "GENTHKOTOBILPAR";
            // Here pVtKolonAktif holds the YILI column, whatever its name suggests.
            VtKolon pVtKolonAktif = new VtKolonNumber { ColumnName = "YILI", Precision = 18, NotNull = true };
            oVtTable.Kolonlar.Add(pVtKolonAktif);
            VtKolon oVtKolonOgeId = new VtKolonNumber { ColumnName = "SBTVERGIKALEMIID", Precision = 18, NotNull = true };
            oVtTable.Kolonlar.Add(oVtKolonOgeId);
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "KOCANDAKIADET", Precision = 10 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SERI", Size = 50 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "CILT", Precision = 10 });
            // Both BSLBILETNO and TUTARI carry two decimal places; with Precision 18, a value such
            // as 250.75 fits, with up to 16 digits before the point.
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "BSLBILETNO", Precision = 18, Scale = 2 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTARI", Precision = 18, Scale = 2 });

            // Key order is YILI, then SBTVERGIKALEMIID.
            VtUIndex oVtIndex = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>(new[] { pVtKolonAktif, oVtKolonOgeId }) };
            oVtTable.Indexler.Add(oVtIndex);

            VtKisitlama kstIlkKayitKullanici = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = oVtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstIlkKayitKullanici);
            VtKisitlama kstKayitDegistirenKullanici = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = oVtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstKayitDegistirenKullanici);


            return oVtTable;
        }
    }
}
