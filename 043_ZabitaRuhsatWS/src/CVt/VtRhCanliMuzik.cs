/*
 * Builds a description of a database table named RHCANLIMUZIK from column, index and constraint
 * objects rather than SQL text. DorlezaVtObje creates a VtTable, appends its columns in order,
 * then adds one unique index and the foreign keys. Columns that a later index or constraint must
 * refer to are kept in local variables, so those entries point at the same column instances that
 * were added to the table. Each call builds and returns a new description.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhCanliMuzik : IVtObje
    {

        public VtObje DorlezaVtObje()
        {

            VtTable t = new VtTable { ObjeAd = "RHCANLIMUZIK"
            };


            // These three columns are the only ones declared NotNull; all columns added after them
            // leave NotNull unset.
            VtKolon k_yili = new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true };
            t.Kolonlar.Add(k_yili);
            VtKolon k_kodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            t.Kolonlar.Add(k_kodu);
            VtKolon k_rhisyeriid = new VtKolonNumber { ColumnName = "RHISYERIID", Precision = 18, NotNull = true };
            t.Kolonlar.Add(k_rhisyeriid);

            // The opening and closing time columns are stored as short strings of up to 10
            // characters rather than as date columns.
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "VERILISTARIH" });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 3000 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KAPANMASAAT", Size = 10 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACILISSAAT", Size = 10 });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "GECERLILIKTARIH" });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "RUHSATIPTAL", Precision = 1 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IPTALNEDENI", Size = 250 });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "DILEKCETARIHI" });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "KARARTARIHI" });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KARARNO", Size = 50 });

            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "HARCTUTARI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "MAKBUZTARIHI" });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MAKBUZNO", Size = 50 });

            // Each of these four columns is held in a variable because a foreign key to BVKSICIL
            // refers to it further down.
            VtKolon k_bvksicilidgilimemur = new VtKolonNumber { ColumnName = "BVKSICILIDILGILIMEMUR", Precision = 18 };
            t.Kolonlar.Add(k_bvksicilidgilimemur);

            VtKolon k_bvksicilidddairememur = new VtKolonNumber { ColumnName = "BVKSICILIDDAIREMEMUR", Precision = 18 };
            t.Kolonlar.Add(k_bvksicilidddairememur);

            VtKolon k_bvksicilidduzenleyenmemur = new VtKolonNumber { ColumnName = "BVKSICILIDDUZENLEYENMEMUR", Precision = 18 };
            t.Kolonlar.Add(k_bvksicilidduzenleyenmemur);

            VtKolon k_bvksicilidonaylayanmemur = new VtKolonNumber { ColumnName = "BVKSICILIDONAYLAYANMEMUR", Precision = 18 };
            t.Kolonlar.Add(k_bvksicilidonaylayanmemur);

            // The unique index covers YILI and KODU together, so a KODU value may repeat across
            // rows only when YILI differs.
            t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { k_yili, k_kodu } });

            // IlkKayitKullaniciId and SonKayitKullaniciId come from the VtTable itself and are not
            // added in this method, yet both are tied to SERVISKULLANICI.ID.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = k_rhisyeriid, RefTablo = "RHISYERI", RefKolon = "ID" });


            // All four officer columns reference BVKSICIL.ID, but since none of them is NotNull, a
            // row may leave any of them empty.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = k_bvksicilidddairememur, RefTablo = "BVKSICIL", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = k_bvksicilidduzenleyenmemur, RefTablo = "BVKSICIL", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = k_bvksicilidgilimemur, RefTablo = "BVKSICIL", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = k_bvksicilidonaylayanmemur, RefTablo = "BVKSICIL", RefKolon = "ID" });

            return t;
        }


    }
}
