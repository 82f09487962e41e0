/*
 * Describes the table BVKTEBIHBARNAMEBASLIK as a VtTable object that is built on demand. The
 * single method creates the table object and fills its Kolonlar list with typed column
 * descriptions. It then adds a unique index and foreign-key constraints that point back to column
 * objects held in local variables from the first step. Because the index and constraints reuse
 * those exact column instances, the column step has to run before the other two. The finished
 * object is handed back through the IVtObje contract, and nothing is stored on the class.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    /// <summary>
    /// The class has no fields, so each call to DorlezaVtObje builds its result from scratch and
    /// does not depend on an earlier call.
    /// </summary>
    public class VtBvkTebIhbarnameBaslik : IVtObje
    {
        /// <summary>
        /// Runs in a fixed order: columns, then indexes, then constraints. The index and constraint
        /// sections read local column references that only the column section assigns.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // The table's name is a plain string in ObjeAd, just as the referenced tables are
            // named by plain strings in RefTablo below. Nothing at compile time ties those strings
            // together.
            VtTable vto = new VtTable() {ObjeAd = "BVKTEBIHBARNAMEBASLIK"};
            // These four locals capture column objects needed later: kyil and kid form the unique
            // index, and ksicil and kbolum are sources of foreign keys. Each is assigned inside
            // its Add call, so the same instance sits both in Kolonlar and in the index or
            // constraint.
            VtKolon kyil, kid, ksicil, kbolum;
            #region Kolonlar
            {
                // YILI, TEBLIGATNO and BVKSICILID are the only columns marked NotNull. Precision 4
                // limits YILI to four digits, at most 9999, while the other two allow 18 digits.
                vto.Kolonlar.Add(kyil = new VtKolonNumber()
                {
                    ColumnName = "YILI",
                    Precision = 4,
                    NotNull = true
                });
                vto.Kolonlar.Add(kid = new VtKolonNumber()
                {
                    ColumnName = "TEBLIGATNO",
                    Precision = 18,
                    NotNull = true
                });
                // BVKSICILID is NotNull and later becomes a foreign key to BVKSICIL.ID, so every
                // row must name an existing row there.
                vto.Kolonlar.Add(ksicil = new VtKolonNumber()
                {
                    ColumnName = "BVKSICILID",
                    Precision = 18,
                    NotNull = true
                });
                // Date columns take no size or precision, and none of the date columns in this
                // table sets NotNull.
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "BELGETARIHI"
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "DUZENLEMETARIHI"
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "TEBLIGTARIHI"
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "ISLEMTARIHI"
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "VTTARIHI"
                });
                // The number columns from here on do not set NotNull. Precision bounds the digit
                // count; for example, BOLUMTIPI with Precision 2 holds at most two digits, up to
                // 99 in magnitude.
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "BVKTEBLIGSEKLIID",
                    Precision = 18
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "BOLUMTIPI",
                    Precision = 2
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "SICILKODU",
                    Precision = 18
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "TCKIMLIKNO",
                    Precision = 18
                });
                // VtKolonVarChar2 columns use Size as the length limit: VERGIDAIRESI takes up to
                // 30, while ADI takes up to 150. This method does nothing to shorten longer
                // values.
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "VERGIDAIRESI",
                    Size = 30
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "VERGINO",
                    Size = 20
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "ADI",
                    Size = 150
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "SOYADI",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "FIRMAYETKILISI",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "FIRMAYETSOYADI",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "BABAADI",
                    Size = 30
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "ANAADI",
                    Size = 30
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "DOGUMYERI",
                    Size = 30
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "DOGUMTARIHI"
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "SUABONEKODU",
                    Precision = 18
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "GONDERILDIGIADRES",
                    Size = 250
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "POSTAUCRETIBEYANID",
                    Precision = 18
                });
                // kbolum is captured here because it is the source column of the foreign key to
                // NUMBAGIMSIZBOLUM.ID. Unlike ksicil, it does not set NotNull.
                vto.Kolonlar.Add(kbolum = new VtKolonNumber()
                {
                    ColumnName = "NUMBAGIMSIZBOLUMID",
                    Precision = 18
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "DUZENLEYEN",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "DUZENLEYENUNVAN",
                    Size = 50
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "ONAYLAYAN",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "ONAYLAYANUNVAN",
                    Size = 50
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "TEBLIGEDEN",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "TEBLIGEDENUNVAN",
                    Size = 50
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "TEBLIGALAN",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "TEBLIGACIKLAMA",
                    Size = 50
                });
                // IPTALDURUMU and the other Precision 1 columns with Default "0" hold a single
                // digit, so an insert that omits one of them stores 0. The others are
                // FIRMAYETYOLLANDIMI, ETEBLIGATMI, TEBLIGDURUMU and IADETEBLIGATGONDERILMEYECEK.
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "IPTALDURUMU",
                    Precision = 1,
                    Default = "0"
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "IPTALACIKLAMA",
                    Size = 500
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "IPTALTARIHI"
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "FIRMAYETYOLLANDIMI",
                    Precision = 1,
                    Default = "0"
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "FIRMAYETTARIHI"
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "ETEBLIGATMI",
                    Precision = 1,
                    Default = "0"
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "BARKODNO",
                    Size = 100
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "TEBLIGDURUMU",
                    Precision = 1,
                    Default = "0"
                });
                vto.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "IADETEBLIGATGONDERILMEYECEK",
                    Precision = 1,
                    Default = "0"
                });
                vto.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "IADETARIHI"
                });
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "IADEEDEN",
                    Size = 500
                });
                // DAYANAKLAR is the widest text column at Size 4000 and the last one added.
                vto.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "DAYANAKLAR",
                    Size = 4000
                });
            }
            #endregion


            #region Indexler

            {
                // The unique index over kyil and kid makes the YILI plus TEBLIGATNO pair unique,
                // so a TEBLIGATNO may recur under different YILI values but not twice under one.
                // For example, rows (7, 15) and (8, 15) can coexist, while a second (7, 15) is
                // refused.
                vto.Indexler.Add(new VtUIndex()
                {
                    Sira = 1,
                    Kolonlar = new List<VtKolon>() { kyil, kid }
                });

            }
            #endregion


            #region Kısıtlamalar

            {
                // The first two foreign keys use IlkKayitKullaniciId and SonKayitKullaniciId,
                // column objects that the VtTable itself exposes rather than ones added in this
                // method. Both keys point to SERVISKULLANICI.ID.
                vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                {
                    Sira = 1,
                    TabloKolon = vto.IlkKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                });
                vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                {
                    Sira = 2,
                    TabloKolon = vto.SonKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                });
                // Sira numbers each constraint within the table. This key links BVKSICILID to
                // BVKSICIL.ID.
                vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                {
                    Sira = 3,
                    TabloKolon = ksicil,
                    RefTablo = "BVKSICIL",
                    RefKolon = "ID"
                });
                vto.Kisitlamalar.Add(new VtKisitlamaForeignKey()
                {
                    Sira = 5,
                    TabloKolon = kbolum,
                    RefTablo = "NUMBAGIMSIZBOLUM",
                    RefKolon = "ID"
                });
            }
            #endregion


            // The caller receives the VtTable as a VtObje, and this method keeps no reference to
            // it.
            return vto;
        }
    }
}
