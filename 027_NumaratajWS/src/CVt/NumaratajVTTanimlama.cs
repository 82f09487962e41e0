/*
 * Describes four database tables as in-memory definitions, one class per table, each implementing
 * IVtObje through DorlezaVtObje. Every call builds a new VtTable, sets its ObjeAd to the table
 * name, appends VtKolon column objects to Kolonlar in the order written and returns the table as a
 * VtObje. Only MAKSYOLORTAHATYON adds an index. None of the four adds foreign keys, so these
 * tables stand apart from the SERVISKULLANICI user columns that the other table classes link to.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Holds a wide record with numeric identifiers, string identifiers, audit text fields and a
    /// PASIFMI flag column.
    /// </summary>
    public class VtMaksYolOrtaHatYon : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable
            {
                ObjeAd = "MAKSYOLORTAHATYON",
            };

            VtKolonNumber KolonObjectID = new VtKolonNumber() { ColumnName = "OBJECTID", Precision = 18 };
            t.Kolonlar.Add(KolonObjectID);
            // The GUID column is kept in a typed local because the index at the end must list this
            // same column object. NotNull makes GUID the only required column here.
            VtKolon KolonGUID = new VtKolonVarChar2() { ColumnName = "GUID", Size = 50, NotNull = true };
            t.Kolonlar.Add(KolonGUID);
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KIMLIKNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BASLANGICNO", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BITISNO", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUR", Precision = 1 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YOLORTAHATID", Size = 50 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAHALLEID", Size = 50 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KOYBAGLISIID", Size = 50 });
            // Both change timestamps are stored as VarChar2 of size 50. KAYITTARIH below is the
            // only column declared with VtKolonDate.
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURMATARIHI", Size = 50 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIRMETARIHI", Size = 50 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "UAVTKODU", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SAYISALLASTIRMAYON", Precision = 4 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURAN", Size = 50 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIREN", Size = 50 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "OPERATIONNUMBER", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OPERATIONDESCRIPTION", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TANITIMKODU", Size = 20 });
            // ISLEMGEREKCESI, at 250, is the longest text column in this table.
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ISLEMGEREKCESI", Size = 250 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KOYBAGLISIKIMLIKNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MAHALLEKIMLIKNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YOLORTAHATKIMLIKNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "KAYITTARIH" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIFMI", Precision = 1 });

            // This is the table's only index, a VtUIndex numbered Sira 1 over GUID alone.
            VtIndexObject vio = new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { KolonGUID } };
            t.Indexler.Add(vio);

            return t;
        }
    }

    /// <summary>
    /// This table and MAKSYOLTIP below declare the same single AD column of size 100, with no index
    /// or constraint.
    /// </summary>
    public class VtMaksYolOrtaHatYonTur : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable
            {
                ObjeAd = "MAKSYOLORTAHATYONTUR",
            };

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "AD", Size = 100 });

            return t;
        }
    }

    public class VtMaksYolTip : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable
            {
                ObjeAd = "MAKSYOLTIP",
            };

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "AD", Size = 100 });

            return t;
        }
    }
    /// <summary>
    /// Log table whose text columns range from TIP at 51 up to SQL_CUMLE at 4000, and whose only
    /// date column is TARIH.
    /// </summary>
    public class VtMaks_Log : IVtObje
    {

        public VtObje DorlezaVtObje()

        {

            var t = new VtTable

            {

                ObjeAd = "MAKS_LOG",

            };

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TIP", Size = 51 });

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 1000 });

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DURUM", Size = 100 });

            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "TARIH" });

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SQL_CUMLE", Size = 4000 });

            return t;
        }

    }
}
