/*
 * Describes BVKTEBODEMEYECAGRIDETAY, the line-item table of a payment-call header. Each row is
 * keyed by header id plus a sequence number and points to one BVKTAHAKKUKDETAY row. It also
 * carries amount columns, dates, text fields, a cancellation flag and a file number. The header
 * pair is made unique, the accrual reference gets a plain index, and foreign keys tie rows to
 * users, the header and the accrual detail.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Transactions;
using Oracle.DataAccess.Client;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebOdemeyeCagriDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var obj = new VtTable { ObjeAd = "BVKTEBODEMEYECAGRIDETAY" };
            var dorlezaDorlezaVtKolon = new VtKolonNumber { ColumnName = "BVKTEBODEMEYECAGRIBASLIKID", Precision = 18, NotNull = true };
            obj.Kolonlar.Add(dorlezaDorlezaVtKolon);
            // Precision 6 lets DETAYSIRA hold up to 999999 line numbers within one header.
            var dorlezaVtKolon = new VtKolonNumber { ColumnName = "DETAYSIRA", Precision = 6, NotNull = true };
            obj.Kolonlar.Add(dorlezaVtKolon);
            var visualVtKolon = new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18, NotNull = true };
            obj.Kolonlar.Add(visualVtKolon);
            // Amount columns use Precision 18 with Scale 2, which gives up to 16 integer digits
            // and 2 decimals, for example 1234.56. They are nullable because NotNull is not set.
            obj.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTUTAR", Precision = 18, Scale = 2 });
            obj.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCKDV", Precision = 18, Scale = 2 });
            obj.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTOPLAM", Precision = 18, Scale = 2 });
            obj.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCGECIKME", Precision = 18, Scale = 2 });
            obj.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
            obj.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YILTAKSIT", Size = 50 });
            obj.Kolonlar.Add(new VtKolonDate { ColumnName = "VADETARIHI" });
            obj.Kolonlar.Add(new VtKolonDate { ColumnName = "TAHAKKUKTARIHI" });
            // A single-digit flag that defaults to 0 when an insert omits it.
            obj.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALDURUMU", Precision = 1, Default = "0" });
            obj.Kolonlar.Add(new VtKolonNumber { ColumnName = "DOSYANO", Precision = 18 });

            // Unique on header id plus DETAYSIRA, so two lines in the same header cannot share a
            // sequence number.
            var dorlezaVtIndex = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>(new VtKolon[] { dorlezaDorlezaVtKolon, dorlezaVtKolon }) };
            obj.Indexler.Add(dorlezaVtIndex);
            // Non-unique index, so several detail rows may refer to the same accrual detail.
            var visualVtIndex = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>(new VtKolon[] { visualVtKolon }) };
            obj.Indexler.Add(visualVtIndex);

            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obj.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obj.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = dorlezaDorlezaVtKolon, RefTablo = "BVKTEBODEMEYECAGRIBASLIK", RefKolon = "ID" });
            // Only the header and accrual columns get foreign keys, and DOSYANO is left
            // unconstrained.
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = visualVtKolon, RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" });

            return obj;
        }
    }
}
