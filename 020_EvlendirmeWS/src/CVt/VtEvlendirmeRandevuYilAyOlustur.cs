/*
 * Describes EVLENDIRMERANDEVUYILAYOLUSTUR, whose rows hold a required YIL, AY and
 * EVLENDIRMENIKAHYERIID. EVLENDIRMERANDEVUSAAT points at this table's ID, and this table points at
 * EVLENDIRMENIKAHYERI. This definition therefore sits between those two in foreign key order, and
 * its parent table must be created first.
 */
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CVt
{
    public class VtEvlendirmeRandevuYilAyOlustur : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "EVLENDIRMERANDEVUYILAYOLUSTUR";

            // YIL allows five digits and AY two, so AY accepts values up to 99. No index makes a
            // year, month and place triple unique.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "YIL", Precision = 5, NotNull = true });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "AY", Precision = 2, NotNull = true });
            VtKolon Kolon_nikahyeriId = new VtKolonNumber
            {
                ColumnName = "EVLENDIRMENIKAHYERIID",
                Precision = 10,
                NotNull = true
            };
            table.Kolonlar.Add(Kolon_nikahyeriId);
            VtKisitlama fk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = table.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk1);

            VtKisitlama fk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk2);

                // fk3 takes Sira 3 after the two user-column keys, continuing the numbering 1, 2,
                // 3 in the order the keys are added.
                VtKisitlama fk3 = new VtKisitlamaForeignKey
                {
                    Sira = 3,
                    TabloKolon = Kolon_nikahyeriId,
                    RefTablo = "EVLENDIRMENIKAHYERI",
                    RefKolon = "ID"
                };
                table.Kisitlamalar.Add(fk3);
           

            return table;
        }
    }   
}
