/*
 * Describes the EBYSKULLANICIROL table with the same shape as EBYSKULLANICIGRUP and returns it as
 * a VtTable through DorlezaVtObje. Its columns are a NUMBER(18) KODU, a VARCHAR2(150) ADI,
 * GECERLILIKTARIHI and a 600-character ACIKLAMA. KODU and ADI are built as locals first, so the
 * two VtUIndex entries point at the same column objects listed in Kolonlar.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysKullaniciRol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtKolon kodu = new VtKolonNumber(){ColumnName = "KODU",Precision = 18,NotNull = true};
            VtKolon adi = new VtKolonVarChar2(){ColumnName = "ADI",Size=150};
            // Each VtUIndex covers one column, so KODU and ADI are indexed separately; only KODU
            // is NotNull.
            VtTable ebyskullaniciRol = new VtTable()
            {
                ObjeAd = "EBYSKULLANICIROL",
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
            // Both foreign keys, with Sira 1 and 2, take their columns from the table's
            // IlkKayitKullaniciId and SonKayitKullaniciId members and reference
            // SERVISKULLANICI.ID.
            ebyskullaniciRol.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                         Sira=1,
                         TabloKolon = ebyskullaniciRol.IlkKayitKullaniciId,
                         RefTablo   = "SERVISKULLANICI",
                         RefKolon   = "ID"
                    });
            ebyskullaniciRol.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=2,
                        TabloKolon = ebyskullaniciRol.SonKayitKullaniciId,
                         RefTablo   = "SERVISKULLANICI",
                         RefKolon   = "ID"
                    });
            return ebyskullaniciRol;
        }
    }

}
