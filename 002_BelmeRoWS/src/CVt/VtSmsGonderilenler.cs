/*
 * Describes the SMSGONDERILENLER table of sent messages for the schema installer: ten columns with
 * their types, sizes and NOT NULL rules, and three foreign keys. VtOlustur.GetVtHazirla lists it,
 * and it is created there along with the other objects.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace BelmeRo.WS.CVt
{
    #region TABLE
    public class VtSmsGonderilenler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable()
            {
                ObjeAd = "SMSGONDERILENLER",
                Kolonlar =
                {
                    new VtKolonNumber(){ ColumnName= "BVKSICILID" , NotNull = true , Precision = 18} ,
                    new VtKolonVarChar2(){ ColumnName= "MESAJ" , NotNull = true , Size = 600},
                    new VtKolonDate(){ ColumnName= "TARIH" , NotNull = true},
                    new VtKolonVarChar2(){ ColumnName= "TELEFON" , NotNull = true , Size = 10},
                    new VtKolonNumber(){ ColumnName= "SMSFIRMAID" , NotNull = true , Precision = 2},
                    new VtKolonNumber(){ ColumnName= "GONDERIMYERIID" , NotNull = true , Precision = 10},
                    new VtKolonVarChar2(){ ColumnName= "MESAJID" , Size = 20},
                    new VtKolonVarChar2(){ ColumnName= "ACIKLAMA" , Size = 400},
                    new VtKolonNumber(){ ColumnName= "SONUC" , Precision = 1 , Default = "0"},
                    new VtKolonNumber(){ ColumnName= "GERDONUKGUN" , NotNull = true , Precision = 18},
                }
            };
            // The first two keys tie the record-user columns that VtTable provides to
            // SERVISKULLANICI.ID, so that table must exist first; VtOlustur lists
            // VtServisKullanici earlier.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira = 1 ,TabloKolon = vt.IlkKayitKullaniciId , RefTablo = "SERVISKULLANICI" , RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira = 2 ,TabloKolon = vt.SonKayitKullaniciId , RefTablo = "SERVISKULLANICI" , RefKolon = "ID" });
            // Kolonlar[0] is BVKSICILID only because it is declared first, so reordering the
            // columns would bind this key to another column.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey(){ Sira = 3 ,TabloKolon = vt.Kolonlar[0] , RefTablo = "BVKSICIL" , RefKolon = "ID" });
            return vt;
        }
    }
    #endregion
}
