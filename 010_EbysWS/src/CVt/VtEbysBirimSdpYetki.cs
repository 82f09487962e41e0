/*
 * Describes the EBYSBIRIMSDPYETKI table as a VtObje. It pairs a NotNull EBYSBIRIMID with a NotNull
 * EBYSSDPID, both 18 digits, and adds a 2-digit KAYITTIP number. One VtUIndex spans the pair. Four
 * foreign keys tie the record-user columns to SERVISKULLANICI and the pair to EBYSBIRIM and
 * EBYSSDP.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysBirimSdpYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var Tablo = new VtTable
            {
                ObjeAd = "EBYSBIRIMSDPYETKI"
            };

            VtKolon BirimId = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true };
            Tablo.Kolonlar.Add(BirimId);
            VtKolon SdpId = new VtKolonNumber { ColumnName = "EBYSSDPID", Precision = 18, NotNull = true };
            Tablo.Kolonlar.Add(SdpId);
            // KAYITTIP is not kept in a local because no index or key refers to it.
            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "KAYITTIP", Precision = 2 });

            // The same two column instances created above are listed here, with the unit column
            // first.
            Tablo.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { BirimId, SdpId } });

            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = BirimId, RefTablo = "EBYSBIRIM", RefKolon = "ID" });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = SdpId, RefTablo = "EBYSSDP", RefKolon = "ID" });

            return Tablo;
        }
    }
}
