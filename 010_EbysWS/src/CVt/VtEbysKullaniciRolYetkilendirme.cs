/*
 * Defines two VtTable schemas. EBYSKULLANICIROLYETKI pairs two role id columns under one composite
 * unique index, with a foreign key on the first of them only. EBYSKULLANICIROLPARAMETRE is a flat
 * column list with no index and just the two audit-user foreign keys. Both classes add their
 * constraints after building the table.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysKullaniciRolYetkilendirme : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var kullaniciRolId = new VtKolonNumber { ColumnName = "EBYSKULLANICIROLID", Precision = 18, NotNull = true };
            var parametreRolId = new VtKolonNumber { ColumnName = "EBYSKULLANICIPARAMETREROLID", Precision = 18, NotNull = true };

            // The composite unique index forbids a repeated pair. For example, (5, 7) may appear
            // once, while (5, 8) is still allowed, since either column alone may repeat.
            var vt = new VtTable()
            {
                ObjeAd = "EBYSKULLANICIROLYETKI",
                Kolonlar =
                {
                    kullaniciRolId,
                    parametreRolId,
                    new VtKolonDate{ ColumnName="GECERLILIKTARIHI"},
                },
                Indexler =
                {
                    new VtUIndex{Sira=1,Kolonlar=new List<VtKolon>{ kullaniciRolId,parametreRolId } },
                },
            };
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira=1, TabloKolon=vt.IlkKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon ="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira=2, TabloKolon=vt.SonKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon ="ID"});
            // Only kullaniciRolId gets a foreign key; parametreRolId has no constraint declared
            // here.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira=3, TabloKolon=kullaniciRolId,RefTablo="EBYSKULLANICIROL",RefKolon ="ID"});
            return vt;
        }
    }

    public class VtEbysKullaniciRolParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // PARENTID is a plain numeric column with no foreign key or index declared here.
            var vt = new VtTable()
            {
                ObjeAd = "EBYSKULLANICIROLPARAMETRE",
                Kolonlar =
                {
                    new VtKolonNumber{ ColumnName="PARENTID",Precision=18 },
                    new VtKolonVarChar2{ ColumnName="ADI",Size=150},
                    new VtKolonVarChar2{ ColumnName="ACIKLAMA",Size=600},
                    new VtKolonNumber{ ColumnName="SIRALAMANO",Precision=5},
                    new VtKolonNumber{ ColumnName="TUR",Precision=2},
                    new VtKolonDate{ ColumnName="GECERLILIKTARIHI"},
                },
            };
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira=1, TabloKolon=vt.IlkKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon ="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira=2, TabloKolon=vt.SonKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon ="ID"});
            return vt;
        }
    }
}
