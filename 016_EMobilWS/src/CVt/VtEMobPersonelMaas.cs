/*
 * Describes the EMOB_PERSONELMAAS table as a VtTable, built fresh on each call to DorlezaVtObje:
 * nine columns, two VtUIndex entries, and the same pair of foreign keys to SERVISKULLANICI.ID as
 * VtEMobEmlakRayic. It differs from that table in its second, two-column index, its Clob BELGE
 * column, its shorter AD and SOYAD columns (30 instead of 50), and in leaving LogVarMi unset.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace EMobil.WS.CVt
{
    public class VtEMobPersonelMaas : IVtObje
    {
        #region Members

        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable { ObjeAd = "EMOB_PERSONELMAAS" };

            // These three columns are kept in variables because the indexes below must reference
            // these exact instances; the other columns are added inline.
            VtKolon kolon1;
            VtKolon kolon2;
            VtKolon kolon3;

            kolon1 = new VtKolonVarChar2 { ColumnName = "BARKOD", Size = 25,NotNull=true };
            tablo.Kolonlar.Add(kolon1);

            kolon2 = new VtKolonNumber { ColumnName = "PERSONELTIPI", Precision = 2, Scale = 0, NotNull=true };
            tablo.Kolonlar.Add(kolon2);

            kolon3 = new VtKolonNumber { ColumnName = "MAASID", Precision = 12, Scale = 0, NotNull = true };
            tablo.Kolonlar.Add(kolon3);

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TCNO", Precision = 11, Scale = 0 });
            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "TARIH" });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SAAT", Size = 20 });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "AD", Size = 30 });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SOYAD", Size = 30 });
            // A Clob here, where the EMOBEMLAKRAYIC table uses a Blob for its BELGE column.
            tablo.Kolonlar.Add(new VtKolonClob { ColumnName = "BELGE" });

            VtUIndex index;

            index = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon1 } };
            tablo.Indexler.Add(index);

            // Sira 2 covers PERSONELTIPI and MAASID together, in that order, as one index; Sira 1
            // covers BARKOD alone.
            index = new VtUIndex { Sira = 2, Kolonlar = new List<VtKolon> { kolon2,kolon3 } };
            tablo.Indexler.Add(index);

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
