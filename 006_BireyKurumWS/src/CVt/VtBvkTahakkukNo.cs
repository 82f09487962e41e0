/*
 * Defines the BVKTAHAKKUKNO table, which has three required numeric columns, four plain indexes,
 * one unique index and two foreign keys to SERVISKULLANICI. Of the three tables defined in these
 * files, it is the only one that sets SequenceVarMi. Every index picks its columns from Kolonlar
 * by position, so the column order and the index lists must change together.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;

namespace BireyKurum.WS.CVt
{
    public class VtBvkTahakkukNo : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var bvkTahakkukNo = new VtTable { ObjeAd = "BVKTAHAKKUKNO", SequenceVarMi = true };
            // Precision 3 limits MODULKODU to at most 999 and precision 4 limits YILI to at most
            // 9999.
            bvkTahakkukNo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MODULKODU", Precision = 3, NotNull = true, }); //0
            bvkTahakkukNo.Kolonlar.Add(new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true, }); //1
            bvkTahakkukNo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAHAKKUKNO", Precision = 18, NotNull = true }); //2

            //ilk index modulkodu, yili, tahakkukno
            bvkTahakkukNo.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahakkukNo.Kolonlar[1] } });
            bvkTahakkukNo.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { bvkTahakkukNo.Kolonlar[0] } });
            bvkTahakkukNo.Indexler.Add(new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { bvkTahakkukNo.Kolonlar[2] } });
            bvkTahakkukNo.Indexler.Add(new VtIndex { Sira = 4, Kolonlar = new List<VtKolon> { bvkTahakkukNo.Kolonlar[0], bvkTahakkukNo.Kolonlar[1] } });
            bvkTahakkukNo.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahakkukNo.Kolonlar[0], bvkTahakkukNo.Kolonlar[1], bvkTahakkukNo.Kolonlar[2] } });

            //ilk kayıt servisKullaniciId
            bvkTahakkukNo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = bvkTahakkukNo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            bvkTahakkukNo.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = bvkTahakkukNo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return bvkTahakkukNo;
        }
    }
}
