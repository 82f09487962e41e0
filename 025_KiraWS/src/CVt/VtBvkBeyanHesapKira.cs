/*
 * Builds the description of the BVKBEYANHESAPKIRA table, whose rows are keyed by declaration and
 * DONEMI. BVKBEYANID and DONEMI are both required, and a unique index on the pair allows at most
 * one row for each combination. Unlike the detail table, the default id column is left as it is
 * and BVKBEYANID is an ordinary column, so many rows can point at the same BVKBEYAN row. Four
 * foreign keys link the two VtTable user columns, the declaration and SBTVERGIKALEMI.
 */
using System.Transactions;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using System.Data.OracleClient;
using Oracle.DataAccess.Client;

namespace Kira.WS.CVt
{
    public class VtBvkBeyanHesapKira : IVtObje
     {
         public VtObje DorlezaVtObje()
         {
             VtTable tabloSon = new VtTable();
             tabloSon.ObjeAd = "BVKBEYANHESAPKIRA";

             VtKolon bvkBeyanId = new VtKolonNumber() { ColumnName = "BVKBEYANID", Precision = 18,NotNull=true };
             tabloSon.Kolonlar.Add(bvkBeyanId);
             // Precision 2 caps DONEMI at 99. NotNull means every insert must supply it, because
             // it is half of the unique index.
             VtKolon donemi = new VtKolonNumber() { ColumnName = "DONEMI", Precision = 2,NotNull=true };
             tabloSon.Kolonlar.Add(donemi);
             // Unlike the two columns above, this one is nullable, and Oracle checks constraint 4
             // only when a value is present.
             VtKolon sbtVergiKalemiId= new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 };
             tabloSon.Kolonlar.Add(sbtVergiKalemiId);
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale=2 });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YILI", Precision = 4 });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GELECEKDONEMARTISORANI", Precision = 18, Scale = 2 });
             tabloSon.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 200 });
             tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "TAHAKKUKTARIHI" });
             tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "ILKVTTARIHI" });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAHAKKUKMATRAH", Precision = 18, Scale=2 });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PESINAT", Precision = 18, Scale=2 });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
             // With no scale, CARPAN and BOLEN hold whole numbers of up to 10 digits.
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "CARPAN", Precision = 10 });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BOLEN", Precision = 10 });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITSAYISI", Precision = 18 });
             tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITAY", Precision = 18 });
            

             // For example, two rows with BVKBEYANID 7 and DONEMI 1 cannot coexist, but DONEMI 1
             // and DONEMI 2 for the same BVKBEYANID can.
             tabloSon.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon> { bvkBeyanId, donemi } });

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
                 TabloKolon = bvkBeyanId,
                 RefTablo = "BVKBEYAN",
                 RefKolon = "ID"
             });
             tabloSon.Kisitlamalar.Add(
             new VtKisitlamaForeignKey()
             {
                 Sira = 4,
                 TabloKolon = sbtVergiKalemiId,
                 RefTablo = "SBTVERGIKALEMI",
                 RefKolon = "ID"
             });
             return tabloSon;
         }

     }
}
