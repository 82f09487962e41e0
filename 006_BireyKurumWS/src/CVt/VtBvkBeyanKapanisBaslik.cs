/*
 * Describes BVKBEYANKAPANISBASLIK, a child table of BVKBEYAN, and returns its columns, one unique
 * index and three foreign keys as a VtTable.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtBvkBeyanKapanisBaslik : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // BVKBEYANID with ISLEMNO forms the unique key, so one BVKBEYAN row can own several
            // header rows if each has its own ISLEMNO.
            VtKolon bvkBeyanId = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18, NotNull = true };
            VtKolon islemNo = new VtKolonNumber { ColumnName = "ISLEMNO", Precision = 18, NotNull = true };

            // The inline BVKSICILID is nullable and has no foreign key here, unlike the required
            // BVKSICILID in BVKBEYAN.
            VtTable tablo = new VtTable
            {
                ObjeAd = "BVKBEYANKAPANISBASLIK",

                Kolonlar =
                {
                    bvkBeyanId,
                    islemNo,
                    new VtKolonNumber{ColumnName = "BVKSICILID",Precision=18  },
                    new VtKolonDate{ColumnName="KAPANISTARIHI"},
                    new VtKolonDate{ColumnName="ISLEMTARIHI", NotNull=true},
                    new VtKolonDate{ColumnName="VTTARIHI"},
                    new VtKolonVarChar2{ ColumnName = "KAPANISNEDENI", Size = 500 },
                    new VtKolonNumber{ColumnName = "KAPANISSEKLI", Precision = 1 },
                },
                Indexler =
                {
                    new VtUIndex{Sira=1,Kolonlar=new List<VtKolon>{bvkBeyanId,islemNo}},
                },
            };

            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Ties each header to an existing BVKBEYAN row; BVKBEYANKAPANISDETAY in turn points at
            // this table's ID.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkBeyanId, RefTablo = "BVKBEYAN", RefKolon = "ID" });

            return tablo;
        }
    }
}
