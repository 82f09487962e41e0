/*
 * Describes the RHSABITLER table as a VtTable. DorlezaVtObje adds four 18-digit number columns, a
 * group of blob columns, two SMS settings and three one-digit flags, then one foreign key, and
 * returns the result as a VtObje. Unlike the class-document table, it adds no unique index and
 * marks no column NotNull.
 */
using BelmeRo.Lib.Vt;
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhSabitler : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable rv = new VtTable
            {
                ObjeAd = "RHSABITLER"
            };
            VtKolon vtKolon;
            // vtKolon is reused for each of the four number columns, but each instance is added to
            // Kolonlar before the variable is overwritten, so all four are kept.
            vtKolon = new VtKolonNumber
            {
                ColumnName = "BVKSICILIDILGILIMEMUR",
                Precision = 18
            };
            rv.Kolonlar.Add(vtKolon);
            vtKolon = new VtKolonNumber
            {
                ColumnName = "BVKSICILIDDAIREMEMUR",
                Precision = 18
            };
            rv.Kolonlar.Add(vtKolon);
            vtKolon = new VtKolonNumber
            {
                ColumnName = "BVKSICILIDDUZENLEYENMEMUR",
                Precision = 18
            };
            rv.Kolonlar.Add(vtKolon);
            vtKolon = new VtKolonNumber
            {
                ColumnName = "BVKSICILIDONAYLAYANMEMUR",
                Precision = 18
            };
            rv.Kolonlar.Add(vtKolon);

            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHISYERIACMA" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHISYERIACMAPARAF" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHISYERIACMAA5" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHTATILCALISMA" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHTATILCALISMAPARAF" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHMESULMUDUR" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHMESULMUDURPARAF" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHCANLIMUZIK" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHCANLIMUZIKPARAF" });
            rv.Kolonlar.Add(new VtKolonBlob { ColumnName = "RHRAPOR5510SAYILI" });

            // SMSAKTIF sets no Precision, so its width is whatever VtKolonNumber uses by default.
            rv.Kolonlar.Add(new VtKolonNumber { ColumnName = "SMSAKTIF" });
            rv.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SMSSABLON", Size = 1000 });

            // Precision 1 limits each of these three flag columns to a single digit, such as 0 or
            // 1.
            rv.Kolonlar.Add(new VtKolonNumber { ColumnName = "CANLIMUZIK_HERYILARTISYOK", Precision = 1 });
            rv.Kolonlar.Add(new VtKolonNumber { ColumnName = "TATILGUNLERI_HERYILARTISYOK", Precision = 1 });
            rv.Kolonlar.Add(new VtKolonNumber { ColumnName = "MESULMUDUR_HERYILARTISYOK", Precision = 1 });

            // Only the key numbered Sira 2, on SonKayitKullaniciId, is added here, so
            // IlkKayitKullaniciId gets no foreign key in this table.
            rv.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = rv.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return rv;
        }
    }
}
