/*
 * Serves read-only lookups for a registry record and its accrual grid, keyed by the registry code
 * in the request. Both methods first pass the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, then build an SQL string and run it through
 * VtIslem.ExecuteReader. Each method returns the resulting DataTable inside a fresh TumGelirType
 * rather than the incoming one. AcilisBilgileriDoldur picks one query by BolumTipi, and every
 * query names its table GRIDBILGILERI so callers get one table name whatever the section.
 */
using BireyKurum.Lib;
using BireyKurum.Lib.CInterface;
using BelmeRo.Lib.Vt;
using System.Data;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using System.IO.Compression;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;


namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkTumGelirSV : IBvkTumGelirSV
    {
       
        /// <summary>
        /// Returns one table named SICIL holding the rows of BVKSICIL whose KODU matches
        /// pType.SicilKodu; a code with no match yields an empty table, not an error.
        /// </summary>
        public TumGelirType SicilOku(TumGelirType pType)
        {
            TumGelirType tip = new TumGelirType();

            //Yetki kontrolü içeri
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // ADSOYAD joins first and last name with a space, and DUZADRES comes from the database
            // function FN_BVKSICILADRES applied to the row's ID.
            string sql = @"SELECT ADI||' '||SOYADI ADSOYAD,TCKIMLIKNO,BABAADI,DOGUMYERI,DOGUMTARIHI,FN_BVKSICILADRES( ID ) DUZADRES 
                                FROM BVKSICIL
                                WHERE KODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            DataTable dt = VtIslem.ExecuteReader(sql);

            // The table is renamed so that it appears in the returned Data set under the name
            // SICIL.
            dt.TableName = "SICIL";

            tip.Data.Tables.Add(dt);


            return tip;

        }

        /// <summary>
        /// Fills the grid for one section of a registry record: the if blocks test distinct
        /// BolumTipi values (3, 4, 5, 6, 10, 1), so at most one query runs. Any other value returns
        /// a result to which no table has been added.
        /// </summary>
        public TumGelirType AcilisBilgileriDoldur(TumGelirType pType)
        {
            TumGelirType tip = new TumGelirType();

            //Yetki kontrolü içeri
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Holds the query result; each branch replaces it with the table ExecuteReader
            // returns.
            DataTable dt = new DataTable();

            string sql = "";

            //Emlak
            if (pType.BolumTipi == 3)
            {
                // Derived columns: NETTAHAKKUK = TOPLAM - IPTALTOPLAM and KALAN = TOPLAM -
                // IPTALTOPLAM - TAHSILATTOPLAM; e.g. total 100, cancelled 20, collected 50 gives
                // net 80 and remaining 30. SECIM is the constant 1 on every row.
                sql = @"SELECT V.BEYANSIRA,V.BEYANACIKLAMA,V.VADETARIHI,V.TAHAKKUKTARIHI,V.TOPLAM TAHAKKUK,V.IPTALTOPLAM IPTAL,
                            V.TOPLAM-V.IPTALTOPLAM NETTAHAKKUK,V.TAHSILATTOPLAM TAHSILAT,
                            V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM KALAN,1 SECIM,V.BVKTAHAKKUKDETAYID
                            FROM V_BVKTAHAKKUKTAHSILATDETAY V
                            WHERE V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                            AND V.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi) + @"
                            ORDER BY V.BEYANACIKLAMA,V.TAHAKKUKTARIHI";
                dt = VtIslem.ExecuteReader(sql);
                dt.TableName = "GRIDBILGILERI";
                tip.Data.Tables.Add(dt);

            }

            //Reklam/Ilan
            if (pType.BolumTipi == 4)
            {
                // The LEFT JOIN keeps accrual rows that have no matching advertisement in
                // V_REKLAMBEYANDAKIREKLAMLAR, leaving the R columns null for them.
                sql = @"SELECT V.VERGIKODU,V.BEYANSIRA,R.REKLAMSIRA,V.VERGIADI,R.ACIKLAMA,R.EBAT1,R.EBAT2,R.TOPLAMALAN, V.VADETARIHI,
                            V.TAHAKKUKTARIHI,V.TOPLAM TAHAKKUK,V.IPTALTOPLAM IPTAL,
                            V.TOPLAM-V.IPTALTOPLAM NETTAHAKKUK,V.TAHSILATTOPLAM TAHSILAT,
                            V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM KALAN,1 SECIM,V.BVKTAHAKKUKDETAYID
                            FROM V_BVKTAHAKKUKTAHSILATDETAY V
                            LEFT JOIN V_REKLAMBEYANDAKIREKLAMLAR R ON R.BVKBEYANID=V.BVKBEYANID
                            WHERE V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                            AND V.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi) + @"
                            ORDER BY V.VERGIADI,V.TAHAKKUKTARIHI";
                dt = VtIslem.ExecuteReader(sql);
                dt.TableName = "GRIDBILGILERI";
                tip.Data.Tables.Add(dt);

            }

            //Coklu Kullanim
            if (pType.BolumTipi == 5)
            {
                // Same amounts as the other sections plus the instalment number and tax name,
                // sorted by tax name and then accrual date.
                sql = @"SELECT V.VERGIKODU,V.BEYANSIRA,V.VERGIADI,V.TAKSITNO,V.BEYANACIKLAMA,V.VADETARIHI,
                            V.TAHAKKUKTARIHI,V.TOPLAM TAHAKKUK,V.IPTALTOPLAM IPTAL,
                            V.TOPLAM-V.IPTALTOPLAM NETTAHAKKUK,V.TAHSILATTOPLAM TAHSILAT,
                            V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM KALAN,1 SECIM,V.BVKTAHAKKUKDETAYID
                            FROM V_BVKTAHAKKUKTAHSILATDETAY V
                            WHERE V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                            AND V.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi) + @"
                            ORDER BY V.VERGIADI,V.TAHAKKUKTARIHI";
                dt = VtIslem.ExecuteReader(sql);
                dt.TableName = "GRIDBILGILERI";
                tip.Data.Tables.Add(dt);

            }
            //Bina Vergisi
            if (pType.BolumTipi == 6)
            {
                // Adds the independent-unit number and address from V_NUMBAGIMSIZ; accruals with
                // no linked unit still appear, with those two columns null.
                sql = @"SELECT N.BAGIMSIZADRESNO,N.DUZADRES,V.VERGIKODU,V.BEYANSIRA,V.VERGIADI,V.TAKSITNO,V.BEYANACIKLAMA,V.VADETARIHI,
                            V.TAHAKKUKTARIHI,V.TOPLAM TAHAKKUK,V.IPTALTOPLAM IPTAL,
                            V.TOPLAM-V.IPTALTOPLAM NETTAHAKKUK,V.TAHSILATTOPLAM TAHSILAT,
                            V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM KALAN,1 SECIM,V.BVKTAHAKKUKDETAYID
                            FROM V_BVKTAHAKKUKTAHSILATDETAY V
                            LEFT JOIN V_NUMBAGIMSIZ N ON V.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID
                            WHERE V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                            AND V.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi) + @"
                            ORDER BY V.VERGIADI,V.TAHAKKUKTARIHI";
                dt = VtIslem.ExecuteReader(sql);
                dt.TableName = "GRIDBILGILERI";
                tip.Data.Tables.Add(dt);

            }
            //Emanet
            if (pType.BolumTipi == 10)
            {
                // This branch reads V_EMANETTAHAKKUK and filters only by registry code, with no
                // BOLUMTIPI condition, and sorts by accrual date before tax name.
                sql = @"SELECT 1 SECIM,BEYANACIKLAMA,TAHAKKUKTARIHI,VERGIKODU,VERGIADI,ILGILI,VADETARIHI,TOPLAM,TAHSILATTOPLAM,
                            IPTALTOPLAM,TOPLAM-IPTALTOPLAM NETTAHAKKUK,TOPLAM-IPTALTOPLAM-TAHSILATTOPLAM KALAN,BVKTAHAKKUKDETAYID

                            FROM V_EMANETTAHAKKUK
                            
                            WHERE SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                            ORDER BY TAHAKKUKTARIHI,VERGIADI";
                dt = VtIslem.ExecuteReader(sql);
                dt.TableName = "GRIDBILGILERI";
                tip.Data.Tables.Add(dt);

            }

            if (pType.BolumTipi == 1) // CevreTemizlik
            {
                // DECODE maps declaration types 1 and 4 to BİNA, 2 and 5 to ARSA, 3 and 6 to
                // ARAZİ; any other value comes back null. BOLUMTIPI is written as the literal 1
                // here instead of being taken from the request.
                sql = @"SELECT 1 SECIM,YILI,DECODE(BEYANTIPI,1,'BİNA',2,'ARSA',3,'ARAZİ',4,'BİNA',5,'ARSA',6,'ARAZİ') AS BEYANTIPI,
                            SICILBEYANSIRA AS BEYANSIRA,BVKTAHAKKUKDETAYID,VERGIADI || ' ' || TAKSITNO || '. Taksit' AS ACIKLAMA, 
                            TOPLAM, IPTALTOPLAM,TOPLAM - IPTALTOPLAM NETTAHAKKUK, TAHSILATTOPLAM, BORCTOPLAM, TOPLAM - IPTALTOPLAM - TAHSILATTOPLAM KALAN

                            FROM V_BVKTAHAKKUKTAHSILATDETAY

                            WHERE BOLUMTIPI = 1
                            AND SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"

                            ORDER BY YILI,BEYANSIRA,ACIKLAMA";
                dt = new DataTable();
                dt = VtIslem.ExecuteReader(sql);
                dt.TableName = "GRIDBILGILERI";
                tip.Data.Tables.Add(dt);
            }
            // Every branch adds its table to tip.Data, so the caller receives only the tables
            // added above.
            return tip;

        }

           
              

    }
}
