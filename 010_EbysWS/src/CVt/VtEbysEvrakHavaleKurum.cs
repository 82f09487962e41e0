/*
 * Builds an in-memory description of the EBYSEVRAKHAVALEKURUM table as a VtTable: eight columns,
 * one index on the document id and five foreign keys. DorlezaVtObje returns that object through
 * the IVtObje contract. Nothing here talks to a database. A fresh VtTable is built on each call,
 * so callers never share column objects.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakHavaleKurum : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var yeniTbl = new VtTable { ObjeAd = "EBYSEVRAKHAVALEKURUM" };
            // The three id columns are kept in locals because the index and foreign keys below
            // must point at these same VtKolon instances. All three are 18 digits and NotNull, so
            // a row cannot be stored without a document, a sending unit and an institution.
            var kolonEbysEvrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
            yeniTbl.Kolonlar.Add(kolonEbysEvrakId);
            var kolonHavaleEdenBirimId = new VtKolonNumber { ColumnName = "HAVALEEDENBIRIMID", Precision = 18, NotNull = true };
            yeniTbl.Kolonlar.Add(kolonHavaleEdenBirimId);
            var kolonEbysKurumId = new VtKolonNumber { ColumnName = "EBYSKURUMID", Precision = 18, NotNull = true };
            yeniTbl.Kolonlar.Add(kolonEbysKurumId);
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HAVALEADRES", Size = 250 });
            yeniTbl.Kolonlar.Add(new VtKolonDate { ColumnName = "HAVALETARIHI" });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HAVALESAAT", Size = 10 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "GEREGIBILGI", Precision = 2 });
            var kolonHavaleAciklamasi = new VtKolonVarChar2 { ColumnName = "HAVALEACIKLAMASI", Size = 3000 };
            yeniTbl.Kolonlar.Add(kolonHavaleAciklamasi);

            yeniTbl.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { kolonEbysEvrakId } });

            // The first two constraints use the table object's own IlkKayitKullaniciId and
            // SonKayitKullaniciId columns, not columns added above, and tie them to
            // SERVISKULLANICI.ID. Each constraint gets a distinct Sira from 1 to 5.
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = yeniTbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = yeniTbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonHavaleEdenBirimId, RefTablo = "EBYSBIRIM", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kolonEbysKurumId, RefTablo = "EBYSKURUM", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = kolonEbysEvrakId, RefTablo = "EBYSEVRAK", RefKolon = "ID" });

            return yeniTbl;
        }
    }
}
