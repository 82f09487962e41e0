/*
 * Describes BVKTEBIDARICEZAYAZI, which stores a document body as a BLOB next to an optional
 * ihbarname header id and a detail table name. Its only foreign keys are the two user references.
 */
using BelmeRo.Lib.Vt;
using System.Security.Cryptography;
using System.Transactions;
using Oracle.DataAccess.Client;

namespace Tebligat.WS.CVt
{
    /// <summary>
    /// Tebligat İdari Para Cezası Yazı VT sınıfı.
    /// </summary>
    public class VtBvkTebligatIdariParaYazi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var obj = new VtTable { ObjeAd = "BVKTEBIDARICEZAYAZI" };
            // Nullable, and no foreign key or index is declared for it here.
            var visualVtKolon = new VtKolonNumber { ColumnName = "BVKTEBIHBARNAMEBASLIKID", Precision = 18 };
            obj.Kolonlar.Add(visualVtKolon);
            obj.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DETAYTABLOADI", Size = 250 });
            // ICERIK is a BLOB, so the content is stored as raw bytes.
            obj.Kolonlar.Add(new VtKolonBlob { ColumnName = "ICERIK" });

            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obj.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obj.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return obj;
        }
    }
}
