/*
 * Describes the EBYSDJAEVRAKFIZIKIEKLER table, which pairs a required EBYSDJAEVRAKID with an
 * optional ADI name of up to 250 characters. Besides the two user-column keys to
 * SERVISKULLANICI.ID, a third foreign key ties each row to an EBYSDJAEVRAK record, so a row cannot
 * point at a missing record.
 */
using BelmeRo.Lib.Vt;


namespace Ebys.WS.CVt
{
    public class VtEbysDjaEvrakFizikiEkler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable VtTable = new VtTable
            {
                ObjeAd = "EBYSDJAEVRAKFIZIKIEKLER"
            };

            // Kept in a variable because the third foreign key below uses this same column object
            // as its TabloKolon.
            VtKolonNumber VtKolonEbysDjaEvrakId = new VtKolonNumber
            {
                ColumnName = "EBYSDJAEVRAKID",
                Precision = 18,
                NotNull = true
            };
            VtTable.Kolonlar.Add(VtKolonEbysDjaEvrakId);

            VtKolonVarChar2 VtKolonEkIsimVarChar2 = new VtKolonVarChar2
            {
                ColumnName = "ADI",
                Size = 250
            };
            VtTable.Kolonlar.Add(VtKolonEkIsimVarChar2);


            //FOREIGN KEYS
            VtKisitlamaForeignKey VtKisitlamaIlkId = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = VtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            VtTable.Kisitlamalar.Add(VtKisitlamaIlkId);

            VtKisitlamaForeignKey VtKisitlamaSonId = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = VtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            VtTable.Kisitlamalar.Add(VtKisitlamaSonId);

            // This key references EBYSDJAEVRAK, as does the metadata table's same-named column.
            VtKisitlamaForeignKey VtKisitlamaNotYazarKodu = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = VtKolonEbysDjaEvrakId,
                RefTablo = "EBYSDJAEVRAK",
                RefKolon = "ID"
            };
            // Sira 3 follows the two user-column keys and matches the numbering used by the
            // metadata table.
            VtTable.Kisitlamalar.Add(VtKisitlamaNotYazarKodu);



            return VtTable;
        }
    }
}
