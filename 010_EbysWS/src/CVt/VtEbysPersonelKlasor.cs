/*
 * Describes the EBYSPERSONELKlASOR table, which links a personnel record to an archive location
 * with a GECERLILIKTARIHI date. It indexes both ID columns and constrains them and the record-user
 * columns with foreign keys.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysPersonelKlasor : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vtPersonelKlasor = new VtTable
            {
                ObjeAd = "EBYSPERSONELKlASOR"
            };



            // Neither ID column sets NotNull, so a row may leave either link empty; the foreign
            // keys at Sira 3 and 4 are checked only when a value is present.
            var kolPersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18 };
            vtPersonelKlasor.Kolonlar.Add(kolPersonelId);
            var kolArsivKonumId = new VtKolonNumber { ColumnName = "EBYSARSIVKONUMID", Precision = 18 };
            vtPersonelKlasor.Kolonlar.Add(kolArsivKonumId);
            vtPersonelKlasor.Kolonlar.Add(new VtKolonDate { ColumnName = "GECERLILIKTARIHI" });

            vtPersonelKlasor.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { kolPersonelId } });
            vtPersonelKlasor.Indexler.Add(new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { kolArsivKonumId } });

            vtPersonelKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vtPersonelKlasor.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtPersonelKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vtPersonelKlasor.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtPersonelKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolArsivKonumId, RefTablo = "EBYSARSIVKONUM", RefKolon = "ID" });
            vtPersonelKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kolPersonelId, RefTablo = "EBYSPERSONEL", RefKolon = "ID" });


            return vtPersonelKlasor;
        }
    }
}
