/*
 * Builds an in-memory description of the RHISYERI table and returns it as a VtObje. It adds 72
 * typed columns to a VtTable, then defines one unique index and 19 foreign keys. The index and the
 * keys name their columns by position in the Kolonlar list, so they depend on the exact order the
 * columns are added. Two further keys use the table's IlkKayitKullaniciId and SonKayitKullaniciId
 * properties instead of entries from that list.
 */
using System.Collections.Generic;

namespace ZabitaRuhsat.WS.CVt
{
    /// <summary>
    /// Implements IVtObje only through DorlezaVtObje; the class keeps no fields, so each call
    /// stands alone.
    /// </summary>
    public class VtRhIsyeri: BelmeRo.Lib.Vt.IVtObje
    {
        /// <summary>
        /// Creates a new VtTable on every call, so callers never share column or constraint objects
        /// between two results.
        /// </summary>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // ObjeAd is the table name. The foreign key at Sira 16 below points back to this same
            // name.
            BelmeRo.Lib.Vt.VtTable result = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "RHISYERI" };

#region Columns
            // Positions count from 0 in the order of these Add calls: YILI is 0, KODU 1, RHTURID
            // 2, and so on to KILITTARIH at 71. The index and constraint regions read columns as
            // result.Kolonlar[n]. Inserting, removing or reordering a column shifts every later
            // position, so a key would silently land on a different column. With Precision 4 and
            // no Scale, YILI holds whole numbers of up to four digits, so 9999 fits and 10000 does
            // not.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true });
            // KODU is NOT NULL and Kolonlar[1]. Together with YILI and RHTURID it forms the unique
            // index defined below.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "RHTURID", Precision = 18, NotNull = true });
            // Columns without NotNull = true accept nulls. That includes RHBASVURUID, even though
            // it carries the foreign key at Sira 18.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "RHBASVURUID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "VERILISTARIH" });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADI", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "GECERLILIKTARIH" });
            // BVKSICILID is position 7 and the only required column outside the unique key. Sira 3
            // ties it to BVKSICIL.ID.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18, NotNull = true });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ISYERISAHIPADRES", Size = 500 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ISYERIYETKILISI", Size = 100 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "MAHALEID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "CSBMID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BINAID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BAGIMSIZBOLUMID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTFAALIYETTURUID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTFAALIYETTURUIDTALI", Precision = 18 });
            // Precision 18 with Scale 2 leaves 16 digits before the decimal point. For example,
            // 1234.56 is stored exactly, while a third decimal is beyond the declared scale.
            // KULTOPLAMMOTORGUC, KULTOPLAMMOTORGUCHP and HARCTUTARI use the same shape.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "ALANI", Precision = 18, Scale = 2 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "PARSEL", Size = 20 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADA", Size = 20 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "PAFTA", Size = 20 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "BLOK", Size = 20 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "EVTEL", Size = 12 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ISTEL", Size = 12 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "FAKS", Size = 12 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "EPOSTA", Size = 50 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GSM", Size = 12 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "WEB", Size = 50 });
            // KAPANMASAAT and ACILISSAAT are text columns of at most 10 characters, not date
            // columns, so any value written here must fit that length as a string.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KAPANMASAAT", Size = 10 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ACILISSAAT", Size = 10 });
            // RHVERILISNEDENID sits at position 29, the index Sira 14 uses for its key to
            // RHVERILISNEDEN.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "RHVERILISNEDENID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KULTOPLAMMOTORGUC", Precision = 18, Scale = 2 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KULTOPLAMMOTORGUCHP", Precision = 18, Scale = 2 });
            // The four BVKSICILID* columns sit at positions 32, 34, 36 and 38. Each is followed by
            // a 50-character *UNVAN text column at the next odd position. Sira 10 to 13 key each
            // ID column to BVKSICIL.ID.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKSICILIDILGILIMEMUR", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ILGILIMEMURUNVAN", Size = 50 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKSICILIDDAIREMEMUR", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DAIREMEMURUNVAN", Size = 50 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKSICILIDDUZENLEYENMEMUR", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DUZENLEYENMEMURUNVAN", Size = 50 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKSICILIDONAYLAYANMEMUR", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ONAYLAYANMEMURUNVAN", Size = 50 });
            // Precision 1 allows a single whole digit. KILIT uses the same width.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "RUHSATIPTAL", Precision = 1 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "IPTALNEDENI", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "DILEKCETARIHI" });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "KARARTARIHI" });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KARARNO", Size = 50 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "HARCTUTARI", Precision = 18, Scale = 2 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "MAKBUZTARIHI" });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "MAKBUZNO", Size = 50 });
            // DEPO1 to DEPO6 occupy positions 48 to 53 and YANICI1 to YANICI6 positions 54 to 59.
            // All twelve are 250-character text with no constraint on them.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEPO1", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEPO2", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEPO3", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEPO4", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEPO5", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "DEPO6", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YANICI1", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YANICI2", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YANICI3", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YANICI4", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YANICI5", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "YANICI6", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "GAYRISIHHI", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "SIHHI", Size = 250 });
            // FALIYETACIKLAMA is at position 62 and has the largest declared size in the table,
            // 3000 characters.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "FALIYETACIKLAMA", Size = 3000 });
            // Positions 63, 64 and 65 (RHISYERISINIFIID, RHISYERID, BVKBEYANID) are the last
            // columns any constraint references. Every column added after BVKBEYANID can be
            // reordered among themselves without touching an index.
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "RHISYERISINIFIID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "RHISYERID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKBEYANID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ISYERIADRES", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "NACEKODU", Size = 250 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "UMUMAACIK", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KILITKULLANICIID", Precision = 18 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KILIT", Precision = 1 });
            result.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "KILITTARIH" });
#endregion

#region Indexes
            // The unique index lists the columns in the order RHTURID (2), YILI (0), KODU (1), not
            // in table order. So no two rows may share the same combination of these three values.
            result.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { result.Kolonlar[2], result.Kolonlar[0], result.Kolonlar[1] } });
#endregion

#region Constraints
            // These two keys take their columns from properties of the VtTable rather than from
            // Kolonlar, so they are unaffected by the column order above. Both point at
            // SERVISKULLANICI.ID.
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() {Sira = 1, TabloKolon= result.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }); 
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() {Sira = 2, TabloKolon= result.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" }); 
            // Every key from Sira 3 onward uses a Kolonlar position. Here position 7 is
            // BVKSICILID. Positions 10 to 13 that follow map MAHALEID, CSBMID, BINAID and
            // BAGIMSIZBOLUMID to their NUM* tables.
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 3, TabloKolon = result.Kolonlar[7], RefTablo = "BVKSICIL", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 4, TabloKolon = result.Kolonlar[10], RefTablo = "NUMMAHALLE", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 5, TabloKolon = result.Kolonlar[11], RefTablo = "NUMCSBM", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 6, TabloKolon = result.Kolonlar[12], RefTablo = "NUMBINA", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 7, TabloKolon = result.Kolonlar[13], RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            // Positions 14 and 15, SBTFAALIYETTURUID and SBTFAALIYETTURUIDTALI, both reference
            // SBTFAALIYETTURU. They stay separate constraints with distinct Sira values 8 and 9.
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 8, TabloKolon = result.Kolonlar[14], RefTablo = "SBTFAALIYETTURU", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 9, TabloKolon = result.Kolonlar[15], RefTablo = "SBTFAALIYETTURU", RefKolon = "ID" });
            // Sira 10 to 13 take positions 34, 36, 32 and 38, out of column order. The Sira
            // numbers therefore do not follow position.
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 10, TabloKolon = result.Kolonlar[34], RefTablo = "BVKSICIL", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 11, TabloKolon = result.Kolonlar[36], RefTablo = "BVKSICIL", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 12, TabloKolon = result.Kolonlar[32], RefTablo = "BVKSICIL", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 13, TabloKolon = result.Kolonlar[38], RefTablo = "BVKSICIL", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 14, TabloKolon = result.Kolonlar[29], RefTablo = "RHVERILISNEDEN", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 15, TabloKolon = result.Kolonlar[63], RefTablo = "RHISYERISINIFI", RefKolon = "ID" });
            // Position 64 is RHISYERID, and its key points back to RHISYERI itself. A row can
            // reference another row of the same table through its ID.
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 16, TabloKolon = result.Kolonlar[64], RefTablo = "RHISYERI", RefKolon = "ID" });
            // RHTURID (position 2) is both the first column of the unique index and a key to
            // RHTUR. Because it is NOT NULL, every row must name an existing RHTUR.ID.
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 17, TabloKolon = result.Kolonlar[2], RefTablo = "RHTUR", RefKolon = "ID" });
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 18, TabloKolon = result.Kolonlar[3], RefTablo = "RHBASVURU", RefKolon = "ID" });
            // Position 65 is BVKBEYANID. Sira numbers run from 1 to 19 with no gaps, so a new key
            // would take Sira 20.
            result.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 19, TabloKolon = result.Kolonlar[65], RefTablo = "BVKBEYAN", RefKolon = "ID" });
#endregion
            // Returns the VtTable through its VtObje base type, with its columns, index and
            // constraints filled in.
            return result;

        }

    }
}
