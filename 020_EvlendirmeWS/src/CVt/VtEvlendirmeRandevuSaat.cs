/*
 * Describes the EVLENDIRMERANDEVUSAAT table, whose rows tie a date and an hour to one
 * EVLENDIRMERANDEVUYILAYOLUSTUR row and one EVLENDIRMENIKAHYERI row. It declares four foreign
 * keys: two from the table's user columns to SERVISKULLANICI and two to those parent tables.
 * Because of fk3 and fk4, both parent tables must exist before these constraints can be created.
 */
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CVt
{
    public class VtEvlendirmeRandevuSaat: IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "EVLENDIRMERANDEVUSAAT";

            // Both reference columns are required 10-digit numbers, so a row cannot be stored
            // without pointing at both parent rows.
            VtKolon Kolon_randevuYilAyId = new VtKolonNumber
            {
                ColumnName = "EVLENDIRMERANDEVUYILAYID",
                Precision = 10,
                NotNull = true
            };
            table.Kolonlar.Add(Kolon_randevuYilAyId);
            VtKolon Kolon_nikahyeriId = new VtKolonNumber
            {
                ColumnName = "EVLENDIRMENIKAHYERIID",
                Precision = 10,
                NotNull = true
            };
            table.Kolonlar.Add(Kolon_nikahyeriId);

            table.Kolonlar.Add(new VtKolonDate { ColumnName = "TARIH" });
            // SAAT holds up to 6 characters, one more than the SAAT column of
            // EVLENDIRMERANDEVUSAATAYAR, so any value taken from there fits here.
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SAAT", Size = 6 });
            // YIL (5 digits) and AY (2 digits) sit beside TARIH with no constraint tying them
            // together, so keeping them consistent with the date is up to whoever writes the rows.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "YIL", Precision = 5 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "AY", Precision = 2});
            table.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GUNACIKLAMA", Size = 12 });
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

            // fk3 and fk4 use the column objects created above, unlike fk1 and fk2, which use the
            // table's built-in user columns.
            VtKisitlama fk3 = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = Kolon_randevuYilAyId,
                RefTablo = "EVLENDIRMERANDEVUYILAYOLUSTUR",
                RefKolon = "ID"
            };
            table.Kisitlamalar.Add(fk3);

                VtKisitlama fk4 = new VtKisitlamaForeignKey
                {
                    Sira = 4,
                    TabloKolon = Kolon_nikahyeriId,
                    RefTablo = "EVLENDIRMENIKAHYERI",
                    RefKolon = "ID"
                };
                table.Kisitlamalar.Add(fk4);
           

            return table;
        }
    }   
}
