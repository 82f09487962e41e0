/*
 * Describes the BVKBEYANTASIMA table as a VtTable. Its columns are a declaration id, its type, a
 * date and separate hour and minute numbers, then matching old ("ESKI") and new ("YENI") values
 * for sicil id, sicil code, independent unit id, address number and declaration order.
 * DorlezaVtObje builds a new object on every call and returns it through the IVtObje contract.
 * Callers get the columns in the order they were added, plus two indexes.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace BireyKurum.WS.CVt
{
    public class VtBvkBeyanTasima : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var tablo = new VtTable
            {
                ObjeAd = "BVKBEYANTASIMA"
            };

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18 });
            // The type and date columns are kept in locals because the index definitions below
            // must refer to these same column objects, not to new objects with matching names.
            var beyanTipi = new VtKolonNumber { ColumnName = "BEYANTIPI", Precision = 4 };
            tablo.Kolonlar.Add(beyanTipi);
            var islemTarihi = new VtKolonDate { ColumnName = "ISLEMTARIHI" };
            tablo.Kolonlar.Add(islemTarihi);
            // Hour and minute are stored as separate numbers with precision 3, outside the date
            // column, so a time is read from three columns together.
            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SAAT" ,Precision = 3});
            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "DAKIKA", Precision = 3 });

            var sicilidEski = new VtKolonNumber { ColumnName = "SICILIDESKI", Precision = 18 };
            tablo.Kolonlar.Add(sicilidEski);
            var sicilkoduEski = new VtKolonNumber { ColumnName = "SICILKODUESKI", Precision = 18 };
            tablo.Kolonlar.Add(sicilkoduEski);
            var bagimsizbolumEski = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMIDESKI", Precision = 18 };
            tablo.Kolonlar.Add(bagimsizbolumEski);
            var adresnoEski = new VtKolonNumber { ColumnName = "ADRESNOESKI", Precision = 18 };
            tablo.Kolonlar.Add(adresnoEski);
            var beyansiraEski = new VtKolonNumber { ColumnName = "BEYANSIRAESKI", Precision = 18 };
            tablo.Kolonlar.Add(beyansiraEski);
            var sicilidYeni = new VtKolonNumber { ColumnName = "SICILIDYENI", Precision = 18 }; 
            tablo.Kolonlar.Add(sicilidYeni);
            var sicilkoduYeni = new VtKolonNumber { ColumnName = "SICILKODUYENI", Precision = 18 };
            tablo.Kolonlar.Add(sicilkoduYeni);
            var bagimsizbolumYeni = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMIDYENI", Precision = 18 };
            tablo.Kolonlar.Add(bagimsizbolumYeni);
            var adresnoYeni = new VtKolonNumber { ColumnName = "ADRESNOYENI", Precision = 18 };
            tablo.Kolonlar.Add(adresnoYeni);
            var beyansiraYeni = new VtKolonNumber { ColumnName = "BEYANSIRAYENI", Precision =18 }; 
            tablo.Kolonlar.Add(beyansiraYeni);

            // Index 1 lists type before date. A filter on type alone, or on type and date, can use
            // it. A filter on date alone depends on index 2.
            tablo.Indexler.Add(new VtIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>
                {
                    beyanTipi,
                    islemTarihi
                }
            });

            tablo.Indexler.Add(new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>
                {
                    islemTarihi
                }
            });

            // The caller receives the finished VtTable as a VtObje; nothing is created in the
            // database here.
            return tablo;
        }
    }
}
