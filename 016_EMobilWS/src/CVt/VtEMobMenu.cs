/*
 * Defines the EMOBMENU table with required PARENTID, NESNEID and KODU numbers, an optional ADI and
 * two one-digit columns, AKTIF and LOGIN. Two unique indexes and two SERVISKULLANICI foreign keys
 * are attached before the VtTable is returned.
 */
using System.Collections.Generic;

using EMobil.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CVt;

namespace EMobil.WS.CVt
{
    public class VtEMobMenu:IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable VtTableMenu = new VtTable { ObjeAd = "EMOBMENU" };
            VtKolon VtKolonParentId = new VtKolonNumber { ColumnName = "PARENTID", Precision = 18, NotNull = true };
            VtTableMenu.Kolonlar.Add(VtKolonParentId);
            VtKolon VtKolonNesneId = new VtKolonNumber { ColumnName = "NESNEID", Precision = 18, NotNull = true };
            VtTableMenu.Kolonlar.Add(VtKolonNesneId);
            VtKolon VtKolonKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            VtTableMenu.Kolonlar.Add(VtKolonKodu);
            VtKolon VtKolonAdi = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 };
            VtTableMenu.Kolonlar.Add(VtKolonAdi);
            VtTableMenu.Kolonlar.Add(new VtKolonNumber { ColumnName = "AKTIF", Precision = 1 });
            VtTableMenu.Kolonlar.Add(new VtKolonNumber { ColumnName = "LOGIN", Precision = 1 });
            // KODU must be unique only within the same PARENTID. Rows with KODU 5 under PARENTID 1
            // and under PARENTID 2 both pass, but a second KODU 5 under PARENTID 1 fails.
            VtIndexObject UniqueIndexKodu = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { VtKolonKodu, VtKolonParentId } };
            VtTableMenu.Indexler.Add(UniqueIndexKodu);
            // NESNEID is unique across the whole table, so each NESNEID value can appear in only
            // one row.
            VtIndexObject UniqueIndexNesneId = new VtUIndex { Sira = 2, Kolonlar = new List<VtKolon>() { VtKolonNesneId } };
            VtTableMenu.Indexler.Add(UniqueIndexNesneId);

            VtTableMenu.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = VtTableMenu.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtTableMenu.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = VtTableMenu.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return VtTableMenu;
        }
    }


}
