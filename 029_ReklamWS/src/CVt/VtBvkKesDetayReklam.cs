/*
 * Describes the table BVKKESDETAYREKLAM as a VtTable object. It fills the column list with number,
 * date and text columns, then adds foreign keys pointing to SERVISKULLANICI, NUMBAGIMSIZBOLUM and
 * BVKBEYAN. DorlezaVtObje is the only member; it builds a new object on each call and keeps no
 * shared state.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtBvkKesDetayReklam : IVtObje
    {
        /// <summary>
        /// Columns are added in a fixed order before the constraints, because the foreign keys
        /// reuse column objects that are already in Kolonlar.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable();
            vtTable.ObjeAd = "BVKKESDETAYREKLAM";
            // NotNull is set on SBTBOLGEID, BVKSICILID and SICILBEYANSIRA here, and on
            // NUMBAGIMSIZBOLUMID below; every other column leaves it unset.
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "SBTBOLGEID", Precision = 18, NotNull = true });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "SICILBEYANSIRA", Precision = 18, NotNull = true });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "DUZELTMEBEYANSIRA", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "BEYANSEKLI", Precision = 4 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "BEYANTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "KABULTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "BEYANVERILISSEKLI", Precision = 1 });
            // The column is kept in CKOLON_12 so the same instance can be passed as TabloKolon of
            // the third foreign key; a second object with the same name would be a different
            // column object.
            VtKolon CKOLON_12 = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18, NotNull = true }; vtTable.Kolonlar.Add(CKOLON_12);
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "NUMARASINOSU", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TEBLIGEDILDIMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "TEBLIGTARIHI" });
            // Held in CKOLON_16 for the fourth foreign key. Unlike NUMBAGIMSIZBOLUMID it is not
            // NotNull, so a row can exist without a linked BVKBEYAN record.
            VtKolon CKOLON_16 = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18 }; vtTable.Kolonlar.Add(CKOLON_16);
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 500 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "UYGUNLUKBELGESITARIHI" });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "UYGUNLUKBELGESINO", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "TUTANAKTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTANAKNO", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "BEYANYERINDEKONTROLEDILDIMI", Precision = 11 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "YERINDEKONTROLTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YERINDEKONTROLACIKLAMA", Size = 250 });

            // The first two keys take IlkKayitKullaniciId and SonKayitKullaniciId from vtTable
            // itself rather than from Kolonlar, and tie both to SERVISKULLANICI.ID. Sira numbers
            // the keys 1 to 4 in the order they are added.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = CKOLON_12, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = CKOLON_16, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            return vtTable;
        }
    }
}
