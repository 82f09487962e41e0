/*
 * Describes the EBYSUNVAN lookup table as a VtTable with a required numeric KODU and an optional
 * 150-character ADI. It also adds two record-user foreign keys to SERVISKULLANICI.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysUnvan : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var yeniTbl = new VtTable { ObjeAd = "EBYSUNVAN" };
            var kolonKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            yeniTbl.Kolonlar.Add(kolonKodu);
            var kolonAdi = new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 };
            yeniTbl.Kolonlar.Add(kolonAdi);

            // This file uses VtUIndex rather than VtIndex, and it is the only one here with an
            // index numbered Sira 1. Each of KODU and ADI gets its own index.
            yeniTbl.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolonKodu } });
            yeniTbl.Indexler.Add(new VtUIndex { Sira = 2, Kolonlar = new List<VtKolon> { kolonAdi } });

            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = yeniTbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = yeniTbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return yeniTbl;
        }
    }
}
