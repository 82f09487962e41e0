/*
 * Defines the EBL_REKLAMBEYAN table for DorlezaVtObje. The Id that VtTable supplies is renamed
 * REKLAMBEYANID, and fifteen columns are added. Only the two user foreign keys are declared.
 * REKLAMSICILID, REKLAMBOLGEID, REKLAMVERGIID and SOZ_ID are plain number columns with no
 * constraint here, so this definition checks none of those references.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtEbl_ReklamBeyan: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTabloEbl_ReklamBeyan = new VtTable() { ObjeAd = "EBL_REKLAMBEYAN" };
            vtTabloEbl_ReklamBeyan.Id.ColumnName = "REKLAMBEYANID";
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "REKLAMSICILID", Precision = 18 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "REKLAMBOLGEID", Precision = 18 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "REKLAMVERGIID", Precision = 18 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BEYANADRES", Size = 250 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SOZ_ID", Precision = 18 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBAT1", Precision = 18, Scale = 2 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBAT2", Precision = 18, Scale = 2 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TOPLAMALAN", Precision = 18, Scale = 2 });
            // ADET is declared with Precision 18 here, while BVKBEYANKAPSAMREKLAM gives its ADET
            // column Precision 5.
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ADET", Precision = 18 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YON", Precision = 5 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonDate() { ColumnName = "ISLEMTARIHI" });
            // ISLEMDURUMU and ACIKLAMAGOSTERILSINMI are one-digit numbers with the default "0", so
            // a new row that omits them starts at 0.
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ISLEMDURUMU", Precision = 1, Default = "0" });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "IPADRESS", Size = 50 });
            // At 4000, BEYANACIKLAMA is much wider than the 250-character text columns, so longer
            // text can be stored here.
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BEYANACIKLAMA", Size = 4000 });
            vtTabloEbl_ReklamBeyan.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ACIKLAMAGOSTERILSINMI", Precision = 1, Default = "0" });
            vtTabloEbl_ReklamBeyan.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtTabloEbl_ReklamBeyan.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTabloEbl_ReklamBeyan.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtTabloEbl_ReklamBeyan.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vtTabloEbl_ReklamBeyan;
        }
    }
}
