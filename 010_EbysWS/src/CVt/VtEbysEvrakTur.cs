/*
 * Describes EBYSEVRAKTUR with the same shape as the folder type table: a required 18-digit KODU, a
 * 150-character ADI, a unique index on each and the two user foreign keys to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakTur : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "EBYSEVRAKTUR" }; 

            VtKolon kolKod = new VtKolonNumber()
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            t.Kolonlar.Add(kolKod);

            VtKolon kolAd = new VtKolonVarChar2()
            {
                ColumnName = "ADI",
                Size = 150
            };
            t.Kolonlar.Add(kolAd);

            // Index Sira 1 makes each KODU value unique.
            t.Indexler.Add(new VtUIndex() {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { kolKod }
            });
            // Index Sira 2 makes ADI unique as well, though the column itself is nullable.
            t.Indexler.Add(new VtUIndex()
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { kolAd }
            });
 
            // The user columns come from the VtTable, not from Kolonlar, and both reference
            // SERVISKULLANICI.ID.
            VtKisitlamaForeignKey fkIlkKayitKullanici = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkIlkKayitKullanici);

            VtKisitlamaForeignKey fkSonKayitKullanici = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkSonKayitKullanici);

            return t;
        }
    }
}
