/*
 * Describes one database table, EBYSEVRAKPOSTADETAY, as a VtTable object with an ordered column
 * list, two single-column indexes and five foreign keys. DorlezaVtObje builds the column list
 * first. It then adds indexes and constraints that point back into that list by position, so the
 * order of the list is part of how the definition works. Two of the foreign keys use the table
 * object's IlkKayitKullaniciId and SonKayitKullaniciId instead of entries from Kolonlar. Each of
 * the five foreign keys references an ID column in another table.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// Implements IVtObje so callers get the table description through DorlezaVtObje. The class
    /// declares no fields, so no state is shared between calls.
    /// </summary>
    public class VtEbysEvrakPostaDetay : IVtObje
    {
        /// <summary>
        /// Builds and returns a new VtTable on each call. Indexes and constraints are added after
        /// the object initializer because they reference vtObje.Kolonlar entries, which exist only
        /// once the initializer has run.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Column order matters here: counting from 0 gives 0 EBYSEVRAKPOSTAID, 1 EBYSEVRAKID,
            // 2 EBYSKURUMID and so on up to 11 TESLIMALANPERSONELID. The indexes and foreign keys
            // below use Kolonlar[0], [1] and [11]. Inserting or removing a column at or before
            // position 11 shifts these positions, and the references would then point at the wrong
            // column.
            var vtObje = new VtTable
            {
                ObjeAd = "EBYSEVRAKPOSTADETAY",
                Kolonlar =
                {
                    new VtKolonNumber
                    {
                        // Only the first three id columns set NotNull. GRAMAJ and FIYAT use
                        // Precision 18 with Scale 2, which allows 16 digits before the decimal
                        // point and 2 after, so a value such as 1234.56 fits. Dates and times are
                        // stored separately: TESLIMTARIHI and POSTATARIHI are date columns, while
                        // TESLIMSAAT and POSTASAAT are 10-character text columns.
                        ColumnName = "EBYSEVRAKPOSTAID",
                        Precision = 18,
                        NotNull = true,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "EBYSEVRAKID",
                        Precision = 18,
                        NotNull = true,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "EBYSKURUMID",
                        Precision = 18,
                        NotNull = true,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ADI",
                        Size = 250,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "YER",
                        Size = 500,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ADRES",
                        Size = 500,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "KEPADRES",
                        Size = 500,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "KEPID",
                        Size = 100,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "YURTICIDISI",
                        Precision = 2,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "GRAMAJ",
                        Precision = 18,
                        Scale = 2,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "FIYAT",
                        Precision = 18,
                        Scale = 2,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "TESLIMALANPERSONELID",
                        Precision = 18,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "TESLIMEDEN",
                        Size = 500,
                    },

                    new VtKolonDate
                    {
                        ColumnName = "TESLIMTARIHI",
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "TESLIMSAAT",
                        Size = 10,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "POSTATUR",
                        Precision = 2,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "POSTADURUMU",
                        Precision = 2,
                    },

                    new VtKolonDate
                    {
                        ColumnName = "POSTATARIHI",
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "POSTASAAT",
                        Size = 10,
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ACIKLAMA",
                        Size = 3000,
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "EYAZISMAPAKETI",
                        Precision = 2,
                    },
                },
            };

            //// EBYSEVRAKPOSTADETAY_N1
            vtObje.Indexler.Add(new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon> { vtObje.Kolonlar[1], }, // EBYSEVRAKID
            });

            //// EBYSEVRAKPOSTADETAY_N2
            vtObje.Indexler.Add(new VtIndex
            {
                Sira = 3,
                Kolonlar = new List<VtKolon> { vtObje.Kolonlar[0], }, // EBYSEVRAKPOSTAID
            });

            //// EBYSEVRAKPOSTADETAY_FK_CREATED_USER_ID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtObje.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            //// EBYSEVRAKPOSTADETAY_FK_LMODIFIED_USER_ID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtObje.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            //// EBYSEVRAKPOSTADETAY_FK_EBYSEVRAKID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = vtObje.Kolonlar[1], // EBYSEVRAKID
                RefTablo = "EBYSEVRAK",
                RefKolon = "ID",
            });

            //// EBYSEVRAKPOSTADETAY_FK_TESLIMALANPERSONELID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 5,
                TabloKolon = vtObje.Kolonlar[11], // TESLIMALANPERSONELID
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID",
            });

            //// EBYSEVRAKPOSTADETAY_FK_EBYSEVRAKPOSTAID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 6,
                TabloKolon = vtObje.Kolonlar[0], // EBYSEVRAKPOSTAID
                RefTablo = "EBYSEVRAKPOSTA",
                RefKolon = "ID",
            });

            // The indexes are on EBYSEVRAKID and EBYSEVRAKPOSTAID, the same two columns that the
            // foreign keys tie to EBYSEVRAK and EBYSEVRAKPOSTA. Both parent ids therefore have an
            // index as well as a constraint.
            return vtObje;
        }
    }
}
