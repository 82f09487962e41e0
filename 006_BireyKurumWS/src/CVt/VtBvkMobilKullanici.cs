/*
 * Builds the BVKMOBILKULLANICI table definition and hands it back as a VtObje. VtOlustur lists it
 * before BVKMOBILBEYAN, whose rows point here. The unique index uses Kolonlar[0] and two foreign
 * keys use Kolonlar[1] and Kolonlar[2], so the Add order must stay in step with those positions.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

using Oracle.DataAccess.Client;






namespace BireyKurum.WS.CVt
{
    public class VtBvkMobilKullanici : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var bvkmobilKullanici = new VtTable { ObjeAd = "BVKMOBILKULLANICI" };
            bvkmobilKullanici.Kolonlar.Add(new VtKolonNumber { ColumnName = "KODU", NotNull = true, Precision = 18, });//0
            bvkmobilKullanici.Kolonlar.Add(new VtKolonNumber { ColumnName = "SERVISKULLANICIID", NotNull = true, Precision = 18, });//1
            bvkmobilKullanici.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAHSVEZNEID", Precision = 18, }); //2
            // SIFRE is a required VARCHAR2 limited to 20, and BEYANTIPLARI further down is limited
            // to 50. Longer values are rejected by the database rather than cut here.
            bvkmobilKullanici.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SIFRE", NotNull = true, Size = 20, });//3
            // TAHAKKUKYETKIVARMI and TAHSILATYETKISIVARMI are required numbers with precision 1,
            // so each holds a single digit.
            bvkmobilKullanici.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAHAKKUKYETKIVARMI", NotNull = true, Precision = 1 });//4
            bvkmobilKullanici.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAHSILATYETKISIVARMI", NotNull = true, Precision = 1 });//5
            bvkmobilKullanici.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BEYANTIPLARI", Size = 50, NotNull = true });//6

         

            //ilk index Kodu
            bvkmobilKullanici.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkmobilKullanici.Kolonlar[0] } });
            bvkmobilKullanici.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = bvkmobilKullanici.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            bvkmobilKullanici.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = bvkmobilKullanici.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // SERVISKULLANICIID points at the same SERVISKULLANICI.ID as the two record-user keys
            // above. TAHSVEZNEID, the next key, has no NotNull, so it is checked against TAHSVEZNE
            // only when set.
            bvkmobilKullanici.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkmobilKullanici.Kolonlar[1], RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            bvkmobilKullanici.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = bvkmobilKullanici.Kolonlar[2], RefTablo = "TAHSVEZNE", RefKolon = "ID" });

            return bvkmobilKullanici;
        }


    }
}
