/*
 * Builds the schema description of one table, EMLAKGENELPARAMETRE, as a VtTable object: a flat
 * list of VARCHAR2 and NUMBER column definitions followed by five foreign-key constraints. Each
 * call returns a fresh object and keeps no state between calls. The three ID columns are held in
 * local variables so that the constraints refer to the same column instances that were added to
 * the column list.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    public class VtEmlakParametre : IVtObje
    {
        /// <summary>
        /// Each call allocates a new VtTable, so every caller gets its own independent definition;
        /// nothing in this method touches a database.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable();
            tablo.ObjeAd = "EMLAKGENELPARAMETRE";

            // Heading and number text columns are sized 50, while the person and title columns
            // further down are sized 250.
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK1", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK2", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK3", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK4", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ONAYLAYAN", Size = 250 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ONAYLAYANUNVANI", Size = 250 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YAZISMANO", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YETKILI1", Size = 250 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YETKILI1UNVANI", Size = 250 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YETKILI2", Size = 250 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YETKILI2UNVANI", Size = 250 });

            // Precision 1 leaves room for a single digit (0 to 9), and precision 4 allows values
            // up to 9999.
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DONEMBASIMATRAHHESAPSEKLIMI", Precision = 1 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAHAKKUKIPTALMI", Precision = 1 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "VERGIZAYIOTOMATIKMI", Precision = 1 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GERIDONUKTAHAKUKYILI", Precision = 4 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GERIDONUKHESAPYILI", Precision = 4 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BUYUKSEHIRMI", Precision = 1 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAPURAYICDOKUMDURUMU", Precision = 1 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "VERGIMATRAHYUVARLAMA", Precision = 1 });
            //Yeni Bina Muafiyeti.
            VtKolonNumber kolon1 = new VtKolonNumber() { ColumnName = "YENIBINASBTMUAFIYETID", Precision = 18 };
            // This column is kept in kolon1 instead of being created inline because the third
            // constraint below must point at this same object. kolon2 and kolon3 follow the same
            // pattern.
            tablo.Kolonlar.Add(kolon1);
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAMUAFIYETIOTOMATIKMI", Precision = 1 });

            //arazi istisna
            VtKolonNumber kolon2 = new VtKolonNumber() { ColumnName = "ARAZIISTISNAID", Precision = 18 };
            tablo.Kolonlar.Add(kolon2);


            //Kendine yönelik fedakarlık muafiyeti için iptale tahhuk görünecek mi?
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IPTALTAHHUKGORUNECEKMI", Precision = 1 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BEYANCOGALTMAVARMI", Precision = 1 });
            VtKolonNumber kolon3 = new VtKolonNumber() { ColumnName = "INTIKALBVKSICILID", Precision = 18 };
            tablo.Kolonlar.Add(kolon3);
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKBISTURU", Precision = 1 });

            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ARAZIISTISNAVARMI", Precision = 1 });

            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EMEKLIMUAFIYETIDLER", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GERIDONUKTAHAKUK5YILIMI", Precision = 1 });
            // Only this column and ADAPARSELBORC are given a default of "0", so rows inserted
            // without them still get a value. The other NUMBER columns have no default set here.
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TCNOCEPKONTROLVARMI", Precision = 1, Default = "0" });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ADAPARSELBORC", Precision = 1, Default = "0" });

            // Constraints are numbered through Sira from 1 to 5 in the order they are added. The
            // first two tie the user-ID columns that tablo itself exposes (IlkKayitKullaniciId and
            // SonKayitKullaniciId) to SERVISKULLANICI.ID, which is why those columns do not appear
            // in the list above.
            tablo.Kisitlamalar.Add(
                new VtKisitlamaForeignKey()
                {
                    Sira = 1,
                    TabloKolon = tablo.IlkKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                }
                );
            tablo.Kisitlamalar.Add(
                new VtKisitlamaForeignKey()
                {
                    Sira = 2,
                    TabloKolon = tablo.SonKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                }
                );

            // Both ID columns, kolon1 and kolon2, reference SBTMUAFIYET.ID, yet they are declared
            // as separate constraints with distinct Sira values 3 and 4.
            tablo.Kisitlamalar.Add(
                new VtKisitlamaForeignKey()
                {
                    Sira = 3,
                    TabloKolon = kolon1,
                    RefTablo = "SBTMUAFIYET",
                    RefKolon = "ID"
                }
                );
            tablo.Kisitlamalar.Add(
                new VtKisitlamaForeignKey()
                {
                    Sira = 4,
                    TabloKolon = kolon2,
                    RefTablo = "SBTMUAFIYET",
                    RefKolon = "ID"
                }
                );

            // The last constraint links kolon3 to BVKSICIL.ID. A constraint added after it would
            // continue the sequence at Sira 6.
            tablo.Kisitlamalar.Add(
               new VtKisitlamaForeignKey()
               {
                   Sira = 5,
                   TabloKolon = kolon3,
                   RefTablo = "BVKSICIL",
                   RefKolon = "ID"
               }
               );
            return tablo;
        }

    }
}
