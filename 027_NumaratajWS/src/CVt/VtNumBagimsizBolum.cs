/*
 * Describes the NUMBAGIMSIZBOLUM table as a VtTable. DorlezaVtObje fills Kolonlar with typed,
 * sized columns, then adds two unique indexes to Indexler and six foreign keys to Kisitlamalar.
 * Columns that an index or foreign key must point at are kept in local variables, so the same
 * VtKolon instance is both added to the table and referenced by the rule. The user columns in the
 * first two foreign keys come from the VtTable itself. FN_NUMADRES reads ICKAPINO and NUMBINAID
 * from this table.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtNumBagimsizBolum : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable vt = new VtTable();
            vt.ObjeAd = "NUMBAGIMSIZBOLUM";
            // KPSKODU and ADRESNO are the only columns here marked NotNull, and each gets its own
            // unique index below, so no two rows may share either value.
            VtKolon pcolKpsKodu = new VtKolonNumber { ColumnName = "KPSKODU", Precision = 18, NotNull = true };
            vt.Kolonlar.Add(pcolKpsKodu);
            VtKolon pcolAdresNo = new VtKolonNumber { ColumnName = "ADRESNO", Precision = 18, NotNull = true };
            vt.Kolonlar.Add(pcolAdresNo);
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BAGIMSIZBOLUMDURUM", Precision = 10 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BAGIMSIZBOLUMTIPI", Precision = 10 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "YAPIKULLANIMAMACI", Precision = 10 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAPUBAGIMSIZBOLUMNO", Size = 50 });
            // NUMBINAID may be null. FN_NUMADRES joins through it to NUMBINA, so a row with no
            // building finds no match in that join and gets no address text from the function.
            VtKolon pcolNumBinaID = new VtKolonNumber { ColumnName = "NUMBINAID", Precision = 18 };
            vt.Kolonlar.Add(pcolNumBinaID);
            // FN_NUMADRES prints this value after 'İçkapı No : ' in the address it builds.
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ICKAPINO", Size = 10 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "NITELIK", Precision = 3 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "NITELIKTUR", Precision = 3 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TANITIMSEKLI", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "BINABITISTARIHI" });
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "BINAMUAFBITISTARIHI" });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BAGIMSIZBOLUMARSAPAY", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BAGIMSIZBOLUMARSAPAYDA", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "BAGIMSIZBOLUMARSAALANI", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "DISTANDISAALAN", Precision = 18, Scale = 2 });
            // The three SBT...ID columns are held in locals because foreign keys 4 to 6 point them
            // at the ID columns of SBTKULLANIMTURU, SBTINSAATTURU and SBTINSAATSINIFI.
            VtKolon pcolsbtKullanimTuruId = new VtKolonNumber { ColumnName = "SBTKULLANIMTURUID", Precision = 18 };
            vt.Kolonlar.Add(pcolsbtKullanimTuruId);
            VtKolon pcolsbtInsaatTuruId = new VtKolonNumber { ColumnName = "SBTINSAATTURUID", Precision = 18 };
            vt.Kolonlar.Add(pcolsbtInsaatTuruId);
            VtKolon pcolsbtInsaatSinifiId = new VtKolonNumber { ColumnName = "SBTINSAATSINIFIID", Precision = 18 };
            vt.Kolonlar.Add(pcolsbtInsaatSinifiId);
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "BITISTARIHI" });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KALORIFERVARMI", Precision = 1 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "ASANSORVARMI", Precision = 1 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KATNO", Size = 15 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADRES", Size = 250 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SUABONEKODU", Precision = 18 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "PASIFMI", Precision = 1 });
            vt.Kolonlar.Add(new VtKolonDate { ColumnName = "PASIFLESMETARIHI" });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "PASIFLESMENEDENI", Precision = 3 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PASIFLESMENEDENIDIGERACK", Size = 250 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EMLAKBEYANTIPI", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EMLAKBEYANTURU", Precision = 2 });
            VtKolon pcolGuid = new VtKolonVarChar2 { ColumnName = "GUID", Size = 50 };
            vt.Kolonlar.Add(pcolGuid);

            // Sira gives each index its order number within the table. Each unique index covers a
            // single column, so each value must be unique on its own, not only as a pair.
            vt.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { pcolKpsKodu } });
            vt.Indexler.Add(new VtUIndex { Sira = 2, Kolonlar = new List<VtKolon> { pcolAdresNo } });

            // IlkKayitKullaniciId and SonKayitKullaniciId are supplied by VtTable rather than
            // added above, and both must hold a SERVISKULLANICI ID. Sira numbers the six foreign
            // keys from 1 to 6.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // When NUMBINAID is set, it must name an existing NUMBINA row.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = pcolNumBinaID, RefTablo = "NUMBINA", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = pcolsbtKullanimTuruId, RefTablo = "SBTKULLANIMTURU", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = pcolsbtInsaatTuruId, RefTablo = "SBTINSAATTURU", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 6, TabloKolon = pcolsbtInsaatSinifiId, RefTablo = "SBTINSAATSINIFI", RefKolon = "ID" });

            // Returns the description only; no table is created here.
            return vt;
        }
    }
}
