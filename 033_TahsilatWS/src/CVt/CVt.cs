/*
 * Describes the collection module's database objects as descriptor objects and hands them to a
 * builder for creation. VtTahsilatParametre sets up the TAHSGENELPARAMETRE table in code, with its
 * columns, a unique index and two foreign keys. The two view classes instead carry finished CREATE
 * OR REPLACE VIEW SQL. VtOlustur gathers the descriptors of all module objects into one ordered
 * list: tables first, then FN_ functions, then views. GetVtOlustur opens a connection, passes each
 * descriptor to VtIslem.VtObjeOlustur, then runs the module's insert SQL and closes the
 * connection. It returns all result strings joined together.
 */
using BelmeRo.WS.Vt;
using Kent;
using System.Collections.Generic;

namespace Tahsilat.WS.CVt
{
    #region Veritabanı işlemleri

    #region Modul Kendi Tablolarının Veritabanı Tanımları

    /// <summary>
    /// Modülün Parametre tablosu
    /// </summary>
    public class VtTahsilatParametre : BelmeRo.Lib.Vt.IVtObje
    {
        /// <summary>
        /// Tablo Parametreleri VtObje Create Script'e
        /// Uyulmalıdır. Bkz: ModulVt\Vt
        /// </summary>
        /// <returns></returns>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // The table gets its name here, and each column is appended to Kolonlar below; kYil
            // and kSira are kept in local variables because the unique index further down needs
            // them again.
            BelmeRo.Lib.Vt.VtTable tbl = new BelmeRo.Lib.Vt.VtTable()
            {
                ObjeAd = "TAHSGENELPARAMETRE",
            };

            //Kolon Tanımlamaları
            BelmeRo.Lib.Vt.VtKolon kYil = new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "KAYITTIPI",
                Precision = 4,
                NotNull = true,
            };
            // kYil holds the KAYITTIPI column, a required number of up to four digits, and is the
            // first key column of the unique index.
            tbl.Kolonlar.Add(kYil);

            // SIRA allows up to 18 digits and is required; together with KAYITTIPI it forms the
            // unique key of a row.
            BelmeRo.Lib.Vt.VtKolon kSira = new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "SIRA",
                Precision = 18,
                NotNull = true,
            };
            tbl.Kolonlar.Add(kSira);
            
            // Number columns with Precision 1 hold a single digit, so these are single-digit
            // settings; they are nullable because NotNull is not set.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "MAKBUZSATIRITUTARYAZMASEKLI",
                Precision = 1,
            });
            
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "MAKBUZKESILIRMI",
                Precision = 1,
            });
            
            // Series text of at most 10 characters.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2()
            {
                ColumnName = "MAKBUZSERI",
                Size = 10,
            });            
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "BANKACALISIRMI",
                Precision = 1,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "ODEMENOCALISIRMI",
                Precision = 1,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "ODEMETARIHIACIKMI",
                Precision = 1,
            });

            // The four-digit number columns here and below hold values up to 9999.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "MAKBUZNOSU",
                Precision = 4,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "MAKBUZSATIRSAYISI",
                Precision = 4,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "MAKBUZUSTBOSLUKSAYISI",
                Precision = 4,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "MAKBUZALTBOSLUKSAYISI",
                Precision = 4,
            });
            // Four title columns of up to 50 characters each, numbered 1 to 4.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2()
            {
                ColumnName = "RAPORBASLIK1",
                Size = 50,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2()
            {
                ColumnName = "RAPORBASLIK2",
                Size = 50,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2()
            {
                ColumnName = "RAPORBASLIK3",
                Size = 50,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2()
            {
                ColumnName = "RAPORBASLIK4",
                Size = 50,
            });
            // The longest text column, 250 characters.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2()
            {
                ColumnName = "MAKBUZMESAJI",
                Size = 250,
            });
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "HAFTASONUTAHSILATYAPILIRMI",
                Precision = 1,
            });
            

            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "EMLAKBORCSEKLI",
                Precision = 1,
            });            

            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "IRSALIYETAKIPNOVARMI",
                Precision = 1,
            });

            // Precision 8 with Scale 2 leaves six digits before the decimal point and two after,
            // so the largest value is 999999.99.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "ENAZGECIKMETUTARI",
                Precision = 8,
                Scale = 2,
            });


            // From here on the columns carry Default "0", so a row inserted without these values
            // gets 0 in them.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "TECILVADEKONTROL",
                Precision = 1,
                Default = "0",
            });

            // Precision 2 limits this value to two digits, 0 to 99 with the default of 0.
            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "MAKBUZIPTALGUNSAYISI",
                Precision = 2,
                Default = "0",
            });

            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "TCNOCEPKONTROLVARMI",
                Precision = 1,
                Default = "0",
            });


            tbl.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber()
            {
                ColumnName = "TAHSILATDASMSVARMI",
                Precision = 1,
                Default = "0",
            });

            // Unique index 1 on (KAYITTIPI, SIRA): rows (1, 1) and (1, 2) can both exist, but a
            // second (1, 1) is rejected.
            BelmeRo.Lib.Vt.VtIndexObject idx1 = new BelmeRo.Lib.Vt.VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { kYil, kSira },
            };
            tbl.Indexler.Add(idx1);

            // The first- and last-record user columns come from the VtTable itself; both get a
            // foreign key to SERVISKULLANICI.ID, and Sira 1 and 2 keep the two constraints apart.
            BelmeRo.Lib.Vt.VtKisitlama kst1 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tbl.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            tbl.Kisitlamalar.Add(kst1);

            BelmeRo.Lib.Vt.VtKisitlama kst2 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tbl.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            tbl.Kisitlamalar.Add(kst2);

            // The finished VtTable is returned as a VtObje, so callers treat it like any other
            // module object.
            return tbl;
        }
    }

    #endregion

    #region Kodlar Modul

    /// <summary>
    /// Modulun Vt Bilgilerinin Oluşturulmasını Sağlıyor.
    /// </summary>
    public class VtOlustur : BelmeRo.Lib.Vt.IVtOlustur
    {

        /// <summary>
        /// Geçiriler Liste eklenmeli sırası önemli
        /// </summary>
        public List<BelmeRo.Lib.Vt.VtObje> GetVtHazirla
        {

            // Each read of the property builds a new list and new descriptor objects; GetVtOlustur
            // reads it once, when its foreach starts.
            get
            {
                List<BelmeRo.Lib.Vt.VtObje> lst = new List<BelmeRo.Lib.Vt.VtObje>();

                // The parameter table comes first, then the other module tables; the property
                // comment says this order matters.
                lst.Add(new VtTahsilatParametre().DorlezaVtObje());
                lst.Add(new VtTahsilatVezne().DorlezaVtObje());
				lst.Add(new VtBvkTahsilatNo().DorlezaVtObje());
                lst.Add(new VtBvkTahsilatMakbuzBaslik().DorlezaVtObje());
                lst.Add(new VtBvkTahsilatMakbuzDetay().DorlezaVtObje());
                lst.Add(new VtBvkTahsilatMakbuzIslem().DorlezaVtObje());
                lst.Add(new VtBvkTahsilatIadeBaslik().DorlezaVtObje());
                lst.Add(new VtBvkTahsilatIadeDetay().DorlezaVtObje());
                lst.Add(new VtTahsilatKasaTanitimi().DorlezaVtObje());
				lst.Add(new VtTahsilatKasaVezneMakbuzBaslik().DorlezaVtObje());
                lst.Add(new VtTahsilatKasaVezneMakbuzDetay().DorlezaVtObje());
                lst.Add(new VtTahsilatKasaOdeme().DorlezaVtObje());
                lst.Add(new VtTahsilatKasaBankaBaslik().DorlezaVtObje());
                lst.Add(new VtTahsilatKasaBankaDetay().DorlezaVtObje());
                lst.Add(new VtTahsilatKasaTeminatIsTanitimi().DorlezaVtObje());
				lst.Add(new VtTahsilatKasaTeminat().DorlezaVtObje());
                lst.Add(new VtTahsilatKasaVezneYetki().DorlezaVtObje());

				#region Fn_Tabloları

				// Function objects follow all the tables they may read and come before the views,
				// because the views below call FN_ functions in their SELECT lists.
				lst.Add(new VtFn_BvkTahsilatMakbuzBilgileri().DorlezaVtObje());
                lst.Add(new VtFn_BvkTahsilatToplami().DorlezaVtObje());
                lst.Add(new VtFn_BvkTahsilatToplamiEx().DorlezaVtObje());
                lst.Add(new VtFn_TahsMakbuzToplami().DorlezaVtObje());
                lst.Add(new VtFn_TahsKasaVezneMakbuz().DorlezaVtObje());
                lst.Add(new VtFn_TahsKasaMakbuzBanka().DorlezaVtObje());
                lst.Add(new VtFn_BvkTahsilatMakbuzBolumToplam().DorlezaVtObje());
                lst.Add(new VtFn_BvkTahsilatMakbuzToplam().DorlezaVtObje());
                lst.Add(new VtFn_VergiTahsilatDurumu().DorlezaVtObje());
                lst.Add(new VtFn_TahsilatOdemeTipi().DorlezaVtObje());
                #endregion

                #region View Tabloları

                // Views come last, so the tables and functions they reference are created before
                // them.
                lst.Add(new VtV_TahsilatMakbuzOzet().DorlezaVtObje());
                lst.Add(new VtV_TahsilatMakbuzIcmal().DorlezaVtObje());
                lst.Add(new VtV_BvkTahsilatMakbuzDetay().DorlezaVtObje());
                lst.Add(new VtV_BvkTahsilatIadeDetay().DorlezaVtObje());
                lst.Add(new VtV_TahsilatKasaVezneDetay().DorlezaVtObje());
                lst.Add(new VtV_TahsilatKasaBankaDetay().DorlezaVtObje());

				#endregion
                // The list holds tables, then functions, then views, in the order they were added.
                return lst;

            }

        }

        /// <summary>
        /// vt objelerini getirtiyor.
        /// </summary>
        /// <returns></returns>
        public string GetVtOlustur()
        {
            // res starts as null; string concatenation in C# treats null as empty, so the first
            // append works.
            string res = null;

            // One connection is opened before any object is built and closed after the module
            // insert, so all creation calls and the insert fall between Open and Close.
            BelmeRo.WS.Vt.VtBaglan vb = new BelmeRo.WS.Vt.VtBaglan();
            vb.Open();
            BelmeRo.WS.Vt.VtIslem vti = new BelmeRo.WS.Vt.VtIslem();
            foreach (var item in GetVtHazirla)
            {
                // Each descriptor's result string is appended with no separator, so the return
                // value is all the messages run together.
                res = res + vti.VtObjeOlustur(item);
            }

            // Once every object exists, the module's own insert SQL from ModulObje.ModObje runs
            // through the static helper, and its result is added to res.
            res = res + BelmeRo.WS.Vt.VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);
            vb.Close();

            // The caller gets the combined text of every creation step and the insert.
            return res;
        }
    }

    #endregion

    #region View Tanimlamalari

    /// <summary>
    /// Kasa Vezne Detay
    /// </summary>
    public class VtV_TahsilatKasaVezneDetay : BelmeRo.Lib.Vt.IVtObje
    {
        /// <summary>
        /// Obje Store Procedure Çevirici
        /// </summary>
        /// <returns></returns>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // Joins receipt header B, cashier V, cash desk K, receipt detail D, tax item VK and
            // budget code VK.SBTBUTCEKODUID through WHERE equalities. A detail row with no
            // matching tax item or budget code is therefore left out of the view.
            BelmeRo.Lib.Vt.VtView tbl = new BelmeRo.Lib.Vt.VtView()
            {
                ObjeAd = "V_TAHSILATKASAVEZNEDETAY",
            };
            // The SQL is stored as text; CREATE OR REPLACE lets the same creation run again over
            // an existing view.
            tbl.Sql =
                @"CREATE OR REPLACE VIEW V_TAHSILATKASAVEZNEDETAY
                    AS
                    SELECT  /* + PARALLEL */
                         B.ID KASAVEZNEMAKBUZBASLIKID, B.YILI, B.ISLEMNO, B.ISLEMTARIHI, 
                         B.BSLMAKBUZNO, B.BTSMAKBUZNO, B.BSLMAKBUZTARIHI, B.BTSMAKBUZTARIHI,
                         V.ID AS VEZNEID, V.KODU AS VEZNEKODU, V.ADI AS VEZNEADI,
                         K.ID AS KASAID, K.ADI AS KASAADI,
                         D.ID AS KASAVEZNEMAKBUZDETAYID, D.BVKTAHSILATMAKBUZBASLIKID, D.BVKTAHSILATMAKBUZDETAYID,
                         D.MAKBUZSERI, D.MAKBUZNO, D.MAKBUZTARIHI, D.ODEMENO, D.ODEMESEKLI, D.ODEMETARIHI,
                         D.SBTBANKAID AS MAKBUZBANKAID, D.EKSPRESVEZNEISLEMNO,
                         D.BVKSICILID, D.SICILKODU, D.SICILADI, D.SICILSOYADI,   
                         D.BVKTAHAKKUKDETAYID, D.TAHAKKUKTARIHI, D.VADETARIHI,
                         D.SBTVERGIKALEMIID, VK.KODU AS VERGIKODU, VK.ADI AS VERGIADI, VK.VERGITURU, 
                         BK.ID AS BUTCEKODUID, BK.KODU AS BUTCEKODU, BK.ADI AS BUTCEADI,
                         D.ACIKLAMA AS MAKBUZACIKLAMA, 
                         D.TUTAR, D.KDV, D.TOPLAM, D.GECIKME, D.SONUCTOPLAM,                         
                         FN_TAHSKASAMAKBUZBANKA( D.ID, 1) AS ODENENTUTAR,
                         FN_TAHSKASAMAKBUZBANKA( D.ID, 2) AS ODENENKDV,
                         FN_TAHSKASAMAKBUZBANKA( D.ID, 3) AS ODENENTOPLAM, 
                         FN_TAHSKASAMAKBUZBANKA( D.ID, 4) AS ODENENGECIKME,
                         FN_TAHSKASAMAKBUZBANKA( D.ID, 0) AS ODENENSONUCTOPLAM
                    FROM TAHSKASAVEZNEMAKBUZBASLIK B, TAHSVEZNE V, TAHSKASATANITIMI K, TAHSKASAVEZNEMAKBUZDETAY D,
                         SBTVERGIKALEMI VK, SBTBUTCEKODU BK
                    WHERE B.TAHSVEZNEID = V.ID
                          AND B.TAHSKASAID = K.ID
                          AND B.ID = D.TAHSKASAVEZNEMAKBUZBASLIKID
                          AND D.SBTVERGIKALEMIID = VK.ID  
                          AND VK.SBTBUTCEKODUID = BK.ID  
            ";
            return tbl;
        }
    }

    /// <summary>
    /// İcmal 
    /// </summary>
    public class VtV_TahsilatMakbuzIcmal : BelmeRo.Lib.Vt.IVtObje
    {
        /// <summary>
        /// Obje Store Procedure Çevirici
        /// </summary>
        /// <returns></returns>
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            // Builds the summary view: one row per receipt header, with ten category totals.
            BelmeRo.Lib.Vt.VtView tbl = new BelmeRo.Lib.Vt.VtView()
            {
                ObjeAd = "V_TAHSILATMAKBUZICMAL",
            };
            // For each detail row, FN_TAHSILATMAKBUZBOLUMTOPLAM is called with selectors 1 to 10
            // and each result is summed into its own column, e.g. selector 2 into SUTOPLAM.
            // Details join V_BVKTAHAKKUKDETAY on BVKTAHAKKUKDETAYID, so details without a match
            // add nothing. The cashier comes from an INNER JOIN on TAHSVEZNE, and rows are grouped
            // by every non-summed header field.
            tbl.Sql =
                      @"CREATE OR REPLACE VIEW V_TAHSILATMAKBUZICMAL
                    AS 
SELECT                                                     /* + PARALLEL */
         MB.ID BVKTAHSILATMAKBUZBASLIKID,           MB.YILI,          VZ.KODU AS VEZNEKODU,          VZ.ADI AS VEZNEADI,          MB.MAKBUZSERI,          MB.MAKBUZNO,          MB.ODEMENO,          MB.MAKBUZTARIHI,          MB.ODEMETARIHI,          MB.IPTALDURUMU,
          MB.ODEMESEKLI,          MB.SICILKODU,          MB.SICILADI,          MB.SICILSOYADI,
           SUM( FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,  1)) As  EMLAKTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,2) ) As  SUTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,3)) As  CTVTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,4)) As  REKLAMTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,5)) As  GENTHKTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,6) ) As KIRATOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,7) ) As  YATKATTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,8) ) As GUZERGAHTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id,9) ) As HALRUSUMTOPLAM,
          SUM(FN_TAHSILATMAKBUZBOLUMTOPLAM (MB.ID, MD.Id, 10) ) As  EMANETTOPLAM 
     FROM  BVKTAHSILATMAKBUZDETAY MD, V_BVKTAHAKKUKDETAY  TD,     BVKTAHSILATMAKBUZBASLIK MB 
              INNER JOIN   (SELECT  /* + PARALLEL */   ID, ADI, KODU FROM TAHSVEZNE) VZ   ON MB.TAHSVEZNEID = VZ.ID
          WHERE MB.ID = MD.BVKTAHSILATMAKBUZBASLIKID     
          AND TD.BVKTAHAKKUKDETAYID  = MD.BVKTAHAKKUKDETAYID 
         
         
          group by  MB.ID , MB.YILI, VZ.KODU ,  VZ.ADI , MB.MAKBUZSERI, MB.MAKBUZNO, MB.ODEMENO, MB.MAKBUZTARIHI,  MB.ODEMETARIHI, MB.IPTALDURUMU,  MB.ODEMESEKLI, MB.SICILKODU, MB.SICILADI, MB.SICILSOYADI
          ORDER BY   MB.ID , MB.YILI, VZ.KODU ,  VZ.ADI , MB.MAKBUZSERI, MB.MAKBUZNO ";
            // The view object is returned to the list in VtOlustur unchanged; only its SQL text
            // defines the view.
            return tbl;
        }
    }

    #endregion

    #endregion
}
