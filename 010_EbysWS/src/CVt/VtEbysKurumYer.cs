/*
 * Builds the EBYSKURUMYER table as a VtTable. It has nine columns, none of them NOT NULL, and no
 * index. The only constraints are the two SERVISKULLANICI foreign keys.
 */
using BelmeRo.Lib.Vt;
using System.Web;

namespace Ebys.WS.CVt
{ 
    public class VtEbysKurumYer : IVtObje
    { 
        public VtObje DorlezaVtObje()
        {
            VtTable data = new VtTable();
            data.ObjeAd = "EBYSKURUMYER";
            // Unlike the other tables here, no column in this table sets NotNull. Every column,
            // EBYSKURUMYERTIPID included, may therefore be empty. EBYSKURUMYERTIPID has no foreign
            // key to EBYSKURUMYERTIPI.
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBYSKURUMYERTIPID", Precision = 18});
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KODU", Precision = 18 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AKTIFMI", Precision = 18 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KURUMTIPPARENTID", Precision = 18 });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ILADI", Size = 150 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ILKODU", Precision = 18 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TELEFONALAN", Precision = 18 });
            // The name columns ILADI and YERADI share Size 150. Their codes ILKODU and YERKODU,
            // along with TELEFONALAN, are numbers with Precision 18.
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YERADI", Size = 150 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YERKODU", Precision = 18 });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = data.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = data.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return data;
        }
    }
}
