/*
 * Defines the table REKLAMGENELPARAMETRE with nineteen columns: sixteen VARCHAR2 texts of 50 to
 * 500 characters and three number columns. Like the other tables here, it keys its
 * IlkKayitKullaniciId and SonKayitKullaniciId to SERVISKULLANICI.ID. A third key links
 * DAMGAVERGIKALEMIID to SBTVERGIKALEMI.ID, and it finds that column by its position in Kolonlar,
 * so column order is part of the contract.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtReklamParametre : IVtObje
    {
        #region IVtObje Members

        /// <summary>
        /// The constraints read Kolonlar back by index, so they can only be built after the table
        /// initializer has filled the column list.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            #region VtTable

            // Declared on its own and placed into the list below, with precision 18, the same as
            // the ID column SERVISKULLANICIID in MOBREKKULLANICI. It holds SBTVERGIKALEMI.ID
            // values through the third key.
            var damgaVergiKalemiKolon = new VtKolonNumber
            {
                ColumnName = "DAMGAVERGIKALEMIID",
                Precision = 18
            };

            // Besides the texts, TAHAKKUKIPTALMI takes a single digit and VADEYEEKGUN up to three
            // digits. Keep damgaVergiKalemiKolon tenth in this list, because the third key reads
            // index 9.
            var vtTable = new VtTable
            {
                ObjeAd = "REKLAMGENELPARAMETRE",
                Kolonlar =
                    {
                        new VtKolonVarChar2
                        {
                            // Text sizes grow by group. Each RAPORBASLIK heading gets 50
                            // characters, HESAPNO through POSTACEKI get 200, DUZENLEYENUNVAN
                            // through BIRIMSEFI get 250, and BANKAADISUBE and ILETISIMBILGILERI
                            // get 500. Oracle rejects a value longer than its column size on
                            // insert.
                            ColumnName = "RAPORBASLIK1",
                            Size = 50                          
                        },
                        new VtKolonVarChar2
                        {
                            ColumnName = "RAPORBASLIK2",
                            Size = 50                          
                        },
                       new VtKolonVarChar2
                        {
                            ColumnName = "RAPORBASLIK3",
                            Size = 50                         
                        },
                       new VtKolonVarChar2
                        {
                            ColumnName = "RAPORBASLIK4",
                            Size = 50                         
                        },
                         new VtKolonVarChar2
                        {
                            ColumnName = "HESAPNO",
                            Size = 200                             
                        },
                        new VtKolonVarChar2
                        {
                            ColumnName = "IBAN",
                            Size = 200                            
                        },
                         new VtKolonVarChar2
                        {
                            ColumnName = "VERGINO",
                            Size = 200                            
                        },
                         new VtKolonVarChar2
                        {
                            ColumnName = "POSTACEKI",
                            Size = 200                           
                        },
                        new VtKolonNumber
                        {
                            ColumnName = "TAHAKKUKIPTALMI",
                            Precision = 1                        
                        },
                        damgaVergiKalemiKolon,
                         new VtKolonVarChar2
                        {
                            ColumnName = "DUZENLEYENUNVAN",
                            Size = 250                            
                        },
                        new VtKolonVarChar2
                        {
                            ColumnName = "DUZENLEYEN",
                            Size = 250                           
                        },
                         new VtKolonVarChar2
                        {
                            ColumnName = "ONAYLAYANUNVAN",
                            Size = 250                           
                        },
                        new VtKolonVarChar2
                        {
                            ColumnName = "ONAYLAYAN",
                            Size = 250                           
                        },
                         new VtKolonVarChar2
                        {
                            ColumnName = "BIRIMSEFIUNVAN",
                            Size = 250                          
                        },
                        new VtKolonVarChar2
                        {
                            ColumnName = "BIRIMSEFI",
                            Size = 250                            
                        },
                        new VtKolonVarChar2
                        {
                            ColumnName = "BANKAADISUBE",
                            Size = 500                          
                        },
                        new VtKolonVarChar2
                        {
                            ColumnName = "ILETISIMBILGILERI",
                            Size = 500                            
                        },
                        new VtKolonNumber
                        {
                            ColumnName = "VADEYEEKGUN",
                            Precision = 3                         
                        }
                    },
            };
            #endregion

            #region Kisitlama

            // Keys 1 and 2 point the VtTable-provided record-user columns at SERVISKULLANICI.ID.
            // Key 3 points at a different table, SBTVERGIKALEMI.
            var kisFk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk1);

            var kisFk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk2);

            // Kolonlar[9] is damgaVergiKalemiKolon, counted after the four
            // headings, four account fields and TAHAKKUKIPTALMI. Any column inserted or removed
            // before it moves this index and points the key at the wrong column.
            var kisFk3 = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = vtTable.Kolonlar[9],
                RefTablo = "SBTVERGIKALEMI",
                RefKolon = "ID"
            };
            // DAMGAVERGIKALEMIID has no NotNull set, so it may stay empty. Any value that is set
            // must exist in SBTVERGIKALEMI.ID.
            vtTable.Kisitlamalar.Add(kisFk3);
           
            #endregion

            // VtOlustur adds this definition first in GetVtHazirla, ahead of
            // REKLAMPARAMETREVERGIKALEMI.
            return vtTable;
        }

        #endregion
    }
}
