/*
 * Describes the BVKSICILSUBE table for DorlezaVtObje to return. It holds a BVKSICILID link, a
 * two-digit KODU, name, contact and phone text, and a NUMBAGIMSIZBOLUMID link. BVKSICILID and KODU
 * share one composite index. Four foreign keys tie the table's built-in first and last record user
 * columns to SERVISKULLANICI, and the two id columns to BVKSICIL and NUMBAGIMSIZBOLUM.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace BireyKurum.WS.CVt
{
    public class VtBvkSicilSube : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtTable Obje = new VtTable();

            Obje.ObjeAd = "BVKSICILSUBE";


            VtKolon Kolon_BVKSICILID = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision=18 };
            Obje.Kolonlar.Add(Kolon_BVKSICILID);

            // Precision 2 allows at most two digits, so a code such as 7 or 42 fits but 100 does
            // not.
            VtKolon Kolon_KODU = new VtKolonNumber() { ColumnName = "KODU", Precision=2 };
            Obje.Kolonlar.Add(Kolon_KODU);
            Obje.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 50 } );
            Obje.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YETKILIADI", Size = 100 });
            Obje.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TELEFON", Size = 30});
            VtKolon kolon_NUMBAGIMSIZBOLUMID = new VtKolonNumber() { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };
            Obje.Kolonlar.Add(kolon_NUMBAGIMSIZBOLUMID);


            // The two column objects go into the index in list order, BVKSICILID first and KODU
            // second.
            VtIndex Index_1 = new VtIndex() {  Sira=2, Kolonlar=new List<VtKolon>() { Kolon_BVKSICILID, Kolon_KODU } };
            Obje.Indexler.Add(Index_1);


            VtKisitlamaForeignKey Kisitlama_1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = Obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_1);

            VtKisitlamaForeignKey Kisitlama_2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = Obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_2);

            // Kisitlama_3 and Kisitlama_4 reuse the column objects kept in locals above, so each
            // key points at a column that is already in Kolonlar.
            VtKisitlamaForeignKey Kisitlama_3 = new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = Kolon_BVKSICILID, RefTablo = "BVKSICIL", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_3);

            VtKisitlamaForeignKey Kisitlama_4 = new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = kolon_NUMBAGIMSIZBOLUMID, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_4);

            return Obje;
        }
    }
}
