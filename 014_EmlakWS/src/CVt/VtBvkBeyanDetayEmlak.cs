/*
 * Describes the BVKBEYANDETAYEMLAK table to the BelmeRo Vt layer. DorlezaVtObje builds a VtTable
 * with the table name, its Id column name, five extra columns and three foreign keys, and returns
 * it as a VtObje.
 */
using BelmeRo.Lib.Vt;
using System.Web;

namespace Emlak.WS.CVt
{
    public class VtBvkBeyanDetayEmlak : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable _VtTable = new VtTable();
            _VtTable.ObjeAd = "BVKBEYANDETAYEMLAK";

            // Only the column name of the built-in Id is changed here; the same Id object is
            // reused below as the column of the third foreign key.
            _VtTable.Id.ColumnName = "BVKBEYANID";

            _VtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TASINMAZID", Precision = 18 });
            _VtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HISSEID", Precision = 18 });
            _VtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAPIRUHSATIVARMI", Precision = 1 });
            _VtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TAPUMAHALLE", Size = 50 });
            _VtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "RAYICDENMIARTACAK", Precision = 1 });

            // IlkKayitKullaniciId and SonKayitKullaniciId are not added in this method, so they
            // come with VtTable itself; both are tied to SERVISKULLANICI.ID.
            VtKisitlamaForeignKey _VtKisitlamaFKKullanici1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = _VtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            _VtTable.Kisitlamalar.Add(_VtKisitlamaFKKullanici1);

            VtKisitlamaForeignKey _VtKisitlamaFKKullanici2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = _VtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            _VtTable.Kisitlamalar.Add(_VtKisitlamaFKKullanici2);

            // The Id column also serves as the foreign key, so every row must carry a BVKBEYANID
            // that exists as an ID in BVKBEYAN.
            VtKisitlamaForeignKey _VtKisitlamaFKBvkBeyan = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = _VtTable.Id,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            };
            _VtTable.Kisitlamalar.Add(_VtKisitlamaFKBvkBeyan);


            return _VtTable;
        }
    }
}
