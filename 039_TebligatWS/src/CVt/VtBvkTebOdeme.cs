/*
 * Describes the BVKTEBODEME table, which links a payment header to an ihbarname header. It has two
 * required NUMBER(18) columns, a unique index over that pair, and foreign keys to the user table
 * and both header tables.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Transactions;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;

namespace Tebligat.WS.CVt
{
    /// <summary>
    /// Tebligat Ödeme Kayıt VT sınıfı.
    /// </summary>
    public class VtBvkTebOdeme : IVtObje
    {
        /// <summary>
        /// Each call returns a new VtTable, and nothing is cached between calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var obj = new VtTable { ObjeAd = "BVKTEBODEME" };
            var dorlezaVtKolon = new VtKolonNumber { ColumnName = "BVKTEBODEMEBASLIKID", Precision = 18, NotNull = true };
            obj.Kolonlar.Add(dorlezaVtKolon);
            var visualVtKolon = new VtKolonNumber { ColumnName = "BVKTEBIHBARNAMEBASLIKID", Precision = 18, NotNull = true };
            obj.Kolonlar.Add(visualVtKolon);

            // The composite unique index rejects a second row that pairs the same payment header
            // with the same ihbarname header.
            var dorlezaVtIndex = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>(new VtKolon[] { dorlezaVtKolon, visualVtKolon }) };
            obj.Indexler.Add(dorlezaVtIndex);

            // The user columns used by these constraints are supplied by VtTable, not declared in
            // this method.
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = obj.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = obj.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = dorlezaVtKolon, RefTablo = "BVKTEBODEMEBASLIK", RefKolon = "ID" });
            obj.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = visualVtKolon, RefTablo = "BVKTEBIHBARNAMEBASLIK", RefKolon = "ID" });

            return obj;
        }
    }
}
