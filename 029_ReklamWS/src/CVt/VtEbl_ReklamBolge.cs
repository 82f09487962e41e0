/*
 * Defines the small EBL_REKLAMBOLGE table. It renames the Id that VtTable supplies to
 * REKLAMBOLGEID and adds ADI and a one-digit DURUM column.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtEbl_ReklamBolge: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTabloEbl_ReklamBolge = new VtTable() { ObjeAd = "EBL_REKLAMBOLGE" };
            vtTabloEbl_ReklamBolge.Id.ColumnName = "REKLAMBOLGEID";
            vtTabloEbl_ReklamBolge.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 150 });
            vtTabloEbl_ReklamBolge.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DURUM", Precision = 1 });
            // As in the other tables, Sira 1 and 2 link the IlkKayitKullaniciId and
            // SonKayitKullaniciId columns to SERVISKULLANICI.ID.
            vtTabloEbl_ReklamBolge.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtTabloEbl_ReklamBolge.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTabloEbl_ReklamBolge.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtTabloEbl_ReklamBolge.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vtTabloEbl_ReklamBolge;
        }
    }
}
