/*
 * Builds the schema description of a yearly price table keyed by year, SBTYAPISINIFI and
 * SBTYAPIGRUBU, returned as a VtTable through IVtObje.DorlezaVtObje. Columns, a unique index and
 * foreign keys are added to the table's own lists. The three key columns are kept in locals so the
 * same VtKolon instances can be reused in the index and the constraints.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtYapiSinifiGrubuFiyatlari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {
                ObjeAd = "SBTYAPISINIFIGRUBUFIYATLARI"
            };

            // Precision 4 lets YILI hold a four-digit year. NotNull keeps every part of the unique
            // key filled.
            VtKolon yili = new VtKolonNumber
            {
                ColumnName="YILI",
                Precision=4,
                NotNull=true
            };
            table.Kolonlar.Add(yili);

            VtKolon yapiSinifiId = new VtKolonNumber
            {
                ColumnName="SBTYAPISINIFIID",
                Precision=18,
                NotNull=true
            };
            table.Kolonlar.Add(yapiSinifiId);

            VtKolon yapiGrubuId = new VtKolonNumber
            {
                ColumnName="SBTYAPIGRUBUID",
                Precision=18,
                NotNull=true
            };
            table.Kolonlar.Add(yapiGrubuId);

            // FIYATI is the only nullable column, so a key row may exist with no price yet. Scale
            // 2 gives it two decimal places.
            table.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName="FIYATI",
                Precision=18,Scale=2
            });

            // At most one row may exist per year, structure class and group. Inserting a second
            // row with the same three values breaks this index.
            table.Indexler.Add(new VtUIndex
            {
                Sira=1,
                Kolonlar = new List<VtKolon>
                {
                    yili,
                    yapiSinifiId,
                    yapiGrubuId
                }
            });

            // IlkKayitKullaniciId and SonKayitKullaniciId are columns supplied by VtTable itself,
            // not added in this method. Sira numbers the four constraints from 1 to 4.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira= 1,
                TabloKolon=table.IlkKayitKullaniciId,
                RefTablo="SERVISKULLANICI",
                RefKolon="ID"
            });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira= 2,
                TabloKolon=table.SonKayitKullaniciId,
                RefTablo="SERVISKULLANICI",
                RefKolon="ID"
            });

            // These two keys require the class and group IDs to match existing ID values in their
            // own tables.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira= 3,
                TabloKolon=yapiSinifiId,
                RefTablo="SBTYAPISINIFI",
                RefKolon="ID"
            });

            table.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira= 4,
                TabloKolon=yapiGrubuId,
                RefTablo="SBTYAPIGRUBU",
                RefKolon="ID"
            });

            return table;
        }
    }
}
