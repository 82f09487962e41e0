/*
 * Builds the schema object for the RHSMS table in its one method, DorlezaVtObje: four columns plus
 * two foreign keys to SERVISKULLANICI.ID. The keys use IlkKayitKullaniciId and
 * SonKayitKullaniciId, which VtTable itself exposes and which are not among the columns added
 * here.
 */
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
    public class LicenseSmsTableDefinition : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable();
            t.ObjeAd = "RHSMS";
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "RUHSATID", Precision = 18, NotNull = true } );

            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUR", Precision = 5, NotNull = true });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SMSACIKLAMA", Size = 3000 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "CEP", Size = 15 });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return t;
        }
    }
}
