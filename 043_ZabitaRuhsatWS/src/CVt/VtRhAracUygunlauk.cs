/*
 * Describes one database table, RHARACUYGUNLUK, as an object graph rather than as SQL text.
 * DorlezaVtObje builds a VtTable, fills its column list, adds one unique index and a run of
 * foreign-key constraints, then hands the whole description back. Columns that a later index or
 * constraint must point at are first kept in local variables, so the same VtKolon instance sits
 * both in the column list and in the index or constraint. The rest are added inline. The method
 * keeps no state between calls and builds a fresh graph each time it runs.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZabitaRuhsat.WS.CVt
{
    /// <summary>
    /// Implements IVtObje through the builder below, so code that holds only the interface can ask
    /// this class for its table description.
    /// </summary>
    public class VtRhAracUygunlauk : IVtObje
    {
        /// <summary>
        /// Returns the description typed as VtObje, though the value is a VtTable, so callers that
        /// need its columns or indexes must work with that type. Each call returns a new table
        /// object.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable();
            // Table name used by the description; the foreign keys below refer to other tables by
            // the same kind of plain name string.
            tbl.ObjeAd = "RHARACUYGUNLUK";

            // Year column. Precision 4 allows at most four digits, so values run up to 9999, and
            // NotNull makes it required. It is kept in a variable because the unique index below
            // uses it.
            VtKolon yili = new VtKolonNumber()
            {
                ColumnName = "YILI",
                Precision = 4,
                NotNull = true
            };
            tbl.Kolonlar.Add(yili);
            // Kept in a variable alongside yili for the unique index; Precision 18 leaves room for
            // an 18-digit code.
            VtKolon kodu = new VtKolonNumber()
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            tbl.Kolonlar.Add(kodu);
            // Columns with no later reference are created inline; Size sets the maximum text
            // length, here 250.
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ADI",
                Size = 250
            });
            tbl.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "VERILISTARIH"
            });
            // Nullable reference column, tied to RHVERILISNEDEN by the last foreign key in the
            // method.
            VtKolon rhVerilisNedenId = new VtKolonNumber()
            {
                ColumnName = "RHVERILISNEDENID",
                Precision = 18
            };
            tbl.Kolonlar.Add(rhVerilisNedenId);
            // Besides yili and kodu, this is the only column marked NotNull, so every row must
            // carry a value that the constraint below checks against BVKSICIL.
            VtKolon bvkSicilId = new VtKolonNumber()
            {
                ColumnName = "BVKSICILID",
                Precision = 18,
                NotNull = true
            };
            tbl.Kolonlar.Add(bvkSicilId);
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "IKAMETADRES",
                Size = 500
            });
            // The four address-reference columns from here to bagimsizBolumId are nullable, and
            // each gets its own foreign key to a separate NUM table. The database sees the column
            // name MAHALEID, whatever the variable is called.
            VtKolon mahalleId = new VtKolonNumber()
            {
                ColumnName = "MAHALEID",
                Precision = 18
            };
            tbl.Kolonlar.Add(mahalleId);
            VtKolon csbmId = new VtKolonNumber()
            {
                ColumnName = "CSBMID",
                Precision = 18
            };
            tbl.Kolonlar.Add(csbmId);
            VtKolon binaId = new VtKolonNumber()
            {
                ColumnName = "BINAID",
                Precision = 18
            };
            tbl.Kolonlar.Add(binaId);
            VtKolon bagimsizBolumId = new VtKolonNumber()
            {
                ColumnName = "BAGIMSIZBOLUMID",
                Precision = 18
            };
            tbl.Kolonlar.Add(bagimsizBolumId);
            // Unlike the other ID-style columns, this one is added inline and gets no foreign key,
            // so its values are not checked against any table.
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SBTFAALIYETTURUID", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ACIKADRES",
                Size = 500
            });
            // Precision 18 with Scale 2 keeps two digits after the decimal point and up to 16
            // before it; for example, 1234.56 fits.
            tbl.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "ALANI",
                Precision = 18,
                Scale = 2
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "PARSEL",
                Size = 20
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ADA",
                Size = 20
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "PAFTA",
                Size = 20
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "BLOK",
                Size = 20
            });
            // The phone and fax text fields from here on are capped at 12 characters.
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "EVTEL",
                Size = 12
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ISTEL",
                Size = 12
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "FAKS",
                Size = 12
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "EPOSTA",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "GSM",
                Size = 12
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "WEB",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "GUZERGAH",
                Size = 250
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "PLAKASI",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "MARKASI",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "MODELI",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ARACTURU",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "MODELYILI",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "YOLCUKAPASITE",
                Precision = 18
            });
            tbl.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "GECERLILIKTARIHI"
            });
            // The four officer columns below are nullable. Each is kept in a variable because each
            // gets its own foreign key to BVKSICIL, the same table that bvkSicilId points at.
            VtKolon ilgiliMemur = new VtKolonNumber()
            {
                ColumnName = "BVKSICILIDILGILIMEMUR",
                Precision = 18
            };
            tbl.Kolonlar.Add(ilgiliMemur);
            VtKolon daireMemur = new VtKolonNumber()
            {
                ColumnName = "BVKSICILIDDAIREMEMUR",
                Precision = 18
            };
            tbl.Kolonlar.Add(daireMemur);
            VtKolon duzenleyenMemur = new VtKolonNumber()
            {
                ColumnName = "BVKSICILIDDUZENLEYENMEMUR",
                Precision = 18
            };
            tbl.Kolonlar.Add(duzenleyenMemur);
            VtKolon onaylayanMemur = new VtKolonNumber()
            {
                ColumnName = "BVKSICILIDONAYLAYANMEMUR",
                Precision = 18
            };
            tbl.Kolonlar.Add(onaylayanMemur);
            // Precision 1 holds a single digit; KILIT further down uses the same form.
            tbl.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "RUHSATIPTAL",
                Precision = 1
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "IPTALNEDENI",
                Size = 250
            });
            tbl.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "DILEKCETARIHI"
            });
            tbl.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "KARARTARIHI"
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KARARNO",
                Size = 50
            });
            tbl.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "ENCUMENTARIHI"
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ENCUMENNO",
                Size = 50
            });
            // The four long text fields from here to GENELACIKLAMA are capped at 3000 characters
            // each.
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KARAR1",
                Size = 3000
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KARAR2",
                Size = 3000
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ACIKLAMA",
                Size = 3000
            });
            tbl.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "GENELACIKLAMA",
                Size = 3000
            });
            // The three KILIT columns are added inline and none of them is constrained. So
            // KILITKULLANICIID is not checked against SERVISKULLANICI, unlike the two columns the
            // table object supplies.
            tbl.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "KILITKULLANICIID",
                Precision = 18
            });
            tbl.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "KILIT",
                Precision = 1
            });
            tbl.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "KILITTARIH"
            });

            // Unique index over yili and kodu, in that order. Rows with YILI 10 and KODU 5 and
            // with YILI 11 and KODU 5 may both exist, but a second row with YILI 10 and KODU 5 may
            // not. Sira numbers this index within the table.
            tbl.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { yili, kodu }
            });

            // TabloKolon here comes from the VtTable itself rather than from a column added in
            // this method, so the table object supplies IlkKayitKullaniciId and
            // SonKayitKullaniciId on its own.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tbl.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // Same target as the previous constraint, for the second column supplied by the table
            // object.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tbl.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // From here on each constraint carries Sira 3 while naming its own column and target
            // table; this one points the required bvkSicilId at BVKSICIL.ID.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = bvkSicilId,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            // Each address reference points at the ID column of its own NUM table, for example
            // MAHALEID at NUMMAHALLE.ID.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = mahalleId,
                RefTablo = "NUMMAHALLE",
                RefKolon = "ID"
            });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = csbmId,
                RefTablo = "NUMCSBM",
                RefKolon = "ID"
            });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = binaId,
                RefTablo = "NUMBINA",
                RefKolon = "ID"
            });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = bagimsizBolumId,
                RefTablo = "NUMBAGIMSIZBOLUM",
                RefKolon = "ID"
            });
            // The officer columns are constrained here in the order daire, duzenleyen, ilgili,
            // onaylayan, which differs from the order they were added as columns. All four point
            // at BVKSICIL.ID, so one BVKSICIL row may be referenced by several columns of the same
            // row.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = daireMemur,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = duzenleyenMemur,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = ilgiliMemur,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = onaylayanMemur,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            // Last constraint; without it RHVERILISNEDENID would accept any number.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = rhVerilisNedenId,
                RefTablo = "RHVERILISNEDEN",
                RefKolon = "ID"
            });

            // Nothing in this method writes to the database, so creating or comparing the table is
            // left to whatever receives this graph.
            return tbl;
        }
    }
}
