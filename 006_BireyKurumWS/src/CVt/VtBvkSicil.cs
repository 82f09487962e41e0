/*
 * Builds the definition of the BVKSICIL table as a VtTable: a new table is filled with its columns
 * in a fixed order, then given one unique index, two plain indexes and a list of foreign keys.
 * Columns that an index or key must point to are first kept in locals, so the same VtKolon
 * instance sits both in Kolonlar and in that index or key. Columns nothing refers to are added
 * inline. Two foreign keys use user-id columns read from properties of the VtTable itself rather
 * than columns built here, and each call builds a fresh object with nothing kept on the instance.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtBvkSicil : IVtObje
    {
        #region IVtObje Members

        /// <summary>
        /// Returns the VtTable as a VtObje. Columns land in Kolonlar in the order of the Add calls
        /// below, so moving a line changes the column order of the definition.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable vtBvkSicil = new VtTable();
            // The table name is an upper-case string, the same style as the RefTablo names used by
            // the foreign keys below.
            vtBvkSicil.ObjeAd = "BVKSICIL";

            // KODU and MUKELLEFTIPI are the only columns marked NotNull. KODU is also the sole
            // column of the unique index added at the end, which is why it is held in a local.
            VtKolon c_KODU = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            vtBvkSicil.Kolonlar.Add(c_KODU);
            // SBTSICILGRUPID is left nullable but is the column of foreign key 3 to SBTSICILGRUP.
            VtKolon c_SBTSICILGRUPID = new VtKolonNumber { ColumnName = "SBTSICILGRUPID", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_SBTSICILGRUPID);
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "MUKELLEFTIPI", Precision = 18, NotNull = true });
            // Number columns with Precision 1, such as SUBEMI and KAMUSICILIMI, leave room for one
            // digit only.
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "SUBEMI", Precision = 1 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SUBEADI", Size = 100 });            
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "KAMUSICILIMI", Precision = 1 });            
            // Kept in a local because the second plain index is built on this column alone.
            VtKolon c_TCKIMLIKNO = new VtKolonNumber { ColumnName = "TCKIMLIKNO", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_TCKIMLIKNO);
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VERGIDAIRESI", Size = 30 });
            // VERGINO is stored as text of at most 11 characters, while TCKIMLIKNO above is a
            // Number of precision 18.
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VERGINO", Size = 11 });
            // ADI and SOYADI are held so the first plain index can list them, ADI first then
            // SOYADI.
            VtKolon c_ADI = new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 };
            vtBvkSicil.Kolonlar.Add(c_ADI);
            VtKolon c_SOYADI = new VtKolonVarChar2 { ColumnName = "SOYADI", Size = 100 };
            vtBvkSicil.Kolonlar.Add(c_SOYADI);
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YETKILISI", Size = 100 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YETKILISISOYAD", Size = 100 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "UNVANI", Size = 100 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BABAADI", Size = 50 });            
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ANAADI", Size = 50 });            
            // The birth place is stored as three columns: a one-digit table code, an id and a
            // 50-character text. No foreign key is added for DOGUMYERIID.
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "DOGUMYERITABLOKODU", Precision = 1 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "DOGUMYERIID", Precision = 18 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DOGUMYERI", Size = 50 });
            // Date columns take neither Size nor Precision.
            vtBvkSicil.Kolonlar.Add(new VtKolonDate { ColumnName = "DOGUMTARIHI" });
            vtBvkSicil.Kolonlar.Add(new VtKolonDate { ColumnName = "OLUMTARIHI" });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "OLUMDURUMU", Precision = 1 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "EMEKLILIKDURUMU", Precision = 1 });
            vtBvkSicil.Kolonlar.Add(new VtKolonDate { ColumnName = "EMEKLILIKTARIHI" });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "OZELNO", Precision = 18 });            
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "CINSIYETI", Precision = 2 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "MEDENIHALI", Precision = 2 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "KANGRUBU", Precision = 2 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "DINI", Precision = 3 });
            // SBTUYRUKID and SBTMESLEKID are kept for foreign keys 4 and 5. SBTMESLEKODAID further
            // down is added inline and gets no key.
            VtKolon c_SBTUYRUKID = new VtKolonNumber { ColumnName = "SBTUYRUKID", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_SBTUYRUKID);
            VtKolon c_SBTMESLEKID = new VtKolonNumber { ColumnName = "SBTMESLEKID", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_SBTMESLEKID);            
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKSERI", Size = 5 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKSERINO", Size = 50 });            
            // The locals use shorter names than the columns they hold, NUMILIDKIMLIKNUFUSKAYIT and
            // NUMILCEIDKIMLIKNUFUSKAYIT. They feed keys 6 and 7 to NUMIL and NUMILCE.
            VtKolon c_NUMILNUFUSKAYIT = new VtKolonNumber { ColumnName = "NUMILIDKIMLIKNUFUSKAYIT", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_NUMILNUFUSKAYIT);
            VtKolon c_NUMILCENUFUSKAYIT = new VtKolonNumber { ColumnName = "NUMILCEIDKIMLIKNUFUSKAYIT", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_NUMILCENUFUSKAYIT);
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKNUFUSKAYITMAHALLEKOY", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKCILTNO", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKAILESIRANO", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKSIRANO", Size = 50 });            
            // Follows the same code, id and text pattern as the birth place columns, again with no
            // foreign key on the id.
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "KIMLIKVERILDIGIYERTABLOKODU", Precision = 1 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "KIMLIKVERILDIGIYERID", Precision = 18 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKVERILDIGIYER", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "KIMLIKVERILISNEDENI", Precision = 2 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KIMLIKKAYITNO", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonDate { ColumnName = "KIMLIKKAYITTARIHI" });            
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EVTEL", Size = 30 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ISTEL", Size = 30 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ISTELDAHILINO", Size = 10 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "CEPTEL", Size = 30 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "FAKS", Size = 30 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EPOSTA", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "WEBADRESI", Size = 50 });            
            // All four of these columns reference NUMBAGIMSIZBOLUM through keys 11, 15, 19 and 23.
            // The locals drop a letter from the column name, but only ColumnName decides the name
            // in the definition.
            VtKolon c_NUMAGIMSIZBOLUMID = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_NUMAGIMSIZBOLUMID);
            VtKolon c_NUMAGIMSIZBOLUMID2 = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID2", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_NUMAGIMSIZBOLUMID2);
            VtKolon c_NUMAGIMSIZBOLUMID3 = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID3", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_NUMAGIMSIZBOLUMID3);
            VtKolon c_NUMAGIMSIZBOLUMID4 = new VtKolonNumber { ColumnName = "NUMBAGIMSIZBOLUMID4", Precision = 18 };
            vtBvkSicil.Kolonlar.Add(c_NUMAGIMSIZBOLUMID4);
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DIGERADRES1BASLIK", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DIGERADRES2BASLIK", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ILDISIADRESI", Size = 250 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DUZADRES", Size = 250 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "YAZISMAADRESI", Precision = 2 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "UYARI", Size = 500 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "EMLAKUYARI", Size = 500 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 500 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "OZELNOT", Size = 500 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ODASICILNO", Size = 50 });            
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "SBTMESLEKODAID", Precision = 18 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ODASICILBELGENO", Size = 50 });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SIGORTASICILNO", Size = 50 });
            // AKTARILAN is the only Number column here with precision 11.
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "AKTARILAN", Precision = 11 });            
            // Writing VtKolonDate() with empty parentheses builds the object exactly as the other
            // VtKolonDate lines do.
            vtBvkSicil.Kolonlar.Add(new VtKolonDate() { ColumnName = "SONGECELILIKTARIHI" });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VERENMAKAM", Size = 80 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "KPSBILGILERIGUNCELLENDI", Precision = 1 });
            // The default is passed as the string "0", not as a number. It is given only here and
            // on ETEBLIGATVARMI.
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "TEBLIGATGONDERILMEZ", Precision = 1, Default = "0" });
            vtBvkSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ETEBKEPADRESI", Size = 200 });
            vtBvkSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "ETEBLIGATVARMI", Precision = 1, Default = "0" });
            // The unique index covers KODU only. Its Sira is 1, and the first plain index below
            // also carries Sira 1.
            vtBvkSicil.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon> { c_KODU } });
            // The column order in this list sets the index order, ADI then SOYADI, so lookups by
            // SOYADI alone do not match its leading column.
            vtBvkSicil.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { c_ADI, c_SOYADI } });
            vtBvkSicil.Indexler.Add(new VtIndex() { Sira = 2, Kolonlar = new List<VtKolon>() { c_TCKIMLIKNO } });
            // The two user-id columns come from the VtTable's own IlkKayitKullaniciId and
            // SonKayitKullaniciId properties. Both reference SERVISKULLANICI.ID.
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vtBvkSicil.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vtBvkSicil.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = c_SBTSICILGRUPID, RefTablo = "SBTSICILGRUP", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = c_SBTUYRUKID, RefTablo = "SBTUYRUK", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 5, TabloKolon = c_SBTMESLEKID, RefTablo = "SBTMESLEK", RefKolon = "ID" });
            // The nufus kayit il and ilce columns each reference the ID column of their own table,
            // NUMIL and NUMILCE.
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 6, TabloKolon = c_NUMILNUFUSKAYIT, RefTablo = "NUMIL", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 7, TabloKolon = c_NUMILCENUFUSKAYIT, RefTablo = "NUMILCE", RefKolon = "ID" });
            // From here the Sira values jump in steps of four, 11, 15, 19 and 23, instead of
            // following on from 7. A new key needs a number that is not already used in this list.
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 11, TabloKolon = c_NUMAGIMSIZBOLUMID, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 15, TabloKolon = c_NUMAGIMSIZBOLUMID2, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 19, TabloKolon = c_NUMAGIMSIZBOLUMID3, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });
            vtBvkSicil.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 23, TabloKolon = c_NUMAGIMSIZBOLUMID4, RefTablo = "NUMBAGIMSIZBOLUM", RefKolon = "ID" });

            // The caller receives the finished definition, with every index and key already
            // pointing at the column objects held in Kolonlar.
            return vtBvkSicil;
        }

        #endregion
    }
}
