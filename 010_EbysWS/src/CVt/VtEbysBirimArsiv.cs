/*
 * Describes the EBYSBIRIMARSIV table as a VtObje. It has two 18-digit numeric columns linking an
 * archive to a unit, a separate index on each, and four foreign keys. Two of the keys use
 * IlkKayitKullaniciId and SonKayitKullaniciId, which come from the VtTable instance and are not
 * added to Kolonlar here.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysBirimArsiv : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var Tablo = new VtTable
            {
                ObjeAd = "EBYSBIRIMARSIV"
            };

            // The column objects are kept in locals because the indexes and foreign keys below
            // reuse these same instances.
            VtKolon ArsivId = new VtKolonNumber { ColumnName = "EBYSARSIVID", Precision = 18 };
            Tablo.Kolonlar.Add(ArsivId);
            VtKolon BirimId = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision = 18 };
            Tablo.Kolonlar.Add(BirimId);

            // Index Sira numbers start at 2 here, and no index with Sira 1 is declared for this
            // table.
            Tablo.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { ArsivId } });
            Tablo.Indexler.Add(new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { BirimId } });

            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = BirimId, RefTablo = "EBYSBIRIM", RefKolon = "ID" });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = ArsivId, RefTablo = "EBYSARSIV", RefKolon = "ID" });

            return Tablo;
        }
    }
}
