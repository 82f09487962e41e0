/*
 * Describes the EMOBEMLAKRAYIC table as a VtTable: nine columns, one VtUIndex on BARKOD, and two
 * foreign keys tying the table's own first-record and last-record user id columns to
 * SERVISKULLANICI.ID. DorlezaVtObje, the IVtObje member, builds a fresh object on each call.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace EMobil.WS.CVt
{
    public class VtEMobEmlakRayic : IVtObje
    {
        #region Members

        public VtObje DorlezaVtObje()
        {
            // LogVarMi is set true here, while VtEMobPersonelMaas leaves it at its default.
            VtTable tablo = new VtTable { ObjeAd = "EMOBEMLAKRAYIC",LogVarMi =true };

            VtKolon kolon;

            // Held in kolon rather than added inline, because the index below must list this same
            // column instance.
            kolon = new VtKolonVarChar2 { ColumnName = "BARKOD", Size = 25, NotNull = true };
            tablo.Kolonlar.Add(kolon);

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true });
            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TCNO", Precision = 11, Scale = 0 });
            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "TARIH" });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SAAT", Size = 20 });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "AD", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SOYAD", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonBlob { ColumnName = "BELGE" });

            VtUIndex index;

            index = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon } };
            tablo.Indexler.Add(index);

            // TabloKolon comes from properties of VtTable itself, not from Kolonlar, and Sira 1
            // and 2 number the two keys.
            VtKisitlamaForeignKey fkKisitlama = new VtKisitlamaForeignKey 
                {
                    Sira = 1,
                    TabloKolon = tablo.IlkKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                };
            tablo.Kisitlamalar.Add(fkKisitlama);

            fkKisitlama = new VtKisitlamaForeignKey 
                {
                    Sira = 2,
                    TabloKolon = tablo.SonKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                };
            tablo.Kisitlamalar.Add(fkKisitlama);

            return tablo;
        }

        #endregion
    }
}
