/*
 * Describes the EMOBPARAMETRE table. It has EPOSTAADRESI, SIFRE, HOST and PORT, the KURUM fields,
 * five blob columns and a BANKAODEMEPOSTURL string. No column is marked NotNull and no index is
 * defined, so the table places no key or uniqueness rule on its rows. Only the two SERVISKULLANICI
 * foreign keys constrain it.
 */
using EMobil.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CVt;

namespace EMobil.WS.CVt
{
    public class VtEMobParametre:IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable VtTable = new VtTable { ObjeAd = "EMOBPARAMETRE" };
            VtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EPOSTAADRESI", Size = 100 });
            VtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SIFRE", Size = 30 });
            VtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HOST", Size = 30 });
            VtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "PORT", Precision = 10 });
            // The VARMI and similar number columns use precision 1 or 2 and carry no check, so any
            // value that fits those digits is accepted.
            VtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBELEDIYEKULLANICIVARMI", Precision = 1 });
            VtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "KURUMKODU", Precision = 18 });
            VtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAILSSLVARMI", Precision = 2 });
            VtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TASERONBORDRO", Precision = 2 });
            VtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KURUMSIFRE", Size = 50 });
            VtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KURUMADI", Size = 50 });
            // The five VtKolonBlob columns are declared with no size or NotNull setting.
            VtTable.Kolonlar.Add(new VtKolonBlob { ColumnName = "GIZLILIKILKESI" });
            VtTable.Kolonlar.Add(new VtKolonBlob { ColumnName = "KULLANIMSARTLARI" });
            VtTable.Kolonlar.Add(new VtKolonBlob { ColumnName = "HAVALEBILGILERI" });
            VtTable.Kolonlar.Add(new VtKolonBlob { ColumnName = "ANAMENUMESAJI" });
            VtTable.Kolonlar.Add(new VtKolonBlob { ColumnName = "KVKKMETNI" });
            VtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BANKAODEMEPOSTURL", Size = 200 });


            VtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = VtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = VtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return VtTable;
        }
    }


}
