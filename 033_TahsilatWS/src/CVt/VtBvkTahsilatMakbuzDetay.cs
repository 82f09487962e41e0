/*
 * Builds, on each call, a new VtTable describing the BVKTAHSILATMAKBUZDETAY table: its columns,
 * one unique and two plain indexes, and four foreign keys. Columns that an index or key must point
 * to are kept in locals, and those same objects are placed in the index and key lists. The other
 * columns are added inline, since nothing else refers to them.
 */
using BelmeRo.Lib.Vt;
using System.ServiceModel;

namespace Tahsilat.WS.CVt
{
    /// <summary>
    /// Taranmış banka dosyalarının detayı liste halinde tutulur. Maknbuz satır bilgileri burada tutuluyor.
    /// </summary>
    public class VtBvkTahsilatMakbuzDetay : IVtObje
    {
        /// <summary>
        /// Returns a fresh object each time, so a caller that changes the result does not affect
        /// later calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable();
            vt.ObjeAd = "BVKTAHSILATMAKBUZDETAY";
            // Sets the sequence flag, which the BVKTAHSILATMAKBUZISLEM table does not set.
            vt.SequenceVarMi = true;

            #region Kolonlar

            VtKolonNumber kBvkTahsilatMakbuzBaslikID = new VtKolonNumber();
            kBvkTahsilatMakbuzBaslikID.ColumnName = "BVKTAHSILATMAKBUZBASLIKID"; kBvkTahsilatMakbuzBaslikID.Precision = 18; kBvkTahsilatMakbuzBaslikID.NotNull = true;
            vt.Kolonlar.Add(kBvkTahsilatMakbuzBaslikID);

            VtKolonNumber kMakbuzSatirNo = new VtKolonNumber();
            // Precision 5 with no scale allows whole numbers of up to five digits, so line numbers
            // run at most to 99999.
            kMakbuzSatirNo.ColumnName = "MAKBUZSATIRNO"; kMakbuzSatirNo.Precision = 5; kMakbuzSatirNo.NotNull = true;
            vt.Kolonlar.Add(kMakbuzSatirNo);

            VtKolonNumber kMakbuzSatirNoSayac = new VtKolonNumber();
            kMakbuzSatirNoSayac.ColumnName = "MAKBUZSATIRNOSAYAC"; kMakbuzSatirNoSayac.Precision = 5; kMakbuzSatirNoSayac.NotNull = true;
            vt.Kolonlar.Add(kMakbuzSatirNoSayac);

            VtKolonNumber kBvkTahsilatNoID = new VtKolonNumber();
            kBvkTahsilatNoID.ColumnName = "BVKTAHSILATNOID"; kBvkTahsilatNoID.Precision = 18; kBvkTahsilatNoID.NotNull = true;
            vt.Kolonlar.Add(kBvkTahsilatNoID);

            VtKolonNumber kBvkTahAkkukDetayID = new VtKolonNumber();
            // Not marked NotNull, so a line can be stored without an accrual-detail link. The
            // foreign key at Sira 4 then only constrains rows that carry one.
            kBvkTahAkkukDetayID.ColumnName = "BVKTAHAKKUKDETAYID"; kBvkTahAkkukDetayID.Precision = 18;
            vt.Kolonlar.Add(kBvkTahAkkukDetayID);

            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
            // Precision 18 with scale 2 leaves 16 digits before the decimal point and 2 after, for
            // example 1234.56. Nothing in this method computes the sums named in the column notes.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2 });//AnaPara
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KDV", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2 });//Anapara+KDV

            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GECIKME", Precision = 18, Scale = 2 });//Hesaplanmış veya Faiz Miktarı
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "HESAPLANANGECIKME", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SONUCTOPLAM", Precision = 18, Scale = 2 });//Toplam+Gecikme+HesaplananGecikme
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "VADETARIHI" });
            // The numeric amount type is required. Its text form in TUTARSEKLIACIKLAMA is optional
            // and at most 10 characters.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTARSEKLI", Precision = 2, NotNull = true });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TUTARSEKLIACIKLAMA", Size = 10 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SATIRSAYACADEDI", Precision = 5 });

            #endregion



            // Unique over header, line number and line counter together. For header 5, rows (5, 3,
            // 1) and (5, 3, 2) can both exist, but (5, 3, 1) cannot be stored twice.
            vt.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { kBvkTahsilatMakbuzBaslikID, kMakbuzSatirNo, kMakbuzSatirNoSayac } });
            // Plain indexes follow on the header column alone and on the accrual-detail column.
            vt.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { kBvkTahsilatMakbuzBaslikID } });
            vt.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new System.Collections.Generic.List<VtKolon> { kBvkTahAkkukDetayID } });

            #region Kisitlamalar

            // The audit user columns are taken from vt itself rather than declared in this method.
            // Both point at SERVISKULLANICI.ID.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vt.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vt.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            // Ties each line to its receipt header row.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kBvkTahsilatMakbuzBaslikID,
                RefTablo = "BVKTAHSILATMAKBUZBASLIK",
                RefKolon = "ID"
            });

            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = kBvkTahAkkukDetayID,
                RefTablo = "BVKTAHAKKUKDETAY",
                RefKolon = "ID"
            });
            #endregion

            return vt;
        }

    }



}
