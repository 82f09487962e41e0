/*
 * Builds, on each call, a new VtTable describing the BVKTAHSILATMAKBUZISLEM table. One row holds
 * receipt header values (year, desk, series, number, payment, bank, registry and payer fields),
 * cancellation and user fields, and the same line-level amount columns as the detail table. Unlike
 * the detail table, it sets no sequence flag, marks no column NotNull, and adds no foreign keys or
 * unique index. Its only index is a plain one over the receipt identity.
 */
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtBvkTahsilatMakbuzIslem : IVtObje
    {
        /// <summary>
        /// Returns a new object on every call, so callers share no state through it.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable();
            vt.ObjeAd = "BVKTAHSILATMAKBUZISLEM";

            #region Kolonlar
            // kYili, kTahsVeznesiID, kMakbuzSeri and kMakbuzNo are held in locals because the
            // index at the end lists them. YILI allows at most four digits.
            VtKolonNumber kYili = new VtKolonNumber();
            kYili.ColumnName = "YILI"; kYili.Precision = 4;
            vt.Kolonlar.Add(kYili);

            VtKolonNumber kTahsVeznesiID = new VtKolonNumber();
            kTahsVeznesiID.ColumnName = "TAHSVEZNEID"; kTahsVeznesiID.Precision = 18;
            vt.Kolonlar.Add(kTahsVeznesiID);

            VtKolonVarChar2 kMakbuzSeri = new VtKolonVarChar2();
            kMakbuzSeri.ColumnName = "MAKBUZSERI"; kMakbuzSeri.Size = 10;
            vt.Kolonlar.Add(kMakbuzSeri);

            VtKolonNumber kMakbuzNo = new VtKolonNumber();
            kMakbuzNo.ColumnName = "MAKBUZNO"; kMakbuzNo.Precision = 18;
            vt.Kolonlar.Add(kMakbuzNo);

            // Typed as the base VtKolon. The initializer still sets VtKolonNumber's Precision
            // before the assignment.
            VtKolon kOdemeSekli = new VtKolonNumber { ColumnName = "ODEMESEKLI", Precision = 2 };
            vt.Kolonlar.Add(kOdemeSekli);
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "ODEMETARIHI" });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ODEMENO", Size = 50 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BANKATAHSILATISLEMNO", Size = 50 });

            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "MAKBUZTARIHI" });

            VtKolonNumber kSbtBankaID = new VtKolonNumber();
            kSbtBankaID.ColumnName = "SBTBANKAID"; kSbtBankaID.Precision = 18;
            vt.Kolonlar.Add(kSbtBankaID);

            VtKolonNumber kBvkSicilID = new VtKolonNumber();
            kBvkSicilID.ColumnName = "BVKSICILID"; kBvkSicilID.Precision = 18;
            vt.Kolonlar.Add(kBvkSicilID);


            VtKolonNumber kBvkEksPresVezneBeyanID = new VtKolonNumber();
            kBvkEksPresVezneBeyanID.ColumnName = "BVKEKSPRESVEZNEBEYANID"; kBvkEksPresVezneBeyanID.Precision = 18;
            vt.Kolonlar.Add(kBvkEksPresVezneBeyanID);

            VtKolonNumber kEksPresVezneIslemNo = new VtKolonNumber();
            kEksPresVezneIslemNo.ColumnName = "EKSPRESVEZNEISLEMNO"; kEksPresVezneIslemNo.Precision = 18;
            vt.Kolonlar.Add(kEksPresVezneIslemNo);


            VtKolonNumber kSicilKodu = new VtKolonNumber();
            kSicilKodu.ColumnName = "SICILKODU"; kSicilKodu.Precision = 18;
            vt.Kolonlar.Add(kSicilKodu);
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SICILADI", Size = 100 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SICILSOYADI", Size = 100 });

            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IPTALACIKLAMA", Size = 250 });
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "IPTALTARIHI" });
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "IPTALVTTARIHI" });

            // Cancellation time is split into three two-digit numbers. For example, 14:05:30 is
            // stored as 14, 5 and 30.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALSAAT", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALDAKIKA", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALSANIYE", Precision = 2 });

            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KAYITDURUMU", Size = 20 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KULLANICIKODU", Size = 20 });


            // Same precision as in the detail table, but nullable and not covered by any unique
            // index here. Repeated line numbers are therefore not rejected by this description.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZSATIRNO", Precision = 5 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAKBUZSATIRNOSAYAC", Precision = 5 });

            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });




            // Amount columns match the detail table: precision 18, scale 2, so values such as
            // 1234.56 fit.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2 });//AnaPara
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KDV", Precision = 18, Scale = 2 });//KDV
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2 });//Anapara+KDV

            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "GECIKME", Precision = 18, Scale = 2 });//Faiz Ucreti
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "HESAPLANANGECIKME", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SONUCTOPLAM", Precision = 18, Scale = 2 });//Toplam+Gecikme+HesaplananGecikme


            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "VADETARIHI" });

            // Only the text form of the amount type is kept here. The numeric TUTARSEKLI column of
            // the detail table has no counterpart in this table.
            vt.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "TUTARSEKLIACIKLAMA",
                Size = 10
            });
            #endregion

            // Not unique, so several rows, such as one per receipt line, may share the same year,
            // desk, series and number. The index serves lookups by that receipt identity.
            vt.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { kYili, kTahsVeznesiID, kMakbuzSeri, kMakbuzNo } });

            return vt;
        }
    }
}
