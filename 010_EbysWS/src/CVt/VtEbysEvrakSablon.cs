/*
 * Describes the EBYSEVRAKSABLON table. Each row ties together a required document ID, a required
 * EVRAKTIPI, an optional ADI of up to 150 characters, an optional EBYSBELGETUR reference and a
 * required unit ID, with foreign keys added in Sira order 1 to 4.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakSablon : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vtEvrakSablon = new VtTable
            {
                ObjeAd = "EBYSEVRAKSABLON"
            };



            var kolEbysEvrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
            vtEvrakSablon.Kolonlar.Add(kolEbysEvrakId);
            var kolEvrakTipi = new VtKolonNumber { ColumnName = "EVRAKTIPI", Precision = 2, NotNull = true };
            vtEvrakSablon.Kolonlar.Add(kolEvrakTipi);
            vtEvrakSablon.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 });
            // EBYSBELGETURID may be NULL. Oracle checks the Sira 3 foreign key only for values
            // that are not null, so a row without a belge type is accepted.
            var kolBelgeTurId = new VtKolonNumber { ColumnName = "EBYSBELGETURID", Precision = 18};
            vtEvrakSablon.Kolonlar.Add(kolBelgeTurId);
            // EBYSBIRIMID is required but gets no foreign key in this definition.
            var kolBirimId = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true };
            vtEvrakSablon.Kolonlar.Add(kolBirimId);
             vtEvrakSablon.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vtEvrakSablon.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtEvrakSablon.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vtEvrakSablon.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtEvrakSablon.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolBelgeTurId, RefTablo = "EBYSBELGETUR", RefKolon = "ID" });
            // The Sira 4 foreign key means an EBYSEVRAK row must exist before a row here can point
            // to it.
            vtEvrakSablon.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kolEbysEvrakId, RefTablo = "EBYSEVRAK", RefKolon = "ID" });
            return vtEvrakSablon;
        }
    }
}
