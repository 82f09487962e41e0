/*
 * Describes the BVKEMLAKTAPUALISSATIS table as a VtTable for the BelmeRo.Lib.Vt layer. The table
 * is keyed by TAPUID and holds, per row, the parcel, share, transaction, party and fee fields. The
 * object is built in one call: first the column list in the initializer, then an index and two
 * foreign keys that point at entries of that list. Nothing is shared between calls, and every call
 * returns a new table object.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Implements IVtObje, so the schema layer can obtain this table's definition through
    /// DorlezaVtObje like the function definitions beside it.
    /// </summary>
    public class VtEmlakTapuAlisSatis : IVtObje
    {
        /// <summary>
        /// Returns the table with its columns, index and constraints already attached. Callers get
        /// a fresh object each time and can change it without affecting later calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Only TASINMAZID, HISSEID, MAHALLEID, MAHALLEADI, TASINMAZBILGISI and
            // TASINMAZYUZOLCUMU are NotNull, so a row must at least identify the parcel, share and
            // neighbourhood. SICILKODU defaults to "0". MALIKTIP has Precision 1 and holds a
            // single digit. Columns with Scale=2 keep two decimals, so HISSEPAY 1 and HISSEPAYDA 3
            // are stored as 1.00 and 3.00. Declaring no Scale leaves the other numbers as integers
            // of up to 18 digits.
            VtTable vt = new VtTable { ObjeAd = "BVKEMLAKTAPUALISSATIS",
                Kolonlar =
                   {
                       new VtKolonNumber { ColumnName = "TAPUID", Precision = 18},
                       new VtKolonNumber { ColumnName = "BVKBEYANID", Precision =18},
                       new VtKolonNumber { ColumnName = "TASINMAZID", Precision = 18,NotNull = true},
                       new VtKolonNumber { ColumnName = "HISSEID", Precision = 18,NotNull = true},
                       new VtKolonNumber { ColumnName = "MAHALLEID", Precision = 18,NotNull = true},
                       new VtKolonVarChar2 { ColumnName = "MAHALLEADI", Size = 50, NotNull = true },
                       new VtKolonVarChar2 { ColumnName = "TASINMAZBILGISI", Size = 250, NotNull = true },
                       new VtKolonNumber { ColumnName = "TASINMAZYUZOLCUMU", Precision = 18,Scale=2, NotNull = true},
                       new VtKolonVarChar2 { ColumnName = "TASINMAZCINS", Size = 200 },
                       new VtKolonNumber { ColumnName = "TASINMAZCINSSABLONID", Precision = 18},
                       new VtKolonVarChar2 { ColumnName = "TASINMAZCINSSABLONADI", Size = 50 },
                       new VtKolonNumber { ColumnName = "ISLEMID", Precision = 18},
                       new VtKolonNumber { ColumnName = "ISLEMTANIMID", Precision = 18},
                       new VtKolonVarChar2 { ColumnName = "ISLEMADI", Size = 200 },
                       new VtKolonVarChar2 { ColumnName = "YEVMIYENO", Size = 50},
                       new VtKolonDate { ColumnName = "YEVMIYETARIH" },
                       new VtKolonVarChar2 { ColumnName = "YEVMIYESAAT", Size = 20},
                       new VtKolonNumber { ColumnName = "HISSEPAY", Precision = 18 ,Scale=2},
                       new VtKolonNumber { ColumnName = "HISSEPAYDA", Precision = 18 ,Scale=2},
                       new VtKolonVarChar2 { ColumnName = "DEVIRHISSE", Size = 50},
                       new VtKolonNumber { ColumnName = "ISLEMPAY", Precision = 18 ,Scale=2},
                       new VtKolonNumber { ColumnName = "ISLEMPAYDA", Precision = 18 ,Scale=2},
                       new VtKolonVarChar2 { ColumnName = "TARAFTIPI", Size = 100},
                       new VtKolonVarChar2 { ColumnName = "ISLEMTARAFBILGISI", Size = 250},
                       new VtKolonNumber { ColumnName = "MALIKTIP", Precision = 1 },
                       new VtKolonNumber { ColumnName = "MALIKID", Precision = 18},
                       new VtKolonNumber { ColumnName = "SICILKODU", Precision = 18,Default="0"},
                       new VtKolonNumber { ColumnName = "TCKIMLIKNO", Precision = 18},
                       new VtKolonNumber { ColumnName = "VERGINO", Precision = 18},
                       new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 },
                       new VtKolonVarChar2 { ColumnName = "SOYADI", Size = 200 },
                       new VtKolonVarChar2 { ColumnName = "BABAADI", Size = 150 },
                       new VtKolonVarChar2 { ColumnName = "ANAADI", Size = 150 },
                       new VtKolonNumber { ColumnName = "VKN", Precision = 18},
                       new VtKolonVarChar2 { ColumnName = "ADRESBILGISI", Size = 250 },
                       new VtKolonNumber { ColumnName = "ISLEMHARCID", Precision = 18},
                       new VtKolonNumber { ColumnName = "MATRAHDEGER", Precision = 18,Scale=2},
                       new VtKolonNumber { ColumnName = "TAHSILEDILENTUTAR", Precision = 18,Scale=2},
                       new VtKolonNumber { ColumnName = "ISLEMZEMINHISSEID", Precision = 18},
                       new VtKolonNumber { ColumnName = "KAYNAKISLEMZEMINHISSEID", Precision = 18},
                   }
            };
            // Kolonlar[0] is TAPUID only because it comes first in the initializer. Reordering the
            // columns would silently move this index to another column.
            vt.Indexler.Add(new VtUIndex {Sira = 1, Kolonlar= new List<VtKolon>{ vt.Kolonlar[0]} });
            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable rather than from the
            // list above. Both are tied to SERVISKULLANICI.ID, and Sira numbers the constraints 1
            // and 2.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey {Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey {Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vt;
        }
    }
}
