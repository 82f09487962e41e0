/*
 * Describes the EBYSARSIVKONUM table, the archive location tree, as a VtTable with its columns, an
 * index on EBYSBIRIMID and four foreign keys. Each row links to its parent through PARENTID, which
 * FN_EBYSARSIVKONUMHIYARASI follows upward, and its SIRA and ADI columns supply that function's
 * "(SIRA) ADI" pieces. The unit and folder-type id columns are kept in variables so the index and
 * the foreign keys reuse the same instances.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysArsivKonum : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // EBYSBIRIMID is NotNull, so each location belongs to a unit; EBYSKLASORTIPID may be
            // left empty.
            VtKolon ebysBirimId = new VtKolonNumber(){ColumnName = "EBYSBIRIMID",Precision = 16,NotNull = true};
            VtKolon ebysKlasorTipId = new VtKolonNumber(){ColumnName = "EBYSKLASORTIPID",Precision = 16};
            // SIRA is a VARCHAR2(50), not a number, and the function still wraps it in TO_CHAR
            // before putting it in parentheses. PARENTID is NotNull but has no foreign key. PASIF
            // and TASIMAACIKLAMA appear here but not in EBYSARSIVKLASOR.
            VtTable ebysArsivKonum = new VtTable()
            {
                ObjeAd = "EBYSARSIVKONUM",
                Kolonlar =
                {
                      new VtKolonVarChar2() { ColumnName = "SIRA", Size=50 },
                      new VtKolonNumber(){ColumnName = "PARENTID",Precision = 16,NotNull = true},
                      ebysBirimId,
                      ebysKlasorTipId,
                      new VtKolonVarChar2() { ColumnName = "ADI", Size=200 },
                      new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size=500 },
                      new VtKolonNumber(){ColumnName = "SEVIYE",Precision = 6},
                      new VtKolonNumber(){ColumnName = "TIP",Precision = 2,NotNull = true},
                      new VtKolonDate(){ColumnName = "ACILISTARIHI"},
                      new VtKolonDate(){ColumnName = "KAPANISTARIHI"},
                      new VtKolonNumber(){ColumnName = "PASIF",Precision = 2},
                      new VtKolonDate(){ColumnName = "TASFIYETARIHI"},
                      new VtKolonNumber(){ColumnName = "SAKLAMAORTAMI",Precision = 6},
                      new VtKolonVarChar2() { ColumnName = "TASIMAACIKLAMA", Size=3500 }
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
            // The audit user columns come from the table object and reference SERVISKULLANICI.ID.
            // Unlike the folder table, there is no key to EBYSARSIV, so a location is tied to a
            // unit rather than to an archive.
            ebysArsivKonum.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                         Sira=1,
                         TabloKolon = ebysArsivKonum.IlkKayitKullaniciId,
                         RefTablo   = "SERVISKULLANICI",
                         RefKolon   = "ID"
                    });
            ebysArsivKonum.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=2,
                        TabloKolon = ebysArsivKonum.SonKayitKullaniciId,
                        RefTablo   = "SERVISKULLANICI",
                        RefKolon   = "ID"
                    });
            ebysArsivKonum.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=3,
                        TabloKolon = ebysBirimId,
                        RefTablo   = "EBYSBIRIM",
                        RefKolon   = "ID"
                    });
            ebysArsivKonum.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                    {
                        Sira=4,
                        TabloKolon = ebysKlasorTipId,
                        RefTablo   = "EBYSKLASORTIP",
                        RefKolon   = "ID"
                    });
            return ebysArsivKonum;
        }
    }

}
