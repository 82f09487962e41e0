/*
 * Describes the table EBYSPERSONELPARAMETRIKROL as a VtTable object with two 18-digit numeric id
 * columns, a date column, a single-column index on each id and four foreign keys. The column
 * objects created here are reused by reference in the index and key definitions, so each
 * definition points at the same column instance that was added to Kolonlar.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysPersonelParametrikRol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var oTable = new VtTable { ObjeAd = "EBYSPERSONELPARAMETRIKROL" };
            var ebysPersonelIdKolon = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18 };
            oTable.Kolonlar.Add(ebysPersonelIdKolon);
            var ebysKullaniciRolParIdKolon = new VtKolonNumber { ColumnName = "EBYSKULLANICIROLPARAMETREID", Precision = 18 };
            oTable.Kolonlar.Add(ebysKullaniciRolParIdKolon);
            oTable.Kolonlar.Add(new VtKolonDate { ColumnName = "GECERLILIKTARIHI" });

            var index1 = new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon> { ebysPersonelIdKolon }
            };
            oTable.Indexler.Add(index1);
            var index2 = new VtIndex
            {
                Sira = 3,
                Kolonlar = new List<VtKolon> { ebysKullaniciRolParIdKolon }
            };
            oTable.Indexler.Add(index2);

            // The first two keys point IlkKayitKullaniciId and SonKayitKullaniciId, which come
            // from the VtTable itself, at SERVISKULLANICI.ID; neither column is added to Kolonlar
            // in this method.
            var fk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = oTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            oTable.Kisitlamalar.Add(fk1);
            var fk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = oTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            oTable.Kisitlamalar.Add(fk2);
            // The last two keys link the table's own id columns to EBYSKULLANICIROLPARAMETRE.ID
            // and EBYSPERSONEL.ID, each with a distinct Sira value.
            var fk3 = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = ebysKullaniciRolParIdKolon,
                RefTablo = "EBYSKULLANICIROLPARAMETRE",
                RefKolon = "ID"
            };
            oTable.Kisitlamalar.Add(fk3);
            var fk4 = new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = ebysPersonelIdKolon,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID"
            };
            oTable.Kisitlamalar.Add(fk4);

            return oTable;
        }
    }
}
