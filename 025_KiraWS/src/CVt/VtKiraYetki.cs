/*
 * Builds the description of the KIRAYETKI table, which holds three one-digit numeric columns per
 * row for the service user in SERVISKULLANICIID. All three foreign keys point at
 * SERVISKULLANICI.ID: the two user columns that VtTable supplies, and SERVISKULLANICIID itself.
 */
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using System.Data.OracleClient;
using Oracle.DataAccess.Client;

namespace Kira.WS.CVt
{
    public class VtKiraYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tabloSon = new VtTable();
            tabloSon.ObjeAd = "KIRAYETKI";

            // This column is kept in a local so constraint 3 references the same column object
            // that was added to Kolonlar. It is nullable, and no unique index is declared on it
            // here.
            VtKolon servisKullaniciId = new VtKolonNumber() { ColumnName = "SERVISKULLANICIID", Precision = 18 };
            tabloSon.Kolonlar.Add(servisKullaniciId);
            // Precision 1 with no scale stores one whole digit, -9 to 9, in each of these three
            // columns.
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BEYANDUZETME", Precision = 1 });
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "FARKTAHAKKUKVARMI", Precision = 1 });
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IKIYILARASITAHAKKUKVARMI", Precision = 1 });

            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tabloSon.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tabloSon.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = servisKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return tabloSon;
        }

    }
}
