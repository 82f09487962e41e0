/*
 * Builds, in code, the schema description of the NUMBINA table: its columns with types and sizes,
 * two unique indexes and a set of foreign keys. DorlezaVtObje creates a VtTable, appends the
 * columns to Kolonlar, then adds indexes to Indexler and constraints to Kisitlamalar, and returns
 * the finished object. Columns that an index or foreign key must point to are held in local
 * variables, so those later entries reference the same column instances that were added to the
 * table. Nothing is shared between calls, and each call builds a fresh description.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Implements IVtObje, so callers can get this table's description through that interface
    /// without knowing the concrete class.
    /// </summary>
    public class VtNumBina : IVtObje
    {
        /// <summary>
        /// Builds a new description on every call, adding all columns before the indexes and
        /// constraints that refer to them.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable() { ObjeAd = "NUMBINA" };
            // KPSKODU and BINANO are the only columns marked NotNull, and each also forms part of
            // a unique index with NUMCSBMID below.
            VtKolon kpsKodu = new VtKolonNumber() { ColumnName = "KPSKODU", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(kpsKodu);
            VtKolon binaNo = new VtKolonNumber() { ColumnName = "BINANO", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(binaNo);
            // NUMCSBMID and EMLAKFIYATCSBMID both get separate foreign keys to ID in NUMCSBM, so
            // one row can point at two different NUMCSBM rows.
            VtKolon iDcsbm = new VtKolonNumber() { ColumnName = "NUMCSBMID", Precision = 18 };
            vtTable.Kolonlar.Add(iDcsbm);
            VtKolon emlakFiyatCsbmID = new VtKolonNumber() { ColumnName = "EMLAKFIYATCSBMID", Precision = 18 };
            vtTable.Kolonlar.Add(emlakFiyatCsbmID);
            // With no Scale set here, a Precision of 2 in NUMBER(p,s) terms holds whole values of
            // at most two digits, from -99 to 99.
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINADURUMU", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINANUMARATAJTIPI", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAYAPITIPI", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ESBINANO", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ESBINAKIMLIKNO", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SITEADI", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BLOKADI", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "POSTAKODU", Size = 15 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DISKAPINO", Size = 15 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KPSADA", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KPSPARSEL", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KPSPAFTA", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "NITELIK", Precision = 3 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TANITIMSEKLI", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EMLAKTURU", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "NUMARATAJEMLAKTURU", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ADA", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PARSEL", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PAFTA", Size = 50 });
            // Precision 18 with Scale 6 leaves 12 digits before the decimal point and 6 after, so
            // 123456789012.123456 fits while 1234567890123 does not; the same sizing is used for
            // KISITLILIKORAN, BINAARSAALANI and the two map coordinates.
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ARSAALANI", Precision = 18, Scale = 6 });
            vtTable.Kolonlar.Add(new VtKolonDate() { ColumnName = "KISITLILIKBASLANGICTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonDate() { ColumnName = "KISITLILIKBITISTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KISITLILIKORAN", Precision = 18, Scale = 6 });
            // Columns given Precision 1, like this one and the group from GARAJVARMI on, store a
            // single digit.
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HAZINEARAZISIMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TOPLAMKATSAYISI", Precision = 3 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BBSAYISI", Precision = 3 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ASMAKATSAYISI", Precision = 3 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BODRUMZEMINUST", Precision = 3 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BODRUMZEMINALT", Precision = 3 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GARAJVARMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HAVUZVARMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KAPICIDAIRESIVARMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAPIRUHSATIVARMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAPAY", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAPAYDA", Precision = 18 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAARSAALANI", Precision = 18, Scale = 6 });
            vtTable.Kolonlar.Add(new VtKolonDate() { ColumnName = "BINABITISTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonDate() { ColumnName = "BINAMUAFBITISTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAKALORIFERVARMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAASANSORVARMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAMERKEZIISITMAVARMI", Precision = 1 });
            // These four columns are kept in variables because each gets a foreign key below; note
            // that the variable sbtArsaTipiID holds the column named SBTARAZITIPIID, so search by
            // the column name when tracing its constraint.
            VtKolon sbtKullanimTuruID = new VtKolonNumber() { ColumnName = "SBTKULLANIMTURUID", Precision = 18 };
            vtTable.Kolonlar.Add(sbtKullanimTuruID);
            VtKolon sbtInsaatTuruID = new VtKolonNumber() { ColumnName = "SBTINSAATTURUID", Precision = 18 };
            vtTable.Kolonlar.Add(sbtInsaatTuruID);
            VtKolon sbtInsaatSinifiID = new VtKolonNumber() { ColumnName = "SBTINSAATSINIFIID", Precision = 18 };
            vtTable.Kolonlar.Add(sbtInsaatSinifiID);
            VtKolon sbtArsaTipiID = new VtKolonNumber() { ColumnName = "SBTARAZITIPIID", Precision = 18 };
            vtTable.Kolonlar.Add(sbtArsaTipiID);
            vtTable.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MEVKI", Size = 500 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HARITAENLEM", Precision = 18, Scale = 6 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HARITABOYLAM", Precision = 18, Scale = 6 });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIFMI", Precision = 1 });
            vtTable.Kolonlar.Add(new VtKolonDate() { ColumnName = "PASIFLESMETARIHI" });
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIFLESMENEDENI", Precision = 3 });
            VtKolon pasiflesmeNedeniDigerACK = new VtKolonVarChar2() { ColumnName = "PASIFLESMENEDENIDIGERACK", Size = 250 };
            vtTable.Kolonlar.Add(pasiflesmeNedeniDigerACK);
            // ARSATIPI is the only column given a Default, and the value is passed as the text
            // "1".
            vtTable.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ARSATIPI", Precision = 1, Default = "1" });
            // GUID is stored as text of up to 50 characters, and no index or constraint below
            // refers to it.
            VtKolon guidS = new VtKolonVarChar2() { ColumnName = "GUID", Size = 50 };
            vtTable.Kolonlar.Add(guidS);
            // Both unique indexes start with NUMCSBMID, so KPSKODU values and BINANO values must
            // each be unique within one NUMCSBMID; for example two rows with NUMCSBMID 5 cannot
            // share BINANO 12, while one row under 5 and one under 6 can.
            vtTable.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { iDcsbm, kpsKodu } });
            vtTable.Indexler.Add(new VtUIndex() { Sira = 2, Kolonlar = new List<VtKolon>() { iDcsbm, binaNo } });
            // The first two foreign keys use IlkKayitKullaniciId and SonKayitKullaniciId, which
            // are taken from the VtTable object itself rather than declared in this method, and
            // both point at ID in SERVISKULLANICI.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Each foreign key passes the local column object as TabloKolon but names the target
            // table and column as plain strings, so renaming a target table means editing these
            // strings by hand.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = iDcsbm, RefTablo = "NUMCSBM", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = sbtInsaatTuruID, RefTablo = "SBTINSAATTURU", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 5, TabloKolon = sbtInsaatSinifiID, RefTablo = "SBTINSAATSINIFI", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 6, TabloKolon = emlakFiyatCsbmID, RefTablo = "NUMCSBM", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 6, TabloKolon = sbtArsaTipiID, RefTablo = "SBTARAZITIPI", RefKolon = "ID" });
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 7, TabloKolon = sbtKullanimTuruID, RefTablo = "SBTKULLANIMTURU", RefKolon = "ID" });
            // Returned as VtObje, with the columns, indexes and constraints all filled in.
            return vtTable;
        }
    }
}
