/*
 * Defines the ZABITACEZA table schema as a VtTable and returns it from DorlezaVtObje for the Vt
 * library to act on: columns with types, sizes and nullability, one VtUIndex and six foreign-key
 * constraints. Columns that the index or a constraint must point back to are first created as
 * local variables, so the same instance can sit both in Kolonlar and in the index or constraint.
 * All other columns are built inline. The constraints are added after the table object exists
 * because two of them reference columns exposed by objeTable itself.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
    /// <summary>
    /// Each call to DorlezaVtObje builds a fresh object graph; nothing is cached or shared between
    /// calls.
    /// </summary>
    public class VtZabitaCeza : IVtObje
    {

        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            // NotNull like KODU and TUR, and these three make up the VtUIndex key below. Precision
            // 4 caps the value at four digits, so at most 9999.
            VtKolonNumber kolonYili = new VtKolonNumber
            {
                ColumnName = "YILI",
                Precision = 4,
                NotNull = true,
            };

            VtKolonNumber kolonKodu = new VtKolonNumber
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true,
            };

            // TUR has Precision 2, so codes run to 99 at most; it is the first key column of the
            // VtUIndex below.
            VtKolonNumber kolonTur = new VtKolonNumber
            {
                ColumnName = "TUR",
                Precision = 2,
                NotNull = true,
            };

            // BVKSICILID is required and is checked against BVKSICIL.ID by a foreign key below, so
            // every row must point at an existing record there.
            VtKolonNumber kolonBvkSicilId = new VtKolonNumber
            {
                ColumnName = "BVKSICILID",
                Precision = 18,
                NotNull = true,
            };

            // The next three columns have no NotNull, so a row may leave them empty. Their foreign
            // keys below only check values that are present, since SQL foreign keys ignore NULL.
            VtKolonNumber kolonNumBagimsizBolumId = new VtKolonNumber
            {
                ColumnName = "NUMBAGIMSIZBOLUMID",
                Precision = 18
            };

            VtKolonNumber kolonBvkSicilIdDuzenleyenMemur = new VtKolonNumber
            {
                ColumnName = "BVKSICILIDDUZENLEYENMEMUR",
                Precision = 18
            };

            VtKolonNumber kolonSbtCezaMaddeId = new VtKolonNumber
            {
                ColumnName = "SBTCEZAMADDEID",
                Precision = 18
            };

            // Kolonlar and Indexler use collection-initializer syntax without new. That calls Add
            // on collections VtTable already holds, so VtTable has to create them itself or this
            // throws. Columns are added in the listed order.
            VtTable objeTable = new VtTable
            {
                ObjeAd = "ZABITACEZA",
                Kolonlar =
                {
                    kolonYili,

                    kolonKodu,

                    kolonTur,

                    new VtKolonVarChar2
                    {
                        ColumnName = "ADI",
                        Size = 250
                    },

                    new VtKolonDate {ColumnName = "VERILISTARIH"},

                    kolonBvkSicilId,

                    new VtKolonVarChar2
                    {
                        ColumnName = "ISYERISAHIPADRES",
                        Size = 500
                    },

                    kolonNumBagimsizBolumId,

                    new VtKolonNumber
                    {
                        ColumnName = "SBTFAALIYETTURUID",
                        Precision = 18
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "ALANI",
                        Precision = 18,
                        Scale = 2
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "PARSEL",
                        Size = 20
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ADA",
                        Size = 20
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "PAFTA",
                        Size = 20
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "BLOK",
                        Size = 20
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "EVTEL",
                        Size = 12
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ISTEL",
                        Size = 12
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "FAKS",
                        Size = 12
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "EPOSTA",
                        Size = 50
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "GSM",
                        Size = 12
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "WEB",
                        Size = 50
                    },

                    kolonBvkSicilIdDuzenleyenMemur,

                    new VtKolonNumber
                    {
                        ColumnName = "MAKBUZTUTARI",
                        Precision = 18,
                        Scale = 2
                    },

                    new VtKolonDate {ColumnName = "MAKBUZTARIHI"},

                    new VtKolonVarChar2
                    {
                        ColumnName = "MAKBUZNO",
                        Size = 50
                    },

                    new VtKolonDate {ColumnName = "ENCSUNUSTARIH"},

                    new VtKolonDate {ColumnName = "ENCDONUSTARIH"},

                    new VtKolonDate {ColumnName = "ENCUMENTARIH"},

                    new VtKolonVarChar2
                    {
                        ColumnName = "ENCUMENNO",
                        Size = 50
                    },

                    new VtKolonDate {ColumnName = "BASKANLIKOLURTARIH"},

                     new VtKolonVarChar2
                    {
                        ColumnName = "BASKANLIKNO",
                        Size = 50
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "ENCUMENTUTAR",
                        Precision = 18,
                        Scale = 2
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "ENCUMENACIKLAMA",
                        Size = 3000
                    },

                   new VtKolonVarChar2
                    {
                        ColumnName = "SUCADRES",
                        Size = 3000
                    },

                   new VtKolonVarChar2
                    {
                        ColumnName = "SUCACIKLAMA",
                        Size = 3000
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName = "DEFTERBILGISI",
                        Size = 3000
                    },

                   new VtKolonVarChar2
                    {
                        ColumnName = "ZABITNO",
                        Size = 150
                    },

                   new VtKolonVarChar2
                    {
                        ColumnName = "CEZAKONUSU",
                        Size = 3000
                    },

                  kolonSbtCezaMaddeId,

                  new VtKolonVarChar2
                    {
                        ColumnName = "IZAHATACIKLAMA",
                        Size = 3000
                    },

                  new VtKolonVarChar2
                    {
                        ColumnName = "SONUCACIKLAMA",
                        Size = 3000
                    },

                },
                Indexler =
                {
                    new VtUIndex
                    {
                        // The index lists its key columns as TUR, YILI, KODU in that order,
                        // reusing the same column instances that were added to Kolonlar rather
                        // than copies or names.
                        Sira = 1,
                        Kolonlar = new List<VtKolon>
                        {
                            kolonTur,
                            kolonYili,
                            kolonKodu
                        }
                    },
                }
            };

            // Constraints are added after the initializer because they read
            // objeTable.IlkKayitKullaniciId and SonKayitKullaniciId. C# does not allow objeTable
            // to be used while its own initializer is still running. Both constraints point to
            // SERVISKULLANICI.ID.
            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = objeTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            // SonKayitKullaniciId gets its own constraint with Sira 2, separate from the
            // IlkKayitKullaniciId one, though both reference the same SERVISKULLANICI.ID column.
            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = objeTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            // The following four constraints share Sira 3; each ties one of the local column
            // variables above to the ID column of its referenced table.
            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonBvkSicilId,
                RefTablo = "BVKSICIL",
                RefKolon = "ID",
            });

            // NUMBAGIMSIZBOLUMID is nullable, so this key only applies when a value is stored.
            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonNumBagimsizBolumId,
                RefTablo = "NUMBAGIMSIZBOLUM",
                RefKolon = "ID",
            });

            // SBTCEZAMADDEID references SBTCEZAMADDESI, a name that differs from the column's
            // prefix, so renaming that table needs this RefTablo string changed by hand.
            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonSbtCezaMaddeId,
                RefTablo = "SBTCEZAMADDESI",
                RefKolon = "ID",
            });

            // A second foreign key to BVKSICIL.ID: both BVKSICILID and BVKSICILIDDUZENLEYENMEMUR
            // point at the same table, the latter being optional.
            objeTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonBvkSicilIdDuzenleyenMemur,
                RefTablo = "BVKSICIL",
                RefKolon = "ID",
            });

            // The VtTable goes back typed as VtObje, so callers needing its columns, indexes or
            // constraints have to treat it as a VtTable.
            return objeTable;
        }

        #endregion
    }

}
