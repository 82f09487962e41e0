/*
 * Builds the VtTable description of BVKEMLAKMUAFIYET: its columns, a unique index on YILI and
 * ISLEMNO, a plain index on BVKBEYANID, and five foreign keys. Columns that an index or constraint
 * uses are created as locals and passed both to Kolonlar and to those lists, so both refer to the
 * same VtKolon instance.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Emlak.WS.CVt
{
    public class VtEmlakMuafiyet : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable
            {
                ObjeAd = @"BVKEMLAKMUAFIYET"
            };

            /****************************KOLONLAR**************************************/
            VtKolon YILI = new VtKolonNumber { ColumnName = @"YILI", Precision = 4, NotNull = true };
            VtKolon ISLEMNO = new VtKolonNumber { ColumnName = @"ISLEMNO", Precision = 18, NotNull = true };
            VtKolon BVKBEYANID = new VtKolonNumber { ColumnName = @"BVKBEYANID", Precision = 18, NotNull = true };
            VtKolon SBTMUAFIYETID = new VtKolonNumber { ColumnName = @"SBTMUAFIYETID", Precision = 18 };
            vt.Kolonlar.Add(YILI);
            vt.Kolonlar.Add(ISLEMNO);
            vt.Kolonlar.Add(BVKBEYANID);
            vt.Kolonlar.Add(SBTMUAFIYETID);
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = @"ACIKLAMA", Size = 500 });
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = @"DUZENLEMETARIHI", NotNull = true });
            // DUZENLEYENKULLANICIID is created here but added only after GECERLILIKYILI, so it
            // comes last in Kolonlar.
            VtKolon DUZENLEYENKULLANICIID = new VtKolonNumber { ColumnName = @"DUZENLEYENKULLANICIID", Precision = 18, NotNull = true };
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = @"GECERLILIKYILI", Precision = 4 });
            vt.Kolonlar.Add(DUZENLEYENKULLANICIID);

            /****************************INDEXLER**************************************/
            vt.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { YILI, ISLEMNO } });
            // The index on BVKBEYANID is not unique, so many rows may share one BVKBEYAN. The
            // unique pair above lets each ISLEMNO appear only once for a given YILI.
            vt.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { BVKBEYANID } });

            /****************************KISITLAMALAR**************************************/
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = BVKBEYANID, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            // Constraint 4 also targets SERVISKULLANICI.ID, so DUZENLEYENKULLANICIID must hold an
            // id from that table, like the two columns above.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = DUZENLEYENKULLANICIID, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // SBTMUAFIYETID is the only column with a foreign key that has no NotNull, so rows can
            // exist without an SBTMUAFIYET reference.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = SBTMUAFIYETID, RefTablo = "SBTMUAFIYET", RefKolon = "ID" });

            return vt;
        }
    }
}
