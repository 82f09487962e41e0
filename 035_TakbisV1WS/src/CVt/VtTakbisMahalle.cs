/*
 * Defines the TAKBISMAHALLE lookup table with a required KODU, an ADI name and a DURUM text. It
 * adds a unique index (VtUIndex) on KODU, a plain index on ADI and two foreign keys to
 * SERVISKULLANICI. TAKBISADAPARSELBILGILER references this table through RefKolon ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;


namespace TakbisV1.WS.CVt
{
    public class VtTakbisMahalle : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var lVtTable = new VtTable
                               {
                                   ObjeAd = "TAKBISMAHALLE"
                               };


            // NotNull together with the unique index below means every row needs a KODU and no two
            // rows may share one.
            var koduValu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            lVtTable.Kolonlar.Add(koduValu);

            var adiValue = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 };
            lVtTable.Kolonlar.Add(adiValue);

            // DURUM has the same width, 10, as in TAKBISADAPARSELBILGILER.
            lVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DURUM", Size = 10 });

            var koduIndex = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon> { koduValu }
            };
            lVtTable.Indexler.Add(koduIndex);

            // This is a VtIndex rather than the VtUIndex used for KODU; both carry Sira 1.
            var adiTertifikaIndex = new VtIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon> { adiValue }
            };
            lVtTable.Indexler.Add(adiTertifikaIndex);


            // Both foreign keys use column objects supplied by VtTable, so no record-user column
            // is added to Kolonlar here.
            var ilkKayiKullaniciId = new VtKisitlamaForeignKey
                                         {
                                             Sira = 1,
                                             TabloKolon = lVtTable.IlkKayitKullaniciId,
                                             RefTablo = "SERVISKULLANICI",
                                             RefKolon = "ID"
                                         };
            lVtTable.Kisitlamalar.Add(ilkKayiKullaniciId);

            var sonKayitKullaniciId = new VtKisitlamaForeignKey
                                          {
                                              Sira = 2,
                                              TabloKolon = lVtTable.SonKayitKullaniciId,
                                              RefTablo = "SERVISKULLANICI",
                                              RefKolon = "ID"
                                          };
            lVtTable.Kisitlamalar.Add(sonKayitKullaniciId);
            return lVtTable;
        }
    }
}
