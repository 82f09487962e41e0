/*
 * Describes the TECILORANLARI table: one rate per deferral type, year and month, with foreign keys
 * from its record-user columns to SERVISKULLANICI.
 */
using System.Collections.Generic;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtTecilOranlari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable() { ObjeAd = "TECILORANLARI" };

            VtKolon TECILTIPI;
            tablo.Kolonlar.Add(TECILTIPI = new VtKolonNumber()
            {
                ColumnName = "TECILTIPI",
                Precision = 2,
                NotNull = true
            });

            VtKolon YILI;
            tablo.Kolonlar.Add(YILI = new VtKolonNumber()
            {
                ColumnName = "YILI",
                Precision = 18,
                NotNull = true
            });

            VtKolon AY;
            tablo.Kolonlar.Add(AY = new VtKolonNumber()
            {
                ColumnName = "AY",
                Precision = 18,
                NotNull = true
            });

            // Precision 10 with scale 5 leaves five digits before the point, so a value such as
            // 12345.67891 fits.
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "ORAN", Precision = 10, Scale = 5 });

            // Indexes the three period columns held in the variables above, in type, year, month
            // order.
            tablo.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon> { TECILTIPI, YILI, AY }
            });

            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable itself and are not
            // added in this method. Each gets its own constraint, numbered by Sira.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            return tablo;
        }
    }
}
