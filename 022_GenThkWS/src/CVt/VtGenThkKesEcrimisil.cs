/*
 * Describes the GENTHKKESECRIMISIL table as a VtTable. DorlezaVtObje creates a new table, adds its
 * columns in order, then adds one unique index and three foreign-key constraints. Four column
 * objects are kept in locals as they are added: three feed the unique index and one feeds a
 * foreign key. This is needed because indexes and constraints hold VtKolon references rather than
 * names. The class has no fields, so each call yields a fresh, independent object.
 */
namespace GenThk.WS.CVt
{
    using System.Collections.Generic;
    using BelmeRo.Lib.Vt;
    public class VtGenThkKesEcrimisil : IVtObje
    {
        /// <summary>
        /// Satisfies IVtObje by returning the built VtTable as a VtObje.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var tablo = new VtTable();

            #region Tablo

            tablo.ObjeAd = "GENTHKKESECRIMISIL";

            #endregion

            #region Kolon

            // These locals must hold the very instances added to Kolonlar, since the index and the
            // constraint below reference the objects themselves, not their names.
            VtKolon kolonBolge, kolonSicil, kolonSicilBeyanSira, kolonBagimsizBolum;

            #region SBTBOLGEID

            // SBTBOLGEID, BVKSICILID and SICILBEYANSIRA are all NotNull and together form the
            // unique key, so every row has a complete key value.
            tablo.Kolonlar.Add(kolonBolge = new VtKolonNumber
            {
                ColumnName = "SBTBOLGEID",
                Precision = 18,
                NotNull = true,
            });

            #endregion

            #region BVKSICILID

            tablo.Kolonlar.Add(kolonSicil = new VtKolonNumber
            {
                ColumnName = "BVKSICILID",
                Precision = 18,
                NotNull = true,
            });

            #endregion

            #region SICILBEYANSIRA

            tablo.Kolonlar.Add(kolonSicilBeyanSira = new VtKolonNumber
            {
                ColumnName = "SICILBEYANSIRA",
                Precision = 18,
                NotNull = true,
            });

            #endregion

            #region SBTFAALIYETTURUID

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "SBTFAALIYETTURUID",
                Precision = 18,
            });

            #endregion

            #region DUZELTMEBEYANSIRA

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "DUZELTMEBEYANSIRA",
                Precision = 18,
            });

            #endregion

            #region BEYANSEKLI

            // Precision 4 caps this at four digits, the same as TAKSITSAYISI below.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BEYANSEKLI",
                Precision = 4,
            });

            #endregion

            #region BEYANTARIHI

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "BEYANTARIHI",
            });

            #endregion

            #region KABULTARIHI

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "KABULTARIHI",
            });

            #endregion

            #region ENCUMENTARIHI

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "ENCUMENTARIHI",
            });

            #endregion

            #region TAKSITSAYISI

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TAKSITSAYISI",
                Precision = 4,
            });

            #endregion

            #region ENCUMENNO

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "ENCUMENNO",
                Precision = 18,
            });

            #endregion

            #region BSLTARIH

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "BSLTARIH",
            });

            #endregion

            #region BTSTARIH

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "BTSTARIH",
            });

            #endregion

            #region TOPLAMSURE

            // TOPLAMSURE is stored as text with Size 500 rather than as a number or date, so
            // nothing in this schema constrains its format.
            tablo.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "TOPLAMSURE",
                Size = 500,
            });

            #endregion

            #region ECRIMISILTUTARI

            // Amount columns here use precision 18 with scale 2: two digits after the point and,
            // in the usual precision/scale sense, up to 16 before it.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "ECRIMISILTUTARI",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region MATRAH

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "MATRAH",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region DOSYANO

            tablo.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "DOSYANO",
                Size = 20,
            });

            #endregion

            #region NUMBAGIMSIZBOLUMID

            // Assigned to kolonBagimsizBolum for constraint 3. It is NotNull, and that constraint
            // requires its value to exist as an ID in NUMBAGIMSIZBOLUM.
            tablo.Kolonlar.Add(kolonBagimsizBolum = new VtKolonNumber
            {
                ColumnName = "NUMBAGIMSIZBOLUMID",
                Precision = 18,
                NotNull = true,
            });

            #endregion

            #region TEBLIGEDILDIMI

            // Precision 1 leaves room for a single digit.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TEBLIGEDILDIMI",
                Precision = 1,
            });

            #endregion

            #region TEBLIGTARIHI

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "TEBLIGTARIHI",
            });

            #endregion

            #region BVKBEYANID

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BVKBEYANID",
                Precision = 18,
            });

            #endregion

            #region ACIKLAMA

            tablo.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "ACIKLAMA",
                Size = 500,
            });

            #endregion

            #region TOPLAMALAN

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TOPLAMALAN",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region ISGALEDILENALAN

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "ISGALEDILENALAN",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region DUZELTMEBEYANMI

            // The Default is given as the text "0" while the column itself is numeric;
            // PESINODEMEINDIRIMORANI below follows the same pattern.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "DUZELTMEBEYANMI",
                Precision = 1,
                Default = "0",
            });

            #endregion

            #region PESINODEMEINDIRIMORANI

            // Precision 18 with no Scale, unlike the amount columns that carry scale 2.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "PESINODEMEINDIRIMORANI",
                Precision = 18,
                Default = "0",
            });

            #endregion

            #region DUZELTMEACIKLAMA

            tablo.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "DUZELTMEACIKLAMA",
                Size = 500,
            });

            #endregion

            #endregion

            #region Indexler

            // Unique over SBTBOLGEID, BVKSICILID and SICILBEYANSIRA taken together: two rows may
            // share any two of these values but not all three. For example, rows (1, 5, 1) and (1,
            // 5, 2) can both exist, while a second (1, 5, 1) is rejected.
            tablo.Indexler.Add(new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>
                {
                    kolonBolge,
                    kolonSicil,
                    kolonSicilBeyanSira
                }
            });

            #endregion

            #region Kisitlama

            // Constraints 1 and 2 tie the user columns exposed by the table object itself to
            // SERVISKULLANICI.ID; those columns are not among the ones added above.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // This is the only foreign key on a column added in this method. SBTBOLGEID and
            // BVKSICILID, though part of the unique key, get no foreign key here.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonBagimsizBolum,
                RefTablo = "NUMBAGIMSIZBOLUM",
                RefKolon = "ID"
            });

            #endregion

            // Only the in-memory description is returned; nothing in this method runs against a
            // database.
            return tablo;
        }
    }
}
