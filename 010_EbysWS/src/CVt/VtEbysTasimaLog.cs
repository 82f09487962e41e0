/*
 * Describes the EBYSTASIMALOG table, where each row pairs a required old ID with a required new
 * ID, along with a table name of up to 150 characters and a description of up to 3500.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysTasimaLog : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vtTasimaLog = new VtTable
            {
                ObjeAd = "EBYSTASIMALOG"
            };

            // ESKIID and YENIID carry no foreign key, so their values are not checked against any
            // table; only the record-user columns are constrained below.
            vtTasimaLog.Kolonlar.Add(new VtKolonNumber { ColumnName = "ESKIID", Precision = 18, NotNull = true });
            vtTasimaLog.Kolonlar.Add(new VtKolonNumber { ColumnName = "YENIID", Precision = 18, NotNull = true });
            vtTasimaLog.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TABLO", Size = 150 });
            vtTasimaLog.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 3500 });

            //Kısıtlama

            vtTasimaLog.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vtTasimaLog.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTasimaLog.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vtTasimaLog.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vtTasimaLog;
        }
    }
}
