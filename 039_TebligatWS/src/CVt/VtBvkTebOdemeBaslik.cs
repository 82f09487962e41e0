/*
 * Describes the BVKTEBODEMEBASLIK table as a VtTable: its columns, one unique index and its
 * foreign keys, returned through the IVtObje method. Columns are added to the table's column list
 * one by one, in the order they should appear. Columns that the index or the foreign keys point at
 * are first kept in local variables, so those entries refer to the same column objects that sit in
 * the list.
 */
using System.Collections.Generic;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using Tebligat.Lib;

namespace Tebligat.WS.CVt
{
    /// <summary>
    /// Keeps no fields; all of its output comes from the single method below.
    /// </summary>
    public class VtBvkTebOdemeBaslik : IVtObje
    {
        /// <summary>
        /// Builds a new table description on every call, so each caller gets objects it can change
        /// without affecting other callers.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // ObjeAd carries the table name; the columns, indexes and constraints are filled into
            // the collections of this same object below.
            VtTable t = new VtTable() { ObjeAd = "BVKTEBODEMEBASLIK" };

            var colYIL = new VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true };
            t.Kolonlar.Add(colYIL);

            // NotNull is needed here because this column is the second half of the unique key.
            var colTEBLIGATNO = new VtKolonNumber() { ColumnName = "TEBLIGATNO", Precision = 18, NotNull = true };
            t.Kolonlar.Add(colTEBLIGATNO);

            // This column is nullable, so a row may have no link. It is kept for the fifth foreign
            // key, which points at BVKTEBIHBARNAMEBASLIK.ID.
            var colBVKTEBIHBARNAMEBASLIKID = new VtKolonNumber() { ColumnName = "BVKTEBIHBARNAMEBASLIKID", Precision = 18 };
            t.Kolonlar.Add(colBVKTEBIHBARNAMEBASLIKID);

            // This column is required and is the source column of the foreign key to BVKSICIL.ID.
            var colBVKSICILID = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            t.Kolonlar.Add(colBVKSICILID);

            // Date columns set neither a size nor a precision; only their name is given.
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "BELGETARIHI" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "DUZENLEMETARIHI" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "TEBLIGTARIHI" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "ISLEMTARIHI" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "VTTARIHI" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKTEBLIGSEKLIID", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BOLUMTIPI", Precision = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SICILKODU", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TCKIMLIKNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGIDAIRESI", Size = 30 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGINO", Size = 20 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 150 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SOYADI", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "FIRMAYETKILISI", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "FIRMAYETSOYADI", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BABAADI", Size = 30 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ANAADI", Size = 30 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOGUMYERI", Size = 30 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "DOGUMTARIHI" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SUABONEKODU", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GONDERILDIGIADRES", Size = 250 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "POSTAUCRETIBEYANID", Precision = 18 });


            // This column is nullable and is kept as the source column of the foreign key to
            // NUMBAGIMSIZBOLUM.ID.
            var colNUMBAGIMSIZBOLUMID = new VtKolonNumber() { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };
            t.Kolonlar.Add(colNUMBAGIMSIZBOLUMID);

            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DUZENLEYEN", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ONAYLAYAN", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGEDEN", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGALAN", Size = 100 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGACIKLAMA", Size = 50 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BARKODNO", Size = 100 });

            var colPOSTATAHAKKUKDETAYID = new VtKolonNumber() { ColumnName = "POSTATAHAKKUKDETAYID", Precision = 18 };
            t.Kolonlar.Add(colPOSTATAHAKKUKDETAYID);

            // The flag columns use precision 1 with Default "0". A row inserted without a value
            // therefore starts at 0. The default is passed as text, not as a number.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IPTALDURUMU", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "IPTALACIKLAMA", Size = 500 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "IPTALTARIHI" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "FIRMAYETYOLLANDIMI", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "FIRMAYETTARIHI" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ETEBLIGATMI", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEBLIGDURUMU", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ILANNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IADETEBLIGATGONDERILMEYECEK", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "IADETARIHI" });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "IADEEDEN", Size = 500 });
            // DAYANAKLAR is the widest text column in the table, at 4000 characters.
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DAYANAKLAR", Size = 4000 });

            // This unique index covers the pair (YILI, TEBLIGATNO). Rows (5, 15) and (6, 15) can
            // both exist, but a second (5, 15) is rejected.
            t.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { colYIL, colTEBLIGATNO } });

            // IlkKayitKullaniciId and SonKayitKullaniciId come from the VtTable itself and are not
            // added in this method. Both reference SERVISKULLANICI.ID.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Sira gives each constraint's position among the table's constraints.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = colBVKSICILID, RefTablo = "BVKSICIL", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = colNUMBAGIMSIZBOLUMID, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = colBVKTEBIHBARNAMEBASLIKID, RefTablo = "BVKTEBIHBARNAMEBASLIK", RefKolon = "ID" });

            // The VtTable is handed back as the VtObje result.
            return t;
        }
    }
}
