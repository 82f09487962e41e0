/*
 * Describes a database table named BVKTAHAKKUKTECILTEMINAT as a VtTable object with five columns,
 * one two-column index and three foreign keys. DorlezaVtObje returns it so VtOlustur can collect
 * it with the other objects and hand them over in order. Nothing here talks to the database, and
 * the description is built anew on each call.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Tecil.WS.CVt
{
   public class VtBvkTahakkukTecilTeminat : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable TahTecTeminat = new VtTable
            {
                ObjeAd = "BVKTAHAKKUKTECILTEMINAT"
            };

            // Kept in a local so the same column object can be named again in the index and in the
            // third foreign key.
            VtKolon TahTecTemBaslikId;
            TahTecTeminat.Kolonlar.Add(TahTecTemBaslikId = new VtKolonNumber() { ColumnName = "BVKTAHAKKUKTECILBASLIKID", Precision = 18, NotNull = true });

            VtKolon TahTecTemDetaySira;
            // With precision 6 and no scale this holds whole numbers of up to six digits, so
            // 999999 at most.
            TahTecTeminat.Kolonlar.Add(TahTecTemDetaySira = new VtKolonNumber() { ColumnName = "DETAYSIRA", Precision = 6, NotNull = true});
        
            TahTecTeminat.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TURUOZELLIK", Size = 250 });
            TahTecTeminat.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUTAR", Precision = 18,Scale = 2 });
            TahTecTeminat.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BULUNDUGUYER", Size = 200  });

            VtIndexObject TahTecTemIndex;
            
            // Column order follows the list: header id first, then detail order.
            TahTecTemIndex = new VtIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon> { TahTecTemBaslikId, TahTecTemDetaySira }
            };
            TahTecTeminat.Indexler.Add(TahTecTemIndex);

            VtKisitlama TahTecTemKis;
            TahTecTeminat.Kisitlamalar.Add
            (
             TahTecTemKis = new VtKisitlamaForeignKey
             {
                 Sira = 1,
                 TabloKolon = TahTecTeminat.IlkKayitKullaniciId,
                 RefTablo = "SERVISKULLANICI",
                 RefKolon = "ID"
             }
            );
            TahTecTeminat.Kisitlamalar.Add
            (
             TahTecTemKis = new VtKisitlamaForeignKey
             {
                 Sira = 2,
                 TabloKolon = TahTecTeminat.SonKayitKullaniciId,
                 RefTablo = "SERVISKULLANICI",
                 RefKolon = "ID"
             }
            );

            // The referenced BVKTAHAKKUKTECILBASLIK table comes earlier in the list in VtOlustur,
            // so it is handed over before this table and its key.
            TahTecTeminat.Kisitlamalar.Add
            (
             TahTecTemKis = new VtKisitlamaForeignKey
             {
                 Sira = 3,
                 TabloKolon = TahTecTemBaslikId,
                 RefTablo = "BVKTAHAKKUKTECILBASLIK",
                 RefKolon = "ID"
             }
            );
            return TahTecTeminat;
        }
    }
}
