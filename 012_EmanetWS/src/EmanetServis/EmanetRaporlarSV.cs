/*
 * Serves report and lookup requests that all take and return an EmanetRaporlariSorguKriteri. Every
 * public method runs ServisIstekIslemCI.IstekKontrol on pType.Istek and always returns a new
 * criteria object; it only reads pType. The lookup methods hand one value to another service class
 * and store the result. The three list methods build SQL text in two parts: optional filter
 * fragments, each starting with " AND ", are appended after a fixed "V.BVKBEYANID > 0" condition,
 * and RaporTipi picks the query shape. The query's DataTable is added to cGelen.Data under a fixed
 * name. The class keeps no fields, so calls share no state and can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Emanet.Lib.CInterface;

namespace Emanet.WS.EmanetServis
{
    /// <summary>
    /// Stateless implementation of IEmanetRaporlarSV. Each method depends only on its argument and
    /// on the database and service calls it makes.
    /// </summary>
    public class EmanetRaporlarSV : IEmanetRaporlarSV
    {
        /// <summary>
        /// Looks up one BvkSicilCI record by pType.SicilKodu and returns it in Sicil. The request
        /// check runs before the lookup, but after the empty result object is created.
        /// </summary>
        public EmanetRaporlariSorguKriteri Islem(EmanetRaporlariSorguKriteri pType)
        {
            EmanetRaporlariSorguKriteri cGelen = new EmanetRaporlariSorguKriteri();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.Istek);

            cGelen.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            
            return cGelen;
        }

        /// <summary>
        /// Builds and runs a total-amounts query over V_BVKTAHAKKUKDETAY. Every filter is optional
        /// and narrows the rows before grouping. A numeric bound is used only when it is above
        /// zero, and a date only when KentIsDate accepts it. For example, BslSicilKodu = 100 with
        /// BtsSicilKodu = 0 adds only a lower bound on V.SICILKODU.
        /// </summary>
        public EmanetRaporlariSorguKriteri TahakkukListesi(EmanetRaporlariSorguKriteri pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.Istek);
            
            EmanetRaporlariSorguKriteri cGelen = new EmanetRaporlariSorguKriteri();
            // Starts empty. Every fragment below begins with " AND ", so the string can be pasted
            // straight after the fixed WHERE condition, and no filters leaves that condition
            // alone.
            string strWhere = ""; 
            
            if (pType.BslSicilKodu > 0)
            {
                strWhere = strWhere + " AND " + " V.SICILKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                strWhere = strWhere + " AND " + " V.SICILKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            if (pType.BslVergiKalemi > 0)
            {
                strWhere = strWhere + " AND " + " V.VERGIKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslVergiKalemi);
            }
            if (pType.BtsVergiKalemi > 0)
            {
                strWhere = strWhere + " AND " + " V.VERGIKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsVergiKalemi);
            }
            // Tahakkuk and vade date ranges can each be open on either side, because each bound is
            // checked by itself.
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
            {
                strWhere = strWhere + " AND " + " V.TAHAKKUKTARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
            }
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
            {
                strWhere = strWhere + " AND " + " V.TAHAKKUKTARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
            }
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
            {
                strWhere = strWhere + " AND " + " V.VADETARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
            }
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
            {
                strWhere = strWhere + " AND " + " V.VADETARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
            }
            // VergiGrubu, BolumTipi and BeyanTipi are comma-separated strings. They pass through
            // SayiListesi, so only tokens that parse as integers reach the IN list. For example,
            // "3, x,7" becomes "3,7".
            if(pType.VergiGrubu.Length > 0)
            {
                strWhere = strWhere + " AND " + " V.SBTVERGIGRUBUID IN  (" + SayiListesi(pType.VergiGrubu) + ")";
            }
            if(pType.BolumTipi.Length > 0)
            { 
                strWhere = strWhere + " AND " + " V.BOLUMTIPI IN  (" + SayiListesi(pType.BolumTipi) + ")";
            }
            if (pType.BeyanTipi.Length > 0)
            {
                strWhere = strWhere + " AND " + " V.BEYANTIPI IN  (" + SayiListesi(pType.BeyanTipi) + ")";
            }

            string strSorgu = "";
            // Type 1: a CTE sums amount, KDV and total per sicil, tahakkuk date, due date, tax
            // code, year and installment. It is then inner-joined to BVKSICIL for the name and to
            // SBTVERGIKALEMI for the tax name. ACIKLAMA joins year, installment and tax name with
            // spaces.
            if (pType.RaporTipi == 1)
            {
                strSorgu = @"WITH TAHAKKUK( SICILKODU, TAHAKKUKTARIHI, VADETARIHI, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            GROUP BY V.SICILKODU, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // Type 2: the same sums, but without the two dates in the grouping, so installments on
            // different dates merge. It adds TCKIMLIKNO and orders by sicil and tax name.
            if (pType.RaporTipi == 2)
            {
                strSorgu = @"WITH TAHAKKUK( SICILKODU, VERGIKODU, VADEYILI, TAKSITNO, 
                                 TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            GROUP BY V.SICILKODU, V.VERGIKODU, V.VADEYILI, V.TAKSITNO

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI, S.TCKIMLIKNO,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM, 
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU 
                          ORDER BY T.SICILKODU, V.ADI";
            }
            // Type 3: totals per tax code only, with the tax name from SBTVERGIKALEMI. No taxpayer
            // columns are returned.
            if (pType.RaporTipi == 3)
            {
                strSorgu = @"WITH TAHAKKUK( VERGIKODU, TUTARTOPLAM, KDVTOPLAM, TAHAKKUKTOPLAM ) 
                         AS ( 

                            SELECT V.VERGIKODU, 
                                   SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            GROUP BY V.VERGIKODU

                            ) 
                          SELECT T.VERGIKODU, V.ADI AS VERGIADI,
                                 T.TUTARTOPLAM, T.KDVTOPLAM, T.TAHAKKUKTOPLAM                                 
                          FROM TAHAKKUK T, SBTVERGIKALEMI V
                          WHERE T.VERGIKODU = V.KODU 
                          ORDER BY V.ADI";
            }
            // Type 4: totals per taxpayer, with no CTE. BVKSICIL is left-joined on ID rather than
            // KODU. When MUKELLEFTIPI is 1, the name is ADI plus SOYADI and the number is
            // TCKIMLIKNO. Otherwise the name is the first non-null of ADI, UNVANI and YETKILISI,
            // and the number is VERGINO. The filters still work because they reference the alias
            // V.
            if (pType.RaporTipi == 4)
            {
                strSorgu = @"SELECT S.KODU,CASE S.MUKELLEFTIPI
                            WHEN 1 THEN S.ADI||' '||S.SOYADI
                            ELSE COALESCE(S.ADI,S.UNVANI,S.YETKILISI)
                            END ADSOYAD ,
                            CASE S.MUKELLEFTIPI
                            WHEN 1 THEN S.TCKIMLIKNO
                            ELSE S.VERGINO
                            END TCVERGINO,
                            SUM(V.TUTAR) AS TUTARTOPLAM, SUM(V.KDV) AS KDVTOPLAM, SUM(V.TOPLAM) AS TAHAKKUKTOPLAM                                                                                                                              
                            FROM V_BVKTAHAKKUKDETAY V
                            LEFT JOIN BVKSICIL S ON S.ID=V.BVKSICILID
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            GROUP BY S.KODU,S.ADI,S.SOYADI ,S.TCKIMLIKNO,S.MUKELLEFTIPI,S.UNVANI,S.YETKILISI,S.VERGINO";
            }
            // Only RaporTipi values 1 to 4 assign strSorgu. The table is stored as TAHAKKUKLISTESI
            // in cGelen.Data.
            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSorgu);
            dt.TableName = "TAHAKKUKLISTESI";
            cGelen.Data.Tables.Add(dt);

            return cGelen;
        }
        /// <summary>
        /// Reads one tax item by pType.VergiKalemiCL.Kodu, so the caller must fill VergiKalemiCL,
        /// and returns it in VergiKalemiCL.
        /// </summary>
        public EmanetRaporlariSorguKriteri VergiKalemiOkuKey(EmanetRaporlariSorguKriteri pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.Istek);

            EmanetRaporlariSorguKriteri cGelen = new EmanetRaporlariSorguKriteri();

            cGelen.VergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(pType.VergiKalemiCL.Kodu);
            return cGelen;
        }
        /// <summary>
        /// Returns the tax group list from SbtVergiGrubuCI.Liste called with fixed arguments. pType
        /// supplies only the request for the check.
        /// </summary>
        public EmanetRaporlariSorguKriteri Liste(EmanetRaporlariSorguKriteri pType)
        {
            EmanetRaporlariSorguKriteri cGelen = new EmanetRaporlariSorguKriteri();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.Istek);

            cGelen.Liste = new SabitTanitimlar.WS.CIslem.SbtVergiGrubuCI().Liste(0, 0, "");
            
            return cGelen;
        }
        /// <summary>
        /// Builds a balance report over V_EMANETTAHAKKUK. The net accrual is TOPLAM minus
        /// IPTALTOPLAM, and the balance also subtracts TAHSILATTOPLAM. For example, 500 total, 50
        /// cancelled and 300 collected gives TAHAKKUK 450 and BAKIYE 150.
        /// </summary>
        public EmanetRaporlariSorguKriteri BakiyeListesi(EmanetRaporlariSorguKriteri pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.Istek);

            EmanetRaporlariSorguKriteri cGelen = new EmanetRaporlariSorguKriteri();
            string strWhere = "";

            // A region filter applies only when BolgeID is positive, so 0 means all regions.
            if (pType.BolgeID > 0)
            {
                strWhere = strWhere + " AND " + " V.SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BolgeID);
            }
            if (pType.BslSicilKodu > 0)
            {
                strWhere = strWhere + " AND " + " V.SICILKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                strWhere = strWhere + " AND " + " V.SICILKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }

            // VergiKalemi is a comma-separated list matched against V.VERGIKODU. Non-numeric
            // tokens are dropped by SayiListesi.
            if (pType.VergiKalemi.Length > 0)
            {
                strWhere = strWhere + " AND " + " V.VERGIKODU IN (" + SayiListesi(pType.VergiKalemi) + ")";
            }

            string strSorgu = "";
            // Type 1: one row per view row with no aggregation. It is ordered by sicil, tahakkuk
            // date and tax name.
            if (pType.RaporTipi == 1)
            {
                strSorgu = @"SELECT V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,V.SICILTCKIMLIKNO TC,V.VERGIADI,V.TAHAKKUKTARIHI,
                            V.TAHAKKUKNO,V.TOPLAM-V.IPTALTOPLAM TAHAKKUK,V.TAHSILATTOPLAM,V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM BAKIYE                                                                                                                                                                
                            FROM V_EMANETTAHAKKUK V
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            ORDER BY V.SICILKODU,V.TAHAKKUKTARIHI,V.VERGIADI";
            }
            // Type 2: a CTE sums per sicil and tax name. It is then left-joined to BVKSICIL on
            // KODU, so a sicil code with no record still appears with an empty name.
            if (pType.RaporTipi == 2)
            {
                strSorgu = @"WITH EMANET AS(SELECT V.SICILKODU,V.VERGIADI,SUM(V.TOPLAM-V.IPTALTOPLAM) TAHAKKUK,
                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM,SUM(V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM) BAKIYE                                                                                                                                                                
                            FROM V_EMANETTAHAKKUK V
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            GROUP BY V.SICILKODU,V.VERGIADI
                            ORDER BY V.SICILKODU,V.VERGIADI)
                            SELECT E.SICILKODU,S.ADI||' '||S.SOYADI ADSOYAD,S.TCKIMLIKNO TC,E.VERGIADI,E.TAHAKKUK,
                            E.TAHSILATTOPLAM,E.BAKIYE
                            FROM EMANET E
                            LEFT JOIN BVKSICIL S ON S.KODU=E.SICILKODU";
            }
            // Type 3: totals per tax name across all taxpayers.
            if (pType.RaporTipi == 3)
            {
                strSorgu = @"SELECT V.VERGIADI,SUM(V.TOPLAM-V.IPTALTOPLAM) TAHAKKUK,SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM,SUM(V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM) BAKIYE                                                                                                                                                                
                            
                            FROM V_EMANETTAHAKKUK V
                            
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            
                            GROUP BY V.VERGIADI
                            
                            ORDER BY V.VERGIADI";
            }
            // Type 4: totals per sicil across all taxes, with the name and TC number from
            // BVKSICIL.
            if (pType.RaporTipi == 4)
            {
                strSorgu = @"WITH EMANET AS(SELECT V.SICILKODU,SUM(V.TOPLAM-V.IPTALTOPLAM) TAHAKKUK,
                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM,SUM(V.TOPLAM-V.IPTALTOPLAM-V.TAHSILATTOPLAM) BAKIYE                                                                                                                                                                
                            FROM V_EMANETTAHAKKUK V
                            WHERE V.BVKBEYANID > 0 " + strWhere + @"
                            GROUP BY V.SICILKODU
                            ORDER BY V.SICILKODU)
                            SELECT E.SICILKODU,S.ADI||' '||S.SOYADI ADSOYAD,S.TCKIMLIKNO TC,E.TAHAKKUK,
                            E.TAHSILATTOPLAM,E.BAKIYE
                            FROM EMANET E
                            LEFT JOIN BVKSICIL S ON S.KODU=E.SICILKODU";
            }
            // Stored as BAKIYELISTESI.
            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSorgu);
            dt.TableName = "BAKIYELISTESI";
            cGelen.Data.Tables.Add(dt);

            return cGelen;
        }

        /// <summary>
        /// Loads the fixed lists a report screen needs. It fetches the region table from
        /// SbtBolgeCI.BolgeListe, renames it BOLGELER and adds it to Data. It also reads the item
        /// list for declaration type 15 into BeyanTipiVergiKalemiCl.
        /// </summary>
        public EmanetRaporlariSorguKriteri SabitYukleme(EmanetRaporlariSorguKriteri pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.Istek);

            EmanetRaporlariSorguKriteri cGelen = new EmanetRaporlariSorguKriteri();

            DataTable dtBolgeListe = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");
            dtBolgeListe.TableName = "BOLGELER";

            cGelen.BeyanTipiVergiKalemiCl = new SabitTanitimlar.WS.CIslem.SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(15);
            cGelen.Data.Tables.Add(dtBolgeListe);

            return cGelen;
        }

        /// <summary>
        /// Builds an offset (mahsup) status report over V_EMANETTAHAKKUK. Reports 1 to 3 sum
        /// EMANETTAHSILAT per group. Report 4 lists each detail next to every offsetting receipt.
        /// The same V filters and the same mahsup date inputs serve all four, but the date filter's
        /// form depends on RaporTipi.
        /// </summary>
        public EmanetRaporlariSorguKriteri MahsupDurumuListesi(EmanetRaporlariSorguKriteri pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.Istek);

            EmanetRaporlariSorguKriteri cGelen = new EmanetRaporlariSorguKriteri();
            string strWhere = "";

            // The filters on V apply to all four offset reports. The offset-date filters below
            // refer to the alias TAHSILAT, so report 4 must join something under that name.
            if (pType.BolgeID > 0)
            {
                strWhere = strWhere + " AND " + " V.SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BolgeID);
            }
            if (pType.BslSicilKodu > 0)
            {
                strWhere = strWhere + " AND " + " V.SICILKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                strWhere = strWhere + " AND " + " V.SICILKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
            {
                strWhere = strWhere + " AND " + " V.TAHAKKUKTARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
            }
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
            {
                strWhere = strWhere + " AND " + " V.TAHAKKUKTARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
            }
            // The same Bsl/BtsMahsupTarihi inputs filter different columns. Report 4 uses
            // MAHSUPODEMETARIHI, which its subquery exposes. Reports 1 to 3 check
            // V_BVKTAHSILATMAKBUZDETAY through EXISTS and filter on its ODEMETARIHI. Renaming either
            // column requires changing both the query and this branch.
            if(pType.RaporTipi == 4)
            {
                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslMahsupTarihi))
                {
                    strWhere = strWhere + " AND " + " TAHSILAT.MAHSUPODEMETARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslMahsupTarihi);
                }
                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsMahsupTarihi))
                {
                    strWhere = strWhere + " AND " + " TAHSILAT.MAHSUPODEMETARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsMahsupTarihi);
                }
            }
            else
            {
                // Collected apart from strWhere, so the EXISTS subquery is added only when at
                // least one mahsup date is valid. With no dates, rows without any receipt detail
                // are kept.
                string strTahsilatWhere = "";
                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslMahsupTarihi))
                {
                    strTahsilatWhere = strTahsilatWhere + " AND " + " TAHSILAT.ODEMETARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslMahsupTarihi);
                }
                if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsMahsupTarihi))
                {
                    strTahsilatWhere = strTahsilatWhere + " AND " + " TAHSILAT.ODEMETARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsMahsupTarihi);
                }
                if (strTahsilatWhere.Length > 0)
                {
                    // Correlated on BVKTAHAKKUKDETAYID. A row passes if at least one receipt
                    // detail for it falls in the date range. Because this is EXISTS and not a
                    // join, several matching receipts do not duplicate the row or inflate the
                    // sums.
                    strWhere = strWhere + " AND EXISTS (SELECT 1 FROM V_BVKTAHSILATMAKBUZDETAY TAHSILAT WHERE TAHSILAT.BVKTAHAKKUKDETAYID = V.BVKTAHAKKUKDETAYID" + strTahsilatWhere + ")";
                }
            }
    
            string strSorgu = "";
            // Type 1: per sicil. MAHSUPSONUCTOPLAM sums EMANETTAHSILAT, with nulls counted as 0,
            // and KALAN is total minus that. For example, rows of 200 and 300 with EMANETTAHSILAT
            // 150 and null give TOPLAM 500, MAHSUPSONUCTOPLAM 150 and KALAN 350.
            if (pType.RaporTipi == 1)
            {
                strSorgu = @"SELECT V.SICILKODU EMANETSICILKODU,  V.SICILADI||' '||V.SICILSOYADI EMANETSICILADSOYAD, SUM(V.TOPLAM) TOPLAM,
                            SUM(NVL(V.EMANETTAHSILAT,0)) MAHSUPSONUCTOPLAM,SUM(V.TOPLAM) - SUM(NVL(V.EMANETTAHSILAT,0)) KALAN

                            FROM V_EMANETTAHAKKUK V  
   
                            WHERE V.BVKBEYANID>0 " + strWhere + @"

                            GROUP BY V.SICILKODU, V.SICILADI, V.SICILSOYADI 

                            ORDER BY V.SICILKODU";
            }
            // Type 2: the same sums, split further by tax name.
            if (pType.RaporTipi == 2)
            {
                strSorgu = @"SELECT V.SICILKODU EMANETSICILKODU,  V.SICILADI||' '||V.SICILSOYADI EMANETSICILADSOYAD,V.VERGIADI, SUM(V.TOPLAM) TOPLAM,
                            SUM(NVL(V.EMANETTAHSILAT,0)) MAHSUPSONUCTOPLAM,SUM(V.TOPLAM) - SUM(NVL(V.EMANETTAHSILAT,0)) KALAN

                            FROM V_EMANETTAHAKKUK V  
   
                            WHERE V.BVKBEYANID>0 " + strWhere + @"

                            GROUP BY V.SICILKODU , V.SICILADI,V.SICILSOYADI, V.VERGIADI

                            ORDER BY V.SICILKODU, V.VERGIADI";
            }
            // Type 3: also groups by tahakkuk date and BVKTAHAKKUKDETAYID, so each group holds the
            // rows of a single detail id.
            if (pType.RaporTipi == 3)
            {
                strSorgu = @"SELECT V.SICILKODU EMANETSICILKODU,  V.SICILADI||' '||V.SICILSOYADI EMANETSICILADSOYAD,V.VERGIADI,V.TAHAKKUKTARIHI, SUM(V.TOPLAM) TOPLAM,
                            SUM(NVL(V.EMANETTAHSILAT,0)) MAHSUPSONUCTOPLAM,SUM(V.TOPLAM) - SUM(NVL(V.EMANETTAHSILAT,0)) KALAN,V.BVKTAHAKKUKDETAYID

                            FROM V_EMANETTAHAKKUK V  
   
                            WHERE V.BVKBEYANID>0 " + strWhere + @"

                            GROUP BY V.SICILKODU , V.SICILADI,V.SICILSOYADI, V.VERGIADI,V.TAHAKKUKTARIHI,V.BVKTAHAKKUKDETAYID

                            ORDER BY V.SICILKODU, V.VERGIADI, V.TAHAKKUKTARIHI";
            }
            // Type 4: the TAHSILAT subquery links each detail through EMANETTAHSILATTAHSILAT to
            // its receipt details and the payer's sicil. A detail with no offset gets 'MAHSUP
            // BULUNMAMAKTADIR' and zero amounts. A detail with several offsets appears once per
            // offset. A mahsup date filter in the WHERE drops unmatched details, because their
            // MAHSUPODEMETARIHI is null.
            if (pType.RaporTipi == 4)
            {
                strSorgu = @"SELECT V.BVKTAHAKKUKDETAYID, V.SICILKODU EMANETSICILKODU,  V.SICILADI||' '||V.SICILSOYADI EMANETSICILADSOYAD, V.VERGIADI, V.TAHAKKUKTARIHI, V.TOPLAM, 
                            NVL(MAHSUPVERGIADI,'MAHSUP BULUNMAMAKTADIR') MAHSUPVERGIADI,MAHSUPODEMETARIHI, MAHSUPODEMENO,  NVL(MAHSUPTOPLAM,0) MAHSUPTOPLAM,
                            NVL(MAHSUPGECIKME,0) MAHSUPGECIKME, NVL(MAHSUPSONUCTOPLAM,0) MAHSUPSONUCTOPLAM, TAHSILAT.ADSOYAD MAHSUPEDILENSICILADSOYAD, 
                            TAHSILAT.KODU MAHSUPEDILENSICILKODU 

                            FROM V_EMANETTAHAKKUK V  
                            LEFT JOIN ( SELECT AA.BVKTAHAKKUKDETAYID, BB.VERGIADI AS MAHSUPVERGIADI, BB.ODEMETARIHI AS MAHSUPODEMETARIHI, 
                                        BB.ODEMENO AS MAHSUPODEMENO, BB.TOPLAM AS MAHSUPTOPLAM, BB.GECIKME AS MAHSUPGECIKME, BB.SONUCTOPLAM AS MAHSUPSONUCTOPLAM,
                                        CASE SS.MUKELLEFTIPI
                                        WHEN 1 THEN SS.ADI||' '|| SS.SOYADI
                                        ELSE SS.ADI
                                        END ADSOYAD, SS.KODU
                                        FROM EMANETTAHAKKUKTAHSILAT AA , V_BVKTAHSILATMAKBUZDETAY BB, BVKSICIL SS 
                                        WHERE AA.BVKTAHSILATMAKBUZDETAYID = BB.BVKTAHSILATMAKBUZDETAYID
                                        AND SS.ID=BB.BVKSICILID ) TAHSILAT  ON TAHSILAT.BVKTAHAKKUKDETAYID =V.BVKTAHAKKUKDETAYID           
   
                            WHERE V.BVKBEYANID>0 " + strWhere + @"

                            ORDER BY V.SICILKODU, V.VERGIADI, V.TAHAKKUKTARIHI, TAHSILAT.KODU, MAHSUPODEMENO";
            }
            // Stored as MAHSUPDURUMULISTESI.
            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSorgu);
            dt.TableName = "MAHSUPDURUMULISTESI";
            cGelen.Data.Tables.Add(dt);

            return cGelen;
        }

        /// <summary>
        /// Turns a comma-separated string into a comma-separated list of integers for SQL IN
        /// clauses. It splits on commas and trims each piece. Only pieces that parse as a long
        /// under the invariant culture are written back, again in invariant form. For example, "
        /// 12,abc, -3 ,," gives "12,-3", and an input with no valid number gives an empty string.
        /// </summary>
        private static string SayiListesi(string pListe)
        {
            List<string> lstSayilar = new List<string>();
            foreach (string strParca in pListe.Split(','))
            {
                long lngSayi;
                // NumberStyles.Integer accepts an optional leading sign and surrounding
                // whitespace, but no thousands separators or decimals, so "1,000" would already
                // have been split and "2.5" is dropped.
                if (long.TryParse(strParca.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out lngSayi))
                {
                    lstSayilar.Add(lngSayi.ToString(CultureInfo.InvariantCulture));
                }
            }
            // Order is kept and duplicates are not removed. For example, "5,5" stays "5,5".
            return string.Join(",", lstSayilar);
        }
    }
}
