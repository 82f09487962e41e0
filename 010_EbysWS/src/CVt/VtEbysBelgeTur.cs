/*
 * Builds the description of the EBYSBELGETUR table as a VtTable and returns it from the IVtObje
 * method DorlezaVtObje. Column objects are created first and added to Kolonlar in order, then the
 * same KODU and ADI instances are reused when declaring the indexes, so each index points at the
 * exact object registered as a column. Two foreign keys tie the table's own first and last record
 * user columns to SERVISKULLANICI.ID. Each call builds a new VtTable.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysBelgeTur : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "EBYSBELGETUR" };

            // KODU is required and, like the folder and correspondence type tables, has a
            // unique index here, so duplicate codes are rejected.
            VtKolon kolKod = new VtKolonNumber()
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            t.Kolonlar.Add(kolKod);

            VtKolon kolAd = new VtKolonVarChar2()
            {
                ColumnName = "ADI",
                Size = 150
            };
            t.Kolonlar.Add(kolAd);

            // TUR is required and, at precision 2, holds far fewer digits than the 18-digit KODU.
            VtKolon kolBelgeTur = new VtKolonNumber()
            {
                ColumnName = "TUR",
                Precision = 2,
                NotNull = true
            };
            t.Kolonlar.Add(kolBelgeTur);

            // YAZITIPI and KURUMICIDISI are nullable two-digit numbers with no index or
            // constraint, so nothing here limits their values beyond the precision.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "YAZITIPI",
                Precision = 2
            });
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "KURUMICIDISI",
                Precision = 2
            });
            // ICERIK is nullable, so a row can be stored before any content is.
            t.Kolonlar.Add(new VtKolonBlob()
            {
                ColumnName = "ICERIK"
            });
            // MENUID has the same precision as KODU but no foreign key, so this description links
            // it to no other table.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "MENUID",
                Precision = 18
            });

            // Unique indexes on the code (Sira 1) and the name (Sira 2).
            t.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { kolKod }
            });
            t.Indexler.Add(new VtUIndex()
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { kolAd }
            });

            // The user columns come from the VtTable itself, not from Kolonlar. Constraint Sira
            // restarts at 1, separate from the index numbering.
            VtKisitlamaForeignKey fkIlkKayitKullanici = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkIlkKayitKullanici);

            VtKisitlamaForeignKey fkSonKayitKullanici = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            t.Kisitlamalar.Add(fkSonKayitKullanici);

            // The caller gets the table typed as VtObje.
            return t;
        }
    }
}
