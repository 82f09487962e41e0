/*
 * Describes the EMOBBASVURU table: eighteen columns in a fixed order, none of which sets NotNull,
 * an index on KODU, and two foreign keys tying table.IlkKayitKullaniciId and
 * table.SonKayitKullaniciId to SERVISKULLANICI.ID. The method builds a fresh VtTable on each call
 * and keeps no state.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace EMobil.WS.CVt
{
    public class VtEMobBasvuru : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable();
            table.ObjeAd = "EMOBBASVURU";

            // The kolon variable is reused for BASVURUYERI below. Reassigning it after Add leaves
            // the TIP object already in the list unchanged.
            VtKolon kolon = new VtKolonNumber() { ColumnName = "TIP", Precision = 2 };
            table.Kolonlar.Add(kolon);
            // kolonKODU is kept in its own variable, so the index refers to the column object
            // itself rather than a list position. The index therefore stays on KODU if columns are
            // reordered.
            VtKolon kolonKODU = new VtKolonNumber() { ColumnName = "KODU", Precision = 12 };
            table.Kolonlar.Add(kolonKODU);
            kolon = new VtKolonNumber() { ColumnName = "BASVURUYERI", Precision = 2 };
            table.Kolonlar.Add(kolon);
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 100 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SOYADI", Size = 100 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BABAADI", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ANAADI", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOGUMYERI", Size = 30 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "DOGUMTARIHI" });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGIDAIRESI", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RETACIKLAMA", Size = 30 });
            // Precision 1 allows a single digit for ONAYDURUM.
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ONAYDURUM", Precision = 1 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SIFRE", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TELEFONU", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EPOSTAADRESI", Size = 100 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "BASVURUTARIHI" });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BASVURUIP", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "NOTLAR", Size = 500 });

            VtIndex index1 = new VtIndex();
            index1.Sira = 1;
            index1.Kolonlar = new List<VtKolon>() { kolonKODU };
            table.Indexler.Add(index1);

            // TabloKolon takes columns that VtTable itself exposes; they are not among the columns
            // added in this method. Sira 1 and 2 keep the two constraints apart, and both point to
            // the same RefTablo and RefKolon.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = table.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = table.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return table;
        }
    }
}
