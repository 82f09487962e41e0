/*
 * Builds a VtTable description of SERVISGRUPYETKILERI with required numeric GRUPID, TURID and
 * YETKIID, a required one-digit YETKI that defaults to 0, and an optional one-digit YETKI1. A
 * unique index spans the three key columns in that order, and a plain index covers GRUPID alone.
 * Two foreign keys link IlkKayitKullaniciId and SonKayitKullaniciId to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Collections.Generic;

namespace BelmeRo.WS.CVt
{
    public class VtServisGrupYetkileri : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable()
            {
                ObjeAd = "SERVISGRUPYETKILERI"
            };
            // The column objects are held in locals because the index definitions below reuse
            // these same instances.
            VtKolonNumber kolonGrupId = new VtKolonNumber()
            {
                ColumnName = "GRUPID",
                Precision = 18,
                NotNull = true
            };
            vtTable.Kolonlar.Add(kolonGrupId);
            VtKolonNumber kolonTurId = new VtKolonNumber()
            {
                ColumnName = "TURID",
                Precision = 3,
                NotNull = true
            };
            vtTable.Kolonlar.Add(kolonTurId);
            VtKolonNumber kolonYetkiId = new VtKolonNumber()
            {
                ColumnName = "YETKIID",
                Precision = 18,
                NotNull = true
            };
            vtTable.Kolonlar.Add(kolonYetkiId);
            // Precision 1 allows a single digit. Default is given as the string "0", and NotNull
            // makes the column required.
            VtKolonNumber kolonYetki = new VtKolonNumber()
            {
                ColumnName = "YETKI",
                Precision = 1,
                NotNull = true,
                Default = "0"
            };
            vtTable.Kolonlar.Add(kolonYetki);
            VtKolonNumber kolonYetki1 = new VtKolonNumber()
            {
                ColumnName = "YETKI1",
                Precision = 1
            };
            vtTable.Kolonlar.Add(kolonYetki1);
            // The unique index rejects a second row with the same GRUPID, TURID and YETKIID; for
            // example, (5, 2, 40) may appear only once.
            vtTable.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>()
        {
          kolonGrupId,
          kolonTurId,
          kolonYetkiId
        }
            });
            // This is a separate VtIndex object on GRUPID alone. It also uses Sira = 1, the same
            // order value as the unique index above.
            vtTable.Indexler.Add(new VtIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>()
        {
          kolonGrupId
        }
            });
            // The two foreign keys take Sira 1 and 2 so each constraint gets a distinct order
            // value.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            return vtTable;
        }
    }
}
