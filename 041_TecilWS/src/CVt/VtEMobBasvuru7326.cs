/*
 * Describes the EMOBBASVURU7326 table as a VtTable: typed column definitions plus one VtUIndex,
 * built fresh on every call and handed back through IVtObje. Four columns are kept in local
 * variables because the index must name the same VtKolon objects. The other columns are added
 * inline because nothing else refers to them.
 */
using System.Collections.Generic;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtEMobBasvuru7326 : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable() { ObjeAd = "EMOBBASVURU7326" };

            // Kept in a variable because the index below must reference this exact column object,
            // not a new one with the same name.
            VtKolon SICILKODU;
            tablo.Kolonlar.Add(SICILKODU = new VtKolonNumber()
            {
                ColumnName = "SICILKODU",
                Precision = 18,
                NotNull = true
            });

            VtKolon SIRA;
            tablo.Kolonlar.Add(SIRA = new VtKolonNumber()
            {
                ColumnName = "SIRA",
                Precision = 18,
                NotNull = true
            });

            // TUR is the only column here with a default, so an insert that gives no value for TUR
            // stores 8.
            VtKolon TUR;
            tablo.Kolonlar.Add(TUR = new VtKolonNumber()
            {
                ColumnName = "TUR",
                Precision = 18,
                Default = "8"
            });

            VtKolon TARIH;
            tablo.Kolonlar.Add(TARIH = new VtKolonDate()
            {
                ColumnName = "TARIH",
                NotNull = true
            });

            // Precision 4 with scale 0 allows whole counts up to 9999; the money columns below use
            // scale 2 instead, so values such as 1234.56 fit.
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "TAKSITSAYISI", Precision = 4, Scale = 0, NotNull = true });
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "BORC", Precision = 18, Scale = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "GECIKME", Precision = 18, Scale = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "BORCOPLAM", Precision = 18, Scale = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "TEFEUFE", Precision = 18, Scale = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "YAPILANDIRMATOPLAM", Precision = 18, Scale = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber()
            { ColumnName = "ONAYDURUMU", Precision = 2, Scale = 0 });
            tablo.Kolonlar.Add(new VtKolonDate()
            { ColumnName = "IPTALTARIH" });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            { ColumnName = "ACIKLAMA", Size = 240 });

            // The index columns run SICILKODU, TUR, SIRA, which is not the order they were added
            // to the table.
            tablo.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon> { SICILKODU, TUR, SIRA }
            });

            return tablo;
        }
    }
}
