/*
 * Describes EBYSKLASORTIP with the same layout as the correspondence type table: a required
 * 18-digit KODU and a 150-character ADI, each with its own unique index, plus foreign keys from
 * the table's first and last record user columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysKlasorTip : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "EBYSKLASORTIP" };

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

            // Index Sira 1 rejects a second row with the same KODU.
            t.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { kolKod }
            });
            // Index Sira 2 does the same for ADI.
            t.Indexler.Add(new VtUIndex()
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { kolAd }
            });

            // Constraint Sira starts again at 1, separate from index numbering.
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
            // Returned as a VtObje.
            return t;
        }
    }
}
