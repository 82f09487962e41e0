/*
 * Describes the BVKTAHSILATNO table as a VtTable object for the BelmeRo schema layer. It has two
 * required numeric columns, a unique index over both, and foreign keys from the creator and
 * last-modifier user columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;

namespace Tahsilat.WS.CVt
{
    public class VtBvkTahsilatNo : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable vtTable1 = new BelmeRo.Lib.Vt.VtTable();
            vtTable1.ObjeAd = "BVKTAHSILATNO";

            // The sequence flag is set on this table; the TAHSKASAVEZNEYETKI definition leaves it
            // unset.
            vtTable1.SequenceVarMi = true;

            //-----------------
            BelmeRo.Lib.Vt.VtKolon k1BvkTahsilatNo = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true };
            vtTable1.Kolonlar.Add(k1BvkTahsilatNo);

            BelmeRo.Lib.Vt.VtKolon k2BvkTahsilatNo = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAHSILATNO", Precision = 18, NotNull = true };
            vtTable1.Kolonlar.Add(k2BvkTahsilatNo);


            //-NDx
            BelmeRo.Lib.Vt.VtIndexObject i1BvkTahsilatNo = new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { k1BvkTahsilatNo, k2BvkTahsilatNo } };
            vtTable1.Indexler.Add(i1BvkTahsilatNo);

            //-Kisitlama(lar)
            BelmeRo.Lib.Vt.VtKisitlama kFIlkKayitKullanici = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtTable1.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            vtTable1.Kisitlamalar.Add(kFIlkKayitKullanici);

            BelmeRo.Lib.Vt.VtKisitlama kSonKayitKullanici = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtTable1.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            vtTable1.Kisitlamalar.Add(kSonKayitKullanici);



            //-----------------
            return vtTable1;
        }

    }
}
