/*
 * Describes the BVKBEYANDETAYCTV table as a VtTable object: its key column, number, date and text
 * columns, and eight foreign keys. DorlezaVtObje runs no SQL itself. It only builds and returns
 * the description, which VtOlustur collects with the other objects and passes to
 * VtIslem.VtObjeOlustur. Columns that a foreign key points at are kept in locals, so each
 * constraint refers to the same object that was added to Kolonlar.
 */
using BelmeRo.Lib.Vt;

namespace Ctv.WS.CVt
{
    public class VtBvkBeyanDetayCtv : IVtObje
    {
        /// <summary>
        /// Builds a new description on every call. The class keeps no state, so repeated calls
        /// return separate objects.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable
            {
                ObjeAd = "BVKBEYANDETAYCTV"
            };
            // Renames the table's own Id column instead of adding a new one. Constraint 3 below
            // ties this same column to BVKBEYAN.ID, so each row is keyed by the id of a BVKBEYAN
            // row.
            vtTable.Id.ColumnName = "BVKBEYANID";

            // Kept in a local because constraint 4 must point at this exact column object; a
            // second VtKolonNumber with the same name would not be the one in Kolonlar.
            VtKolon vtKolonSbtFaaliyetTuruId = new VtKolonNumber
            {
                ColumnName = "SBTFAALIYETTURUID",
                Precision = 18
            };
            vtTable.Kolonlar.Add(vtKolonSbtFaaliyetTuruId);

            VtKolon vtKolonSbtKullanimAmaciId = new VtKolonNumber
            {
                ColumnName = "SBTKULLANIMAMACIID",
                Precision = 18
            };
            vtTable.Kolonlar.Add(vtKolonSbtKullanimAmaciId);

            VtKolon vtKolonBvkEmlakSicilId = new VtKolonNumber
            {
                ColumnName = "BVKEMLAKSICILID",
                Precision = 18
            };
            vtTable.Kolonlar.Add(vtKolonBvkEmlakSicilId);


            VtKolon vtKolonBvkEmlakBeyanId = new VtKolonNumber
            {
                ColumnName = "BVKEMLAKBEYANID",
                Precision = 18
            };
            vtTable.Kolonlar.Add(vtKolonBvkEmlakBeyanId);

            vtTable.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "MUKELLEFIYETBASLAMATARIHI"
            });

            vtTable.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "KULLANIMABASLAMATARIHI"
            });

            // Counts and area use Precision 10, which caps each at ten digits.
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "OGRENCISAYISI",
                Precision = 10
            });
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "YATAKKAPASITESI",
                Precision = 10
            });
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KULLANIMALANI",
                Precision = 10
            });
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KOLTUKSAYISI",
                Precision = 10
            });
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "PERSONELSAYISI",
                Precision = 10
            });
            // GRUP and DERECE use Precision 1, leaving room for a single digit.
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "GRUP",
                Precision = 1
            });

            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "DERECE",
                Precision = 1
            });

            // HISSEPAY, HISSEPAYDA and MUAFIYETTUTARI use Precision 18 with Scale 2. That allows
            // up to 16 digits before the point and two after, so a value such as 12.345 must be
            // rounded to fit.
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "HISSEPAY",
                Precision = 18,
                Scale = 2
            });

            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "HISSEPAYDA",
                Precision = 18,
                Scale = 2
            });

            // Held in a local for constraint 5.
            VtKolon vtKolonSbtMuafiyetId = new VtKolonNumber
            {
                ColumnName = "SBTMUAFIYETID",
                Precision = 18
            };
            vtTable.Kolonlar.Add(vtKolonSbtMuafiyetId);

            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "MUAFIYETTUTARI",
                Precision = 18,
                Scale = 2
            });

            // CILT and SAHIFE are stored as text of Size 20, not numbers, so leading zeros or
            // letters in them are kept as entered.
            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "CILT",
                Size = 20
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "SAHIFE",
                Size = 20
            });


            // Stored as a number with Precision 18, so it holds digits only and drops any leading
            // zero.
            vtTable.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BINASAHIBITCKIMLIKNO",
                Precision = 18
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "BINASAHIBIADI",
                Size = 100
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "BINASAHIBISOYADI",
                Size = 100
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "BINASAHIBIBABAADI",
                Size = 50
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "BINASAHIBIANAADI",
                Size = 50
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "BINASAHIBIDOGUMYERI",
                Size = 30
            });

            vtTable.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "BINASAHIBIDOGUMTARIHI"
            });

            // Constraints 1 and 2 link the table's IlkKayitKullaniciId and SonKayitKullaniciId
            // columns to SERVISKULLANICI.ID. All three table descriptions in this namespace carry
            // the same pair.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            // Uses the renamed Id column, so every key value here must exist in BVKBEYAN.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = vtTable.Id,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = vtKolonSbtFaaliyetTuruId,
                RefTablo = "SBTFAALIYETTURU",
                RefKolon = "ID"
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 5,
                TabloKolon = vtKolonSbtMuafiyetId,
                RefTablo = "SBTMUAFIYET",
                RefKolon = "ID"
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 6,
                TabloKolon = vtKolonSbtKullanimAmaciId,
                RefTablo = "SBTKULLANIMAMACI",
                RefKolon = "ID"
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 7,
                TabloKolon = vtKolonBvkEmlakSicilId,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            });
            // BVKEMLAKBEYANID also points at BVKBEYAN. The table therefore has two links to it,
            // one through the key and one through this column. Sira runs 1 to 8 without gaps.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 8,
                TabloKolon = vtKolonBvkEmlakBeyanId,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            });
            // Returned as the VtObje base type, which is what VtOlustur collects.
            return vtTable;
        }
    }
}
