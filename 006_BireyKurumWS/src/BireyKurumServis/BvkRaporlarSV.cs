/*
 * Serves report tables and lookup lists for registry holders, declarations, accruals, collections,
 * SMS records, limitation reviews and declaration change logs, mostly by building Oracle SQL text
 * and running it through VtIslem. Most public methods first pass the request's control field to
 * ServisIstekIslemCI.IstekKontrol, then either delegate to BvkRaporlarCI or assemble a query whose
 * optional filters are appended only when a number is above zero, a date passes KentIsDate or a
 * list string is non-empty. Single values are formatted with SqlVtIslem.SqlKolonEkle, while
 * comma-separated ID lists pass through SayiListesi before they go into IN clauses. Results return
 * as a DataTable or are added under fixed table names to the Data set of a fresh response object,
 * and the methods named SabitYukleme fill lookup lists for the matching screens. Two methods
 * reshape rows in C# after the query: the file-number gap scan and the budget-code pivot by due
 * year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CRapor;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using BireyKurum.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CLib;

namespace BireyKurum.WS.BireyKurumServis
{
    /// <summary>
    /// Implements IBvkRaporlarSV and declares no fields, so each call builds its own query and its
    /// own response object and no state is shared between calls.
    /// </summary>
    public class BvkRaporlarSV: IBvkRaporlarSV 
    {
        /// <summary>
        /// Rebuilds a comma-separated list so that only whole numbers reach the IN clauses that use
        /// it. Each part is trimmed, stripped of surrounding single quotes, parsed as a long and
        /// written back in invariant culture, and parts that do not parse are dropped. For example
        /// "'3', 7 ,x,12" becomes "3,7,12". A null or empty input returns an empty string, and so
        /// does an input in which no part parses.
        /// </summary>
        private static string SayiListesi(string liste)
        {
            if (string.IsNullOrEmpty(liste))
                return "";
            List<string> sayilar = new List<string>();
            foreach (string parca in liste.Split(','))
            {
                // Trimming, removing quotes and trimming again accepts both plain entries and
                // quoted ones with inner spaces: "' 5 '" first becomes "' 5 '", then " 5 ", then
                // "5".
                string deger = parca.Trim().Trim('\'').Trim();
                long sayi;
                if (long.TryParse(deger, out sayi))
                    sayilar.Add(sayi.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", sayilar);
        }

        /// <summary>
        /// The report entry points from here down to SicilAraligi are thin: each checks the request
        /// through IstekKontrol and hands the whole criteria object to the same-named BvkRaporlarCI
        /// method, which builds and returns the table.
        /// </summary>
        public DataTable TahakkukListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahakkukListesi(kriter);
        }

        public DataTable TahakkukIptalListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahakkukIptalListesi(kriter);
        }

        public DataTable TahakkukTahsilatBakiyeListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahakkukTahsilatBakiyeListesi(kriter);
        }

        public DataTable TahakkukTahsilatBakiyeGecikmeListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahakkukTahsilatBakiyeGecikmeListesi(kriter);
        }

        public DataTable TahakkukaBagliTahsilatListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahakkukaBagliTahsilatListesi(kriter);
        }

        public DataTable SicilThkTahsBakListesi(SicilThkTahsBakType kriter)
        {
            // This criteria type carries its control field as ServisKontrol rather than Istek, so
            // the check reads that property instead.
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            return BvkRaporlarCI.SicilThkTahsBakListesi(kriter);
        }
        public DataTable TahsilatListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahsilatListesi(kriter);
        }
        public DataTable TahsilatIadeListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahsilatIadeListesi(kriter);
        }

        public DataTable TahakkukBorcListesi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.TahakkukBorcListesi(kriter);
        }
        public DataTable SicilAraligi(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.SicilAraligi(kriter);
        }
        /// <summary>
        /// Returns the highest DOSYANO stored in BVKSICILDOSYANO for a section type, in a new
        /// object whose MaxDosyaNo is the only value it sets. Section type 5 also numbers files per
        /// declaration type, so for that type alone the BEYANTIPI condition is added. No region
        /// condition is applied, so the maximum spans all regions. DosyaNoListesi calls this to
        /// find where its scan ends when no end number is given.
        /// </summary>
        public DosyaNoListesiType MaksDosyaNo(DosyaNoListesiType pType)
        {
            DosyaNoListesiType Param = new DosyaNoListesiType();
            string strSQL = @"SELECT MAX(DOSYANO) 
                            FROM BVKSICILDOSYANO  ";

            if (pType.BolumTipi != 5)
            {
                strSQL += "WHERE BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);
            }
            else
            {
                strSQL += "WHERE BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi) + " AND BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
            }

            Param.MaxDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSQL));
            return Param;
        }
        /// <summary>
        /// Produces a text report of file numbers for one region and section type. RaporTipi 1
        /// lists only runs of numbers no holder has, 2 lists only assigned files with their holder,
        /// and 3 lists both, as the branches below test. The stored numbers are read in ascending
        /// order. One pass then walks every candidate number from the start bound up to the end
        /// bound, moving a cursor forward through the sorted rows, and the lines go into a
        /// one-column BILGI table named DOSYA inside a fresh response.
        /// </summary>
        public DosyaNoListesiType DosyaNoListesi(DosyaNoListesiType pType)
        {
            DosyaNoListesiType Param = new DosyaNoListesiType();

            DosyaNoListesiType Param2 = new DosyaNoListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string strSQL = "";

            // The LEFT JOIN keeps file numbers whose BVKSICILID finds no registry row, so those
            // numbers still count as used in the scan; their code, name and ID columns come back
            // empty.
            strSQL = @"SELECT D.DOSYANO,S.KODU,S.ADI||' ' ||S.SOYADI ADSOYAD,S.TCKIMLIKNO 
                        FROM BVKSICILDOSYANO D
                        LEFT JOIN BVKSICIL S ON S.ID=D.BVKSICILID
                        WHERE D.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            // Each bound is added only when above zero, so a zero start or end leaves that side
            // open. The same zero tests later decide where the scan starts and where it stops.
            if (pType.BslDosyaNo > 0)
                strSQL = strSQL + " AND D.DOSYANO>= " + SqlVtIslem.SqlKolonEkle(pType.BslDosyaNo);
            if (pType.BtsDosyaNo > 0)
                strSQL = strSQL + " AND D.DOSYANO<= " + SqlVtIslem.SqlKolonEkle(pType.BtsDosyaNo);

            strSQL += " AND D.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);

            // As in MaksDosyaNo, section type 5 is narrowed by declaration type as well, so the
            // listed rows and the computed maximum use the same section and declaration scope;
            // only the list is limited to the region.
            if (pType.BolumTipi == 5)
                strSQL += " AND D.BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);



            // The ascending order is required. The scan below only moves its cursor forward and
            // compares the cursor's row with the current candidate number, so it depends on rows
            // arriving in increasing DOSYANO order.
            strSQL += " ORDER BY D.DOSYANO ";


           DataTable dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "DOSYANOLISTESI";

    
            // The maximum comes from MaksDosyaNo, which covers every region. Without an end number
            // the scan therefore runs to the highest number used anywhere in this section type,
            // and a region whose own numbers stop earlier receives a trailing line.
            Param2 = MaksDosyaNo(pType);
            // enBsl is the exclusive upper limit of candidate numbers, DosyaListeIndeksi is the
            // cursor into dtData, a is the candidate under test and b is the last number found
            // assigned.
            long enBsl = 0;
            long DosyaListeIndeksi = 0;
            int a = 0;
            int b = 0;

            // a starts at the start bound, narrowed to int by KentInt, so the scan counters are
            // ints while the bounds themselves are longs.
            if (pType.BslDosyaNo > 0)
                a = ObjeDonustur.KentInt(pType.BslDosyaNo);
            // enBsl is one past the last number to examine. With an end bound of 10 it is 11; with
            // no end bound and a maximum of 7 it is 8.
            if (pType.BtsDosyaNo > 0)
                enBsl = pType.BtsDosyaNo + 1;
            else
                enBsl = Param2.MaxDosyaNo + 1;



            // The output table has a single string column; every line, whether a gap message or a
            // file description, becomes one row of it.
            DataTable dt = new DataTable();
            dt.Columns.Add("BILGI", typeof(string));
            // Starting b one below the start number means the start number itself can be reported
            // as a gap. With no start number b is 0, so a gap can be reported from 1
            // onwards. Worked example: start 0, stored numbers 3, 4 and 7, maximum 7, so enBsl is
            // 8. At a=3 the first row matches and a-b is 3, giving "1 İLE 2". At a=4 a-b is 1, so
            // there is no gap. At a=7 a-b is 3, giving "5 İLE 6". At the final step a is 7, so a-b
            // is 0 and no trailing line is added.
            b = a > 0 ? a - 1 : a;
            // NewRow only creates a detached row with the table's schema. Rows never passed to
            // Rows.Add, such as this one and the one made at the top of each pass, never appear in
            // the output.
            DataRow dr = dt.NewRow();
            // Each pass tests one candidate number a. While the cursor still has rows, the inner
            // loop consumes every row equal to a, so duplicate stored numbers are each listed; the
            // second of a pair sees a-b equal to 0 and reports no gap.
            for (; a < enBsl; a++)
            {
                dr = dt.NewRow();
                if (DosyaListeIndeksi < dtData.Rows.Count)

                {


                    // A mismatch leaves the cursor where it is, so the same row is compared again
                    // with the next candidate. This is how the numbers between two stored values
                    // are passed over and counted as unassigned.
                    while (DosyaListeIndeksi < dtData.Rows.Count && ObjeDonustur.KentLong(dtData.Rows[ObjeDonustur.KentInt(DosyaListeIndeksi)]["DOSYANO"]) == a)
                    {
                        // a-b above 1 means at least one number between the previous assigned
                        // number and a has no row. Example: b is 4 and a is 7, so 5 and 6 are
                        // missing and the range line is written.
                        if (a - b > 1)
                        {
                            if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                            {
                                // A single missing number, where a-b is exactly 2, gets the
                                // single-file wording instead of a range. Example: b is 4 and a is
                                // 6, so the line names file 5 alone.
                                if (a - b == 2)
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(a - 1) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                    dt.Rows.Add(dr);
                                }
                                else
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(b + 1) + " İLE " +
                                        ObjeDonustur.KentString(a - 1) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                    dt.Rows.Add(dr);
                                }
                            }
                            // b moves to a here even when RaporTipi 2 suppresses gap lines, so the
                            // same gap is never reported twice; the assignment after the row is
                            // handled sets the same value again.
                            b = a;
                            dr = dt.NewRow();
                        }

                        dr = dt.NewRow();
                        // Assigned files are written only for RaporTipi 2 and 3. For type 1 the
                        // row is still consumed and b still advances, so gap detection behaves the
                        // same in every report type.
                        if (pType.RaporTipi == 2 || pType.RaporTipi == 3)
                        {
                            // The columns are read by the names produced by the SELECT, including
                            // the ADSOYAD alias, so renaming them in the query would break these
                            // lookups.
                            dr["BILGI"] = "DOSYA NO:" + ObjeDonustur.KentString(dtData.Rows[ObjeDonustur.KentInt(DosyaListeIndeksi)]["DOSYANO"]) +
                           "          SİCİL KODU:" + ObjeDonustur.KentString(dtData.Rows[ObjeDonustur.KentInt(DosyaListeIndeksi)]["KODU"]) +
                           "          TC KİMLİK NO:" + ObjeDonustur.KentString(dtData.Rows[ObjeDonustur.KentInt(DosyaListeIndeksi)]["TCKIMLIKNO"]) +
                            "          ADI SOYADI:" + ObjeDonustur.KentString(dtData.Rows[ObjeDonustur.KentInt(DosyaListeIndeksi)]["ADSOYAD"]);

                            dt.Rows.Add(dr);
                        }
                        // Advancing the cursor lets the while loop test the next row against the
                        // same a, which picks up duplicates, and setting b to a marks a as the
                        // latest assigned number.
                        DosyaListeIndeksi = DosyaListeIndeksi + 1;
                        b = a;
                    }
                }

                // The last candidate, where a equals enBsl-1, also closes the report: if numbers
                // after the last assigned one remain, a trailing line covers them. Example with no
                // end bound: region numbers 3 and 4 with an overall maximum of 7, so at a=7 b is 4
                // and the line says nothing has been assigned after file 4.
                if (a + 1 == enBsl)
                {
                    dr = dt.NewRow();
                    if (a - b > 0)
                    {
                        if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                        {
                            // Here the trailing gap is measured with a itself as the last examined
                            // number. The ranges printed in this block therefore run from b+1 to a,
                            // not to a-1 as in the middle of the scan.
                            if (a - b == 1)
                            {
                                // With no end bound the trailing line names the last assigned
                                // number b rather than a range, in both branches. With an end
                                // bound the range is printed, for example an end of 10 with 7 as
                                // the last assigned number gives 8 İLE 10.
                                if (pType.BtsDosyaNo == 0)
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(b) + " NOLU DOSYADAN SONRA HER HANGİ BİR SİCİLE DOSYA NO ATANMAMIŞ";
                                    dt.Rows.Add(dr);
                                }
                                else
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(a) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                    dt.Rows.Add(dr);
                                }
                            }
                            else
                            {
                                if (pType.BtsDosyaNo == 0)
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(b) + " NOLU DOSYADAN SONRA HER HANGİ BİR SİCİLE DOSYA NO ATANMAMIŞ";
                                    dt.Rows.Add(dr);
                                }
                                else
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(b + 1) + " İLE " +
                                        ObjeDonustur.KentString(a) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                        // b is moved to a once the trailing line has been written; no further pass
                        // follows, because this block only runs on the final candidate.
                        b = a;

                    }
                }
            }







            // A new response object is created here and only the DOSYA table is added to it, so
            // nothing set on the earlier Param reaches the caller.
            Param = new DosyaNoListesiType();
            dt.TableName = "DOSYA";
            Param.Data.Tables.Add(dt);
            return Param;

        }
        /// <summary>
        /// Prepares the file-number screen. It fills the region list and, with the same query as
        /// MaksDosyaNo, the highest file number for the requested section type, narrowed by
        /// declaration type for section 5.
        /// </summary>
        public DosyaNoListesiType DosyaNoListesiSabitYukleme(DosyaNoListesiType pType)
        {
            DosyaNoListesiType Param = new DosyaNoListesiType();


            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtBolgeCI dy2 = new SbtBolgeCI();
            Param.BolgeListe = dy2.Liste(1, 0, "");
            string strSQL = @"SELECT MAX(DOSYANO) 
                            FROM BVKSICILDOSYANO ";

            if (pType.BolumTipi != 5)
            {
                strSQL += "WHERE BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);
            }
            else
            {
                strSQL += "WHERE BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi) + " AND BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
            }

            Param.MaxDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSQL));
            return Param;

        }

        /// <summary>
        /// The registry list is served by BvkRaporlarCI.SicilListe after the request check.
        /// </summary>
        public DataTable SicilListesi(BvkSicilSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkRaporlarCI.SicilListe(kriter);
        }


        /// <summary>
        /// Reads one registry record through BvkSicilCI.OkuKey using only ParamType.Sicil.Kodu,
        /// calls SetDegisenlerBosalt on it and returns it inside a new BvkSicilType.
        /// ParamType.Sicil must not be null, because its Kodu is read directly.
        /// </summary>
        public BvkSicilType SicilOkuKey(BvkSicilType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            BvkSicilType sType = new BvkSicilType();


            BvkSicilCI si = new BvkSicilCI();
            sType.Sicil = si.OkuKey(ParamType.Sicil.Kodu);
            sType.Sicil.SetDegisenlerBosalt();
            return sType;
        }
        /// <summary>
        /// Reads a tax item by ParamType.VergiKalemi.Kodu and returns the item itself rather than
        /// the wrapper type; the temporary SbtVergiKalemiType only holds it between the read and
        /// the return.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            SbtVergiKalemiType sType = new SbtVergiKalemiType();

            SbtVergiKalemiCI si = new SbtVergiKalemiCI();
            sType.VergiKalemi = si.OkuKey(ParamType.VergiKalemi.Kodu);
        
            return sType.VergiKalemi;
        }
       
        /// <summary>
        /// Lists collections on tax items flagged SGKGONDERILIR=1, one row per holder, tax item,
        /// declaration, payment date and declaration order, with SONUCTOPLAM summed per group.
        /// Region, registry code range and payment date range are optional filters. The
        /// declaration's closed state and closing date come from the database functions named in
        /// the SELECT, a text version of the state is added in C#, and the table is returned as
        /// SGKLISTESI.
        /// </summary>
        public SgkListesiType SgkListesi(SgkListesiType gType)
        {
            SgkListesiType Param = new SgkListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            string strSQL = "";

            // The WHERE test on VK.SGKGONDERILIR makes the LEFT JOIN to SBTVERGIKALEMI act as an
            // inner join: a row with no matching tax item has a null flag and is dropped.
            strSQL = @"SELECT TMD.SICILKODU,TMD.SICILADI||' '||TMD.SICILSOYADI ADISOYADI,TMD.SICILTCKIMLIKNO TC, TMD.VERGIKODU ,S.DUZADRES,
                    TMD.VERGIADI,FN_BVKBEYANKAPANMISMI(TMD.BVKBEYANID) DURUM,FN_BVKBEYANKAPANISTARIHI(TMD.BVKBEYANID) TERKTARIHI,
                    TMD.ODEMETARIHI,SUM(TMD.SONUCTOPLAM) TAHSILAT,B.BEYANSIRA
                    FROM V_BVKTAHSILATMAKBUZDETAY TMD
                    LEFT JOIN SBTVERGIKALEMI VK ON TMD.SBTVERGIKALEMIID =VK.ID
                    LEFT JOIN BVKSICIL S ON TMD.BVKSICILID =S.ID
                    LEFT JOIN BVKBEYAN B ON TMD.BVKBEYANID=B.ID
                    WHERE VK.SGKGONDERILIR=1 ";

            if (gType.BolgeId > 0)
            {
                strSQL = strSQL + " AND TMD.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(gType.BolgeId);

            }
            if (gType.BslSicilKodu > 0)
            {
                strSQL = strSQL + " AND TMD.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);

            }
            if (gType.BtsSicilKodu > 0)
            {
                strSQL = strSQL + " AND TMD.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);

            }
            if (ObjeDonustur.KentIsDate(gType.BslTarih))
            {
                strSQL = strSQL + " AND TMD.ODEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTarih);

            }
            if (ObjeDonustur.KentIsDate(gType.BtsTarih))
            {
                strSQL = strSQL + " AND TMD.ODEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTarih);

            }
            // Every non-aggregated column of the SELECT appears in this list, including
            // TMD.BVKBEYANID that the two functions read, so a column added to the SELECT must be
            // added here as well.
            strSQL += @" GROUP BY TMD.SICILKODU,TMD.SICILADI,TMD.SICILSOYADI ,TMD.SICILTCKIMLIKNO,TMD.VERGIKODU ,S.DUZADRES,
                    TMD.VERGIADI,TMD.BVKBEYANID,TMD.ODEMETARIHI,B.BEYANSIRA
                    ORDER BY TMD.ODEMETARIHI,TMD.SICILKODU";




            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            // DURUMYAZIYLA is added after loading, so it is an ordinary writable column filled row
            // by row: a DURUM of 0 becomes Aktif and any other value becomes Pasif.
            dtData.Columns.Add("DURUMYAZIYLA", typeof(String));
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                if (ObjeDonustur.KentInt(dtData.Rows[i]["DURUM"]) == 0)
                    dtData.Rows[i]["DURUMYAZIYLA"] = "Aktif";
                else
                    dtData.Rows[i]["DURUMYAZIYLA"] = "Pasif";


            }

            dtData.TableName = "SGKLISTESI";
            Param.Data.Tables.Add(dtData);




            return Param;
        }


        /// <summary>
        /// Fills only the region list for the SGK report screen.
        /// </summary>
        public SgkListesiType SabitYuklemeSgk(SgkListesiType gType)
        {
            SgkListesiType Param = new SgkListesiType();


            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            SbtBolgeCI dy2 = new SbtBolgeCI();
            Param.BolgeListe = dy2.Liste(1, 0, "");
            return Param;

        }

        /// <summary>
        /// Builds a budget-code table of amounts collected on accruals due up to BtsTarih in one
        /// region, spread over due-year columns. FN_BVKTAHSILATTOPLAMIEX gives each accrual
        /// detail's collections up to the end date; the C# loop then folds the details into one row
        /// per BUTCEKODU, and a final pass rewrites the leading account segment of 120 and 127
        /// codes by comparing each row's due date with BtsTarih. The table is returned as RAPOR.
        /// </summary>
        public FaaliyetRaporuType FaaliyetRaporu(FaaliyetRaporuType gType)
        {
            FaaliyetRaporuType Param = new FaaliyetRaporuType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            // The end date is converted to text for the function argument, while the VADETARIHI
            // condition receives the original value; both pass through SqlKolonEkle.
            string tarih = ObjeDonustur.KentDateString(gType.BtsTarih);
            
         


            string strSQL = "";

            // The function receives a fixed early start date and the end date, so TOPLAM is the
            // amount collected on that detail between the two; its last argument is passed as 0.
            strSQL = @"SELECT TD.BUTCEKODU,TD.BUTCEADI,TD.VADETARIHI, 
                            FN_BVKTAHSILATTOPLAMIEX(TD.BVKTAHAKKUKDETAYID,'01.01.1980'," + SqlVtIslem.SqlKolonEkle(tarih) + @",0) TOPLAM
                   FROM V_BVKTAHAKKUKDETAY TD
                   WHERE TD.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(gType.BolgeId) + @"
                   AND TD.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTarih);
            // The registry code bounds are converted with KentLong before the zero test, so a
            // value that converts to 0 leaves that side open.
            if (ObjeDonustur.KentLong(gType.BslSicilKodu) > 0)
            {

                strSQL = strSQL + " AND TD.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);

            }
            if (ObjeDonustur.KentLong(gType.BtsSicilKodu) > 0)
            {
                strSQL = strSQL + " AND TD.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);

            }


            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            // The column names are fixed: one per year from 2006 to 2019, 2005ONCESI for earlier
            // years and 2020SONRASI for 2020 and later. The year bucketing below must produce
            // exactly these names, because assigning to an unknown column of a DataRow throws.
            DataTable dt = new DataTable();
            dt.TableName = "RAPOR";
            dt.Columns.Add("BUTCEADI", typeof(String));
            dt.Columns.Add("BUTCEKODU", typeof(String));
            dt.Columns.Add("VADETARIHI", typeof(DateTime));
            dt.Columns.Add("2005ONCESI", typeof(Decimal));
            dt.Columns.Add("2006", typeof(Decimal));
            dt.Columns.Add("2007", typeof(Decimal));
            dt.Columns.Add("2008", typeof(Decimal));
            dt.Columns.Add("2009", typeof(Decimal));
            dt.Columns.Add("2010", typeof(Decimal));
            dt.Columns.Add("2011", typeof(Decimal));
            dt.Columns.Add("2012", typeof(Decimal));
            dt.Columns.Add("2013", typeof(Decimal));
            dt.Columns.Add("2014", typeof(Decimal));
            dt.Columns.Add("2015", typeof(Decimal));
            dt.Columns.Add("2016", typeof(Decimal));
            dt.Columns.Add("2017", typeof(Decimal));
            dt.Columns.Add("2018", typeof(Decimal));
            dt.Columns.Add("2019", typeof(Decimal));
            dt.Columns.Add("2020SONRASI", typeof(Decimal));
         
            // For each detail row the inner loop looks for a row already holding the same
            // BUTCEKODU. A match adds the amount into the due-year column; no match appends a new
            // row, so budget codes keep the order in which they were first seen.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                int bulunan = 0;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    
                    if (ObjeDonustur.KentString(dtData.Rows[i]["BUTCEKODU"]) == ObjeDonustur.KentString(dt.Rows[j]["BUTCEKODU"]))
                    {
                        bulunan = 1;
                       
                        // The year is taken as the third '/'-separated part of KentDateString's
                        // output, so this relies on that text putting the year last. Example: a
                        // due year of 2012 lands in column 2012, one of 2004 in 2005ONCESI and one
                        // of 2023 in 2020SONRASI.
                        string sGun = ObjeDonustur.KentDateString(dtData.Rows[i]["VADETARIHI"]);
                        string[] bGun = sGun.Split('/');
                        int ys = ObjeDonustur.KentInt(bGun[2]);
                        string kolon = "";
                        if (ys >= 2020)
                            kolon = "2020SONRASI";
                        else if (ys >= 2006)
                            kolon =ObjeDonustur.KentString(ys);
                        else
                            kolon = "2005ONCESI";
                        // If the cell already holds a value above zero the incoming amount is
                        // added to it; otherwise the incoming total replaces the cell, which
                        // covers a cell that has not been set yet.
                        if (ObjeDonustur.KentDecimal(dt.Rows[j][kolon]) > 0)
                        {
                            decimal deger = ObjeDonustur.KentDecimal(dt.Rows[j][kolon]);
                            deger = deger + ObjeDonustur.KentDecimal(dtData.Rows[i]["TOPLAM"]);
                            dt.Rows[j][kolon] = deger;

                        }
                        else
                        {
                            decimal deger = ObjeDonustur.KentDecimal(dtData.Rows[i]["TOPLAM"]);
                            dt.Rows[j][kolon] = deger;

                        }
                        // Budget codes are unique within dt, so the search stops at the first
                        // match.
                        break;
                    }
                }
                // A new row takes the name, code and due date of the first detail seen for that
                // budget code. Later details only add amounts, so the row's VADETARIHI, which the
                // next pass uses again, is the first detail's due date.
                if (bulunan == 0)
                {
                    DataRow dr = dt.NewRow();
                    string sGun = ObjeDonustur.KentDateString(dtData.Rows[i]["VADETARIHI"]);
                    string[] bGun = sGun.Split('/');
                    int ys = ObjeDonustur.KentInt(bGun[2]);
                    string kolon = "";
                    if (ys >= 2020)
                        kolon = "2020SONRASI";
                    else if (ys >= 2006)
                        kolon = ObjeDonustur.KentString(ys);
                    else
                        kolon = "2005ONCESI";

                    dr[kolon] = dtData.Rows[i]["TOPLAM"];
                    dr["BUTCEADI"] = dtData.Rows[i]["BUTCEADI"];
                    dr["BUTCEKODU"] = dtData.Rows[i]["BUTCEKODU"];
                    dr["VADETARIHI"] = dtData.Rows[i]["VADETARIHI"];
                                        
                    dt.Rows.Add(dr);
                }

            }

            // Reclassifies account codes whose first dot-separated segment has three characters.
            // 120 becomes 220 when the due year is after the end year, stays 120 when in the same
            // year and on or after the end date, and becomes 121 when before the end date; 127
            // follows the same rule with 227, 127 and 121. Example with an end date on the last
            // day of 2020: 120.01 due in 2021 becomes 220.01, and 120.01 due earlier in 2020
            // becomes 121.01.
            for (int i = 0; i < dt.Rows.Count; i++)
            {


                string sGun = ObjeDonustur.KentDateString(dt.Rows[i]["VADETARIHI"]);
                string[] bGun = sGun.Split('/');
                int ys = ObjeDonustur.KentInt(bGun[2]);

                string sGun2 = ObjeDonustur.KentDateString(gType.BtsTarih);
                string[] bGun2 = sGun2.Split('/');
                string hesap = ObjeDonustur.KentString(dt.Rows[i]["BUTCEKODU"]);
                string[] AyrilikAlani = hesap.Split('.');
                if (AyrilikAlani[0].Length == 3)
                {
                    if (AyrilikAlani[0] == "120")
                    {
                        if (ys > ObjeDonustur.KentInt(bGun2[2]))
                        {
                            AyrilikAlani[0] = "220";
                        }
                        else if (ys == ObjeDonustur.KentInt(bGun2[2]) && ObjeDonustur.KentDate(sGun) >= ObjeDonustur.KentDate(sGun2))
                        {
                            AyrilikAlani[0] = "120";
                        }
                        else if (ObjeDonustur.KentDate(sGun) < ObjeDonustur.KentDate(sGun2))
                        {
                            AyrilikAlani[0] = "121";
                        }

                    }
                    // This test runs after the 120 block, but none of that block's outcomes is
                    // 127, so a code is changed by at most one of the two blocks.
                    if (AyrilikAlani[0] == "127")
                    {
                        if (ys > ObjeDonustur.KentInt(bGun2[2]))
                        {
                            AyrilikAlani[0] = "227";
                        }
                        else if (ys == ObjeDonustur.KentInt(bGun2[2]) &&  ObjeDonustur.KentDate(sGun) >= ObjeDonustur.KentDate(sGun2))
                        {
                            AyrilikAlani[0] = "127";
                        }
                        else if (ObjeDonustur.KentDate(sGun) < ObjeDonustur.KentDate(sGun2))
                        {
                            AyrilikAlani[0] = "121";
                        }

                    }

                }
                // The segments are joined back with dots, so codes whose first segment is not 120
                // or 127, or is not three characters long, are written back unchanged.
                hesap = "";
                for (int j = 0; j < AyrilikAlani.Length; j++)
                {
                    if (j != 0)
                    {
                        hesap = hesap + ".";
                    }
                    hesap = hesap + AyrilikAlani[j];
                }
                dt.Rows[i]["BUTCEKODU"] = hesap;
            }
            Param.Data.Tables.Add(dt);
            return Param;

        }
        /// <summary>
        /// Loads the lookups for the activity report screen: regions, registry groups, the MAHALLE
        /// and CSBM lists from V_NUMBAGIMSIZ, banks and cash desks. The tables are added to Data as
        /// MAHALLE, CSBM, BANKALAR and VEZNELER.
        /// </summary>
        public FaaliyetRaporuType SabitYuklemeFaaliyet(FaaliyetRaporuType gType)
        {
            FaaliyetRaporuType Param = new FaaliyetRaporuType();


            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            Param.BolgeListe = new SbtBolgeCI().Liste(1, 0, "");
            Param.SicilGrubuListesi = new SbtSicilGrupCI().Liste(1, 0, "");


            // DISTINCT over name and ID keeps one row per pair, which also removes any duplicates
            // the LEFT JOIN to NUMGENELPARAMETRE could add, since that join contributes no
            // selected column.
            string strSql = "SELECT DISTINCT(NB.MAHALLEADI) ADI,NB.MAHALLEID ID FROM V_NUMBAGIMSIZ NB LEFT JOIN NUMGENELPARAMETRE NP ON NP.NUMILID=NB.ILID ORDER BY NB.MAHALLEADI";

            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "MAHALLE";
            Param.Data.Tables.Add(dt);

            // Each CSBM row also carries MAHALLEID, so its rows can be matched to the MAHALLE list
            // by ID.
            strSql = "SELECT DISTINCT(NB.CSBMADI||' '||NB.CSBMTIPADI)  ADI,NB.CSBMID ID, NB.MAHALLEID  FROM V_NUMBAGIMSIZ NB LEFT JOIN NUMGENELPARAMETRE NP ON NP.NUMILID=NB.ILID ORDER BY NB.CSBMADI||' '||NB.CSBMTIPADI";

            dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "CSBM";
            Param.Data.Tables.Add(dt);

            // The bank table comes from SbtBankaCI.ListeTable(1) and is renamed BANKALAR before it
            // is added.
            DataTable dt2 = new SabitTanitimlar.WS.CIslem.SbtBankaCI().ListeTable(1);

            dt2.TableName = "BANKALAR";

            // Only cash desks with both ID and KODU above zero are listed, ordered by code.
            DataTable dt3 = VtIslem.ExecuteReader("Select * FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ORDER BY KODU");
            dt3.TableName = "VEZNELER";
            Param.Data.Tables.Add(dt2);
            Param.Data.Tables.Add(dt3);

            return Param;

        }


        /// <summary>
        /// Counts distinct registry codes among non-cancelled collection receipt details that match
        /// the criteria. The filter text kriterler is built once and inserted into the CTE of
        /// whichever query RaporTipi selects, 1, 2 or 4. The three CTEs group by different columns,
        /// but grouping and the LEFT JOIN drop no rows, so each yields the number of distinct
        /// BVKSICILKODU values among the matching rows.
        /// </summary>
        public Int64 SicilAdet(TahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            // Every filter begins with AND so it can follow the fixed IPTALDURUMU=0 condition, and
            // each refers to the view through its alias V.
            string kriterler = "";

            if (kriter.BslSicilKodu > 0)
            {
                kriterler = kriterler + " AND V.BVKSICILKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            }
            if (kriter.BtsSicilKodu > 0)
            {
                kriterler = kriterler + " AND V.BVKSICILKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);

            }

            if (kriter.BolgeId > 0)
            {
                kriterler = kriterler + " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);

            }

            if (kriter.SicilGrubuId > 0)
            {
                kriterler = kriterler + " AND V.SBTSICILGRUPID = " + SqlVtIslem.SqlKolonEkle(kriter.SicilGrubuId);

            }

            if (kriter.BslVergiKalemi > 0)
            {
                kriterler = kriterler + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemi);
            }

            if (kriter.BtsVergiKalemi > 0)
            {
                kriterler = kriterler + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {
                kriterler = kriterler + " AND V.ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            }
            if (ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                kriterler = kriterler + " AND V.ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);

            }
            // The bank filter is applied only together with a payment-method list; a BankaId given
            // without OdemeSekli is ignored.
            if (kriter.OdemeSekli.Length > 0)
            {
                // OdemeSekli goes through KentString and then SayiListesi, so only its numeric
                // parts reach the IN list: "1,'6'" gives IN(1,6).
                kriterler = kriterler + " AND V.ODEMESEKLI IN(" + SayiListesi(ObjeDonustur.KentString(kriter.OdemeSekli)) + ")";
                if (kriter.BankaId > 0)
                {
                    kriterler = kriterler + " AND V.SBTBANKAID = " + SqlVtIslem.SqlKolonEkle(kriter.BankaId);

                }

            }
            if (kriter.VergiGrubu.Length > 0)

                kriterler = kriterler + " AND V.SBTVERGIGRUBUID IN  (" + SayiListesi(kriter.VergiGrubu) + ")";

            if (kriter.BolumTipi.Length > 0)

                kriterler = kriterler + " AND V.BOLUMTIPI IN  (" + SayiListesi(kriter.BolumTipi) + ")";

            if (kriter.BeyanTipi.Length > 0)

                kriterler = kriterler + " AND V.BEYANTIPI IN  (" + SayiListesi(kriter.BeyanTipi) + ")";


            string strSQL = "";
            if (kriter.RaporTipi == 1)
            {
                // RaporTipi 1 groups per receipt, by date, number and description. The name is
                // taken from the receipt when SICILID is 1 and from the registry fields otherwise.
                strSQL = @"WITH TAHSILAT AS ( 
                            SELECT V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.ODEMETARIHI, V.ACIKLAMA,V.MAKBUZNO,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI
                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI 
                            END ADISOYADI,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,
                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            WHERE V.IPTALDURUMU=0  " + kriterler + @"
                            GROUP BY V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.ODEMETARIHI, V.MAKBUZNO,V.ACIKLAMA,SICILADI,SICILSOYADI,BVKSICILADI,BVKSICILSOYADI,V.SBTBOLGEID
                            ) 

                          SELECT COUNT(DISTINCT T.BVKSICILKODU) SICILSAYISI     
                          FROM TAHSILAT T";

            }
            else if (kriter.RaporTipi == 2)
            {
                // RaporTipi 2 groups per tax code and picks the ID number the same way: from the
                // receipt when SICILID is 1 and from BVKSICIL otherwise.
                strSQL = @"WITH TAHSILAT 
                         AS ( 
                            SELECT V.BVKSICILKODU, V.VERGIKODU,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI
                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI 
                            END ADISOYADI,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO
                            ELSE S.TCKIMLIKNO 
                            END TCKIMLIKNO,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,
                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            LEFT JOIN BVKSICIL S ON S.ID=V.SICILID
                            WHERE V.IPTALDURUMU=0 " + kriterler + @"
                            GROUP BY V.BVKSICILKODU, V.VERGIKODU,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID 
                            ) 
                          
                          SELECT COUNT(DISTINCT T.BVKSICILKODU) SICILSAYISI     
                          FROM TAHSILAT T";

            }
            else if (kriter.RaporTipi == 4)
            {
                // RaporTipi 4 groups by section type in place of tax code; the counting query
                // around it is the same.
                strSQL = @"WITH TAHSILAT 
                         AS ( 
                            SELECT V.BVKSICILKODU, V.BOLUMTIPI,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI
                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI 
                            END ADISOYADI,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILTCKIMLIKNO
                            ELSE S.TCKIMLIKNO 
                            END TCKIMLIKNO,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,
                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            LEFT JOIN BVKSICIL S ON S.ID=V.SICILID
                            WHERE V.IPTALDURUMU=0 " + kriterler + @"
                            GROUP BY V.BVKSICILKODU, V.BOLUMTIPI,V.SICILTCKIMLIKNO,V.SICILID,V.SICILADI,V.SICILSOYADI,V.BVKSICILADI,V.BVKSICILSOYADI,S.TCKIMLIKNO,V.SBTBOLGEID 
                            ) 
                          
                          SELECT COUNT(DISTINCT T.BVKSICILKODU) SICILSAYISI     
                          FROM TAHSILAT T";

            }




            // ExecuteScalar returns the single COUNT value, which KentLong converts to the
            // returned long.
            Int64 adet = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSQL));


            return adet;


        }

         /// <summary>
         /// Lists debtors from V_BVKBORCEX with the phone column chosen by TelefonTuru. RaporTipi 1
         /// gives one row per debt with its due date, 2 sums per holder, section and declaration
         /// type, and any other value uses the per-holder query; the GROUP BY is appended for 2 and
         /// 3 after the shared filters. The holder is shown by name for MUKELLEFTIPI 1, or for type
         /// 2 without an UNVANI, and by UNVANI otherwise.
         /// </summary>
         public SmsListesiType SmsListesi(SmsListesiType gType)
        {
            SmsListesiType Param = new SmsListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            string strSQL = "";
            string tel = "";

            // The phone column name is pasted into the SQL as an identifier, so it is taken from
            // this switch rather than from caller text: 1 selects CEPTEL, 2 ISTEL and 3 EVTEL.
            switch (gType.TelefonTuru)
            {
                case 1:
                    tel = "CEPTEL";
                    break;
                case 2:
                    tel = "ISTEL";
                    break;
                case 3:
                    tel = "EVTEL";
                    break;
            }

            if (gType.RaporTipi == 1)
            {
                // Section and declaration type names are decoded in SQL; section numbers not
                // listed show as Emanet and declaration numbers not listed show as Hatalı Beyan
                // Tipi.
                strSQL = @"SELECT S.KODU,
                        CASE 
                        WHEN S.MUKELLEFTIPI=1 THEN S.ADI||' '||S.SOYADI
                        WHEN S.MUKELLEFTIPI=2 AND S.UNVANI IS NULL THEN S.ADI||' '||S.SOYADI
                        ELSE S.UNVANI
                        END ADSOYAD,
                        S." + tel + @" TELEFON,B.VADETARIHI,NVL(B.BORCTOPLAM,0) BORCTOPLAM,NVL(B.GECIKME,0) GECIKME,NVL(B.BORCTOPLAM,0) + NVL(B.GECIKME,0) TOPLAM,
                        CASE B.BOLUMTIPI
                            WHEN 1 THEN 'Emlak'
                            WHEN 2 THEN 'Su'
                            WHEN 3 THEN 'Çtv'
                            WHEN 4 THEN 'İlan/Reklam'
                            WHEN 5 THEN 'Genel Tahakkuk'
                            WHEN 6 THEN 'Kira'
                            WHEN 7 THEN 'Yatırımlara Katılım'
                            WHEN 8 THEN 'Araç Çalışma Ruhsatı'
                            WHEN 9 THEN 'Hal'
                            ELSE 'Emanet'
                        END BOLUMTIPIADI,
                        CASE B.BEYANTIPI
                            WHEN 1 THEN 'Emlak Mesken/Bina Beyanı'
                            WHEN 2 THEN 'Emlak Arsa Beyanı'
                            WHEN 3 THEN 'Emlak Arazi Beyanı'
                            WHEN 4 THEN 'Emlak Köy Mesken/Bina Beyanı'
                            WHEN 5 THEN 'Emlak Köy Arsa Beyanı'
                            WHEN 6 THEN 'Emlak Köy Arazi Beyanı'

                            WHEN 7 THEN 'Su Beyanı'
                            WHEN 8 THEN 'ÇTV Beyanı'
                            WHEN 9 THEN 'İlan Reklam Beyanı'
                            WHEN 10 THEN 'Kira Beyanı'
                            WHEN 11 THEN 'Yatırımlara Katılım'
                            WHEN 12 THEN 'Araç Çalışma Ruhsatı Beyanı'
                            WHEN 13 THEN 'Araç Çalışma Ruhsatı Kabahatler Beyanı'
                            WHEN 14 THEN 'Hal Rüsum'
                            WHEN 15 THEN 'Emanet'
                            
                            WHEN 51 THEN 'Çeşitli Gelir'
                            WHEN 52 THEN 'Para Cezası Beyanı'
                            WHEN 53 THEN 'Kabahatler Beyanı'
                            WHEN 54 THEN 'İşgaliye Beyanı'
                            WHEN 55 THEN 'Eğlence Vergisi Beyanı'
                            WHEN 56 THEN 'Ecrimisil Beyanı'
                            WHEN 57 THEN 'Yangın Sigorta Beyanı'
                            WHEN 58 THEN 'Otobüs Bilet'
                            WHEN 59 THEN 'Pazaryeri'
                            WHEN 60 THEN 'Tecil'
                            WHEN 61 THEN 'Ekspres Vezne'
                            WHEN 62 THEN 'Yat Limanı Elektrik Beyanı'
                            WHEN 63 THEN 'Yat Limanı Kira Beyanı'
                            WHEN 64 THEN 'Çöp İmha Beyanı'
                            WHEN 65 THEN 'Aykome'
                            WHEN 66 THEN 'Köy Garajı'
                            ELSE 'Hatalı Beyan Tipi'
                        END BEYANTIPIADI

                    FROM V_BVKBORCEX B
                    LEFT JOIN  BVKSICIL S ON S.ID=B.SICILID

                    WHERE S.KODU>0 ";
            }
            else if (gType.RaporTipi == 2)

            {
                strSQL = @"SELECT S.KODU,
                        CASE 
                        WHEN S.MUKELLEFTIPI=1 THEN S.ADI||' '||S.SOYADI
                        WHEN S.MUKELLEFTIPI=2 AND S.UNVANI IS NULL THEN S.ADI||' '||S.SOYADI
                        ELSE S.UNVANI
                        END ADSOYAD,
                        S." + tel + @" TELEFON,SUM(NVL(B.BORCTOPLAM,0)) BORCTOPLAM,SUM(NVL(B.GECIKME,0)) GECIKME,SUM(NVL(B.BORCTOPLAM,0) + NVL(B.GECIKME,0)) TOPLAM,
                        CASE B.BOLUMTIPI
                            WHEN 1 THEN 'Emlak'
                            WHEN 2 THEN 'Su'
                            WHEN 3 THEN 'Çtv'
                            WHEN 4 THEN 'İlan/Reklam'
                            WHEN 5 THEN 'Genel Tahakkuk'
                            WHEN 6 THEN 'Kira'
                            WHEN 7 THEN 'Yatırımlara Katılım'
                            WHEN 8 THEN 'Araç Çalışma Ruhsatı'
                            WHEN 9 THEN 'Hal'
                            ELSE 'Emanet'
                        END BOLUMTIPIADI,
                        CASE B.BEYANTIPI
                            WHEN 1 THEN 'Emlak Mesken/Bina Beyanı'
                            WHEN 2 THEN 'Emlak Arsa Beyanı'
                            WHEN 3 THEN 'Emlak Arazi Beyanı'
                            WHEN 4 THEN 'Emlak Köy Mesken/Bina Beyanı'
                            WHEN 5 THEN 'Emlak Köy Arsa Beyanı'
                            WHEN 6 THEN 'Emlak Köy Arazi Beyanı'

                            WHEN 7 THEN 'Su Beyanı'
                            WHEN 8 THEN 'ÇTV Beyanı'
                            WHEN 9 THEN 'İlan Reklam Beyanı'
                            WHEN 10 THEN 'Kira Beyanı'
                            WHEN 11 THEN 'Yatırımlara Katılım'
                            WHEN 12 THEN 'Araç Çalışma Ruhsatı Beyanı'
                            WHEN 13 THEN 'Araç Çalışma Ruhsatı Kabahatler Beyanı'
                            WHEN 14 THEN 'Hal Rüsum'
                            WHEN 15 THEN 'Emanet'
                            
                            WHEN 51 THEN 'Çeşitli Gelir'
                            WHEN 52 THEN 'Para Cezası Beyanı'
                            WHEN 53 THEN 'Kabahatler Beyanı'
                            WHEN 54 THEN 'İşgaliye Beyanı'
                            WHEN 55 THEN 'Eğlence Vergisi Beyanı'
                            WHEN 56 THEN 'Ecrimisil Beyanı'
                            WHEN 57 THEN 'Yangın Sigorta Beyanı'
                            WHEN 58 THEN 'Otobüs Bilet'
                            WHEN 59 THEN 'Pazaryeri'
                            WHEN 60 THEN 'Tecil'
                            WHEN 61 THEN 'Ekspres Vezne'
                            WHEN 62 THEN 'Yat Limanı Elektrik Beyanı'
                            WHEN 63 THEN 'Yat Limanı Kira Beyanı'
                            WHEN 64 THEN 'Çöp İmha Beyanı'
                            WHEN 65 THEN 'Aykome'
                            WHEN 66 THEN 'Köy Garajı'
                            ELSE 'Hatalı Beyan Tipi'
                        END BEYANTIPIADI

                    FROM V_BVKBORCEX B
                    LEFT JOIN  BVKSICIL S ON S.ID=B.SICILID 

                    WHERE S.KODU>0 ";
            }
            else
            {
                // Without section or declaration columns, this query yields one row per holder
                // once the GROUP BY is added.
                strSQL = @"SELECT S.KODU,
                        CASE 
                        WHEN S.MUKELLEFTIPI=1 THEN S.ADI||' '||S.SOYADI
                        WHEN S.MUKELLEFTIPI=2 AND S.UNVANI IS NULL THEN S.ADI||' '||S.SOYADI
                        ELSE S.UNVANI
                        END ADSOYAD,
                        S." + tel + @" TELEFON,SUM(NVL(B.BORCTOPLAM,0)) BORCTOPLAM,SUM(NVL(B.GECIKME,0)) GECIKME,SUM(NVL(B.BORCTOPLAM,0) + NVL(B.GECIKME,0)) TOPLAM
                    FROM V_BVKBORCEX B
                    LEFT JOIN  BVKSICIL S ON S.ID=B.SICILID 

                    WHERE S.KODU>0 ";
            }
            // Filters are appended after WHERE S.KODU>0 and before any GROUP BY, so they restrict
            // rows before summing. The S.KODU test also drops debts whose SICILID finds no
            // BVKSICIL row, despite the LEFT JOIN.
            if (gType.BolgeId > 0)
            {

                strSQL = strSQL +  @" AND B.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(gType.BolgeId);
            }
            if (gType.BolumTipi > 0)
            {
                strSQL = strSQL  +  @" AND B.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(gType.BolumTipi);
            }
            if (ObjeDonustur.KentIsDate(gType.BslVadeTarihi))
            {

                strSQL = strSQL + @" AND B.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslVadeTarihi);

            }
            if (ObjeDonustur.KentIsDate(gType.BtsVadeTarihi))
            {
                strSQL = strSQL + @" AND B.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsVadeTarihi);

            }
            if (gType.BeyanTipleri.Length > 0)
            {
                strSQL = strSQL + @" AND B.BEYANTIPI IN (" + SayiListesi(gType.BeyanTipleri) + ")";

            }
            // The group lists include every non-aggregated column, including the chosen phone
            // column and the MUKELLEFTIPI and UNVANI fields used by the name CASE, so they must
            // change together with the SELECT.
            if (gType.RaporTipi == 2)
            {
                strSQL = strSQL +  @" GROUP BY S.KODU,S.ADI,S.SOYADI,S." + tel + @",B.BOLUMTIPI,B.BEYANTIPI,S.MUKELLEFTIPI,S.UNVANI
                           ORDER BY S.KODU";
            }
            if (gType.RaporTipi == 3)
            {
                strSQL = strSQL + @" GROUP BY S.KODU,S.ADI,S.SOYADI,S." + tel + @",S.MUKELLEFTIPI,S.UNVANI
                           ORDER BY S.KODU";
            }

            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "SMSLISTESI";
            Param.Data.Tables.Add(dtData);
            return Param;
        }
        /// <summary>
        /// Lists SMS records in SMSGONDERILENLER with GONDERIMYERIID 1 and SONUC 1, joined to their
        /// registry holder, with optional registry code and send date ranges, ordered by registry
        /// code.
        /// </summary>
        public SmsGonderilerListesiType SmsGonderilerListesi(SmsGonderilerListesiType gType)
        {
            SmsGonderilerListesiType Param = new SmsGonderilerListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            string strSQL = "";
            // The INNER JOIN drops records whose BVKSICILID has no registry row.
            strSQL = @"SELECT S.KODU,S.ADI||' '||S.SOYADI ADSOYADI,G.TARIH,G.TELEFON, G.MESAJ,G.MESAJID,G.ACIKLAMA FROM SMSGONDERILENLER G
                    INNER JOIN BVKSICIL S ON G.BVKSICILID=S.ID 
                    WHERE G.GONDERIMYERIID=1 AND  G.SONUC=1";
            if (gType.BslSicilKodu > 0)
            {
                strSQL = strSQL + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            }
            if (gType.BtsSicilKodu > 0)
            {
                strSQL = strSQL + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);

            }
            if (ObjeDonustur.KentIsDate(gType.BslGonderimTarihi))
            {
                strSQL = strSQL + " AND G.TARIH>=" + SqlVtIslem.SqlKolonEkle(gType.BslGonderimTarihi);

            }
            if (ObjeDonustur.KentIsDate(gType.BtsGonderimTarihi))
            {
                // Adding +1 to the end date moves the bound one day later in Oracle date
                // arithmetic, so records sent later during the end day are still included.
                strSQL = strSQL + " AND G.TARIH<=" + SqlVtIslem.SqlKolonEkle(gType.BtsGonderimTarihi) + "+1";

            }

            strSQL = strSQL + " ORDER BY S.KODU";


            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "LISTESI";
            Param.Data.Tables.Add(dtData);
            return Param;
        }
        /// <summary>
        /// Uses the same filters and ordering as SmsGonderilerListesi, but selects records with
        /// SONUC 0 that have a MESAJID, and also returns G.ID.
        /// </summary>
        public SmsGonderilerListesiType SmsKontrolListesi(SmsGonderilerListesiType gType)
        {
            SmsGonderilerListesiType Param = new SmsGonderilerListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            string strSQL = "";
            // In Oracle an empty string is null and LENGTH of null is null, so the
            // LENGTH(MESAJID)>0 test lets through only records that carry a message ID.
            strSQL = @"SELECT G.ID, S.KODU,S.ADI||' '||S.SOYADI ADSOYADI,G.TARIH,G.TELEFON, G.MESAJ,G.MESAJID,G.ACIKLAMA FROM SMSGONDERILENLER G
                    INNER JOIN BVKSICIL S ON G.BVKSICILID=S.ID 
                    WHERE G.GONDERIMYERIID=1 AND  G.SONUC=0  AND LENGTH(MESAJID)>0 ";
            if (gType.BslSicilKodu > 0)
            {
                strSQL = strSQL + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            }
            if (gType.BtsSicilKodu > 0)
            {
                strSQL = strSQL + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);

            }
            if (ObjeDonustur.KentIsDate(gType.BslGonderimTarihi))
            {
                strSQL = strSQL + " AND G.TARIH>=" + SqlVtIslem.SqlKolonEkle(gType.BslGonderimTarihi);

            }
            if (ObjeDonustur.KentIsDate(gType.BtsGonderimTarihi))
            {
                strSQL = strSQL + " AND G.TARIH<=" + SqlVtIslem.SqlKolonEkle(gType.BtsGonderimTarihi) +"+1";

            }

            strSQL = strSQL + " ORDER BY S.KODU";


            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "LISTESI";
            Param.Data.Tables.Add(dtData);
            return Param;
        }


        /// <summary>
        /// Passes the record Id, a message number and the control field to
        /// SmsIslemleriCI.SmsKontrol and copies its result, error code and error message into a new
        /// response.
        /// </summary>
        public BvkSmsGonderimType SmsKontrol(BvkSmsGonderimType pType)
        {

            BvkSmsGonderimType Param = new BvkSmsGonderimType();


            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            SmsIslemiSonucCL Sonuc = new SmsIslemiSonucCL();
            



            string msgNo;

            // The message number is the current DateTime.Now tick count as text, so two calls made
            // a tick apart get different numbers.
            msgNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            SmsIslemleriCI smsislem = new SmsIslemleriCI();
            Sonuc = smsislem.SmsKontrol(pType.Id, msgNo, pType.ServisKontrol);

            Param.IslemSonuc = Sonuc.IslemSonuc;
            Param.HataKodu = Sonuc.HataKodu;
            Param.HataMesajı = Sonuc.HataMesaji;

            return Param;
        }


        /// <summary>
        /// Lists open debts, those with BORCTOPLAM above zero in V_BVKBORC, together with the
        /// latest dated event on each accrual detail. TARIHLER gathers per-detail dates from five
        /// sources, each labelled by ISLEMTIPI; ENBUYUKTARIH ranks them newest first, and
        /// ENSONTARIH is the year of the date plus one. RaporTipi 1 lists detail rows, 2 sums
        /// amounts per section type and 3 per holder and section type, and each variant appends the
        /// same filters.
        /// </summary>
        public ZamanAsimiType ZamanAsimiListesi(ZamanAsimiType gType)
        {
            ZamanAsimiType Param = new ZamanAsimiType();


            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            string strSQL = "";

            if (gType.RaporTipi == 1)
            {
                // The five-way UNION ALL brings every source to the same shape, a detail ID, a
                // date column named TEBLIGTARIHI after the first branch and an ISLEMTIPI label,
                // including collection and due dates, so the ranking can treat them alike. RANK
                // orders each detail's dates newest first and the outer LEFT JOIN keeps rank 1.
                strSQL = @"WITH TARIHLER AS (--IHBARNAME TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'İhbarname' ISLEMTIPI

                    FROM BVKTEBIHBARNAMEBASLIK B
                    LEFT JOIN BVKTEBIHBARNAMEDETAY D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID 
                    
                    UNION ALL
                    
                    --TAHSILAT TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.ODEMETARIHI,'Tahsilat' ISLEMTIPI

                    FROM BVKTAHSILATMAKBUZBASLIK B
                    LEFT JOIN BVKTAHSILATMAKBUZDETAY D ON D.BVKTAHSILATMAKBUZBASLIKID =B.ID
                    
                    UNION ALL
                    
                    --VADE TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,D.VADETARIHI,'Vade Tarihi' ISLEMTIPI

                    FROM V_BVKTAHAKKUKDETAY D 
                    
                    UNION ALL
                    
                    --ODEME EMRI TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'Ödeme Emri' ISLEMTIPI

                    FROM BVKTEBODEMEBASLIK B
                    LEFT JOIN BVKTEBODEMEDETAY D ON D.BVKTEBODEMEBASLIKID=B.ID
                    
                    UNION ALL
                    
                    --HACIZ TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'Haciz Varakası' ISLEMTIPI

                    FROM BVKTEBHACIZBASLIK B
                    LEFT JOIN BVKTEBHACIZDETAY D ON D.BVKTEBHACIZBASLIKID=B.ID
                    
                    ),
                    
                    ENBUYUKTARIH AS(SELECT TO_CHAR(TEBLIGTARIHI,'YYYY')+1 ENSONTARIH,BVKTAHAKKUKDETAYID,ISLEMTIPI SONISLEMTIPI,TEBLIGTARIHI SONISLEMTARIHI,
                            RANK() OVER (PARTITION BY BVKTAHAKKUKDETAYID ORDER BY TEBLIGTARIHI DESC) AS ENBUYUK
                    FROM TARIHLER --gevici  WHERE TEBLIGTARIHI IS NOT NULL
                    )
                
                    SELECT 1 ADET,E.ENSONTARIH,E.BVKTAHAKKUKDETAYID,T.VERGIADI,S.KODU,E.SONISLEMTIPI,E.SONISLEMTARIHI,
                    CASE 
                        WHEN S.MUKELLEFTIPI=1 THEN S.ADI||' '||S.SOYADI
                        WHEN S.MUKELLEFTIPI=2 AND S.UNVANI IS NULL THEN S.ADI||' '||S.SOYADI
                        ELSE S.UNVANI
                        END ADSOYAD,S.TCKIMLIKNO,T.VERGIKODU,T.VERGIADI,T.BUTCEKODU,T.BUTCEADI,
                    T.TAHAKKUKNO,T.TAHAKKUKTARIHI,T.VADETARIHI,
                    T.BORCTOPLAM BAKIYE
                    FROM V_BVKBORC T                
                    LEFT JOIN ENBUYUKTARIH E ON T.BVKTAHAKKUKDETAYID=E.BVKTAHAKKUKDETAYID AND ENBUYUK=1
                    LEFT JOIN BVKSICIL S ON S.ID=T.BVKSICILID
                
                    WHERE T.BORCTOPLAM>0 ";

                // The limitation test keeps rows whose requested year minus ENSONTARIH is at least
                // 5. Example: a latest event in 2015 gives ENSONTARIH 2016, so a year of 2021
                // keeps the row and 2020 drops it. A detail with no ranked event has a null
                // ENSONTARIH and fails this test.
                if (gType.ZamanAsimiYili > 0)
                {

                    strSQL = strSQL + @" AND  " + SqlVtIslem.SqlKolonEkle(gType.ZamanAsimiYili) + @"-E.ENSONTARIH>=5";
                }
                if (gType.VergiKodu > 0)
                {

                    strSQL = strSQL + @" AND T.VERGIKODU=" + SqlVtIslem.SqlKolonEkle(gType.VergiKodu);

                }
                if (gType.BslSicilKodu > 0)
                {

                    strSQL = strSQL + @" AND T.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);

                }
                if (gType.BtsSicilKodu > 0)
                {

                    strSQL = strSQL + @" AND T.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);

                }
                // The accrual date and due date ranges are separate; each side is added only when
                // its value passes KentIsDate.
                if (ObjeDonustur.KentIsDate(gType.BslThkTarihi))
                {
                    strSQL = strSQL + @" AND T.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslThkTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BtsThkTarihi))
                {
                    strSQL = strSQL + @" AND T.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsThkTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BslVadeTarihi))
                {
                    strSQL = strSQL + @" AND T.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslVadeTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BtsVadeTarihi))
                {
                    strSQL = strSQL + @" AND T.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsVadeTarihi);

                }
                             
                 if (gType.BolumTipi.Length > 0)
                    strSQL = strSQL + " AND T.BOLUMTIPI IN  (" + SayiListesi(gType.BolumTipi) + ")";

                strSQL = strSQL + " ORDER BY T.VERGIADI,T.VADETARIHI,S.KODU";


            }
            else if (gType.RaporTipi == 2)
            {
                // RaporTipi 2 places the type 1 pattern in a FROM subquery whose text ends where
                // the filters are appended; the closing bracket and the grouping by the decoded
                // section name are appended after them, so the filters must stay between those two
                // strings.
                strSQL = @"SELECT BOLUMTIPI,SUM(BORCTUTAR)BORCTUTAR,SUM(BORCKDV)BORCKDV,  SUM(BORCTOPLAM) BORCTOPLAM FROM (
WITH TARIHLER AS (--IHBARNAME TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'İhbarname' ISLEMTIPI

                    FROM BVKTEBIHBARNAMEBASLIK B
                    LEFT JOIN BVKTEBIHBARNAMEDETAY D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID
                    
                    UNION ALL
                    
                    --TAHSILAT TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.ODEMETARIHI,'Tahsilat' ISLEMTIPI

                    FROM BVKTAHSILATMAKBUZBASLIK B
                    LEFT JOIN BVKTAHSILATMAKBUZDETAY D ON D.BVKTAHSILATMAKBUZBASLIKID =B.ID
                    
                    UNION ALL
                    
                    --VADE TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,D.VADETARIHI,'Vade Tarihi' ISLEMTIPI

                    FROM V_BVKTAHAKKUKDETAY D 
                    
                    UNION ALL
                    
                    --ODEME EMRI TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'Ödeme Emri' ISLEMTIPI

                    FROM BVKTEBODEMEBASLIK B
                    LEFT JOIN BVKTEBODEMEDETAY D ON D.BVKTEBODEMEBASLIKID=B.ID
                    
                    UNION ALL
                    
                    --HACIZ TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'Haciz Varakası' ISLEMTIPI

                    FROM BVKTEBHACIZBASLIK B
                    LEFT JOIN BVKTEBHACIZDETAY D ON D.BVKTEBHACIZBASLIKID=B.ID
                    
                    ),
                    
                    ENBUYUKTARIH AS(SELECT TO_CHAR(TEBLIGTARIHI,'YYYY')+1 ENSONTARIH,BVKTAHAKKUKDETAYID,ISLEMTIPI SONISLEMTIPI,TEBLIGTARIHI SONISLEMTARIHI,
                            RANK() OVER (PARTITION BY BVKTAHAKKUKDETAYID ORDER BY TEBLIGTARIHI DESC) AS ENBUYUK
                    FROM TARIHLER --gevici WHERE TEBLIGTARIHI IS NOT NULL
)
                
                    SELECT DECODE(T.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI,
                                         T.BORCTUTAR,BORCKDV,  T.BORCTOPLAM 
                    FROM V_BVKBORC T                
                    LEFT JOIN ENBUYUKTARIH E ON T.BVKTAHAKKUKDETAYID=E.BVKTAHAKKUKDETAYID AND ENBUYUK=1
                    LEFT JOIN BVKSICIL S ON S.ID=T.BVKSICILID
                
                    WHERE T.BORCTOPLAM>0 ";

                if (gType.ZamanAsimiYili > 0)
                {

                    strSQL = strSQL + @" AND  " + SqlVtIslem.SqlKolonEkle(gType.ZamanAsimiYili) + @"-E.ENSONTARIH>=5";
                }
                if (gType.VergiKodu > 0)
                {

                    strSQL = strSQL + @" AND T.VERGIKODU=" + SqlVtIslem.SqlKolonEkle(gType.VergiKodu);

                }
                if (gType.BslSicilKodu > 0)
                {

                    strSQL = strSQL + @" AND T.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);

                }
                if (gType.BtsSicilKodu > 0)
                {

                    strSQL = strSQL + @" AND T.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);

                }
                if (ObjeDonustur.KentIsDate(gType.BslThkTarihi))
                {
                    strSQL = strSQL + @" AND T.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslThkTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BtsThkTarihi))
                {
                    strSQL = strSQL + @" AND T.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsThkTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BslVadeTarihi))
                {
                    strSQL = strSQL + @" AND T.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslVadeTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BtsVadeTarihi))
                {
                    strSQL = strSQL + @" AND T.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsVadeTarihi);

                }

                if (gType.BolumTipi.Length > 0)
                    strSQL = strSQL + " AND T.BOLUMTIPI IN  (" + SayiListesi(gType.BolumTipi) + ")";

                strSQL = strSQL + @"  ) T   GROUP BY BOLUMTIPI
                         ORDER BY BOLUMTIPI";



            }
            else if (gType.RaporTipi == 3)
            {
                // RaporTipi 3 uses the same inner query with holder code, name and ID number
                // added, and groups per holder and section name.
                strSQL = @"SELECT SICILKODU,ADSOYAD,TCKIMLIKNO,  BOLUMTIPI,SUM(BORCTUTAR)BORCTUTAR,SUM(BORCKDV)BORCKDV,  SUM(BORCTOPLAM) BORCTOPLAM FROM (
                    WITH TARIHLER AS (--IHBARNAME TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'İhbarname' ISLEMTIPI

                    FROM BVKTEBIHBARNAMEBASLIK B
                    LEFT JOIN BVKTEBIHBARNAMEDETAY D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID
                    
                    UNION ALL
                    
                    --TAHSILAT TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.ODEMETARIHI,'Tahsilat' ISLEMTIPI

                    FROM BVKTAHSILATMAKBUZBASLIK B
                    LEFT JOIN BVKTAHSILATMAKBUZDETAY D ON D.BVKTAHSILATMAKBUZBASLIKID =B.ID
                    
                    UNION ALL
                    
                    --VADE TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,D.VADETARIHI,'Vade Tarihi' ISLEMTIPI

                    FROM V_BVKTAHAKKUKDETAY D 
                    
                    UNION ALL
                    
                    --ODEME EMRI TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'Ödeme Emri' ISLEMTIPI

                    FROM BVKTEBODEMEBASLIK B
                    LEFT JOIN BVKTEBODEMEDETAY D ON D.BVKTEBODEMEBASLIKID=B.ID
                    
                    UNION ALL
                    
                    --HACIZ TARIHI
                    SELECT D.BVKTAHAKKUKDETAYID,B.TEBLIGTARIHI,'Haciz Varakası' ISLEMTIPI

                    FROM BVKTEBHACIZBASLIK B
                    LEFT JOIN BVKTEBHACIZDETAY D ON D.BVKTEBHACIZBASLIKID=B.ID
                    
                    ),
                    
                    ENBUYUKTARIH AS(SELECT TO_CHAR(TEBLIGTARIHI,'YYYY')+1 ENSONTARIH,BVKTAHAKKUKDETAYID,ISLEMTIPI SONISLEMTIPI,TEBLIGTARIHI SONISLEMTARIHI,
                            RANK() OVER (PARTITION BY BVKTAHAKKUKDETAYID ORDER BY TEBLIGTARIHI DESC) AS ENBUYUK
                    FROM TARIHLER --gevici  WHERE TEBLIGTARIHI IS NOT NULL
)
                
                    SELECT  SICILKODU,  CASE 
                    WHEN S.MUKELLEFTIPI=1 THEN S.ADI||' '||S.SOYADI
                    WHEN S.MUKELLEFTIPI=2 AND S.UNVANI IS NULL THEN S.ADI||' '||S.SOYADI
                    ELSE S.UNVANI
                    END ADSOYAD,S.TCKIMLIKNO, DECODE(T.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI,
                                        T.BORCTUTAR,BORCKDV,  T.BORCTOPLAM 
                    FROM V_BVKBORC T                
                    LEFT JOIN ENBUYUKTARIH E ON T.BVKTAHAKKUKDETAYID=E.BVKTAHAKKUKDETAYID AND ENBUYUK=1
                    LEFT JOIN BVKSICIL S ON S.ID=T.BVKSICILID
                
                    WHERE T.BORCTOPLAM>0 ";

                if (gType.ZamanAsimiYili > 0)
                {

                    strSQL = strSQL + @" AND  " + SqlVtIslem.SqlKolonEkle(gType.ZamanAsimiYili) + @"-E.ENSONTARIH>=5";
                }
                if (gType.VergiKodu > 0)
                {

                    strSQL = strSQL + @" AND T.VERGIKODU=" + SqlVtIslem.SqlKolonEkle(gType.VergiKodu);

                }
                if (gType.BslSicilKodu > 0)
                {

                    strSQL = strSQL + @" AND T.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);

                }
                if (gType.BtsSicilKodu > 0)
                {

                    strSQL = strSQL + @" AND T.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);

                }
                if (ObjeDonustur.KentIsDate(gType.BslThkTarihi))
                {
                    strSQL = strSQL + @" AND T.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslThkTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BtsThkTarihi))
                {
                    strSQL = strSQL + @" AND T.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsThkTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BslVadeTarihi))
                {
                    strSQL = strSQL + @" AND T.VADETARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslVadeTarihi);

                }
                if (ObjeDonustur.KentIsDate(gType.BtsVadeTarihi))
                {
                    strSQL = strSQL + @" AND T.VADETARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsVadeTarihi);

                }
                if (gType.BolumTipi.Length > 0)
                    strSQL = strSQL + " AND T.BOLUMTIPI IN  (" + SayiListesi(gType.BolumTipi) + ")";

                strSQL = strSQL + @"  ) T   
                        GROUP BY  SICILKODU,ADSOYAD,TCKIMLIKNO,BOLUMTIPI
                       ORDER BY SICILKODU, BOLUMTIPI";


            }



            // All three variants share this tail, so the table is named ZAMANASIMILISTESI whatever
            // the report type.
            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "ZAMANASIMILISTESI";
            Param.Data.Tables.Add(dtData);
            return Param;



        }

        /// <summary>
        /// Reads the tax item whose code is VergiKodu for the limitation screen and returns it in
        /// VergiKalemi.
        /// </summary>
        public ZamanAsimiType ZamanAsimiIslem(ZamanAsimiType pType)
        {
            ZamanAsimiType Param = new ZamanAsimiType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SbtVergiKalemiCI ct = new SbtVergiKalemiCI();
            Param.VergiKalemi = ct.OkuKey(pType.VergiKodu);

            return Param;

        }

        /// <summary>
        /// Fills the tax group list for the registry collection status screen.
        /// </summary>
        public SicilahsilatDurumuType SicilTahsilatDurumuSabitYukleme(SicilahsilatDurumuType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SicilahsilatDurumuType Param = new SicilahsilatDurumuType();

            SbtVergiGrubuCI ct = new SbtVergiGrubuCI();
            Param.VergiGrubuListe = ct.Liste(0, 0, "");

            return Param;

        }
        
        /// <summary>
        /// Reads one registry record by pType.Sicil.Kodu for the same screen, in the same way as
        /// SicilOkuKey.
        /// </summary>
        public SicilahsilatDurumuType SicilTahsilatDurumuIslem(SicilahsilatDurumuType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SicilahsilatDurumuType Param = new SicilahsilatDurumuType();

            BvkSicilCI si = new BvkSicilCI();
            Param.Sicil = si.OkuKey(pType.Sicil.Kodu);
            Param.Sicil.SetDegisenlerBosalt();

            return Param;

        }


        /// <summary>
        /// Returns two tables for one filter set: SICILTAHSILATDURUMU, one row per receipt payment
        /// with summed amounts and the newest receipt first, and SICILTAHSILATICMAL, totals per
        /// section type plus a GENEL TOPLAM row. Both queries take only non-cancelled details
        /// linked to a declaration and embed the same subStrSql, so the two tables always describe
        /// the same rows.
        /// </summary>
        public SicilahsilatDurumuType SicilTahsilatDurumuListe(SicilahsilatDurumuType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string subStrSql = "";

            if (pType.SicilKodu > 0)
                subStrSql = subStrSql + " AND T.BVKSICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

            if (pType.BolumTipi > 0)
                subStrSql = subStrSql + " AND T.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);
            
            if (pType.BeyanTipi > 0)
                subStrSql = subStrSql + " AND T.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);

            if (pType.BslBeyanSira > 0)
                subStrSql = subStrSql + " AND B.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.BslBeyanSira);

            if (pType.BtsBeyanSira > 0)
                subStrSql = subStrSql + " AND B.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanSira);

            // The year bounds compare the four-digit receipt year that TO_CHAR produces with the
            // value given.
            if (pType.BslTahakkukYili > 0)
                subStrSql = subStrSql + " AND TO_CHAR(T.MAKBUZTARIHI,'YYYY') >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukYili);

            if (pType.BtsTahakkukYili > 0)
                subStrSql = subStrSql + " AND TO_CHAR(T.MAKBUZTARIHI,'YYYY') <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukYili);

            if (pType.VergiGrubu.Length > 0)
                subStrSql = subStrSql + " AND T.SBTVERGIGRUBUID IN  (" + SayiListesi(pType.VergiGrubu) + ")";

            if (pType.BslVergiKalemi > 0)
                subStrSql = subStrSql + " AND T.SBTVERGIKALEMIID >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKalemi);

            if (pType.BtsVergiKalemi > 0)
                subStrSql = subStrSql + " AND T.SBTVERGIKALEMIID <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKalemi);


            SicilahsilatDurumuType Param = new SicilahsilatDurumuType();
            string strSQL = "";

            strSQL = @"SELECT TO_CHAR(T.MAKBUZTARIHI,'YYYY') YILI,T.VEZNEKODU,T.MAKBUZSERI,T.MAKBUZNO,T.ODEMENO,T.MAKBUZTARIHI,T.ODEMETARIHI,
                        DECODE(T.ODEMESEKLI,1,'NORMAL',2,'POSTA ÇEKİ',3,'EL MAKBUZU',4,'MAHSUP',5,'İCRA MAHSUP',6,'KREDİ KARTI',7,'YEVMİYE',8,'BANKA') ODEMESEKLI,
                        DECODE(T.ODEMETIPI,1,'NAKİT',2,'KREDİ KARTI') ODEMETIPI,
                        SUM(NVL(T.TOPLAM,0)) TOPLAM ,SUM(NVL(T.GECIKME,0)) GECIKME,SUM(NVL(T.SONUCTOPLAM,0)) SONUCTOPLAM,T.BVKTAHSILATMAKBUZBASLIKID
                        FROM V_BVKTAHSILATMAKBUZDETAY T
                        INNER JOIN V_BVKBEYAN B ON B.BVKBEYANID=T.BVKBEYANID
                        WHERE T.BVKBEYANID>0 AND T.IPTALDURUMU=0" + subStrSql + @"
                        GROUP BY TO_CHAR(T.MAKBUZTARIHI,'YYYY'),T.VEZNEKODU,T.MAKBUZSERI,T.MAKBUZNO,T.ODEMENO,T.MAKBUZTARIHI,T.ODEMETARIHI,T.ODEMESEKLI,T.ODEMETIPI,T.BVKTAHSILATMAKBUZBASLIKID
                        ORDER BY T.MAKBUZTARIHI DESC";


            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "SICILTAHSILATDURUMU";
            Param.Data.Tables.Add(dtData);

            // The UNION ALL adds a grand-total row to the per-section rows; its branch repeats the
            // same join, conditions and filters so that the total covers exactly the rows counted
            // above it.
            strSQL = @"WITH ICMAL AS(
                            SELECT  DECODE(T.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'İLAN/REKLAM',5,'GENEL TAHAKKUK',6,'KİRA',7,'YATIRIMLARA KATILIM',8,'ARAÇ ÇALIŞMA RUSSATI',9,'HAL',10,'EMANET') BOLUMTIPI, 
                            SUM(NVL(T.TOPLAM,0)) TOPLAM ,SUM(NVL(T.GECIKME,0)) GECIKME,SUM(NVL(T.SONUCTOPLAM,0)) SONUCTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY T
                            INNER JOIN V_BVKBEYAN B ON B.BVKBEYANID=T.BVKBEYANID
                            WHERE T.BVKBEYANID>0 AND T.IPTALDURUMU=0" + subStrSql + @"
                            GROUP BY T.BOLUMTIPI
                            UNION ALL 
                            SELECT  'GENEL TOPLAM' BOLUMTIPI, 
                            SUM(NVL(T.TOPLAM,0)) TOPLAM ,SUM(NVL(T.GECIKME,0)) GECIKME,SUM(NVL(T.SONUCTOPLAM,0)) SONUCTOPLAM
                            FROM V_BVKTAHSILATMAKBUZDETAY T
                            INNER JOIN V_BVKBEYAN B ON B.BVKBEYANID=T.BVKBEYANID
                            WHERE T.BVKBEYANID>0 AND T.IPTALDURUMU=0 " + subStrSql + @"
                        )
                        SELECT * FROM ICMAL";


            DataTable dtData2 = new DataTable();
            dtData2 = VtIslem.ExecuteReader(strSQL);
            dtData2.TableName = "SICILTAHSILATICMAL";
            Param.Data.Tables.Add(dtData2);


            return Param;
        }


        /// <summary>
        /// Lists collections for one registry number from the OMIS schema: each collection with its
        /// receipt, the amount and late charge summed from the detail table, and their sum as
        /// GENELTOPLAM, newest first.
        /// </summary>
        public SicilahsilatDurumuType SicilTahsilatOmisDurumuListe(SicilahsilatDurumuType pType)
        {
            SicilahsilatDurumuType Param = new SicilahsilatDurumuType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // TE is a LEFT JOIN, so a collection with no detail rows still appears, with null
            // amounts and a null GENELTOPLAM. The registry code is compared as text against
            // SICIL_NO.
            string strSQL = "SELECT  t.ID,S.SICIL_NO,T.TAHSILAT_TARIHI ,T.TAHSILAT_TIPI, T.MAKBUZ_SERI, T.MAKBUZ_NO,TE.TUTAR,TE.GECIKME, TE.TUTAR+TE.GECIKME GENELTOPLAM FROM OMIS.GLR_TAHSILAT T\r\nINNER JOIN OMIS.SCL_MUKELLEF S ON T.MUKELLEF_ID=S.ID\r\nLEFT JOIN (SELECT TAHSILAT_ID,SUM(TUTAR) TUTAR , sum(GECIKME) GECIKME FROM OMIS.GLR_TAHSILAT_DETAY GROUP BY TAHSILAT_ID) TE  ON T.ID=TE.TAHSILAT_ID\r\n" +
                                     "                                    WHERE S.SICIL_NO='" + pType.SicilKodu.ToString()  + "' ORDER BY T.TAHSILAT_TARIHI DESC,T.MAKBUZ_NO DESC ";
            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "SICILTAHSILATDURUMU";
            Param.Data.Tables.Add(dtData);
            return Param;
        }

        /// <summary>
        /// Gives the same receipt listing as SicilTahsilatDurumuListe, but from
        /// V_BVKABONEMAKBUZDETAY, with the holder's code and name added and no summary table.
        /// </summary>
        public SicilahsilatDurumuType AboneTahsilatDurumuListe(SicilahsilatDurumuType pType)
        {

            SicilahsilatDurumuType Param = new SicilahsilatDurumuType();


            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string subStrSql = "";

            // AramaKodu is matched against ABONEKODU; this listing has no declaration order, tax
            // group or tax item filters.
            if (pType.AramaKodu > 0)
                subStrSql = subStrSql + " AND T.ABONEKODU = " + SqlVtIslem.SqlKolonEkle(pType.AramaKodu);

            if (pType.BolumTipi > 0)
                subStrSql = subStrSql + " AND T.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);

            if (pType.BeyanTipi > 0)
                subStrSql = subStrSql + " AND T.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);

            if (pType.BslTahakkukYili > 0)
                subStrSql = subStrSql + " AND TO_CHAR(T.MAKBUZTARIHI,'YYYY') >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukYili);

            if (pType.BtsTahakkukYili > 0)
                subStrSql = subStrSql + " AND TO_CHAR(T.MAKBUZTARIHI,'YYYY') <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukYili);

            string strSQL = "";

            strSQL = @"SELECT TO_CHAR(T.MAKBUZTARIHI,'YYYY') YILI,T.VEZNEKODU,T.MAKBUZSERI,T.MAKBUZNO,T.ODEMENO,T.MAKBUZTARIHI,T.ODEMETARIHI,
                        DECODE(T.ODEMESEKLI,1,'NORMAL',2,'POSTA ÇEKİ',3,'EL MAKBUZU',4,'MAHSUP',5,'İCRA MAHSUP',6,'KREDİ KARTI',7,'YEVMİYE',8,'BANKA') ODEMESEKLI,
                        DECODE(T.ODEMETIPI,1,'NAKİT',2,'KREDİ KARTI') ODEMETIPI,
                        T.SICILKODU,T.SICILADI||' '||T.SICILSOYADI ADSOYADI,
                        SUM(NVL(T.TOPLAM,0)) TOPLAM ,SUM(NVL(T.GECIKME,0)) GECIKME,SUM(NVL(T.SONUCTOPLAM,0)) SONUCTOPLAM,T.BVKTAHSILATMAKBUZBASLIKID
                        FROM V_BVKABONEMAKBUZDETAY T
                        INNER JOIN V_BVKBEYAN B ON B.BVKBEYANID=T.BVKBEYANID
                        WHERE T.BVKBEYANID>0 AND T.IPTALDURUMU=0" + subStrSql + @"
                        GROUP BY TO_CHAR(T.MAKBUZTARIHI,'YYYY'),T.VEZNEKODU,T.MAKBUZSERI,T.MAKBUZNO,T.ODEMENO,T.MAKBUZTARIHI,T.ODEMETARIHI,T.ODEMESEKLI,T.ODEMETIPI,T.SICILKODU,T.SICILADI,T.SICILSOYADI,T.BVKTAHSILATMAKBUZBASLIKID
                        ORDER BY T.MAKBUZTARIHI DESC";


            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "SICILTAHSILATDURUMU";
            Param.Data.Tables.Add(dtData);

            return Param;
        }


        /// <summary>
        /// Lists declarations of sections 1, 3, 4, 5 and 6 in one shape: each UNION ALL branch
        /// supplies its section's own descriptive columns and blanks for those that do not apply.
        /// Registry code, open or closed state and section and declaration type lists filter the
        /// outer query, and ROWNUM SIRA numbers the rows that pass those filters.
        /// </summary>
        public SicilBeyanListesiType SicilBeyanListesi(SicilBeyanListesiType pType)
        {

            SicilBeyanListesiType Param = new SicilBeyanListesiType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string strSQL = "";

            // The section 1 branch joins only the calculation row of the year FN_EMLAKBEYANSONYILI
            // returns, and its WHERE on B.BOLUMTIPI drops calculation rows without a matching
            // declaration. The section 5 branch left-joins V_BVKTAHAKKUKDETAY, so such a
            // declaration appears once per accrual detail, each labelled with that detail's year.
            strSQL = @"WITH TABLO AS (
                        SELECT V.SICILKODU,V.SICILBEYANSIRA,'EMLAK' AS BOLUMADI,B.SICILDOSYANO,'' TARIFEFAALIYET, TO_CHAR(FN_BVKBEYANTIPIADI(B.BEYANTIPI)) AS BEYANACIKLAMA,
                        V.TAPUMUDPAFTA PAFTA, TO_CHAR(V.TAPUMUDADA) ADA, TO_CHAR(V.TAPUMUDPARSEL) PARSEL,V.BEYANADRES, CASE V.BEYANKAPANMISMI WHEN 0 THEN 'AKTIF' ELSE 'PASIF' END AKTIFMI, 
                        V.BEYANKAPANMISMI, V.BEYANKAPANISTARIHI,B.KAPANISNEDENI,B.BOLUMTIPI,B.BEYANTIPI

                        FROM V_EMLAKBEYANHESAP V
                        LEFT JOIN V_BVKBEYAN B ON V.BVKBEYANID=B.BVKBEYANID AND V.YILI=FN_EMLAKBEYANSONYILI(B.BVKBEYANID)

                        WHERE B.BOLUMTIPI=1

                        UNION ALL

                        SELECT SICILKODU,SICILBEYANSIRA,'ÇTV' AS BOLUMADI,SICILDOSYANO,C.ADI TARIFEFAALIYET,FN_BVKBEYANTIPIADI(BEYANTIPI) AS ACIKLAMA,
                        N.BINAPAFTA PAFTA, TO_CHAR(N.BINAADA) ADA, TO_CHAR(N.BINAPARSEL) PARSEL, BEYANADRES, CASE BEYANKAPANMISMI WHEN 0 THEN 'AKTIF' ELSE 'PASIF' END AKTIFMI, 
                        BEYANKAPANMISMI, BEYANKAPANISTARIHI,KAPANISNEDENI,B.BOLUMTIPI,B.BEYANTIPI

                        FROM V_BVKBEYAN B
                        LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                        LEFT JOIN (SELECT BVKBEYANID, ADI FROM BVKBEYANDETAYCTV CTV LEFT JOIN SBTKULLANIMAMACI A ON CTV.SBTKULLANIMAMACIID=A.ID) C ON C.BVKBEYANID=B.BVKBEYANID
                        
                        WHERE BOLUMTIPI = 3
                        
                        UNION ALL

                        SELECT SICILKODU,SICILBEYANSIRA,'İLAN REKLAM' AS BOLUMADI,SICILDOSYANO,'' TARIFEFAALIYET,FN_BVKBEYANTIPIADI(BEYANTIPI) AS ACIKLAMA,
                        '' PAFTA, '' ADA, '' PARSEL, BEYANADRES, CASE BEYANKAPANMISMI WHEN 0 THEN 'AKTIF' ELSE 'PASIF' END AKTIFMI, 
                        BEYANKAPANMISMI, BEYANKAPANISTARIHI,KAPANISNEDENI,BOLUMTIPI,BEYANTIPI

                        FROM V_BVKBEYAN

                        WHERE BOLUMTIPI=4

                        UNION ALL

                        SELECT B.SICILKODU,B.SICILBEYANSIRA,'GEN THK' AS BOLUMADI,SICILDOSYANO,'' TARIFEFAALIYET,TD.YILI||'/'||FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS ACIKLAMA,
                        '' PAFTA, '' ADA, '' PARSEL, BEYANADRES, CASE BEYANKAPANMISMI WHEN 0 THEN 'AKTIF' ELSE 'PASIF' END AKTIFMI, 
                        BEYANKAPANMISMI, BEYANKAPANISTARIHI,KAPANISNEDENI,B.BOLUMTIPI,B.BEYANTIPI

                        FROM V_BVKBEYAN B
                        LEFT JOIN V_BVKTAHAKKUKDETAY TD ON B.BVKBEYANID=TD.BVKBEYANID

                        WHERE B.BOLUMTIPI=5

                        UNION ALL

                        SELECT SICILKODU,SICILBEYANSIRA,'KİRA' AS BOLUMADI,SICILDOSYANO,'' TARIFEFAALIYET,FN_BVKBEYANTIPIADI(BEYANTIPI) AS ACIKLAMA,
                        '' PAFTA, '' ADA, '' PARSEL, BEYANADRES, CASE BEYANKAPANMISMI WHEN 0 THEN 'AKTIF' ELSE 'PASIF' END AKTIFMI, 
                        BEYANKAPANMISMI, BEYANKAPANISTARIHI,KAPANISNEDENI,BOLUMTIPI,BEYANTIPI

                        FROM V_BVKBEYAN

                        WHERE BOLUMTIPI=6

                        ORDER BY BOLUMTIPI,SICILBEYANSIRA)

                        SELECT ROWNUM SIRA,TABLO.* 

                        FROM TABLO 

                        WHERE SICILKODU>0 ";
            if (pType.SicilKodu > 0)
            {
                strSQL = strSQL + " AND SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // BeyanDurumu 2 keeps open declarations, BEYANKAPANMISMI 0, and 3 keeps closed ones;
            // any other value applies no state filter.
            switch (pType.BeyanDurumu)
            {
                case 2:
                    strSQL = strSQL + @" AND BEYANKAPANMISMI=0";
                    break;
                case 3:
                    strSQL = strSQL + @" AND BEYANKAPANMISMI=1";
                    break;
            }
            if (pType.BolumTipleri.Length > 0)
            {

                strSQL = strSQL +  @" AND BOLUMTIPI IN (" + SayiListesi(pType.BolumTipleri) + ")";
            }
            if (pType.BeyanTipleri.Length > 0)
            {
                strSQL = strSQL +  @" AND BEYANTIPI IN (" + SayiListesi(pType.BeyanTipleri) + ")";
            }

            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "BEYANLISTESI";

            Param.Data.Tables.Add(dtData);

            return Param;
        }
        /// <summary>
        /// RaporTipi 0 lists declarations one per row; any other value returns counts of open and
        /// closed declarations per holder, section and declaration type. The count query builds
        /// AKTIFLER and PASIFLER with the same code, section and type filters, joins both to every
        /// combination found in V_BVKBEYAN and filters again in the outer query.
        /// </summary>
        public BvkBeyanListesiType BvkBeyanListesi(BvkBeyanListesiType pType)
        {
            BvkBeyanListesiType Param = new BvkBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";
            


            // The detail listing decodes section numbers 1 to 9 and shows BEYANKAPANMISMI 0 as
            // Aktif and 1 as Pasif.
            if (pType.RaporTipi == 0)
            {
                strSQL = @"SELECT SICILKODU,SICILADI||' '||SICILSOYADI AS ADISOYADI,FN_BVKBEYANTIPIADI(BEYANTIPI) AS BEYANTIPIADI,BEYANTIPI,SICILBEYANSIRA,BEYANADRES ,
                        DECODE(BOLUMTIPI,1,'Emlak',2,'Su',3,'ÇTV',4,'İlan ve Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsat',9,'Hal') BOLUMTIPIADI,
                        DECODE (BEYANKAPANMISMI,0,'Aktif',1,'Pasif') AS BEYANDURUMU

                        FROM V_BVKBEYAN

                        WHERE SICILKODU>0 ";
                if (pType.BslSicilKodu > 0)
                {
                    strSQL = strSQL + " AND SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                }
                if (pType.BtsSicilKodu > 0)
                {
                    strSQL = strSQL + " AND SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

                }

                switch (pType.BeyanDurumu)
                {
                    case 2:
                        strSQL = strSQL + @" AND BEYANKAPANMISMI=0";
                        break;
                    case 3:
                        strSQL = strSQL + @" AND BEYANKAPANMISMI=1";
                        break;
                }
                if (pType.BolumTipleri.Length > 0)
                {

                    strSQL = strSQL +  @" AND BOLUMTIPI IN (" + SayiListesi(pType.BolumTipleri) + ")";
                }
                if (pType.BeyanTipleri.Length > 0)
                {
                    strSQL = strSQL + @" AND BEYANTIPI IN (" + SayiListesi(pType.BeyanTipleri) + ")";
                }
                strSQL = strSQL + @" ORDER BY SICILKODU,BOLUMTIPI,BEYANTIPI,BEYANKAPANMISMI";
            }


            else
            {
                strSQL = @"WITH AKTIFLER AS (SELECT SICILKODU,BOLUMTIPI,BEYANTIPI,COUNT(BVKBEYANID) ADET

                            FROM V_BVKBEYAN 

                            WHERE BEYANKAPANMISMI = 0 ";

                if (pType.BslSicilKodu > 0)
                {
                    strSQL = strSQL + " AND SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                }
                if (pType.BtsSicilKodu > 0)
                {

                    strSQL = strSQL + " AND SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                }

                if (pType.BolumTipleri.Length > 0)
                {

                    strSQL = strSQL +  @" AND BOLUMTIPI IN (" + SayiListesi(pType.BolumTipleri) + ")";
                }
                if (pType.BeyanTipleri.Length > 0)
                {
                    strSQL = strSQL + @" AND BEYANTIPI IN (" + SayiListesi(pType.BeyanTipleri) + ")";
                }

                strSQL = strSQL + @"           
                            GROUP BY SICILKODU,BOLUMTIPI,BEYANTIPI),
                            PASIFLER AS (SELECT SICILKODU,BOLUMTIPI,BEYANTIPI,COUNT(BVKBEYANID) ADET

                            FROM V_BVKBEYAN 

                            WHERE BEYANKAPANMISMI = 1 ";

                if (pType.BslSicilKodu > 0)
                {
                    strSQL = strSQL + " AND SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                }
                if (pType.BtsSicilKodu > 0)
                {

                    strSQL = strSQL + " AND SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

                }
                if (pType.BolumTipleri.Length > 0)
                {

                    strSQL = strSQL + @" AND BOLUMTIPI IN (" + SayiListesi(pType.BolumTipleri) + ")";
                }
                if (pType.BeyanTipleri.Length > 0)
                {
                    strSQL = strSQL + @" AND BEYANTIPI IN (" + SayiListesi(pType.BeyanTipleri) + ")";
                }

                // BEYANLAR starts from every code, section and type combination and turns missing
                // counts into 0 through NVL, so a combination with only closed declarations still
                // shows 0 open ones.
                strSQL = strSQL + @" 

                            GROUP BY SICILKODU,BOLUMTIPI,BEYANTIPI),
                            
                            BEYANLAR AS (SELECT V.SICILKODU,V.BOLUMTIPI,V.BEYANTIPI,
                            NVL(A.ADET,0) AS AKTIFBEYANLAR,
                            NVL(P.ADET,0) AS PASIFBEYANLAR
                            
                            FROM (SELECT SICILKODU,BOLUMTIPI,BEYANTIPI FROM V_BVKBEYAN GROUP BY SICILKODU,BOLUMTIPI,BEYANTIPI) V
                            LEFT JOIN AKTIFLER A ON V.SICILKODU=A.SICILKODU AND V.BOLUMTIPI=A.BOLUMTIPI AND V.BEYANTIPI=A.BEYANTIPI
                            LEFT JOIN PASIFLER P ON V.SICILKODU=P.SICILKODU AND V.BOLUMTIPI=P.BOLUMTIPI AND V.BEYANTIPI=P.BEYANTIPI)

                            SELECT SICILKODU,S.ADI||' '||S.SOYADI AS ADISOYADI,BOLUMTIPI,
                            DECODE(BOLUMTIPI,1,'Emlak',2,'Su',3,'ÇTV',4,'İlan ve Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsat',9,'Hal') BOLUMTIPIADI,
                            FN_BVKBEYANTIPIADI(BEYANTIPI) AS BEYANTIPIADI, BEYANTIPI,";
                // BeyanDurumu picks which counts are shown. Example with 2 open and 1 closed: 1
                // gives 2, 1 and a total of 3; 2 gives 2, 0 and 2; 3 gives 0, 1 and 1.
                switch (pType.BeyanDurumu)
                {
                    case 1:
                        strSQL = strSQL + @" AKTIFBEYANLAR,PASIFBEYANLAR, AKTIFBEYANLAR+PASIFBEYANLAR AS TOPLAMADET";
                        break;
                    case 2:
                        strSQL = strSQL + @" AKTIFBEYANLAR,0 PASIFBEYANLAR, AKTIFBEYANLAR AS TOPLAMADET";
                        break;
                    case 3:
                        strSQL = strSQL + @" 0 AKTIFBEYANLAR,PASIFBEYANLAR, PASIFBEYANLAR AS TOPLAMADET";
                        break;
                }

                // BVKSICIL is joined by code only for the name. The outer WHERE repeats the
                // filters because BEYANLAR itself starts from every combination, not only the
                // filtered ones.
                strSQL = strSQL + @" 

                            FROM BEYANLAR V 
                            LEFT JOIN BVKSICIL S ON V.SICILKODU=S.KODU 

                            WHERE SICILKODU>0 ";

                if (pType.BslSicilKodu > 0)
                {
                    strSQL = strSQL + " AND SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                }
                if (pType.BtsSicilKodu > 0)
                {

                    strSQL = strSQL + " AND SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

                }
                if (pType.BolumTipleri.Length > 0)
                {

                    strSQL = strSQL +  @" AND BOLUMTIPI IN (" + SayiListesi(pType.BolumTipleri) + ")";
                }
                if (pType.BeyanTipleri.Length > 0)
                {
                    strSQL = strSQL + @" AND BEYANTIPI IN (" + SayiListesi(pType.BeyanTipleri) + ")";
                }
                strSQL = strSQL + @" ORDER BY SICILKODU,BOLUMTIPI,BEYANTIPI";

            }

            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "BEYANLISTESI";

            Param.Data.Tables.Add(dtData);

            return Param;

        }


        /// <summary>
        /// Fills the region list and the SERVISKULLANICI list, ID and name as table KULLANICILAR,
        /// for the closing report screen.
        /// </summary>
        public BeyanKapanisListesiType KapanisSabitYukleme(BeyanKapanisListesiType pType)
        {
            BeyanKapanisListesiType Param = new BeyanKapanisListesiType();


            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtBolgeCI dy2 = new SbtBolgeCI();
            Param.BolgeListe = dy2.Liste(1, 0, "");

            string strSQL = "";

            strSQL = @"SELECT ID,ADI FROM SERVISKULLANICI ORDER BY ID";
            DataTable dtData = new DataTable();
            dtData = VtIslem.ExecuteReader(strSQL);
            dtData.TableName = "KULLANICILAR";
            Param.Data.Tables.Add(dtData);


            return Param;
        }
        /// <summary>
        /// Lists declaration closings from BVKBEYANKAPANISBASLIK with holder, section, closing
        /// date, user, closing kind and region, newest first. The filter clauses are collected in
        /// strSQL first and then spliced into the full query that replaces strSQL, so they must be
        /// built before the assignment that reads them.
        /// </summary>
        public BeyanKapanisListesiType KapanisRapor(BeyanKapanisListesiType pType)
        {
            BeyanKapanisListesiType Param = new BeyanKapanisListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";
            
            if (pType.SbtBolgeId > 0)
                strSQL = strSQL + " AND B.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.SbtBolgeId);

            if (ObjeDonustur.KentIsDate(pType.BslKapanisTarihi))
                strSQL = strSQL + " AND KB.ISLEMTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslKapanisTarihi);

            if (ObjeDonustur.KentIsDate(pType.BtsKapanisTarihi))
                strSQL = strSQL + " AND KB.ISLEMTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsKapanisTarihi);


            if (pType.ServisKullaniciIdler.Length > 0)
                strSQL = strSQL + " AND S.ID IN  (" + SayiListesi(pType.ServisKullaniciIdler) + ")";

            if (pType.BolumTipi.Length > 0)
                strSQL = strSQL + " AND B.BOLUMTIPI IN  (" + SayiListesi(pType.BolumTipi) + ")";
            if (pType.BeyanTipi.Length > 0)
                strSQL = strSQL + " AND B.BEYANTIPI IN  (" + SayiListesi(pType.BeyanTipi) + ")";

            // KapanisSekli 2 keeps KAPANISSEKLI 0, shown as Satış, and 3 keeps values above 0,
            // shown as Beyan Kapatma; any other value keeps both.
            if (pType.KapanisSekli == 2)
                strSQL = strSQL + " AND KB.KAPANISSEKLI = 0";

            if (pType.KapanisSekli == 3)
                strSQL = strSQL + " AND KB.KAPANISSEKLI > 0";

            // The KAPANISTARIHI column shows KB.KAPANISTARIHI when it is set and KB.ISLEMTARIHI
            // otherwise, while the date range filter tests ISLEMTARIHI.
            strSQL = @"SELECT B.SICILKODU||'-'||B.SICILBEYANSIRA SICILKODUBEYANSIRA,B.SICILADI||' '||B.SICILSOYADI ADSOYAD,B.BEYANADRES,
                        DECODE(B.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Gen Thk',6,'Kira',7,'Yat. Kat.',8,'Araç Çal.Ruh.',9,'Hal',10,'Emanet') as BOLUMTIPI,
                        CASE 
                            WHEN KB.KAPANISTARIHI IS NULL THEN KB.ISLEMTARIHI
                            WHEN KB.KAPANISTARIHI IS NOT NULL THEN KB.KAPANISTARIHI
                        END KAPANISTARIHI,S.ADI AS KULLANICIADI,
                        CASE KB.KAPANISSEKLI
                            WHEN 0 THEN 'Satış'
                            ELSE 'Beyan Kapatma'
                        END KAPANISSEKLI,(SELECT ADI FROM SBTBOLGE WHERE ID=B.SBTBOLGEID) AS BOLGE
    
                        FROM BVKBEYANKAPANISBASLIK KB
                        LEFT JOIN V_BVKBEYAN B ON KB.BVKBEYANID=B.BVKBEYANID
                        LEFT JOIN BVKBEYANKAPANISDETAY KD ON KB.ID=KD.BVKBEYANKAPANISBASLIKID
                        LEFT JOIN SERVISKULLANICI S ON KB.ILKKAYITKULLANICIID=S.ID

                        WHERE KB.BVKBEYANID>0 " + strSQL + @"

                        ORDER BY KAPANISTARIHI DESC";

            DataTable dtBolge = new DataTable();
            dtBolge = VtIslem.ExecuteReader(strSQL);
            dtBolge.TableName = "RAPOR";
            Param.Data.Tables.Add(dtBolge);




            return Param;
        }

        /// <summary>
        /// Fills the region, registry group and tax group lists and the BANKALAR and VEZNELER
        /// tables for the SicilThkTahsBakListesi screen.
        /// </summary>
        public SicilThkTahsBakType SabitYuklemeSicilThkTahsBak(SicilThkTahsBakType pType)
        {
            SicilThkTahsBakType Param = new SicilThkTahsBakType();


            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtBolgeCI dy2 = new SbtBolgeCI();
            Param.BolgeListe = dy2.Liste(1, 0, "");
            Param.SicilGrubuListesi = new SbtSicilGrupCI().Liste(1, 0, "");


            DataTable dt2 = new SbtBankaCI().ListeTable(1);

            dt2.TableName = "BANKALAR";

            DataTable dt3 = VtIslem.ExecuteReader("Select * FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ORDER BY KODU");
            dt3.TableName = "VEZNELER";
            Param.Data.Tables.Add(dt2);
            Param.Data.Tables.Add(dt3);

            Param.VergiGrubuListe = new SbtVergiGrubuCI().Liste(0, 0, "");

            return Param;
        }



        /// <summary>
        /// Change log for declarations from the DORLEZALOG schema, limited to entries after a fixed
        /// cut-off date. ANA gives one row per logged operation (LOGISLEMNO). An operation that
        /// contains an insert counts once as an insert. Other operations keep the type of each log
        /// row. B joins the latest log row (MAX LOGID) of each operation for its details.
        /// </summary>
        public LogListesiType LogListesi(LogListesiType pType)
        {
            LogListesiType Param = new LogListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";
            string join = "";


            // The filters are collected in join and appended to the outer WHERE in case 0 and to
            // each of the three count subqueries in case 1, so the same user, declaration type and
            // date limits apply to every count.
            if (pType.KullaniciIdler != "")
                join = join + " AND B.LOGKULLANICIID IN (" + SayiListesi(pType.KullaniciIdler) + ")";
            if (pType.BeyanTipleri != "")
                join = join + " AND B.BEYANTIPI IN (" + SayiListesi(pType.BeyanTipleri) + ")";

            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                join = join + " AND B.LOGISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            // Adding INTERVAL '1' DAY extends the end bound by a day, so log entries made later on
            // the end date are included.
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                join = join + " AND B.LOGISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi) + "+ INTERVAL '1' DAY";


            // RaporTipi 0 lists operations one by one; 1 counts operations per user as KAYIT,
            // GUNCELLEME and SİLME, ISLEMTURU 1, 2 and 3, and adds the three counts together.
            switch (pType.RaporTipi)
            {
                case 0:
                    // TD sums DORLEZALOG.BVKTAHAKKUKDETAY by operation number; a sum of zero or
                    // less shows as YAPILMADI and anything above as YAPILDI. Because ANA keeps one
                    // row per log row for operations without an insert, such an operation recorded
                    // in several log rows is listed that many times.
                    strSQL = @"SELECT ANA.ISLEMTURU,DECODE(ANA.ISLEMTURU,1,'KAYIT',2,'GUNCELLEME',3,'SİLME') ISLEMTURUADI,B.LOGID,B.LOGISLEMNO,B.LOGKULLANICIID,B.LOGISLEMTARIHI,B.ID BVKBEYANID,B.SBTBOLGEID,
                                            B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) BEYANTIPIADI,B.SICILBEYANSIRA,B.NUMBAGIMSIZBOLUMID,B.BVKSICILID,B.BEYANTARIHI,B.KABULTARIHI,B.ACIKLAMA,B.DOSYANO,
                                            CASE WHEN NVL(TD.TOPLAM,0)<=0 THEN 'YAPILMADI' ELSE 'YAPILDI' END TAHAKKUKVARMI,NVL(TD.TOPLAM,0) TOPLAM, SK.ADI KULLANICIADI,
                                            S.ADI || ' ' || S.SOYADI ADISOYADI, SB.ADI BOLGEADI, S.KODU SICILKODU

                                FROM (          SELECT LOGISLEMNO,1 ISLEMTURU FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 
                                                AND LOGISLEMNO IS NOT NULL AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY') GROUP BY LOGISLEMNO

                                    UNION ALL

                                                SELECT B3.LOGISLEMNO, B3.LOGISLEMTURU

                                                FROM DORLEZALOG.BVKBEYAN B3 
                                                LEFT JOIN (SELECT LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 AND LOGISLEMNO IS NOT NULL GROUP BY LOGISLEMNO) X ON B3.LOGISLEMNO=X.LOGISLEMNO
                                                WHERE X.LOGISLEMNO IS NULL AND B3.LOGISLEMNO IS NOT NULL AND B3.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) ANA
            
                                LEFT JOIN (WITH TABLO1 AS (SELECT DISTINCT(LOGISLEMNO) FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                            AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')),
                                     TABLO2 AS (SELECT MAX(LOGID) LOGID,LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                    AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')
                                                    GROUP BY LOGISLEMNO)
     
                                     SELECT BALT.* 
                                     FROM (SELECT T2.LOGID FROM TABLO1 T1 LEFT JOIN TABLO2 T2 ON T1.LOGISLEMNO=T2.LOGISLEMNO) BID
                                     INNER JOIN DORLEZALOG.BVKBEYAN BALT ON BALT.LOGID=BID.LOGID
                                     WHERE BALT.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) B ON B.LOGISLEMNO=ANA.LOGISLEMNO
     
                                LEFT JOIN (SELECT SUM(NVL(TOPLAM,0)) TOPLAM, LOGISLEMNO FROM DORLEZALOG.BVKTAHAKKUKDETAY GROUP BY LOGISLEMNO)TD ON TD.LOGISLEMNO=ANA.LOGISLEMNO
                                LEFT JOIN SERVISKULLANICI SK ON SK.ID=B.LOGKULLANICIID
                                LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID 
                                LEFT JOIN SBTBOLGE SB ON SB.ID=B.SBTBOLGEID


                                WHERE B.LOGID IS NOT NULL AND B.LOGKULLANICIID IS NOT NULL" + join + @"


                                ORDER BY KULLANICIADI,ANA.ISLEMTURU,B.LOGISLEMTARIHI";

                    break;
                case 1:
                    // K, G and S each repeat the case 0 join and count the rows of one ISLEMTURU
                    // per LOGKULLANICIID; missing counts become 0 and users with no count in any
                    // of them are removed by the final WHERE. S here is the delete count, not
                    // BVKSICIL as in case 0.
                    strSQL = @"SELECT SK.ADI, NVL(K.ADET,0) KAYITSAYISI, NVL(G.ADET,0) GUNCELLEMESAYISI, NVL(S.ADET,0) SILMESAYISI,
                                NVL(K.ADET,0) + NVL(G.ADET,0) + NVL(S.ADET,0) TOPLAM

                            FROM SERVISKULLANICI SK
                            LEFT JOIN (SELECT COUNT(*) ADET,LOGKULLANICIID
                                        FROM (          
                                                SELECT LOGISLEMNO,1 ISLEMTURU FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 
                                                            AND LOGISLEMNO IS NOT NULL AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY') GROUP BY LOGISLEMNO

                                                UNION ALL

                                                            SELECT B3.LOGISLEMNO, B3.LOGISLEMTURU

                                                            FROM DORLEZALOG.BVKBEYAN B3 
                                                            LEFT JOIN (SELECT LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 AND LOGISLEMNO IS NOT NULL GROUP BY LOGISLEMNO) X ON B3.LOGISLEMNO=X.LOGISLEMNO
                                                            WHERE X.LOGISLEMNO IS NULL AND B3.LOGISLEMNO IS NOT NULL AND B3.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) ANA
            
                                            LEFT JOIN (WITH TABLO1 AS (SELECT DISTINCT(LOGISLEMNO) FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                                        AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')),
                                                 TABLO2 AS (SELECT MAX(LOGID) LOGID,LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                                AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')
                                                                GROUP BY LOGISLEMNO)
     
                                                 SELECT BALT.* 
                                                 FROM (SELECT T2.LOGID FROM TABLO1 T1 LEFT JOIN TABLO2 T2 ON T1.LOGISLEMNO=T2.LOGISLEMNO) BID
                                                 INNER JOIN DORLEZALOG.BVKBEYAN BALT ON BALT.LOGID=BID.LOGID
                                                 WHERE BALT.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) B ON B.LOGISLEMNO=ANA.LOGISLEMNO
                             
                                                 WHERE ISLEMTURU=1 AND B.LOGID IS NOT NULL AND B.LOGKULLANICIID IS NOT NULL" + join + @"
                             
                                                 GROUP BY LOGKULLANICIID) K ON K.LOGKULLANICIID=SK.ID
                            LEFT JOIN (SELECT COUNT(*) ADET,LOGKULLANICIID
                                        FROM (          
                                                SELECT LOGISLEMNO,1 ISLEMTURU FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 
                                                            AND LOGISLEMNO IS NOT NULL AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY') GROUP BY LOGISLEMNO

                                                UNION ALL

                                                            SELECT B3.LOGISLEMNO, B3.LOGISLEMTURU

                                                            FROM DORLEZALOG.BVKBEYAN B3 
                                                            LEFT JOIN (SELECT LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 AND LOGISLEMNO IS NOT NULL GROUP BY LOGISLEMNO) X ON B3.LOGISLEMNO=X.LOGISLEMNO
                                                            WHERE X.LOGISLEMNO IS NULL AND B3.LOGISLEMNO IS NOT NULL AND B3.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) ANA
            
                                            LEFT JOIN (WITH TABLO1 AS (SELECT DISTINCT(LOGISLEMNO) FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                                        AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')),
                                                 TABLO2 AS (SELECT MAX(LOGID) LOGID,LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                                AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')
                                                                GROUP BY LOGISLEMNO)
     
                                                 SELECT BALT.* 
                                                 FROM (SELECT T2.LOGID FROM TABLO1 T1 LEFT JOIN TABLO2 T2 ON T1.LOGISLEMNO=T2.LOGISLEMNO) BID
                                                 INNER JOIN DORLEZALOG.BVKBEYAN BALT ON BALT.LOGID=BID.LOGID
                                                 WHERE BALT.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) B ON B.LOGISLEMNO=ANA.LOGISLEMNO
                             
                                                 WHERE ISLEMTURU=2 AND B.LOGID IS NOT NULL AND B.LOGKULLANICIID IS NOT NULL" + join + @"
                             
                                                 GROUP BY LOGKULLANICIID) G ON G.LOGKULLANICIID=SK.ID
                            LEFT JOIN (SELECT COUNT(*) ADET,LOGKULLANICIID
                                        FROM (          
                                                SELECT LOGISLEMNO,1 ISLEMTURU FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 
                                                            AND LOGISLEMNO IS NOT NULL AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY') GROUP BY LOGISLEMNO

                                                UNION ALL

                                                            SELECT B3.LOGISLEMNO, B3.LOGISLEMTURU

                                                            FROM DORLEZALOG.BVKBEYAN B3 
                                                            LEFT JOIN (SELECT LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 AND LOGISLEMNO IS NOT NULL GROUP BY LOGISLEMNO) X ON B3.LOGISLEMNO=X.LOGISLEMNO
                                                            WHERE X.LOGISLEMNO IS NULL AND B3.LOGISLEMNO IS NOT NULL AND B3.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) ANA
            
                                            LEFT JOIN (WITH TABLO1 AS (SELECT DISTINCT(LOGISLEMNO) FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                                        AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')),
                                                 TABLO2 AS (SELECT MAX(LOGID) LOGID,LOGISLEMNO FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMNO IS NOT NULL 
                                                                AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')
                                                                GROUP BY LOGISLEMNO)
     
                                                 SELECT BALT.* 
                                                 FROM (SELECT T2.LOGID FROM TABLO1 T1 LEFT JOIN TABLO2 T2 ON T1.LOGISLEMNO=T2.LOGISLEMNO) BID
                                                 INNER JOIN DORLEZALOG.BVKBEYAN BALT ON BALT.LOGID=BID.LOGID
                                                 WHERE BALT.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) B ON B.LOGISLEMNO=ANA.LOGISLEMNO
                             
                                                 WHERE ISLEMTURU=3 AND B.LOGID IS NOT NULL AND B.LOGKULLANICIID IS NOT NULL" + join + @"
                             
                                                 GROUP BY LOGKULLANICIID) S ON S.LOGKULLANICIID=SK.ID
                             
                                                 WHERE (K.ADET>0 OR G.ADET>0 OR S.ADET>0)
                                                 ORDER BY SK.ADI";
                    break;
            }


            DataTable dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "LOGBILGILERI";
            Param.Data.Tables.Add(dt);
           

            return Param;
        }



        
        /// <summary>
        /// Fills the user list from KullaniciIslemleriCI.KullaniciList for the log screens.
        /// </summary>
        public LogListesiType LogSabitYukleme(LogListesiType pType)
        {
            LogListesiType Param = new LogListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Param.KullaniciListe = KullaniciIslemleriCI.KullaniciList();
            return Param;
        }
        /// <summary>
        /// Returns the distinct section types of a holder's declarations, limited to section 1 by
        /// the IN (1) list, with a decoded name, as table TABLO.
        /// </summary>
        public LogListesiType BeyanLogBolumTipiOku(LogListesiType pType)
        {
            LogListesiType Param = new LogListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";

            

            strSQL = @"SELECT DISTINCT(BOLUMTIPI) ,
                            DECODE (BOLUMTIPI,1,'Emlak',2,'Su',3,'Ctv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',
                                    7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') AS ADI

                            FROM V_BVKBEYAN 

                            WHERE BOLUMTIPI IN (1) AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(pType.SicilId);


            DataTable dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "TABLO";
            Param.Data.Tables.Add(dt);
            return Param;
        }
        /// <summary>
        /// Returns the distinct declaration types from 1 to 6 that a holder has in one section,
        /// named by FN_BVKBEYANTIPIADI; string.Format places the formatted holder ID and section
        /// into {0} and {1}.
        /// </summary>
        public LogListesiType BeyanLogBeyanTipiOku(LogListesiType pType)
        {
            LogListesiType Param = new LogListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";

            strSQL = string.Format(@"SELECT DISTINCT(BEYANTIPI) , FN_BVKBEYANTIPIADI(BEYANTIPI) AS ADI

                                    FROM V_BVKBEYAN 

                                    WHERE BEYANTIPI IN (1,2,3,4,5,6) AND BVKSICILID={0} AND BOLUMTIPI={1}",
                                    SqlVtIslem.SqlKolonEkle(pType.SicilId),
                                    SqlVtIslem.SqlKolonEkle(pType.BolumTipi));


            DataTable dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "TABLO";
            Param.Data.Tables.Add(dt);
            return Param;
        }

        /// <summary>
        /// Returns each declaration order number with its BVKBEYANID for a holder and declaration
        /// type, ordered by order number. That ID is the kind of value BeyanLogListesi matches
        /// against the ID column of the declaration log.
        /// </summary>
        public LogListesiType BeyanLogBeyanSiraOku(LogListesiType pType)
        {
            LogListesiType Param = new LogListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";

            strSQL = string.Format(@"SELECT DISTINCT(SICILBEYANSIRA) , BVKBEYANID

                                    FROM V_BVKBEYAN 

                                    WHERE BVKSICILID={0} AND BEYANTIPI={1}
                                    ORDER BY SICILBEYANSIRA",
                                    SqlVtIslem.SqlKolonEkle(pType.SicilId),
                                    SqlVtIslem.SqlKolonEkle(pType.BeyanTipi));
                

            DataTable dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "TABLO";
            Param.Data.Tables.Add(dt);
            return Param;
        }

        /// <summary>
        /// Lists the logged changes of one declaration together with its property calculation
        /// fields per year. ANA gives that declaration's operation numbers after the cut-off date,
        /// counting an operation with an insert once; E and B take the LOGISLEMTURU 2 log rows of
        /// those operations, and E.LOGID IS NOT NULL drops operations with no such calculation row.
        /// The formatted BeyanId fills both {0} places, and rows come newest operation first, then
        /// by year.
        /// </summary>
        public LogListesiType BeyanLogListesi(LogListesiType pType)
        {
            LogListesiType Param = new LogListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSQL = "";

            strSQL = string.Format(@"SELECT ANA.LOGISLEMNO, E.LOGISLEMTARIHI, DECODE(ISLEMTURU,1,'KAYIT',2,'GÜNCELLEME',3,'SİLME') AS ISLEMADI, 
                                        (SELECT ADRESNO FROM NUMBAGIMSIZBOLUM WHERE ID=B.NUMBAGIMSIZBOLUMID) AS ADRESNO, 
                                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=B.LOGKULLANICIID) AS ADI, B.KABULTARIHI,
                                        DECODE(B.BEYANVERILISSEKLI,1,'Elden',2,'Posta',3,'İnternet',4,'Tutanak',5,'Sehven',6,'Diğer') AS VERILISSEKLI,
                                        E.IKTISAPTARIHI, E.BINABITISTARIHI, E.TAPUMUDPAFTA, E.TAPUMUDADA, E.TAPUMUDPARSEL, E.TAPUCILTNO, E.TAPUSAYFANO, E.BINAARSAALANI,
                                        E.BAGIMSIZBOLUMARSAPAY, E.BAGIMSIZBOLUMARSAPAYDA, E.BAGIMSIZBOLUMARSAALANI, E.ARSAPAY, E.ARSAPAYDA, E.ARSAALANI,
                                        (SELECT ADI FROM SBTINSAATTURU WHERE ID=E.SBTINSAATTURUID) AS INSAATTURUADI,
                                        (SELECT ADI FROM SBTINSAATSINIFI WHERE ID=E.SBTINSAATSINIFIID) AS INSAATSINIFIADI,
                                        (SELECT ADI FROM SBTKULLANIMTURU WHERE ID=E.SBTKULLANIMTURUID) AS KULLANIMTURUADI,
                                        E.BINADISTANDISAALAN, E.DISTANDISAPAY, E.DISTANDISAPAYDA, E.DISTANDISAALANI, E.TAPUBAGIMSIZBOLUMNO,
                                        DECODE(INSAATMALIYETBEDELITURU,1,'Asgari',2,'Azami',3,'Ortalama') AS INSAATMALIYETBEDELITURU,
                                        E.KISITLILIKBASLANGICTARIHI, E.KISITLILIKBITISTARIHI,
                                        (SELECT ADI FROM SBTMUAFIYET WHERE ID=E.SBTMUAFIYETID) AS MUAFIYETADI,
                                        E.MUAFYILI, E.MUAFSURE, E.RAYICBEDEL,
                                        DECODE(E.KALORIFERVARMI,0,'YOK',1,'VAR') AS KALORIFERVARMI,
                                        DECODE(E.ASANSORVARMI,0,'YOK',1,'VAR') AS ASANSORVARMI,
                                        DECODE(E.HAZINEARAZISIMI,0,'HAYIR',1,'EVET') AS HAZINEARAZISIMI,
                                        (SELECT ADI FROM SBTARAZITIPI WHERE ID=E.SBTARAZITIPIID) AS ARAZITIPIADI, E.MEVKI,E.YILI,E.ASGARIBEYANTUTARI,
                                        E.HESAPLANANVERGIMATRAHI,E.HESAPLANANVERGIMUAFIYETI,E.VERGIMATRAHI,E.VERGITUTARI

                                        FROM (SELECT LOGISLEMNO,1 ISLEMTURU FROM DORLEZALOG.BVKBEYAN WHERE LOGISLEMTURU=1 AND ID={0}
                                                                                        AND LOGISLEMNO IS NOT NULL 
                                                                                        AND LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY') 
                                                                                        GROUP BY LOGISLEMNO
                                                                            UNION ALL
                                                                                        SELECT B3.LOGISLEMNO, B3.LOGISLEMTURU

                                                                                        FROM DORLEZALOG.BVKBEYAN B3 
                                                                                        LEFT JOIN (SELECT LOGISLEMNO FROM DORLEZALOG.BVKBEYAN 
                                                                                                    WHERE LOGISLEMTURU=1 
                                                                                                    AND LOGISLEMNO IS NOT NULL 
                                                                                                    GROUP BY LOGISLEMNO) X ON B3.LOGISLEMNO=X.LOGISLEMNO
                                                                                        WHERE X.LOGISLEMNO IS NULL  AND B3.ID={0}
                                                                                        AND B3.LOGISLEMNO IS NOT NULL 
                                                                                        AND B3.LOGISLEMTARIHI>TO_DATE('14/10/2016','DD/MM/YYYY')) ANA
                                        LEFT JOIN DORLEZALOG.BVKBEYANHESAPEMLAK E ON ANA.LOGISLEMNO = E.LOGISLEMNO AND E.LOGISLEMTURU=2
                                        LEFT JOIN DORLEZALOG.BVKBEYAN B ON ANA.LOGISLEMNO = B.LOGISLEMNO AND B.LOGISLEMTURU=2

                                        WHERE E.LOGID IS NOT NULL

                                        ORDER BY ANA.LOGISLEMNO DESC,E.YILI", SqlVtIslem.SqlKolonEkle(pType.BeyanId));               

            DataTable dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "LISTE";
            Param.Data.Tables.Add(dt);
            return Param;
        }
    }
}
