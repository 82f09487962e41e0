/*
 * Describes the BVKTEBGENELPARAMETRE table: five columns added here, plus the two user-id foreign
 * keys to SERVISKULLANICI. It declares no unique index and no NotNull column.
 */
using BelmeRo.Lib.Vt;
using Microsoft.Win32;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebligatGenelParametre : IVtObje
    {

       



        public VtObje DorlezaVtObje()
        {
          

            VtTable objt = new VtTable();
            objt.ObjeAd = "BVKTEBGENELPARAMETRE";

            objt.Kolonlar.Add(new VtKolonBlob() { ColumnName = "TEBLIGATKURUMAMBLEM" });
            // TEBLIGTARIHIGUNOPSIYONU and BILDIRISAYINO declare a default of "0", so they start at
            // zero when an insert leaves them out.
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEBLIGTARIHIGUNOPSIYONU" ,Precision = 18, Default = "0" });
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BILDIRISAYINO" ,Precision = 18, Default = "0" });            
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KURUMVERGINO", Size = 20 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PTTMUSTERINO", Size = 20 });
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1 ,TabloKolon = objt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2,TabloKolon = objt.SonKayitKullaniciId,RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return objt;
        }

    }
}
