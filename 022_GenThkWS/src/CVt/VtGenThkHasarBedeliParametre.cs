/*
 * Builds and returns a new VtTable describing GENTHKHASARBEDELIPARAMETRE, a table of six optional
 * text columns with two foreign keys to SERVISKULLANICI.ID and no index.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtGenThkHasarBedeliParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var oVtTable = new VtTable();
            oVtTable.ObjeAd = "GENTHKHASARBEDELIPARAMETRE";


            // None of these columns sets NotNull. TAHSILATINTAPILACAGIYERLER alone gets Size 500,
            // and the others get 250.
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YAZISMANO", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BIRIMADI", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SERVISADI", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAHSILATINTAPILACAGIYERLER", Size = 500 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ONAYLAYANUNVAN", Size = 250 });
            oVtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ONAYLAYAN", Size = 250 });

            // Both keys use the VtTable's own user-id columns rather than ones added in this
            // method, numbered by Sira 1 and 2.
            VtKisitlama kstIlkKayitKullanici = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = oVtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstIlkKayitKullanici);
            VtKisitlama kstKayitDegistirenKullanici = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = oVtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            oVtTable.Kisitlamalar.Add(kstKayitDegistirenKullanici);


            return oVtTable;
        }
    }
}
