/*
 * Describes the BVKTEBODEMEYECAGRIBASLIK table as a VtTable returned from DorlezaVtObje, listing
 * its columns, one index on YILI and TEBLIGATNO, and five foreign keys. Four column objects are
 * kept in locals because the index or a foreign key has to reference the same instance that was
 * added to Kolonlar. Two keys point at SERVISKULLANICI through user columns that VtTable provides,
 * and the others link BVKSICILID, NUMBAGIMSIZBOLUMID and BVKTEBIHBARNAMEBASLIKID to BVKSICIL,
 * NUMBAGIMSIZBOLUM and BVKTEBIHBARNAMEBASLIK.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebOdemeyeCagriBaslik : IVtObje
    {
        /// <summary>
        /// Builds a fresh description on every call; nothing is cached or shared between calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable();

            #region Header

            //Tablonun oluşturulma gösterdiği obje ismi veriniz
            tablo.ObjeAd = "BVKTEBODEMEYECAGRIBASLIK";
            #endregion

            #region Sütunlar

            // Precision 4 holds a four-digit year, and YILI is the leading index column.
            VtKolon yilAlani = new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true };
            tablo.Kolonlar.Add(yilAlani);

            // TEBLIGATNO is the second index column, so its values are indexed together with YILI.
            VtKolon tebligatnoAlani = new VtKolonNumber { ColumnName = "TEBLIGATNO", Precision = 18, NotNull = true };
            tablo.Kolonlar.Add(tebligatnoAlani);

            // Unlike BVKSICILID, this column has no NotNull, so a row can be stored without a
            // BVKTEBIHBARNAMEBASLIK link, and the foreign key applies only when a value is
            // present.
            VtKolon bvktebihbarnameBaslikidAlani = new VtKolonNumber { ColumnName = "BVKTEBIHBARNAMEBASLIKID", Precision = 18 };
            tablo.Kolonlar.Add(bvktebihbarnameBaslikidAlani);

            // NotNull together with the third foreign key means every row must name an existing
            // BVKSICIL row.
            VtKolon bvksicilidAlani = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            tablo.Kolonlar.Add(bvksicilidAlani);

            // Date columns are declared by name only, with no size or precision.
            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "BELGETARIHI" });

            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "DUZENLEMETARIHI" });

            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "TEBLIGTARIHI" });

            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "ISLEMTARIHI" });

            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "VTTARIHI" });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "BVKTEBLIGSEKLIID", Precision = 18 });

            // Precision 2 limits BOLUMTIPI to at most two digits.
            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "BOLUMTIPI", Precision = 2 });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SICILKODU", Precision = 18 });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TCKIMLIKNO", Precision = 18 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VERGIDAIRESI", Size = 30 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VERGINO", Size = 20 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SOYADI", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "FIRMAYETKILISI", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "FIRMAYETSOYADI", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BABAADI", Size = 30 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ANAADI", Size = 30 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DOGUMYERI", Size = 30 });

            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "DOGUMTARIHI" });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SUABONEKODU", Precision = 18 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GONDERILDIGIADRES", Size = 250 });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "POSTAUCRETIBEYANID", Precision = 18 });

            // Held in a local for the fourth foreign key; with NotNull unset, the column may be
            // left empty.
            VtKolon numbagimsizbolumIdAlani = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };
            tablo.Kolonlar.Add(numbagimsizbolumIdAlani);

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DUZENLEYEN", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ONAYLAYAN", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TEBLIGEDEN", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TEBLIGALAN", Size = 100 });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TEBLIGACIKLAMA", Size = 50 });

            // This column and FIRMAYETYOLLANDIMI, TEBLIGDURUMU and IADETEBLIGATGONDERILMEYECEK are
            // one-digit flags that start at 0 when an insert omits them.
            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALDURUMU", Precision = 1, Default = "0" });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IPTALACIKLAMA", Size = 500 });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "FIRMAYETYOLLANDIMI", Precision = 1, Default = "0" });

            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "FIRMAYETTARIHI" });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TEBLIGDURUMU", Precision = 1, Default = "0" });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADETEBLIGATGONDERILMEYECEK", Precision = 1, Default = "0" });

            tablo.Kolonlar.Add(new VtKolonDate { ColumnName = "IADETARIHI" });

            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IADEEDEN", Size = 500 });

            // At 4000 characters, DAYANAKLAR is the widest text column in this table.
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DAYANAKLAR", Size = 4000 });

            #endregion

            #region Indexler
            
            // List order puts YILI first in the index and TEBLIGATNO second.
            VtUIndex indexler = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { yilAlani, tebligatnoAlani } };
            tablo.Indexler.Add(indexler);
            
            #endregion

            #region Kisitlamalar

            // Sira 1 and 2 cover the table's own first-record and last-record user columns, which
            // are not added in the column section above.
            VtKisitlamaForeignKey servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvksicilidAlani, RefTablo = "BVKSICIL", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = numbagimsizbolumIdAlani, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            // Connects the nullable BVKTEBIHBARNAMEBASLIKID column declared near the top to
            // BVKTEBIHBARNAMEBASLIK.
            servisKullaniciFKB = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = bvktebihbarnameBaslikidAlani, RefTablo = "BVKTEBIHBARNAMEBASLIK", RefKolon = "ID" };
            tablo.Kisitlamalar.Add(servisKullaniciFKB);

            #endregion

            return tablo;

        }
    }
}
