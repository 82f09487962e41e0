/*
 * Builds the schema of MOBILTAHSILATM01PARAMETRE as a VtTable with three text columns of up to 250
 * characters, a nine-digit MAKBUZFORMNO, and foreign keys from the record-user columns to
 * SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    /// <summary>
    /// Describes MOBILTAHSILATM01PARAMETRE, the single settings row (ID 1) of the mobile collection
    /// module that MobilTahsilatM01ParametreCI reads and writes.
    /// </summary>
    public class VtMobilTahsilatM01Parametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var oVtTable = new VtTable();
            oVtTable.ObjeAd = "MOBILTAHSILATM01PARAMETRE";

            // None of these columns is marked NotNull, so a settings row may leave any of them
            // empty.
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DORLEZAMOBILYOLU", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MOBILCIHAZPROGRAMYOLU", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MOBILCIHAZDBADI", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZFORMNO", Precision = 9 });

            // Sira keeps the two foreign keys apart, numbered the same way as this pair in the
            // other table definition.
            oVtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = oVtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            oVtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = oVtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return oVtTable;
        }
    }
}
