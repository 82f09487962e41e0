/*
 * Describes the EBYSARSIVKLASOR table as a VtTable with its columns, one index and six foreign
 * keys, returned through DorlezaVtObje to the IVtObje caller. Four id columns are built first as
 * local variables, so the same instances sit in Kolonlar and are reused as the index and
 * foreign-key columns. Each row ties a folder to an archive, a unit, an optional folder type and
 * an optional archive location, and carries its own PARENTID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysArsivKlasor : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // EBYSARSIVID and EBYSBIRIMID are NotNull, so every folder must name an archive and a
            // unit. The folder-type and location ids have no NotNull and may be left empty.
            VtKolon ebysArsivId = new VtKolonNumber(){ColumnName = "EBYSARSIVID",Precision = 16,NotNull = true};
            VtKolon ebysBirimId = new VtKolonNumber(){ColumnName = "EBYSBIRIMID",Precision = 16,NotNull = true};
            VtKolon ebysKlasorTipId = new VtKolonNumber(){ColumnName = "EBYSKLASORTIPID",Precision = 16};
            VtKolon ebysArsivKonumId = new VtKolonNumber(){ColumnName = "EBYSARSIVKONUMID",Precision = 16};
            // Only EBYSBIRIMID is indexed; PARENTID is NotNull but has no index and no foreign key
            // in this definition.
            VtTable ebysArsivKlasor = new VtTable()
            {
                ObjeAd = "EBYSARSIVKLASOR",
                Kolonlar =
                {
                      new VtKolonNumber(){ColumnName = "PARENTID",Precision = 16,NotNull = true},
                      ebysArsivId,
                      ebysBirimId,
                      ebysKlasorTipId,
                      ebysArsivKonumId,
                      new VtKolonVarChar2() { ColumnName = "ADI", Size=200 },
                      new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size=500 },
                      new VtKolonNumber(){ColumnName = "SEVIYE",Precision = 6},
                      new VtKolonNumber(){ColumnName = "TIP",Precision = 2,NotNull = true},
                      new VtKolonDate(){ColumnName = "ACILISTARIHI"},
                      new VtKolonDate(){ColumnName = "KAPANISTARIHI"},
                      new VtKolonDate(){ColumnName = "TASFIYETARIHI"},
                      new VtKolonNumber(){ColumnName = "SAKLAMAORTAMI",Precision = 6}
                },
                Indexler =
                {
                    new VtIndex(){Sira=1,
                        Kolonlar = new List<VtKolon>
                        {
                           ebysBirimId
                        }
                        },
                }
            };
            // The two user foreign keys take IlkKayitKullaniciId and SonKayitKullaniciId from the
            // table object itself, not from Kolonlar, and both reference SERVISKULLANICI.ID.
            ebysArsivKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                         Sira=1,
                         TabloKolon = ebysArsivKlasor.IlkKayitKullaniciId,
                         RefTablo   = "SERVISKULLANICI",
                         RefKolon   = "ID"
                    });
            ebysArsivKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=2,
                        TabloKolon = ebysArsivKlasor.SonKayitKullaniciId,
                        RefTablo   = "SERVISKULLANICI",
                        RefKolon   = "ID"
                    });
            // Sira runs from 1 to 6 across the six constraints, in the order they are added.
            ebysArsivKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=3,
                        TabloKolon = ebysArsivId,
                        RefTablo   = "EBYSARSIV",
                        RefKolon   = "ID"
                    });
            ebysArsivKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=4,
                        TabloKolon = ebysKlasorTipId,
                        RefTablo   = "EBYSKLASORTIP",
                        RefKolon   = "ID"
                    });
            // The location key references EBYSARSIVKONUM, the tree that FN_EBYSARSIVKONUMHIYARASI
            // walks to build a location path text.
            ebysArsivKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=5,
                        TabloKolon = ebysArsivKonumId,
                        RefTablo   = "EBYSARSIVKONUM",
                        RefKolon   = "ID"
                    });
            ebysArsivKlasor.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=6,
                        TabloKolon = ebysBirimId,
                        RefTablo   = "EBYSBIRIM",
                        RefKolon   = "ID"
                    });
            return ebysArsivKlasor;
        }
    }

}
