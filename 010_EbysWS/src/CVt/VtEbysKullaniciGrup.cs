/*
 * Describes the EBYSKULLANICIGRUP table as a VtTable with a numeric code, a name, a validity date
 * and a description. It also defines two single-column VtUIndex entries and two foreign keys from
 * the audit user columns to SERVISKULLANICI.ID. The code and name columns are held in variables so
 * each index refers to the same instance that sits in Kolonlar.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysKullaniciGrup : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtKolon kodu = new VtKolonNumber(){ColumnName = "KODU",Precision = 18,NotNull = true};
            VtKolon adi = new VtKolonVarChar2(){ColumnName = "ADI",Size=150};
            // KODU and ADI each get their own index rather than one index over the pair. KODU is
            // NotNull, while ADI may be empty.
            VtTable ebyskullaniciGrup = new VtTable()
            {
                ObjeAd = "EBYSKULLANICIGRUP",
                Kolonlar =
                {
                    kodu,
                    adi,
                    new VtKolonDate(){ColumnName="GECERLILIKTARIHI"},
                    new VtKolonVarChar2(){ColumnName="ACIKLAMA",Size=600}
                },
                Indexler =
                {
                    new VtUIndex(){Sira=1,
                        Kolonlar = new List<VtKolon>
                        {
                            kodu
                                                }},
                    new VtUIndex(){Sira=2,
                        Kolonlar = new List<VtKolon>
                        {
                            adi
                                                }}
                }
            };
            // IlkKayitKullaniciId and SonKayitKullaniciId are read from the table object rather
            // than from Kolonlar.
            ebyskullaniciGrup.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                         Sira=1,
                         TabloKolon = ebyskullaniciGrup.IlkKayitKullaniciId,
                         RefTablo   = "SERVISKULLANICI",
                         RefKolon   = "ID"
                    });
            ebyskullaniciGrup.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=2,
                        TabloKolon = ebyskullaniciGrup.SonKayitKullaniciId,
                         RefTablo   = "SERVISKULLANICI",
                         RefKolon   = "ID"
                    });
            return ebyskullaniciGrup;
        }
    }

}
