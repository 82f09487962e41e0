/*
 * Describes the TAHSKASATANITIMI table as a VtTable returned from DorlezaVtObje: its columns, two
 * indexes, and two foreign keys to SERVISKULLANICI.ID. Each call builds a fresh object, and
 * nothing is stored on the instance.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatKasaTanitimi : IVtObje
    {

        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable Tablo = new VtTable();
            Tablo.ObjeAd = "TAHSKASATANITIMI";

            // The PARENTID and KODU column objects are held in variables because the same
            // instances go into the VtUIndex list below. ADI is kept the same way for its plain
            // VtIndex.
            VtKolon kolonParentId = new VtKolonNumber { ColumnName = "PARENTID", Precision = 18, NotNull = true };
            Tablo.Kolonlar.Add(kolonParentId);

            VtKolon kolonKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            Tablo.Kolonlar.Add(kolonKodu);

            VtKolon kolonAdi = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 };
            Tablo.Kolonlar.Add(kolonAdi);

            Tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "ISLEM", Precision = 1, NotNull = true });

            Tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KASASORUMLUADI", Size = 100 });

            Tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MUHHESAPKODU", Size = 30 });

            VtIndexObject indexParentKod = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolonParentId, kolonKodu } };
            Tablo.Indexler.Add(indexParentKod);
            VtIndexObject indexAd = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolonAdi } };
            Tablo.Indexler.Add(indexAd);

            // IlkKayitKullaniciId and SonKayitKullaniciId are columns this method never adds, so
            // they are taken from VtTable itself. Sira 1 and 2 number the two keys.
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
                {
                    Sira = 1,
                    TabloKolon = Tablo.IlkKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID",
                });
            Tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = Tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            return Tablo;
        }

        #endregion
    }
}
