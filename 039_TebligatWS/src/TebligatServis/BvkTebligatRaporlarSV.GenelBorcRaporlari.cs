/*
 * Builds Oracle SQL report queries from the filter fields of a RaporType request, runs each
 * through VtIslem.ExecuteReader, and returns a new RaporType holding the result as one named
 * DataTable in its Data set. Every public method first passes pType.ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, then appends optional filters only when a bound is set: a date
 * that KentIsDate accepts, or a code above zero. Fields such as TebligatTipi and RaporTipi pick
 * which base query is used, and the private helper SayiListesi turns a comma list into a numeric
 * IN list. GenelParametreOku builds no SQL here and returns parameters read by
 * BvkTebligatGenelParametreCI instead.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using Tebligat.Lib.CInterface;
using Tebligat.WS.CIslem;

namespace Tebligat.WS.TebligatServis
{
    public partial class BvkTebligatRaporlarSV : IBvkTebligatRaporlarSV
    {
       /// <summary>
       /// Returns one row per notice header (year, notice number, registry code, name, document
       /// date) with summed debt, collection, restructuring, cancellation and follow-up totals for
       /// its detail lines. The detail and header tables come from the branch chosen by
       /// TebligatTipi, while the shared date and registry filters in vBelge apply to every branch.
       /// </summary>
       public RaporType TebligatGenelBorcDurumu(RaporType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
             
            RaporType tr = new RaporType();
            string sorgu = "";
            // vBelge is built once and spliced into whichever branch runs, so each fragment must
            // start with " AND" and refer to the header alias B that every branch uses.
            string vBelge = "";
            //BELGE TARİH
            if (ObjeDonustur.KentIsDate(pType.BslTebligatTarihi) )
                vBelge = vBelge + " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle( pType.BslTebligatTarihi) ;
            if (ObjeDonustur.KentIsDate(pType.BtsTebligatTarihi))
                vBelge = vBelge + " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle( pType.BtsTebligatTarihi) ;

            // A code of zero or below leaves that side open: BslSicilKodu 100 with BtsSicilKodu 0
            // gives only " AND B.SICILKODU>=" plus the formatted 100.
            if (pType.BslSicilKodu>0)
                vBelge = vBelge + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu>0)
                vBelge = vBelge + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            //İhbarname ve Cezalı Tarh
            if (pType.TebligatTipi == 1)
            {
                // D is the detail table and B its header, and the other joins are keyed on
                // BVKTAHAKKUKDETAYID. BTD is pre-summed per accrual detail, and BSL and BHD keep
                // only lines whose header has IPTALDURUMU=0. Because B.IPTALDURUMU=0 sits in
                // WHERE, details without a header or under a cancelled header are dropped. YAPTAHS
                // passes the database's current date to FN_TEBLIGATTECILTAHSILATI through TO_DATE
                // with mask DD/MM/YYYY, so KentDateString must yield that day/month/year order.
                sorgu = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI|| ' '||B.SOYADI as ADSOYAD,B.BELGETARIHI,
                                        SUM(NVL( FN_TEBLIGATTECILTAHSILATI(D.BVKTAHAKKUKDETAYID,TO_DATE(" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + @",'DD/MM/YYYY')),0))  AS YAPTAHS,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(V.TAHSILATTOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(BTD.BORCTOPLAM,0)) AS YAPILANDIRMATOPLAM,
                                        SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(BSL.BORCTOPLAM,0)) AS ODEMEEMRITOPLAM,SUM(NVL(BHD.BORCTOPLAM,0)) AS HACIZTOPLAM                                     
                                        FROM BVKTEBIHBARNAMEDETAY D
                                        LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=D.BVKTEBIHBARNAMEBASLIKID
                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID                                                                               
                                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID, SUM(BORCTOPLAM) AS BORCTOPLAM FROM BVKTAHAKKUKTECILDETAY GROUP BY BVKTAHAKKUKDETAYID) BTD ON BTD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        
                                        LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID,D.BORCTOPLAM FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D WHERE B.IPTALDURUMU=0 AND B.ID=D.BVKTEBODEMEBASLIKID) BSL ON BSL.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID 
                                        LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID,D.BORCTOPLAM FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D WHERE B.IPTALDURUMU=0 AND B.ID=D.BVKTEBHACIZBASLIKID) BHD ON BHD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID                                                                               
                                        WHERE D.ID>0   AND B.IPTALDURUMU=0" + vBelge +
                                        " GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI";
                // The HAVING clause keeps a notice only when all five follow-up sums are zero. For
                // example, a notice whose lines carry 40 in V.TAHSILATTOPLAM is removed even if
                // every other sum is zero.
                if(pType.IslemDurumu==1) //Ödeme yapmayanlar
                {
                    sorgu = sorgu + " HAVING SUM(NVL(V.TAHSILATTOPLAM,0))=0 AND SUM(NVL(BTD.BORCTOPLAM,0))=0 AND  SUM(NVL(BVT.IPTALTOPLAM,0))=0 AND SUM(NVL(BSL.BORCTOPLAM,0))=0 AND SUM(NVL(BHD.BORCTOPLAM,0))=0";
                }
                // Newest year first, and within a year the highest notice number first.
                sorgu = sorgu + " ORDER BY B.YILI DESC,B.TEBLIGATNO DESC";
            }
            //Bildirim
            if (pType.TebligatTipi == 2)
            {
                // Same columns, joins, grouping and filters as the TebligatTipi 1 query; only the
                // detail table D and header table B differ.
                sorgu = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI||' '||B.SOYADI as ADSOYAD,B.BELGETARIHI,
                                        SUM(NVL( FN_TEBLIGATTECILTAHSILATI(D.BVKTAHAKKUKDETAYID,TO_DATE(" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + @",'DD/MM/YYYY')),0))  AS YAPTAHS, 
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(V.TAHSILATTOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(BTD.BORCTOPLAM,0)) AS YAPILANDIRMATOPLAM,
                                        SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(BSL.BORCTOPLAM,0)) AS ODEMEEMRITOPLAM,SUM(NVL(BHD.BORCTOPLAM,0)) AS HACIZTOPLAM                                     
                                        FROM BVKTEBODEMEYECAGRIDETAY D
                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID
                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID                                                                               
                                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID, SUM(BORCTOPLAM) AS BORCTOPLAM FROM BVKTAHAKKUKTECILDETAY GROUP BY BVKTAHAKKUKDETAYID) BTD ON BTD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID,D.BORCTOPLAM FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D WHERE B.IPTALDURUMU=0 AND B.ID=D.BVKTEBODEMEBASLIKID) BSL ON BSL.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID 
                                        LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID,D.BORCTOPLAM FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D WHERE B.IPTALDURUMU=0 AND B.ID=D.BVKTEBHACIZBASLIKID) BHD ON BHD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID 
                                        WHERE D.ID>0 AND  B.IPTALDURUMU=0 " + vBelge +
                                        " GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI";
                if (pType.IslemDurumu == 1) //Ödeme yapmayanlar
                {
                    sorgu = sorgu + " HAVING SUM(NVL(V.TAHSILATTOPLAM,0))=0 AND SUM(NVL(BTD.BORCTOPLAM,0))=0 AND  SUM(NVL(BVT.IPTALTOPLAM,0))=0 AND SUM(NVL(BSL.BORCTOPLAM,0))=0 AND SUM(NVL(BHD.BORCTOPLAM,0))=0";
                }
                sorgu = sorgu + " ORDER BY B.YILI DESC,B.TEBLIGATNO DESC";
            }
            //Ödeme emri
            if (pType.TebligatTipi == 3)
            {
                // This branch selects no ODEMEEMRITOPLAM column and has no BSL join, because D is
                // already the BVKTEBODEMEDETAY table that BSL reads in the other branches.
                sorgu = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI||' '||B.SOYADI as ADSOYAD,B.BELGETARIHI,
                                        SUM(NVL( FN_TEBLIGATTECILTAHSILATI(D.BVKTAHAKKUKDETAYID,TO_DATE(" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + @",'DD/MM/YYYY')),0))  AS YAPTAHS,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(V.TAHSILATTOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(BTD.BORCTOPLAM,0)) AS YAPILANDIRMATOPLAM,
                                        SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(BHD.BORCTOPLAM,0)) AS HACIZTOPLAM                                     
                                        FROM BVKTEBODEMEDETAY D
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=D.BVKTEBODEMEBASLIKID
                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID                                                                               
                                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID, SUM(BORCTOPLAM) AS BORCTOPLAM FROM BVKTAHAKKUKTECILDETAY GROUP BY BVKTAHAKKUKDETAYID) BTD ON BTD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID                                                                                
                                        LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID,D.BORCTOPLAM FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D WHERE B.IPTALDURUMU=0 AND B.ID=D.BVKTEBHACIZBASLIKID) BHD ON BHD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID                                                                               
                                        WHERE D.ID>0  AND  B.IPTALDURUMU=0 " + vBelge +
                                        " GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI";
                // The HAVING list must name only aggregates this branch selects, so it checks four
                // sums here instead of five.
                if (pType.IslemDurumu == 1) //Ödeme yapmayanlar
                {
                    sorgu = sorgu + " HAVING SUM(NVL(V.TAHSILATTOPLAM,0))=0 AND SUM(NVL(BTD.BORCTOPLAM,0))=0 AND  SUM(NVL(BVT.IPTALTOPLAM,0))=0 AND SUM(NVL(BHD.BORCTOPLAM,0))=0";
                }
                sorgu = sorgu + " ORDER BY B.YILI DESC,B.TEBLIGATNO DESC";
            }

            //Haciz
            if (pType.TebligatTipi == 5)
            {
                // The haciz branch selects neither ODEMEEMRITOPLAM nor HACIZTOPLAM. D is the
                // BVKTEBHACIZDETAY table itself, and only collections, restructuring and
                // cancellations are summed.
                sorgu = @"SELECT B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI||' '||B.SOYADI as ADSOYAD,B.BELGETARIHI,
                                    SUM(NVL( FN_TEBLIGATTECILTAHSILATI(D.BVKTAHAKKUKDETAYID,TO_DATE(" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + @",'DD/MM/YYYY')),0))  AS YAPTAHS,
                                        SUM(NVL(D.BORCTOPLAM,0)) AS BORCTOPLAM,SUM(NVL(V.TAHSILATTOPLAM,0)) AS TAHSILATTOPLAM,SUM(NVL(BTD.BORCTOPLAM,0)) AS YAPILANDIRMATOPLAM,
                                        SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM                                    
                                        FROM BVKTEBHACIZDETAY D
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID                                                                               
                                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID, SUM(BORCTOPLAM) AS BORCTOPLAM FROM BVKTAHAKKUKTECILDETAY GROUP BY BVKTAHAKKUKDETAYID) BTD ON BTD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                                        LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID                                                                                                                                                                    
                                        WHERE D.ID>0 AND B.IPTALDURUMU=0 " + vBelge +
                                        " GROUP BY B.YILI,B.TEBLIGATNO,B.SICILKODU,B.ADI,B.SOYADI,B.BELGETARIHI";
                if (pType.IslemDurumu == 1) //Ödeme yapmayanlar
                {
                    // Only the three sums this branch selects are tested, to match its shorter
                    // column list.
                    sorgu = sorgu + " HAVING SUM(NVL(V.TAHSILATTOPLAM,0))=0 AND SUM(NVL(BTD.BORCTOPLAM,0))=0 AND  SUM(NVL(BVT.IPTALTOPLAM,0))=0 ";
                }
                sorgu = sorgu + " ORDER BY B.YILI DESC,B.TEBLIGATNO DESC";
            }

            // If TebligatTipi is none of 1, 2, 3 or 5, sorgu is still the empty string when it
            // reaches ExecuteReader.
            DataTable Tablo = new DataTable();
            Tablo = VtIslem.ExecuteReader(sorgu);
            // The table is named so the result can be located in tr.Data by name;
            // TebligatGenelBorcDurumu and GenelBorcDurumu both use BORCDURUM.
            Tablo.TableName = "BORCDURUM";
            tr.Data.Tables.Add(Tablo);
            return tr;
         }
        /// <summary>
        /// Lists open debt lines from the V_BVKBORCEX view, one row per view row, filtered by
        /// registry code range and optionally by a list of tax item ids.
        /// </summary>
        public RaporType GenelBorcDurumu(RaporType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RaporType tr = new RaporType();
            // GENELBORCTOPLAM is computed in SQL as BORCTOPLAM plus GECIKME, so 100 and 12.5 give
            // 112.5. FN_SONTEBLITARIH is called twice for each row's BVKTAHAKKUKDETAYID, with
            // first argument 1 for TUR and 2 for TEBLITARIH. The fixed WHERE SICILKODU>0 lets each
            // later filter start with " AND".
            string vSorgu = "SELECT SICILKODU,SICILTCKIMLIKNO,SICILVERGINO,V.SICILADI||' '||V.SICILSOYADI ADISOYADI,TAHAKKUKTARIHI,VADETARIHI,FN_SONTEBLITARIH(1,V.BVKTAHAKKUKDETAYID) TUR,FN_SONTEBLITARIH(2,V.BVKTAHAKKUKDETAYID) TEBLITARIH,\r\n                            VERGIKODU, V.VADEYILI || ' ' || V.TAKSITNO || ' ' || V.VERGIADI ACIKLAMA,BORCTOPLAM,GECIKME,BORCTOPLAM+GECIKME GENELBORCTOPLAM FROM  V_BVKBORCEX V  WHERE SICILKODU>0";

            if(pType.BslSicilKodu>0) vSorgu = vSorgu + " AND V.SICILKODU>="+ SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) vSorgu = vSorgu + " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // Vergiler is a comma-separated string. It is rebuilt by SayiListesi rather than
            // spliced as given, so only numeric pieces reach the IN list.
            if (pType.Vergiler.Length > 0) vSorgu = vSorgu + " AND V.SBTVERGIKALEMIID IN (" + SayiListesi(pType.Vergiler) + ")";
            // Rows of one registry code stay together, then sort by tax code and due date.
            vSorgu = vSorgu + @"  ORDER BY SICILKODU,V.VERGIKODU,V.VADETARIHI";

            DataTable Tablo = new DataTable();
            Tablo = VtIslem.ExecuteReader(vSorgu);
            Tablo.TableName = "BORCDURUM";
            tr.Data.Tables.Add(Tablo);
            return tr;
        }

        /// <summary>
        /// Splits pListe on commas, trims each piece and keeps only those that parse as long. Each
        /// kept value is written back from the parsed number, so " 12, x ,007" becomes "12,7".
        /// </summary>
        private static string SayiListesi(string pListe)
        {
            List<string> liste = new List<string>();
            foreach (string parca in pListe.Split(','))
            {
                long deger;
                if (long.TryParse(parca.Trim(), out deger))
                    liste.Add(deger.ToString());
            }
            // With no valid number the result is "NULL", which makes the caller's IN (NULL) match
            // no row. A non-empty Vergiler with nothing numeric in it therefore returns an empty
            // table rather than an unfiltered one.
            return liste.Count > 0 ? string.Join(",", liste) : "NULL";
        }

        /// <summary>
        /// Lists notice headers that carry a barcode, with name, identity number, address and
        /// barcode. The filters are document date range, delivery status and cancellation flag, and
        /// the order is set by SiralamaOlcutu.
        /// </summary>
        public RaporType TebligatPusulaListesi(RaporType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RaporType tr = new RaporType();
            string sorgu = "";
            // RaporTipi 1, 2 and 3 read the same column list from three different header tables,
            // all aliased B, so the filters appended below work for any of them.
            if (pType.RaporTipi == 1)
            {
                 sorgu = @"SELECT B.YILI,B.TEBLIGATNO, B.ADI||' '||B.SOYADI AS ADSOYAD,B.TCKIMLIKNO,B.SICILKODU,B.BELGETARIHI,B.BARKODNO,B.GONDERILDIGIADRES AS ADRES FROM BVKTEBIHBARNAMEBASLIK B WHERE B.BARKODNO IS NOT NULL";
            }
            if (pType.RaporTipi == 2)
            {
               sorgu = @"SELECT B.YILI,B.TEBLIGATNO, B.ADI||' '||B.SOYADI AS ADSOYAD,B.TCKIMLIKNO,B.SICILKODU,B.BELGETARIHI,B.BARKODNO,B.GONDERILDIGIADRES AS ADRES FROM BVKTEBODEMEBASLIK B WHERE B.BARKODNO IS NOT NULL ";
            }
            if (pType.RaporTipi == 3)
            {
                sorgu = @"SELECT B.YILI,B.TEBLIGATNO, B.ADI||' '||B.SOYADI AS ADSOYAD,B.TCKIMLIKNO,B.SICILKODU,B.BELGETARIHI,B.BARKODNO,B.GONDERILDIGIADRES AS ADRES FROM BVKTEBHACIZBASLIK B WHERE B.BARKODNO IS NOT NULL ";
            }
            if (ObjeDonustur.KentIsDate(pType.BslTebligatTarihi))
                sorgu = sorgu + " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslTebligatTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsTebligatTarihi))
                sorgu = sorgu + " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsTebligatTarihi);
            // TebligDurumu is shifted down by one before it is compared, so 0 means no filter, 1
            // matches TEBLIGDURUMU=0 and 2 matches TEBLIGDURUMU=1.
            if(pType.TebligDurumu>0)
                sorgu = sorgu + " AND B.TEBLIGDURUMU=" + (ObjeDonustur.KentInt(pType.TebligDurumu) - 1).ToString();
            // Cancelled headers are excluded only when IptalDurumu is 0; any other value adds no
            // filter, so cancelled and active headers both appear.
            if (pType.IptalDurumu == 0)
			{
                sorgu = sorgu + " AND B.IPTALDURUMU=0";

            }
            // Option 1 sorts addresses with Oracle's Turkish linguistic collation through NLSSORT,
            // so letters such as Ç and Ş fall next to C and S. Any other value sorts by barcode.
            if (pType.SiralamaOlcutu == 1)
            {
                 sorgu = sorgu + " ORDER BY NLSSORT(B.GONDERILDIGIADRES , 'NLS_SORT=TURKISH') ";
            }
            else
            {
                 sorgu = sorgu + " ORDER BY B.BARKODNO ";
            }
            DataTable Tablo = new DataTable();
            Tablo = VtIslem.ExecuteReader(sorgu);
            Tablo.TableName = "RAPOR";
            tr.Data.Tables.Add(Tablo);
            return tr;
        }

        /// <summary>
        /// Returns a RaporType whose GenelParametre is filled from BvkTebligatGenelParametreCI.Oku;
        /// its Data set gets no table here.
        /// </summary>
        public RaporType GenelParametreOku(RaporType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RaporType tr = new RaporType();
            BvkTebligatGenelParametreCI BTGP = new BvkTebligatGenelParametreCI();
            tr.GenelParametre = BTGP.Oku();
            return tr;
        }

        /// <summary>
        /// Finds accruals still not fully cancelled or collected whose computed limit year MAXTARIH
        /// equals ZamanAsimiYili. They are returned per accrual or summed per registry code,
        /// depending on RaporTipi.
        /// </summary>
        public RaporType ZamanAsimiListesi(RaporType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RaporType tr = new RaporType();
            string sorgu = "";
            string vSicil = "";
            // Unlike the notice reports, these registry filters use alias D and are spliced inside
            // the CTE, so they narrow the accrual rows before grouping.
            if (pType.BslSicilKodu>0)
                vSicil = vSicil + " AND D.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu>0)
                vSicil = vSicil + " AND D.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // MAXTARIH takes the latest year among accrual date, due date, last receipt date and
            // the last delivered (TEBLIGDURUMU=1) ihbarname and payment-order notice dates, then
            // adds 6. A missing date counts as 0, so if the latest present year is Y the result is
            // Y+6. The WHERE keeps a row only while TOPLAM exceeds cancellations plus collections:
            // 100 with 20 cancelled and 50 collected stays (100>70), but with 80 collected it
            // drops (100>100 fails).
            sorgu = @"WITH  ZAMANASIMI AS(SELECT D.SICILKODU,D.SICILADI||' '||D.SICILSOYADI AS SICILADSOYAD,D.VERGIADI,D.TAHAKKUKTARIHI,D.VADETARIHI ,MAX(B.MAKBUZTARIHI) AS TAHSILATTARIHI,D.BVKTAHAKKUKDETAYID,
                    greatest( nvl(EXTRACT(YEAR FROM D.TAHAKKUKTARIHI),0),nvl(EXTRACT(YEAR FROM D.VADETARIHI),0),nvl(EXTRACT(YEAR FROM MAX(B.MAKBUZTARIHI)),0),nvl(EXTRACT(YEAR FROM MAX(IHB.TEBLIGTARIHI)),0),
                    nvl(EXTRACT(YEAR FROM MAX(ODM.TEBLIGTARIHI)),0))+6 AS MAXTARIH,D.TOPLAM,
                    FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ) AS TAHSILAT,
                    MAX(IHB.TEBLIGTARIHI) AS IHBARTEBLIGTARIHI ,MAX(ODM.TEBLIGTARIHI) AS ODEMETEBLIGTARIHI  FROM V_BVKTAHAKKUKDETAY D 
                    LEFT JOIN BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                    LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=V.BVKTAHSILATMAKBUZBASLIKID  
                    LEFT JOIN (SELECT IHB.BVKTAHAKKUKDETAYID,IHBB.TEBLIGTARIHI FROM BVKTEBIHBARNAMEDETAY IHB
                    LEFT JOIN BVKTEBIHBARNAMEBASLIK IHBB ON IHB.BVKTEBIHBARNAMEBASLIKID=IHBB.ID WHERE IHBB.TEBLIGDURUMU=1 ) IHB ON IHB.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID 
                    LEFT JOIN (SELECT ODM.BVKTAHAKKUKDETAYID,ODMB.TEBLIGTARIHI FROM BVKTEBODEMEDETAY ODM 
                    LEFT JOIN BVKTEBODEMEBASLIK ODMB ON ODM.BVKTEBODEMEBASLIKID=ODMB.ID  WHERE  ODMB.TEBLIGDURUMU=1)ODM ON ODM.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                    LEFT JOIN BVKTEBHACIZDETAY HCZ ON HCZ.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID 
                    LEFT JOIN BVKTEBHACIZBASLIK HCZB ON HCZ.BVKTEBHACIZBASLIKID=HCZB.ID AND HCZB.TEBLIGTARIHI IS NULL
                    WHERE D.TOPLAM>(D.IPTALTOPLAM+FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 )) AND D.TOPLAM>0 "+ vSicil + @"
                    GROUP BY D.SICILKODU,D.SICILADI||' '||D.SICILSOYADI ,D.VERGIADI,D.TAHAKKUKTARIHI,D.VADETARIHI ,D.BVKTAHAKKUKDETAYID,D.TOPLAM,FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ))";
            // Type 1 returns one row per accrual. Type 2 sums per registry code,
            // and its remaining debt is the total minus collections.
            if (pType.RaporTipi == 1)
            {
                // Returns the CTE's rows unchanged for the chosen year, so each row still carries
                // its own notice and receipt dates.
                sorgu = sorgu + @"SELECT * FROM ZAMANASIMI

                    WHERE BVKTAHAKKUKDETAYID>0 AND MAXTARIH=" + SqlVtIslem.SqlKolonEkle(pType.ZamanAsimiYili);
            }    
            if (pType.RaporTipi == 2)
            {
                // Each group sums TOPLAM and TAHSILAT across a registry code's matching accruals.
                // For example, accruals of 100 and 50 with 30 collected give TOPLAM 150, TAHSILAT
                // 30 and KALANBORC 120.
                sorgu = sorgu + @" SELECT SUM(NVL(TOPLAM,0)) AS TOPLAM,SUM(NVL(TAHSILAT,0)) AS TAHSILAT,SUM(NVL(TOPLAM,0)-NVL(TAHSILAT,0)) AS KALANBORC ,
                    SICILKODU,SICILADSOYAD,MAXTARIH FROM ZAMANASIMI
                    WHERE  MAXTARIH>0  AND MAXTARIH=" + SqlVtIslem.SqlKolonEkle(pType.ZamanAsimiYili);
                sorgu = sorgu + "GROUP BY SICILKODU,SICILADSOYAD,MAXTARIH ORDER BY SICILKODU";
            }
            DataTable Tablo = new DataTable();

            Tablo = VtIslem.ExecuteReader(sorgu);
            Tablo.TableName = "ZAMANASIMI";
            tr.Data.Tables.Add(Tablo);
            return tr;
        }
        /// <summary>
        /// Same shape as ZamanAsimiListesi, but MAXTARIH depends only on the due date year and the
        /// last delivered payment-order notice year. Receipts and ihbarname notices do not move it
        /// here.
        /// </summary>
        public RaporType RapVadeYilinaGoreBorcListe(RaporType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            RaporType tr = new RaporType();
            string sorgu = "";
            string vSicil = "";
            if (pType.BslSicilKodu>0)
                vSicil = vSicil + " AND D.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu>0)
                vSicil = vSicil + " AND D.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // With a due year Y and no delivered payment order, MAXTARIH is Y+6. If a delivered
            // payment order falls in a later year Z, MAXTARIH becomes Z+6. The CTE keeps the name
            // ZAMANASIMI, so the outer SELECTs match those of ZamanAsimiListesi.
            sorgu = @"WITH  ZAMANASIMI AS(SELECT D.SICILKODU,D.SICILADI||' '||D.SICILSOYADI AS SICILADSOYAD,D.VERGIADI,D.TAHAKKUKTARIHI,D.VADETARIHI ,MAX(B.MAKBUZTARIHI) AS TAHSILATTARIHI,D.BVKTAHAKKUKDETAYID,
                    greatest( nvl(EXTRACT(YEAR FROM D.VADETARIHI),0), nvl(EXTRACT(YEAR FROM MAX(ODM.TEBLIGTARIHI)),0))+6 AS MAXTARIH,D.TOPLAM,
                    FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ) AS TAHSILAT   FROM V_BVKTAHAKKUKDETAY D 
                    LEFT JOIN BVKTAHSILATMAKBUZDETAY V ON D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                    LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=V.BVKTAHSILATMAKBUZBASLIKID  
                    LEFT JOIN (SELECT ODM.BVKTAHAKKUKDETAYID,ODMB.TEBLIGTARIHI FROM BVKTEBODEMEDETAY ODM 
                    LEFT JOIN BVKTEBODEMEBASLIK ODMB ON ODM.BVKTEBODEMEBASLIKID=ODMB.ID  WHERE  ODMB.TEBLIGDURUMU=1)ODM ON ODM.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                    WHERE D.TOPLAM>(D.IPTALTOPLAM+FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 )) AND D.TOPLAM>0 "+ vSicil + @"
                    GROUP BY D.SICILKODU,D.SICILADI||' '||D.SICILSOYADI ,D.VERGIADI,D.TAHAKKUKTARIHI,D.VADETARIHI ,D.BVKTAHAKKUKDETAYID,D.TOPLAM,FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 ))";
            if (pType.RaporTipi == 1)
            {
                // Per-accrual rows for the requested limit year, with the same columns the CTE
                // defines.
                sorgu = sorgu + @"SELECT * FROM ZAMANASIMI

                    WHERE BVKTAHAKKUKDETAYID>0 AND MAXTARIH=" + SqlVtIslem.SqlKolonEkle(pType.ZamanAsimiYili);
            }
            if(pType.RaporTipi == 2)
            {
                // Per-registry totals for the requested limit year, grouped and ordered as in
                // ZamanAsimiListesi.
                sorgu = sorgu + @" SELECT SUM(NVL(TOPLAM,0)) AS TOPLAM,SUM(NVL(TAHSILAT,0)) AS TAHSILAT,SUM(NVL(TOPLAM,0)-NVL(TAHSILAT,0)) AS KALANBORC ,
                    SICILKODU,SICILADSOYAD,MAXTARIH FROM ZAMANASIMI
                    WHERE  MAXTARIH>0 AND MAXTARIH=" + SqlVtIslem.SqlKolonEkle(pType.ZamanAsimiYili);
                sorgu = sorgu + "GROUP BY SICILKODU,SICILADSOYAD,MAXTARIH ORDER BY SICILKODU";
            }
            DataTable Tablo = new DataTable();

            // The result table is named ZAMANASIMI, like ZamanAsimiListesi, so both reports are
            // found in tr.Data under the same name.
            Tablo = VtIslem.ExecuteReader(sorgu);
            Tablo.TableName = "ZAMANASIMI";
            tr.Data.Tables.Add(Tablo);
            return tr;
        }
    }
}
