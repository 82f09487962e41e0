/*
 * Describes the BVKTEBBEYANACAGRIBASLIK table as a VtTable object, which DorlezaVtObje returns
 * through IVtObje. Columns go into Kolonlar in a fixed sequence. YILI, TEBLIGATNO, BVKSICILID and
 * NUMBAGIMSIZBOLUMID are kept in local variables so that the same column objects can be passed
 * again to the unique index and the foreign key constraints. The two user-id foreign keys use
 * IlkKayitKullaniciId and SonKayitKullaniciId, which VtTable itself exposes, rather than columns
 * added here.
 */
using BelmeRo.Lib.Vt;
using Kent;
using System.Collections.Generic;


namespace Tebligat.WS.CVt
{
    public class VtBvkTebBeyanaCagriBaslik : IVtObje
    {
        /// <summary>
        /// Builds a new VtTable on every call with nothing cached, so each caller gets its own
        /// column, index and constraint objects.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            
            VtTable objt = new VtTable();
            objt.ObjeAd = "BVKTEBBEYANACAGRIBASLIK";
           

            // YILI, TEBLIGATNO and BVKSICILID are the only columns here with NotNull set. Each is
            // held in a variable because the index or a foreign key below must refer to that same
            // column instance.
            var KolonKisitlamaYilirad = new VtKolonNumber() { ColumnName = "YILI",Precision = 4 ,NotNull = true };
            objt.Kolonlar.Add(KolonKisitlamaYilirad );
            var KolonKisitlamaTeblignonumber = new VtKolonNumber() { ColumnName = "TEBLIGATNO",Precision = 18, NotNull = true };
            objt.Kolonlar.Add(KolonKisitlamaTeblignonumber);
            
            var KolonKisitlamaBvkSicilId = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18 ,NotNull = true };
            objt.Kolonlar.Add(KolonKisitlamaBvkSicilId);

            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "BELGETARIHI"});
            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "DUZENLEMETARIHI"});
            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "TEBLIGTARIHI"});
            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "ISLEMTARIHI"});
            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "VTTARIHI"});
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKTEBLIGSEKLIID", Precision = 18});
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BOLUMTIPI", Precision = 2});
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SICILKODU", Precision = 18});
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TCKIMLIKNO",Precision = 18});
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGIDAIRESI", Size = 30 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGINO", Size = 20 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 150 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SOYADI", Size = 100 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "FIRMAYETKILISI", Size = 100 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BABAADI", Size = 30 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ANAADI", Size = 30 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOGUMYERI", Size = 30 });
            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "DOGUMTARIHI"});
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SUABONEKODU",Precision = 18});
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GONDERILDIGIADRES", Size = 250 });
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "POSTAUCRETIBEYANID", Precision = 18 });


            // NUMBAGIMSIZBOLUMID stays nullable, unlike BVKSICILID, so the foreign key declared
            // for it below only constrains rows that fill it in.
            var KolonKisitamaNumarbagımsızbolumid = new VtKolonNumber() { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };
            objt.Kolonlar.Add(KolonKisitamaNumarbagımsızbolumid);

            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DUZENLEYEN", Size = 100 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ONAYLAYAN", Size = 100 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGEDEN", Size = 100 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGALAN", Size = 100 });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGACIKLAMA", Size = 50 });

            // IPTALDURUMU, TEBLIGDURUMU and IADETEBLIGATGONDERILMEYECEK are one-digit numbers that
            // declare a default of "0", so a row inserted without them starts at 0 in each.
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IPTALDURUMU",Precision = 1,Default = "0" });
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "IPTALACIKLAMA", Size = 500 });
            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "IPTALTARIHI"});
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEBLIGDURUMU",Precision = 1,Default = "0" });
            objt.Kolonlar.Add(new VtKolonNumber() { ColumnName = "IADETEBLIGATGONDERILMEYECEK",Precision = 1,Default = "0" });

            objt.Kolonlar.Add(new VtKolonDate() { ColumnName = "IADETARIHI"});
            objt.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "IADEEDEN", Size = 500 });

            // The unique index pairs YILI with TEBLIGATNO, so a notice number may repeat across
            // years but not within one year. For example, rows (year A, 5) and (year B, 5) can
            // coexist, while a second (year A, 5) is rejected.
            objt.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { KolonKisitlamaYilirad, KolonKisitlamaTeblignonumber } });

            
            // The Sira values run from 1 to 4 in the order the constraints are added. The first
            // two tie the table's built-in IlkKayitKullaniciId and SonKayitKullaniciId columns to
            // SERVISKULLANICI.ID.
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = objt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = objt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = KolonKisitlamaBvkSicilId, RefTablo = "BVKSICIL", RefKolon = "ID" });//nullable olsada geçerli
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = KolonKisitamaNumarbagımsızbolumid, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });//nullable olsada geçerli


            return objt;
        }
    }
}
