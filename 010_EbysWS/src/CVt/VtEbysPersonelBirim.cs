/*
 * Builds the EBYSPERSONELBIRIM table definition, linking an EBYSPERSONEL id to an EBYSBIRIM id
 * with a date column. It gives each id its own index and a foreign key to its table, alongside the
 * two SERVISKULLANICI keys.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysPersonelBirim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable()
            {
                ObjeAd = "EBYSPERSONELBIRIM",
            };
            // Both id columns are kept in variables because the indexes and foreign keys below
            // reference these same objects. Neither is NotNull, so a row may leave either one
            // empty.
            var ebysPersonelId = new VtKolonNumber()
            {
                ColumnName = "EBYSPERSONELID",
                Precision = 18,
            };
            tablo.Kolonlar.Add(ebysPersonelId);
            var ebysBirimId = new VtKolonNumber()
            {
                ColumnName = "EBYSBIRIMID",
                Precision = 18,
            };
            tablo.Kolonlar.Add(ebysBirimId);
            tablo.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "GECERLILIKTARIHI",
            });


            // Each id gets its own single-column index, Sira 2 and 3, so either column can be
            // searched on alone.
            tablo.Indexler.Add(new VtIndex()
            {
                Sira = 2,
                Kolonlar = new List<VtKolon> { ebysPersonelId }
            });
            tablo.Indexler.Add(new VtIndex()
            {
                Sira = 3,
                Kolonlar = new List<VtKolon> { ebysBirimId }
            });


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


            // Constraints 3 and 4 tie EBYSBIRIMID to EBYSBIRIM.ID and EBYSPERSONELID to
            // EBYSPERSONEL.ID, continuing the numbering after the SERVISKULLANICI keys. Those
            // referenced tables must exist before these keys can be created.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = ebysBirimId,
                RefTablo = "EBYSBIRIM",
                RefKolon = "ID"
            });

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 4,
                TabloKolon = ebysPersonelId,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID"
            });


            return tablo;
        }
    }
}
