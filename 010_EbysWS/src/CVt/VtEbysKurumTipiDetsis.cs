/*
 * Builds the EBYSKURUMTIPIDETSIS table as a VtTable. KODU is the one NOT NULL column and the only
 * column in a VtUIndex. The table also has the same two SERVISKULLANICI foreign keys used by the
 * other tables in this folder.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
using System.Web;

namespace Ebys.WS.CVt
{ 
    public class VtEbysKurumTipiDetsis : IVtObje
    { 
        public VtObje DorlezaVtObje()
        {
            VtTable data = new VtTable();
            data.ObjeAd = "EBYSKURUMTIPIDETSIS";
            // Kept in a variable because the VtUIndex below lists this same VtKolon object.
            VtKolonNumber kolonKodu = new VtKolonNumber() { ColumnName = "KODU", Precision = 18 , NotNull = true};
            data.Kolonlar.Add(kolonKodu);
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KURUMTIPADI", Size = 150 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AKTIFMI", Precision = 18 });
            // KURUMTIPPARENTID is a plain number column with no foreign key declared on it, so
            // nothing here ties its values to KODU or to any other row.
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KURUMTIPPARENTID", Precision = 18 });
            data.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolonKodu } });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = data.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = data.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return data;
        }
    }
}
