/*
 * Builds the EBYSKURUMYERTIPI table as a VtTable. It has five columns, none of them NOT NULL, and
 * no index. The only constraints are the two SERVISKULLANICI foreign keys.
 */
using BelmeRo.Lib.Vt;
using System.Web;

namespace Ebys.WS.CVt
{ 
    public class VtEbysKurumYerTipi : IVtObje
    { 
        public VtObje DorlezaVtObje()
        {
            VtTable data = new VtTable();
            data.ObjeAd = "EBYSKURUMYERTIPI";
            // Unlike KODU in EBYSKURUMTIPIDETSIS, this KODU is neither NOT NULL nor indexed, so
            // duplicate or empty codes are not blocked by anything declared here.
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KODU", Precision = 18});
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EBYSKURUMTIPI", Size = 150 });
            data.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KURUMBIRIMTIPCOGULADI", Size = 150 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AKTIFMI", Precision = 18 });
            data.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KURUMBIRIMTIPPARENTID", Precision = 18 });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = data.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            data.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = data.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return data;
        }
    }
}
