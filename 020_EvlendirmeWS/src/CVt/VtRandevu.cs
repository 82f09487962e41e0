/*
 * Builds an in-memory description of the EVLENDIRMERANDEVU table using the BelmeRo.Lib.Vt schema
 * types. Columns go in first, then a unique index and then foreign-key constraints. The index and
 * constraints point at the same column objects that were added to the table, so those columns are
 * held in local variables until they are needed. Columns prefixed E and K form two parallel groups
 * with matching names but often different sizes. Nothing is stored between calls; the caller
 * receives the finished VtTable as a VtObje.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CVt
{
    /// <summary>
    /// Implements IVtObje with one method that builds and returns the table description; the class
    /// holds no fields, so every call produces an independent object graph.
    /// </summary>
    public class VtRandevu : IVtObje
    {
        /// <summary>
        /// Works in a fixed order: it creates the table, appends every column to Kolonlar, adds one
        /// unique index, adds eight foreign keys and then returns the table. The index and
        /// constraints are built after the columns because they reuse those column instances.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // ObjeAd is the only place the table's own name is set; the referenced tables in the
            // constraints below are named by plain strings, not by objects.
            VtTable table = new VtTable() { ObjeAd = "EVLENDIRMERANDEVU" };

            #region Kolonlar
            // YILI and KODU are the only columns in this method marked NotNull, and both have
            // precision 18; they are kept in variables because the unique index reuses these exact
            // instances.
            VtKolon yiliKolon = new VtKolonNumber() { ColumnName = "YILI", Precision = 18, NotNull = true };
            table.Kolonlar.Add(yiliKolon);

            VtKolon koduKolon = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            table.Kolonlar.Add(koduKolon);

            // The date, the 10-character time text and the precision-2 number have no NotNull
            // flag, so rows may leave them empty.
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "RANDEVUTARIH" });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RANDEVUSAAT", Size = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "RANDEVUIPTAL", Precision = 2 });

            // NIKAHMEMURID gets no foreign key in this method, so its values are not tied to any
            // other table by this description.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "NIKAHYERI", Size = 20 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "NIKAHMEMURID", Precision = 10 });

            // Start of the E-prefixed group, which the K group mirrors column by column; none of
            // these columns is NotNull.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ESERI", Size = 20 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ESERINO", Size = 20 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ETCKIMLIK", Precision = 11 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EADI", Size = 20 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ESOYADI", Size = 20 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EBABAADI", Size = 20 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EANAADI", Size = 20 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EKANGRUBU", Precision = 2 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EDOGUMYERI", Size = 20 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EDOGUMYERIKODU", Precision = 10 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "EDOGUMTARIHI" });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EMEDENIHALI", Precision = 2 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EMAHALE", Size = 250 });

            // Kept in variables because foreign keys 1 and 2 point ENUMILID at NUMIL.ID and
            // ENUMILCEID at NUMILCE.ID.
            VtKolon eNumIlKolon = new VtKolonNumber() { ColumnName = "ENUMILID", Precision = 10 };
            table.Kolonlar.Add(eNumIlKolon);
            VtKolon eNumIlceKolon = new VtKolonNumber() { ColumnName = "ENUMILCEID", Precision = 10 };
            table.Kolonlar.Add(eNumIlceKolon);
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ECILTNO", Size = 250 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EAILESIRANO", Size = 20 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ESIRANO", Size = 20 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EVERILDIGIYERID", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EVERILDIGIYERKODU", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EVERILDIGIYER", Size = 20 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EVERILISNEDENIID", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EVERKAYITNO", Size = 20 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "EKAYITTARIHI" });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EYASI", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EDINI", Precision = 10 });

            // Unlike ENUMILID and ENUMILCEID, these two address ID columns get no foreign key, so
            // any number up to precision 10 is accepted.
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ENUMILIDADRES", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ENUMILCEIDADRES", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EADRESMAHKOY", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EADRESCADDESOK", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EADRESDISKAPINO", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EADRESICKAPINO", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EADRESSITE", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EADRESBLOK", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EMESLEK", Size = 50 });
            // Kept for foreign key 3, which ties ESBTUYRUKID to SBTUYRUK.ID.
            VtKolon eUyrukKolon = new VtKolonNumber() { ColumnName = "ESBTUYRUKID", Precision = 10 };
            table.Kolonlar.Add(eUyrukKolon);
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EPOSTAKODU", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EACIKADRES", Size = 250 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EEVTEL", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EISTEL", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EISTELDAHILINO", Size = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ECEPTEL", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EFAKS", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EEPOSTA", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EWEBADRESI", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EBASKAVATANDALIKVARMI", Precision = 2 });

            // Start of the K group. Its sizes do not match the E group: KADI is 50 but EADI is 20,
            // so a 30-character value fits KADI and not EADI; KTCKIMLIK has precision 15 against
            // 11 for ETCKIMLIK; and KMAHALE is 50 while EMAHALE is 250.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KSERI", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KSERINO", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KTCKIMLIK", Precision = 15 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADI", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KSOYADI", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KBABAADI", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KANAADI", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KDOGUMYERI", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KDOGUMYERIKODU", Precision = 10 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "KDOGUMTARIHI" });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KMEDENIHALI", Precision = 2 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KKANGRUBU", Precision = 2 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KDINI", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KMAHALE", Size = 50 });

            // Kept for foreign keys 4 and 5, which point KNUMILID at NUMIL.ID and KNUMILCEID at
            // NUMILCE.ID, the same targets as the E group.
            VtKolon kNumIlKolon = new VtKolonNumber() { ColumnName = "KNUMILID", Precision = 10 };
            table.Kolonlar.Add(kNumIlKolon);
            VtKolon kNumIlceKolon = new VtKolonNumber() { ColumnName = "KNUMILCEID", Precision = 10 };
            table.Kolonlar.Add(kNumIlceKolon);
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KCILTNO", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KAILESIRANO", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KSIRANO", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KVERILDIGIYERID", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KVERILDIGIYERKODU", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KVERILDIGIYER", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KVERILISNEDENIID", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KVERKAYITNO", Size = 50 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "KKAYITTARIHI" });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KYASI", Precision = 10 });

            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KNUMILIDADRES", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KNUMILCEIDADRES", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADRESMAHKOY", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADRESCADDESOK", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADRESDISKAPINO", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADRESICKAPINO", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADRESSITE", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADRESBLOK", Size = 50 });
            // KMESLEK allows 250 characters, while EMESLEK allows 50.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KMESLEK", Size = 250 });
            // Kept for foreign key 6, which ties KSBTUYRUKID to SBTUYRUK.ID, matching the E
            // group's constraint.
            VtKolon kUyrukKolon = new VtKolonNumber() { ColumnName = "KSBTUYRUKID", Precision = 10 };
            table.Kolonlar.Add(kUyrukKolon);
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KPOSTAKODU", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KACIKADRES", Size = 250 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KEVTEL", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KISTEL", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KISTELDAHILINO", Size = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KCEPTEL", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KFAKS", Size = 30 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KEPOSTA", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KWEBADRESI", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KBASKAVATANDALIKVARMI", Precision = 2 });

            // From here on the columns belong to neither group and none of them gets a foreign key
            // in this method.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EVLILIKCUZDANNO", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKSICILIDDUZ", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKSICILIDDUZONAY", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EVLENDIRMEIZIN", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KVATANDASLIK", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EVATANDASLIK", Precision = 10 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAHKEMEIL", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAHKEMEADI", Size = 250 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAHKEMEILCE", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAHKEMEESAS", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAHKEMEKARAR", Size = 50 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MAHKEMENO", Precision = 10 });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MAHKEMETURU", Precision = 10 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "MAHKEMETARIH" });
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MAHKEMEVGF", Precision = 10 });

            // DUSUNCELER is the widest text column in the table at 3000 characters.
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DUSUNCELER", Size = 3000 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KVASIADI", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EVASIADI", Size = 50 });
            table.Kolonlar.Add(new VtKolonDate() { ColumnName = "BOSANMATARIHI" });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BOSANMAKARARNO", Size = 50 });
            table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KADINKIZLIKSOYADI", Size = 50 });
            // EVLENDIRMERANDEVUSAATID uses precision 11 and is the last column added; it has no
            // foreign key here.
            table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EVLENDIRMERANDEVUSAATID", Precision = 11 });
            #endregion

            #region Indexler
            // A unique index over YILI then KODU: a row with (YILI 2, KODU 5) may coexist with (2,
            // 6), but a second (2, 5) is rejected. Because both columns are NotNull, every row
            // carries the full pair.
            VtIndexObject index = new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { yiliKolon, koduKolon } };
            table.Indexler.Add(index);
            #endregion

            #region Constrains
            // One variable is reassigned for each constraint, but each assignment creates a new
            // object before Add, so the list ends up holding eight separate instances.
            VtKisitlama constrain;

            // Sira numbers run 1 to 8 in the same order the constraints are added.
            constrain = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = eNumIlKolon, RefTablo = "NUMIL", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);

            constrain = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = eNumIlceKolon, RefTablo = "NUMILCE", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);

            constrain = new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = eUyrukKolon, RefTablo = "SBTUYRUK", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);

            constrain = new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = kNumIlKolon, RefTablo = "NUMIL", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);

            constrain = new VtKisitlamaForeignKey() { Sira = 5, TabloKolon = kNumIlceKolon, RefTablo = "NUMILCE", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);

            constrain = new VtKisitlamaForeignKey() { Sira = 6, TabloKolon = kUyrukKolon, RefTablo = "SBTUYRUK", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);

            // IlkKayitKullaniciId and SonKayitKullaniciId are read from the table object rather
            // than added to Kolonlar in this method; both reference SERVISKULLANICI.ID.
            constrain = new VtKisitlamaForeignKey() { Sira = 7, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);

            constrain = new VtKisitlamaForeignKey() { Sira = 8, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            table.Kisitlamalar.Add(constrain);
            #endregion

            // The table is returned fully populated; callers get the VtTable through its VtObje
            // return type.
            return table;
        }
    }
}
