/*
 * Describes the EBYSEVRAKZIMMETPERSONEL table as a VtTable for the IVtObje interface.
 * DorlezaVtObje lists its columns, puts a one-column index on each of four required ID columns,
 * and links the table's own user-id columns to SERVISKULLANICI.ID through two foreign keys. Every
 * call builds new objects, so callers share no state.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// Gives only a schema description; it reads and writes no rows itself.
    /// </summary>
    public class VtEbysEvrakZimmetPersonel : IVtObje
    {
        /// <summary>
        /// Returns the VtTable with its columns, indexes and constraints all filled in before it is
        /// handed back.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // These four NotNull columns are held in variables because each is also the only
            // column of one index, so the index points at the same column object as the list.
            var ebysEvrakId = new VtKolonNumber(){ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true};
            var havaleEdenBirimId = new VtKolonNumber(){ColumnName = "HAVALEEDENBIRIMID", Precision = 18, NotNull = true};
            var ebysPersonelId = new VtKolonNumber(){ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true};
            var ebysHavaleId = new VtKolonNumber(){ColumnName = "EBYSHAVALEID", Precision = 18, NotNull = true};
            // All other columns may be null. Each date column, ZIMMETTARIHI, DURUMTARIH,
            // IADEGIZLETARIH and KAPAMATARIH, is followed by a VARCHAR2 of size 10 whose name ends
            // in SAAT. The index Sira values run 1 to 4, in the order EBYSHAVALEID, EBYSEVRAKID,
            // HAVALEEDENBIRIMID, EBYSPERSONELID, which differs from the column order.
            var result = new VtTable()
            {
                ObjeAd = "EBYSEVRAKZIMMETPERSONEL",
                Kolonlar = 
                {
                    ebysEvrakId,
                    havaleEdenBirimId,
                    ebysPersonelId,
                    ebysHavaleId,
                    new VtKolonNumber(){ColumnName = "PERSONELBIRIMID", Precision = 10},
                    new VtKolonVarChar2(){ColumnName = "PERSONELBIRIMADI", Size = 50},
                    new VtKolonVarChar2(){ColumnName = "PARAFUNVANI", Size = 50},
                    new VtKolonDate(){ColumnName = "ZIMMETTARIHI"},
                    new VtKolonVarChar2(){ColumnName = "ZIMMETSAAT", Size = 10},
                    new VtKolonNumber(){ColumnName = "GEREGIBILGI", Precision = 2},
                    new VtKolonVarChar2(){ColumnName = "ZIMMETACIKLAMASI", Size = 3000},
                    new VtKolonNumber(){ColumnName = "TUR", Precision = 2},
                    new VtKolonVarChar2(){ColumnName = "TURACIKLAMA", Size = 20},
                    new VtKolonNumber(){ColumnName = "DURUMU", Precision = 2},
                    new VtKolonNumber(){ColumnName = "DURUMUKULLANICIID", Precision = 18},
                    new VtKolonDate(){ColumnName = "DURUMTARIH"},
                    new VtKolonVarChar2(){ColumnName = "DURUMSAAT", Size = 10},
                    new VtKolonVarChar2(){ColumnName = "IADEACIKLAMASI", Size = 250},
                    new VtKolonNumber(){ColumnName = "IADEGIZLE", Precision = 2},
                    new VtKolonNumber(){ColumnName = "IADEGIZLEKULLANICIID", Precision = 18},
                    new VtKolonDate(){ColumnName = "IADEGIZLETARIH"},
                    new VtKolonVarChar2(){ColumnName = "IADEGIZLESAAT", Size = 10 },
                    new VtKolonNumber(){ColumnName = "EBYSVEKALETID", Precision = 18},
                    new VtKolonNumber(){ColumnName = "VEKALETALANPERSONELID", Precision = 18},
                    new VtKolonNumber(){ColumnName = "VEKALETVERENPERSONELID", Precision = 18},
                    new VtKolonNumber(){ColumnName = "KAPAMA", Precision = 2},
                    new VtKolonNumber(){ColumnName = "KAPAMAKULLANICIID", Precision = 18},
                    new VtKolonDate(){ColumnName = "KAPAMATARIH"},
                    new VtKolonVarChar2(){ColumnName = "KAPAMASAAT", Size = 10},
                    new VtKolonVarChar2(){ColumnName = "KAPAMAACIKLAMASI", Size = 250},
                    new VtKolonNumber(){ColumnName = "TOPLUONAYKAPAMA", Precision = 2},
                    new VtKolonNumber(){ColumnName = "ARSIVEKALDIR", Precision = 2},
                    new VtKolonNumber(){ColumnName = "GONDER", Precision = 2},
                    new VtKolonNumber(){ColumnName = "DAGITIM", Precision = 2},
                    new VtKolonVarChar2(){ColumnName = "CEVAPACIKLAMASI", Size = 250},
                },
                Indexler = 
                {
                    new VtIndex(){Sira = 1, Kolonlar = new List<VtKolon>(){ebysHavaleId}},
                    new VtIndex(){Sira = 2, Kolonlar = new List<VtKolon>(){ebysEvrakId}},
                    new VtIndex(){Sira = 3, Kolonlar = new List<VtKolon>(){havaleEdenBirimId}},
                    new VtIndex(){Sira = 4, Kolonlar = new List<VtKolon>(){ebysPersonelId}},
                }
            };
            // The two constraints take Sira 1 and 2 and both refer to SERVISKULLANICI.ID, using
            // user-id columns read from the table object rather than the list above.
            result.Kisitlamalar.Add(new VtKisitlamaForeignKey(){Sira = 1, TabloKolon = result.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            result.Kisitlamalar.Add(new VtKisitlamaForeignKey(){Sira = 2, TabloKolon = result.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // The caller receives the table as the VtObje base type.
            return result;
        }
    }
}
