/*
 * Describes the BVKTEBHACIZ link table as a schema object, with two required NUMBER(18) key
 * columns, a unique index over the pair, and foreign keys to SERVISKULLANICI, BVKTEBODEMEBASLIK
 * and BVKTEBHACIZBASLIK.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Transactions;
using Oracle.DataAccess.Client;
namespace Tebligat.WS.CVt
{
    /// <summary>
    /// Tebligat Blokaj/Haciz Kayıt VT sınıfı.
    /// </summary>
    public class VtBvkTebHaciz : IVtObje
    {
        /// <summary>
        /// Builds a fresh VtTable on each call, so callers can change the result without affecting
        /// later calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var obj = new VtTable { ObjeAd = "BVKTEBHACIZ" };
            var dorlezaVtKolon = new VtKolonNumber { ColumnName = "BVKTEBHACIZBASLIKID", Precision = 18, NotNull = true };
            obj.Kolonlar.Add(dorlezaVtKolon);
            var visualVtKolon = new VtKolonNumber { ColumnName = "BVKTEBODEMEBASLIKID", Precision = 18, NotNull = true };
            obj.Kolonlar.Add(visualVtKolon);

            // Unique index over both keys, so a given haciz header and payment header can be
            // linked at most once.
            var dorlezaVtIndex = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>(new VtKolon[] { dorlezaVtKolon, visualVtKolon }) };
            obj.Indexler.Add(dorlezaVtIndex);

            // The two user columns come from VtTable itself and are not added to Kolonlar here.
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obj.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obj.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = visualVtKolon, RefTablo = "BVKTEBODEMEBASLIK", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = dorlezaVtKolon, RefTablo = "BVKTEBHACIZBASLIK", RefKolon = "ID" });

            return obj;
        }
    }
}
