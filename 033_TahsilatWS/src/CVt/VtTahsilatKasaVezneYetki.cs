/*
 * Describes the TAHSKASAVEZNEYETKI table, which pairs TAHSKASATANITIMI rows with TAHSVEZNE rows.
 * Each row holds one kasa ID and one vezne ID, and the pair is unique. Both columns, plus the
 * creator and last-modifier user columns, carry foreign keys.
 */
using System.Collections.Generic;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatKasaVezneYetki : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable vtTable = new BelmeRo.Lib.Vt.VtTable();
            vtTable.ObjeAd = "TAHSKASAVEZNEYETKI";

            //-----
            BelmeRo.Lib.Vt.VtKolon kTahsKasaID = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAHSKASAID", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(kTahsKasaID);

            BelmeRo.Lib.Vt.VtKolon kTahsVezneID = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAHSVEZNEID", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(kTahsVezneID);



            //-NDx
            BelmeRo.Lib.Vt.VtIndexObject iTahsKasaVezneYetkiID = new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { kTahsKasaID, kTahsVezneID } };
            vtTable.Indexler.Add(iTahsKasaVezneYetkiID);

            //-Kisitlama(lar)
            BelmeRo.Lib.Vt.VtKisitlama kFIlkKayitKullanici = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            vtTable.Kisitlamalar.Add(kFIlkKayitKullanici);

            BelmeRo.Lib.Vt.VtKisitlama kSonKayitKullanici = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            vtTable.Kisitlamalar.Add(kSonKayitKullanici);

            // Sira continues at 3 and 4 after the two user foreign keys, so all four constraints
            // keep distinct numbers. Both columns are NOT NULL, so every row must reference
            // existing rows in both tables.
            BelmeRo.Lib.Vt.VtKisitlama kFTahsKasaID = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 3, TabloKolon = kTahsKasaID, RefTablo = "TAHSKASATANITIMI", RefKolon = "ID" };
            vtTable.Kisitlamalar.Add(kFTahsKasaID);

            BelmeRo.Lib.Vt.VtKisitlama kFTahsVezneID = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 4, TabloKolon = kTahsVezneID, RefTablo = "TAHSVEZNE", RefKolon = "ID" };
            vtTable.Kisitlamalar.Add(kFTahsVezneID);
            return vtTable;
        }

    }

}
