/*
 * Serves the advertising-tax report and lookup endpoints, returning their results as named
 * DataTables. Every public method except DosyaNoSabitYukleme first passes the caller's
 * request-control object to ServisIstekIslemCI.IstekKontrol. It then forwards the criteria to
 * ReklamRaporlarCI, loads lookup tables through other modules' CI classes, or builds Oracle SQL
 * text and runs it through VtIslem. The tables go back inside a DataSet or inside the Data set of
 * a response type, so clients find each one by its TableName or position. IlceDoldur, BucakDoldur,
 * KoyDoldur, MahalleDoldur and CsbmDoldur each load one address level, filtered by the Secili...Id
 * the client picked from the level above. DosyaNoListesi and SicilNoListesi walk sorted number
 * lists to report which numbers in a range are free or taken; the class holds no fields, so calls
 * share only the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;

using Reklam.Lib.CLib;
using Reklam.Lib.CInterface;
using Reklam.WS.CRapor;
using BelmeRo.WS.CIslem;
using Reklam.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// Has no fields; every method builds a new response object, so no call sees data left behind
    /// by another.
    /// </summary>
    public class ReklamRaporlarSV : IReklamRaporlarSV
    {
        #region BASIC METOTLAR

        /// <summary>
        /// Yuklenen sabitleri geri doner
        /// </summary>
        public DataSet SabitYukleme(ReklamTahakkukListesiSorguKriteri pType)
        {
            DataSet DsSabit = new DataSet();
            ServisIstekIslemCI.IstekKontrol(pType.Istek);

            DataTable DtBolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");
            DtBolge.TableName = "BOLGELER";

            DataTable DtKullanici = new ReklamIslemleriCI().ReklamKullanicilariTable();
            // The left join to NUMGENELPARAMETRE adds no column and no condition, and DISTINCT
            // collapses any repeated neighborhood rows it or the view produces.
            string Sql = "SELECT DISTINCT(NB.MAHALLEADI) ADI,NB.MAHALLEID ID FROM V_NUMBAGIMSIZ NB LEFT JOIN NUMGENELPARAMETRE NP ON NP.NUMILID=NB.ILID ORDER BY NB.MAHALLEADI";
            DataTable DtMahalle = VtIslem.ExecuteReader(Sql);
            DtMahalle.TableName = "MAHALLE";

            // ADI joins CSBMADI and CSBMTIPADI with one space, and ORDER BY repeats that
            // expression so rows sort by the combined text; MAHALLEID is kept on each row so it
            // can be matched against the MAHALLE table's ID column.
            Sql = "SELECT DISTINCT(NB.CSBMADI||' '||NB.CSBMTIPADI)  ADI,NB.CSBMID ID, NB.MAHALLEID  FROM V_NUMBAGIMSIZ NB LEFT JOIN NUMGENELPARAMETRE NP ON NP.NUMILID=NB.ILID ORDER BY NB.CSBMADI||' '||NB.CSBMTIPADI";
            DataTable DtCsbm = VtIslem.ExecuteReader(Sql);
            DtCsbm.TableName = "CSBM";

            // Tables are added in this order (users, MAHALLE, CSBM, BOLGELER), not the order they
            // were loaded, and clients reading them by index depend on it.
            DsSabit.Tables.Add(DtKullanici);
            DsSabit.Tables.Add(DtMahalle);
            DsSabit.Tables.Add(DtCsbm);
            DsSabit.Tables.Add(DtBolge);

            return DsSabit;
        }
        /// <summary>
        /// Tahakkuk Listesi
        /// </summary>
        public DataTable TahakkukListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            // The report wrappers in this region all follow this pattern: check the request, then
            // hand the whole criteria object to ReklamRaporlarCI, where the filtering and the
            // query happen.
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return ReklamRaporlarCI.TahakkukListesi(kriter);

        }
        /// <summary>
        /// Tahakkuk Iptal Listesi
        /// </summary>
        public DataTable TahakkukIptalListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return ReklamRaporlarCI.TahakkukIptalListesi(kriter);
        }
        /// <summary>
        /// Tahakkuk Tahsilat Bakiye Listesi
        /// </summary>
        public DataTable TahakkukTahsilatBakiyeListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return ReklamRaporlarCI.TahakkukTahsilatBakiyeListesi(kriter);
        }
        /// <summary>
        /// Tahsilat Listesi
        /// </summary>
        public DataTable TahsilatListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return ReklamRaporlarCI.TahsilatListesi(kriter);

        }
        /// <summary>
        /// Tahakkuk Borç Listesi
        /// </summary>
        public DataTable TahakkukBorcListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return ReklamRaporlarCI.TahakkukBorcListesi(kriter);
        }
        /// <summary>
        /// Beyan Listesi
        /// </summary>
        public DataTable BeyanListesi(ReklamTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return ReklamRaporlarCI.BeyanListesi(kriter);

        }
        /// <summary>
        /// Sicil Sabit Yukleme
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilType SicilOkuKey(BireyKurum.Lib.CInterface.BvkSicilType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);

            // A new BvkSicilType is returned, so nothing from the caller's object, ServisKontrol
            // included, is carried back; only Sicil is filled.
            BireyKurum.Lib.CInterface.BvkSicilType pType = new BireyKurum.Lib.CInterface.BvkSicilType();
            //Belediye Sicili Oku
            pType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(ParamType.Sicil.Kodu);
            // Called on the freshly loaded record before it is handed to the client.
            pType.Sicil.SetDegisenlerBosalt();

            return pType;
        }
        /// <summary>
        /// Vergi Kalemleri Sabit Yukleme
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemiOkuKey(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);

            SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType pType = new SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType();
            //Vergi Kalemleri Sabit Yükleme
            pType.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);
            // Only the loaded VergiKalemi is returned; the wrapper type built on the line above
            // exists just to hold it.
            return pType.VergiKalemi;
        }
        /// <summary>
        /// Dosya Listesi İptal Listesi Raporu
        /// </summary>
        public DosyaNoListesiType DosyaNoListesi(DosyaNoListesiType pType)
        {
            DosyaNoListesiType DosyaNolist = new DosyaNoListesiType();
            DosyaNoListesiType DtDosyaNo = new DosyaNoListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string Sql = "";
            // Lists every file number in the region with the registry it is assigned to, joined on
            // BVKSICIL so that numbers with no registry still appear with empty code and name
            // columns.
            Sql = @"SELECT D.DOSYANO,S.KODU,S.ADI||' ' ||S.SOYADI ADSOYAD,S.TCKIMLIKNO 
                        FROM BVKSICILDOSYANO D
                        LEFT JOIN BVKSICIL S ON S.ID=D.BVKSICILID
                        WHERE D.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            // A start or end value of 0 means no bound on that side.
            if (pType.BslDosyaNo > 0)
                Sql += "AND D.DOSYANO>= " + SqlVtIslem.SqlKolonEkle(pType.BslDosyaNo);
            if (pType.BtsDosyaNo > 0)
                Sql += "AND D.DOSYANO<= " + SqlVtIslem.SqlKolonEkle(pType.BtsDosyaNo);
            // BolumTipi "0" or an empty string means all section types; anything else is treated
            // as a comma list and filtered to numeric items by SayiListesi.
            if (pType.BolumTipi != "0" && pType.BolumTipi != "")
                Sql += " AND D.BOLUMTIPI IN(" + SayiListesi(Kent.Common.ObjeDonustur.KentString(pType.BolumTipi)) + ")";
            Sql += " ORDER BY D.DOSYANO ";

            // The rows come back sorted by DOSYANO, and the walk below relies on that order
            // because it only ever moves forward through them.
            DataTable DtDosya = VtIslem.ExecuteReader(Sql);
            DtDosya.TableName = "DOSYANOLISTESI";

            //dosya sabit veriler atanıyor 1. data
            DosyaNolist = DosyaNoSabitYukleme(DtDosyaNo);

            //Variables
            long BaslangicDosyaNo = 0;
            // Used as a row index into DtDosya, not as a file number: it points at the next row
            // not yet matched and only grows.
            long BitisDosyaNo = 0;
            // The file number currently being visited; the loop below runs it from the start
            // number up to the bound.
            int liste = 0;
            // The last file number already accounted for, either found in DtDosya or covered by a
            // gap message; the distance from it to liste gives the size of each gap.
            int sonuc = 0;

            // Without a start number the walk begins at 0.
            if (pType.BslDosyaNo > 0)
                liste = Kent.Common.ObjeDonustur.KentInt(pType.BslDosyaNo);
            // BaslangicDosyaNo serves as the exclusive upper bound. With BtsDosyaNo 12 it is 13,
            // so 12 is the last number visited; without an end number, a maximum of 40 from
            // DosyaNoSabitYukleme (highest number with BOLUMTIPI 4, any region) gives 41.
            if (pType.BtsDosyaNo > 0)
                BaslangicDosyaNo = pType.BtsDosyaNo + 1;
            else
                BaslangicDosyaNo = DosyaNolist.MaxDosyaNo + 1;

            DataTable DtRapor = new DataTable();
            DtRapor.Columns.Add("BILGI", typeof(string));

            // Starting with sonuc one below the start makes the start itself count as a gap if it
            // is unassigned. With BslDosyaNo 5, sonuc is 4, so a first match at 7 reports 5 to 6;
            // with no start, sonuc is 0 and a first match at 1 reports nothing.
            sonuc = liste > 0 ? liste - 1 : liste;
            DataRow DR = DtRapor.NewRow();
            // If the start is already at or above the bound (BslDosyaNo 20 with BtsDosyaNo 12),
            // the loop never runs and the DOSYA table is returned empty.
            for (; liste < BaslangicDosyaNo; liste++)
            {
                DR = DtRapor.NewRow();

                if (BitisDosyaNo < DtDosya.Rows.Count)
                {
                    // A number matches every unconsumed row with that DOSYANO, so a file number
                    // held more than once is matched once per row.
                    while (BitisDosyaNo < DtDosya.Rows.Count && Kent.Common.ObjeDonustur.KentLong(DtDosya.Rows[Kent.Common.ObjeDonustur.KentInt(BitisDosyaNo)]["DOSYANO"]) == liste)
                    {
                        // A distance above 1 means liste - sonuc - 1 numbers were skipped. For
                        // example, sonuc 6 and liste 9 leave 7 and 8 unassigned, and the gap is
                        // written just before the first row that ends it.
                        if (liste - sonuc > 1)
                        {
                            // RaporTipi 1 writes only gap lines, 2 only assigned-file lines, 3
                            // both; any other value writes nothing.
                            if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                            {
                                // A distance of exactly 2 means one missing number: sonuc 7, liste
                                // 9 gives a single line for 8 instead of a range.
                                if (liste - sonuc == 2)
                                {
                                    DR["BILGI"] = Kent.Common.ObjeDonustur.KentString(liste - 1) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                    DtRapor.Rows.Add(DR);
                                }
                                else
                                {
                                    DR["BILGI"] = Kent.Common.ObjeDonustur.KentString(sonuc + 1) + " İLE " + Kent.Common.ObjeDonustur.KentString(liste - 1) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                    DtRapor.Rows.Add(DR);
                                }
                            }

                            sonuc = liste;
                            DR = DtRapor.NewRow();


                        }
                        // A fresh row is taken before each Rows.Add because a DataRow can belong
                        // to a table only once; reusing DR after it was added would throw.
                        DR = DtRapor.NewRow();
                        if (pType.RaporTipi == 2 || pType.RaporTipi == 3)
                        {
                            DR["BILGI"] = "DOSYA NO:" + Kent.Common.ObjeDonustur.KentString(DtDosya.Rows[Kent.Common.ObjeDonustur.KentInt(BitisDosyaNo)]["DOSYANO"]) + " SİCİL KODU:" + Kent.Common.ObjeDonustur.KentString(DtDosya.Rows[Kent.Common.ObjeDonustur.KentInt(BitisDosyaNo)]["KODU"]) + "" +
                                           " ADI SOYADI:" + Kent.Common.ObjeDonustur.KentString(DtDosya.Rows[Kent.Common.ObjeDonustur.KentInt(BitisDosyaNo)]["ADSOYAD"]);
                            DtRapor.Rows.Add(DR);
                        }
                        // Advancing the index here, inside the while, is what lets several rows
                        // with the same DOSYANO be consumed before liste moves on.
                        BitisDosyaNo++;

                        // After a match nothing up to liste is missing, so a second row with the
                        // same number sees a distance of 0 and writes no gap.
                        sonuc = liste;
                    }
                }
                // On the last number visited, any gap between the last assigned number and the
                // bound is reported. If that last number was itself matched above, sonuc already
                // equals liste and nothing is written.
                if (liste + 1 == BaslangicDosyaNo)
                {
                    DR = DtRapor.NewRow();
                    if (liste - sonuc > 0)
                    {
                        if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                        {
                            // A distance of 1 means only the bound itself is unassigned. For
                            // example, with BtsDosyaNo 12 and last match 11, the line names 12.
                            if (liste - sonuc == 1)
                            {
                                // Without an end number the bound came from the stored maximum, so
                                // both branches here say only that nothing after sonuc is assigned
                                // instead of naming a range.
                                if (pType.BtsDosyaNo == 0)
                                {
                                    DR["BILGI"] = Kent.Common.ObjeDonustur.KentString(sonuc) + " NOLU DOSYADAN SONRA HER HANGİ BİR SİCİLE DOSYA NO ATANMAMIŞ";
                                    DtRapor.Rows.Add(DR);
                                }
                                else
                                {
                                    DR["BILGI"] = Kent.Common.ObjeDonustur.KentString(liste) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                    DtRapor.Rows.Add(DR);
                                }
                            }
                            else
                            {
                                if (pType.BtsDosyaNo == 0)
                                {
                                    DR["BILGI"] = Kent.Common.ObjeDonustur.KentString(sonuc) + " NOLU DOSYADAN SONRA HER HANGİ BİR SİCİLE DOSYA NO ATANMAMIŞ";
                                    DtRapor.Rows.Add(DR);
                                }
                                else
                                {
                                    // With BtsDosyaNo 12 and last match 10, this writes 11 to 12
                                    // as unassigned.
                                    DR["BILGI"] = Kent.Common.ObjeDonustur.KentString(sonuc + 1) + " İLE " + Kent.Common.ObjeDonustur.KentString(liste) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                    DtRapor.Rows.Add(DR);
                                }
                            }
                        }
                        sonuc = liste;

                    }
                }
            }
            // A new response object is built, so only the text table DOSYA is returned; the raw
            // DOSYANOLISTESI rows and the loaded maximum are not part of the result.
            DosyaNolist = new DosyaNoListesiType();
            DtRapor.TableName = "DOSYA";
            DosyaNolist.Data.Tables.Add(DtRapor);
            return DosyaNolist;
        }

        /// <summary>
        /// Dosya Listesi SicilNo Listesi Raporu
        /// </summary>
        public DosyaNoListesiType SicilNoListesi(DosyaNoListesiType pType)
        {
            DosyaNoListesiType SicilNolist = new DosyaNoListesiType();
            DosyaNoListesiType DtSicilNo = new DosyaNoListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string Sql = "";
            // A single column "bos" with the default string type; every line of the report,
            // whether a gap or a registry, is one string in it.
            DataTable dt = new DataTable();
            dt.Columns.Add("bos");
            // ID>0 is a base condition so that each optional filter can be appended with a leading
            // AND.
            Sql = @"SELECT KODU,ADI,SOYADI FROM BVKSICIL
                        WHERE ID>0";
            if (pType.BslKodu > 0)
                Sql += " AND KODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslKodu);
            if (pType.BtsKodu > 0)
                Sql += " AND KODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKodu);

            Sql += " ORDER BY KODU";
            // Returns codes in ascending order, which the gap walk below assumes.
            DataTable DtSicil = VtIslem.ExecuteReader(Sql);
            // When no registry lies in the range, the whole range is reported as one empty span,
            // whatever RaporTipi is. For example, BslKodu 200 and BtsKodu 250 give a single line
            // naming 200 and 250.
            if (DtSicil.Rows.Count == 0)
            {
                long Baslangic = Kent.Common.ObjeDonustur.KentLong(pType.BslKodu);
                long Bitis = Kent.Common.ObjeDonustur.KentLong(pType.BtsKodu);
                dt.Rows.Add(Baslangic + "' Nolu Kod ile " + Bitis + "' Nolu Kod Arası Boştur");
            }
            else
            {
                // yazilacakKod is the code just before the one under examination and starts at the
                // lower bound; sicilKodu is the code under examination. Each step compares the
                // two.
                long yazilacakKod = Kent.Common.ObjeDonustur.KentLong(pType.BslKodu);
                long sicilKodu = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[0][0]);
                // With no end bound this is 0, so the trailing-range checks below (sicilKodu + 1 <
                // bitKodu) never pass and nothing is reported after the last registry.
                long bitKodu = Kent.Common.ObjeDonustur.KentLong(pType.BtsKodu);

                for (int i = 0; i < DtSicil.Rows.Count; i++)
                {
                    // Fires only on the first row, before anything is written, when the first
                    // existing code is exactly one above the lower bound. For example, BslKodu 100
                    // and first code 101 report 100 alone as empty. The pair then shifts to the
                    // first and second rows, and the checks below run on it in the same pass.
                    if (sicilKodu - yazilacakKod == 1 && dt.Rows.Count == 0 && pType.RaporTipi != 2 && i == 0)
                    {
                        dt.Rows.Add(yazilacakKod + "' Nolu Kod Boştur");

                        if (i + 1 < DtSicil.Rows.Count)
                        {
                            yazilacakKod = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]);
                            sicilKodu = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i + 1][0]);
                        }
                        else
                        {
                            // With a single row there is no next pair, so only the span between
                            // that code and the end bound is considered.
                            if (sicilKodu + 1 != bitKodu && sicilKodu + 1 < bitKodu)
                                dt.Rows.Add((sicilKodu + 1) + "' Nolu Kod ile " + bitKodu + "' Nolu Kod Arası Boştur");
                        }
                    }

                    if (i < DtSicil.Rows.Count)
                    {
                        // A difference of 2 means exactly one code is missing. For example,
                        // yazilacakKod 100 and sicilKodu 102 report 101 as empty.
                        if (sicilKodu - yazilacakKod == 2 && pType.RaporTipi != 2)
                        {
                            dt.Rows.Add((yazilacakKod + 1) + "' Nolu Kod Boştur");
                            if (i + 1 < DtSicil.Rows.Count)
                            {
                                // Sets the pair to (code - 1, code), for example (101, 102), so
                                // that on the repeat the difference is 1 and the registry falls
                                // into the listing branch.
                                yazilacakKod = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]) - 1;
                                sicilKodu = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]);
                                // Repeats the same index with the gap closed so that the pair is
                                // examined again. The registry at i can then still be listed or
                                // its next gap checked.
                                i--;
                            }
                            else
                            {
                                if (sicilKodu + 1 != bitKodu && sicilKodu + 1 < bitKodu)
                                    dt.Rows.Add((sicilKodu + 1) + "' Nolu Kod ile " + bitKodu + "' Nolu Kod Arası Boştur");
                            }
                        }
                        else if (sicilKodu - yazilacakKod > 2 && pType.RaporTipi != 2)
                        {
                            // For larger gaps the line names the two codes that bound the gap. For
                            // example, yazilacakKod 103 and sicilKodu 107 give a line naming 103
                            // and 107.
                            dt.Rows.Add(yazilacakKod + "' Nolu Kod ile " + sicilKodu + "' Nolu Kod Arası Boştur");
                            if (i + 1 < DtSicil.Rows.Count)
                            {
                                // Moves straight to the next pair (row i, row i + 1) with no
                                // repeat of index i.
                                yazilacakKod = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]);
                                sicilKodu = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i + 1][0]);
                            }
                            else
                            {
                                if (sicilKodu + 1 != bitKodu && sicilKodu + 1 < bitKodu)
                                    dt.Rows.Add((sicilKodu + 1) + "' Nolu Kod ile " + bitKodu + "' Nolu Kod Arası Boştur");
                            }
                        }
                        else
                        {
                            long y = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]);
                            // Differences of 0 or 1 reach here. RaporTipi 1 lists only gaps, so
                            // registries are written only for other types, as "code name surname".
                            if (pType.RaporTipi != 1)
                            {
                                dt.Rows.Add(Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]) + " " + Kent.Common.ObjeDonustur.KentString(DtSicil.Rows[i][1]) + " " + Kent.Common.ObjeDonustur.KentString(DtSicil.Rows[i][2]));
                                // Advancing sets the pair to (this code, next code), so the next
                                // iteration measures the gap that follows this registry.
                                if (i + 1 < DtSicil.Rows.Count)
                                {
                                    yazilacakKod = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]);
                                    sicilKodu = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i + 1][0]);
                                }
                                else
                                {
                                    // This branch is also reached under RaporTipi 2, so the
                                    // trailing range needs its own RaporTipi check; in the gap
                                    // branches above it already holds.
                                    if (sicilKodu + 1 != bitKodu && sicilKodu + 1 < bitKodu && pType.RaporTipi != 2)
                                        dt.Rows.Add((sicilKodu + 1) + "' Nolu Kod ile " + bitKodu + "' Nolu Kod Arası Boştur");
                                }
                            }
                            else
                            {
                                // Under RaporTipi 1 the registry is not written, but the pair
                                // still advances so that later gaps are measured from it.
                                if (i + 1 < DtSicil.Rows.Count)
                                {
                                    yazilacakKod = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i][0]);
                                    sicilKodu = Kent.Common.ObjeDonustur.KentLong(DtSicil.Rows[i + 1][0]);
                                }
                                else
                                {
                                    if (sicilKodu + 1 != bitKodu && sicilKodu + 1 < bitKodu && pType.RaporTipi != 2)
                                        dt.Rows.Add((sicilKodu + 1) + "' Nolu Kod ile " + bitKodu + "' Nolu Kod Arası Boştur");
                                }
                            }
                        }
                    }
                }
            }

            // The single "bos" table is named "bosDOSYA" and is the only table in the response.
            dt.TableName = "bosDOSYA";
            SicilNolist.Data.Tables.Add(dt);

            return SicilNolist;
        }
        /// <summary> 
        /// Dosya No Listesi Sabit Yükleme
        /// </summary>
        public DosyaNoListesiType DosyaNoListesiSabitYukleme(DosyaNoListesiType pType)
        {
            DosyaNoListesiType DosyaNolist = new DosyaNoListesiType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //Bolge Doldur
            DosyaNolist.BolgeListe = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().Liste(1, 0, "");

            // The maximum is taken over BOLUMTIPI 4 in every region, not limited to any one
            // region; KentLong turns the scalar result into a number for MaxDosyaNo.
            string Sqlmax = @"SELECT MAX(DOSYANO) 
                            FROM BVKSICILDOSYANO 
                            WHERE BOLUMTIPI=4";
            DosyaNolist.MaxDosyaNo = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sqlmax));

            return DosyaNolist;
        }
        /// <summary>
        /// Dosya No Listesi Sabit Yükleme
        /// </summary>
        public DosyaNoListesiType DosyaNoSabitYukleme(DosyaNoListesiType pType)
        {
            // Same maximum as DosyaNoListesiSabitYukleme but without the request check and without
            // the region list; DosyaNoListesi calls it internally to find its default upper bound.
            DosyaNoListesiType DosyaNolist = new DosyaNoListesiType();

            string Sqlmax = @"SELECT MAX(DOSYANO) 
                            FROM BVKSICILDOSYANO 
                            WHERE BOLUMTIPI=4";
            DosyaNolist.MaxDosyaNo = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sqlmax));

            return DosyaNolist;
        }

        /// <summary>
        /// Genel Beyan Raporu
        /// </summary>
        public ReklamBeyanListeleriType GenelBeyanRaporu(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Collects the optional conditions as AND fragments; they are appended after the fixed
            // WHERE of whichever of the three queries below is chosen, so every report shape gets
            // the same filters.
            string SqlKriter = "";
            // Only the value 1 filters to mobile ads; any other value leaves both kinds in.
            if (pType.MobilReklamMi == 1)
                SqlKriter += " AND V.MOBILREKLAM = 1";
            // Registry-code bounds are independent: 0 on either side leaves that side open.
            if (pType.BslSicilNo > 0)
                SqlKriter += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilNo);
            if (pType.BtsSicilNo > 0)
                SqlKriter += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilNo);
            // RaporTipi 1 filters by area, RaporTipi 2 by street (cadde); any other value adds no
            // location filter.
            if (pType.RaporTipi == 1)
            {
                // When SeciliCsbmSayisi is set, CsbmId is ignored and the filter starts at the
                // neighborhood level.
                if (!pType.SeciliCsbmSayisi)
                {
                    // Only the most specific level given is used, in the order CSBM list, mahalle,
                    // köy, bucak, ilçe, il. For example, MahalleId 5 with IlceId 2 adds only
                    // NUMMAHALLEID=5.
                    if (pType.CsbmId != "")
                        SqlKriter += " AND N.NUMCSBMID IN (" + SayiListesi(Kent.Common.ObjeDonustur.KentString(pType.CsbmId)) + ")";
                    else if (pType.MahalleId > 0)
                        SqlKriter += " AND N.NUMMAHALLEID=" + SqlVtIslem.SqlKolonEkle(pType.MahalleId);
                    else if (pType.KoyId > 0)
                        SqlKriter += " AND N.NUMKOYID =" + SqlVtIslem.SqlKolonEkle(pType.KoyId);
                    else if (pType.BucakId > 0)
                        SqlKriter += " AND N.NUMBUCAKID =" + SqlVtIslem.SqlKolonEkle(pType.BucakId);
                    else if (pType.IlceId > 0)
                        SqlKriter += " AND N.NUMILCEID =" + SqlVtIslem.SqlKolonEkle(pType.IlceId);
                    else if (pType.IlId > 0)
                        SqlKriter += " AND N.NUMILID =" + SqlVtIslem.SqlKolonEkle(pType.IlId);
                }
                else
                {
                    if (pType.MahalleId > 0)
                        SqlKriter += " AND N.NUMMAHALLEID =" + SqlVtIslem.SqlKolonEkle(pType.MahalleId);
                    else if (pType.KoyId > 0)
                        SqlKriter += " AND N.NUMKOYID =" + SqlVtIslem.SqlKolonEkle(pType.KoyId);
                    else if (pType.BucakId > 0)
                        SqlKriter += " AND N.NUMBUCAKID =" + SqlVtIslem.SqlKolonEkle(pType.BucakId);
                    else if (pType.IlceId > 0)
                        SqlKriter += " AND N.NUMILCEID =" + SqlVtIslem.SqlKolonEkle(pType.IlceId);
                    else if (pType.IlId > 0)
                        SqlKriter += " AND N.NUMILID =" + SqlVtIslem.SqlKolonEkle(pType.IlId);
                }

            }
            if (pType.RaporTipi == 2)
            {
                // Selects every CSBM listed for the chosen cadde in NUMCADDEDETAY, so ads on any
                // of those segments are included.
                if (pType.CaddeId > 0)
                    SqlKriter += " AND N.NUMCSBMID IN (SELECT NUMCSBMID FROM NUMCADDEDETAY WHERE NUMCADDEID=" + Kent.Common.ObjeDonustur.KentString(pType.CaddeId) + ")";
            }

            string Sql = "";
            // RaporTuru picks the shape of the result: 1 is one row per ad, 2 is net area per
            // registry, 3 is net area per tax item.
            if (pType.RaporTuru == 1)
            {
                // HESAPNO joins the address number and the declaration sequence with an underscore
                // (address 45, sequence 2 gives "45_2"). NETALAN is TOPLAMALAN - MUAFALAN, so 12
                // total with 2 exempt gives 10.
                Sql = @"SELECT  V.SICILKODU,N.ADRESNO||'_'||V.BEYANSIRA HESAPNO,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,N.DUZADRES,V.BABAADI,
                        N.CSBMADI CADDEADI,V.VERGIADI,V.REKLAMSIRA,V.EBAT1,V.EBAT2,V.YON,V.ADET,V.TOPLAMALAN,V.MUAFALAN,
                        V.TOPLAMALAN-V.MUAFALAN NETALAN,V.BEYANTARIHI,V.ASILISTARIHI,V.BITISTARIHI
                        FROM V_BVKBEYAN B
                        INNER JOIN V_REKLAMBEYANDAKIREKLAMLAR V ON B.BVKBEYANID=V.BVKBEYANID
                        INNER JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                        WHERE B.BEYANTIPI=9 AND B.BEYANKAPANMISMI=0 AND V.BITISTARIHI IS NULL  " + SqlKriter;
                // Ordering groups each registry's ads by account number and then by ad sequence.
                Sql += " ORDER BY V.SICILKODU,N.ADRESNO||'_'||V.BEYANSIRA,V.REKLAMSIRA";

            }
            if (pType.RaporTuru == 2)
            {
                // Net area is summed over a registry's open ads. For example, ads of 12 - 2 and 8
                // - 0 give 18.
                Sql = @"SELECT  V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,
                        SUM(V.TOPLAMALAN-V.MUAFALAN) NETALAN
                        FROM V_BVKBEYAN B
                        INNER JOIN V_REKLAMBEYANDAKIREKLAMLAR V ON B.BVKBEYANID=V.BVKBEYANID
                        INNER JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                        WHERE B.BEYANTIPI=9 AND B.BEYANKAPANMISMI=0 AND V.BITISTARIHI IS NULL    " + SqlKriter;
                // The name columns are in GROUP BY because they are selected; a registry whose
                // name differs between rows would split into separate groups.
                Sql += @" GROUP BY V.SICILKODU,V.SICILADI,V.SICILSOYADI
                           ORDER BY V.SICILKODU ";
            }
            if (pType.RaporTuru == 3)
            {
                // Net area is summed per tax item across every registry that matches the filters.
                Sql = @"SELECT  V.VERGIKODU,V.VERGIADI,
                        SUM(V.TOPLAMALAN-V.MUAFALAN) NETALAN
                        FROM V_BVKBEYAN B
                        INNER JOIN V_REKLAMBEYANDAKIREKLAMLAR V ON B.BVKBEYANID=V.BVKBEYANID
                        INNER JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                        WHERE B.BEYANTIPI=9 AND B.BEYANKAPANMISMI=0 AND V.BITISTARIHI IS NULL    " + SqlKriter;
                Sql += @"  GROUP BY V.VERGIKODU,V.VERGIADI
                        ORDER BY V.VERGIKODU";
            }

            // Returns one table, GENELBEYAN, whose columns depend on RaporTuru.
            DataTable DtBeyan = VtIslem.ExecuteReader(Sql);
            DtBeyan.TableName = "GENELBEYAN";
            belist.Data.Tables.Add(DtBeyan);

            return belist;
        }
        /// <summary>
        /// Beyan Sabit Yukleme
        /// </summary>
        public ReklamBeyanListeleriType BeyanSabitYukleme(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtIller = new DataTable();
            DataTable DtIlceler = new DataTable();
            DataTable DtBucaklar = new DataTable();
            DataTable DtKoyler = new DataTable();
            DataTable DtMahalle = new DataTable();
            DataTable DtCSBM = new DataTable();
            DataTable DtCadde = new DataTable();
            string Sql = "";

            // Four separate scalar reads take the configured il, ilçe, bucak and köy from
            // NUMGENELPARAMETRE; they become the default selections sent back to the client.
            Sql = "SELECT N.NUMILID FROM NUMGENELPARAMETRE N";
            belist.SeciliIlId = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sql));

            Sql = "SELECT N.NUMILCEID FROM NUMGENELPARAMETRE N";
            belist.SeciliIlceId = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sql));

            Sql = "SELECT N.NUMBUCAKID FROM NUMGENELPARAMETRE N";
            belist.SeciliBucakId = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sql));

            Sql = "SELECT N.NUMKOYID FROM NUMGENELPARAMETRE N";
            belist.SeciliKoyId = Kent.Common.ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sql));


            // Each level is loaded only when the level above it is configured. The ilçe list is
            // gated by the il and filtered by it, and so on down to mahalle, which is filtered by
            // the configured köy.
            if (belist.SeciliIlId > 0)
                DtIller = new Numarataj.WS.CIslem.NumIlCI().IlDoldur(0, "");
            if (belist.SeciliIlId > 0)
                DtIlceler = new Numarataj.WS.CIslem.NumIlceCI().IlceDoldur(0, 0, "", belist.SeciliIlId);
            if (belist.SeciliIlceId > 0)
                DtBucaklar = new Numarataj.WS.CIslem.NumBucakCI().BucakDoldur(0, "", belist.SeciliIlceId, "");
            if (belist.SeciliBucakId > 0)
                DtKoyler = new Numarataj.WS.CIslem.NumKoyCI().KoyDoldur(0, "", belist.SeciliBucakId, "");
            if (belist.SeciliKoyId > 0)
                DtMahalle = new Numarataj.WS.CIslem.NumMahalleCI().MahalleDoldur(0, "", belist.SeciliKoyId, "");
            // SeciliMahalleId is read from the new response object here, not from the request or
            // the parameter table.
            if (belist.SeciliMahalleId > 0)
                DtCSBM = new Numarataj.WS.CIslem.NumCsbmCI().CsmbDoldur(0, "", 0, "");

            // The cadde list is loaded with no condition.
            DtCadde = new Numarataj.WS.CIslem.NumCaddeCI().CaddeDoldur(0, "");

            // Tables that were not loaded stay empty but are still named and added, so the
            // response always carries these seven tables in this order.
            DtIller.TableName = "ILBILGILERI";
            DtIlceler.TableName = "ILCEBILGILERI";
            DtBucaklar.TableName = "BUCAKBILGILERI";
            DtKoyler.TableName = "KOYBILGILERI";
            DtMahalle.TableName = "MAHALLEBILGILERI";
            DtCSBM.TableName = "CSBMBILGILERI";
            DtCadde.TableName = "CADDESOKAKBILGILERI";
            belist.Data.Tables.Add(DtIller);
            belist.Data.Tables.Add(DtIlceler);
            belist.Data.Tables.Add(DtBucaklar);
            belist.Data.Tables.Add(DtKoyler);
            belist.Data.Tables.Add(DtMahalle);
            belist.Data.Tables.Add(DtCSBM);
            belist.Data.Tables.Add(DtCadde);
            return belist;
        }
        // İl Numaratajından doldurulacak
        public ReklamBeyanListeleriType IlDoldur(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtIller = new DataTable();
            // Same call and table name as in BeyanSabitYukleme, so the client can reload one level
            // on its own.
            DtIller = new Numarataj.WS.CIslem.NumIlCI().IlDoldur(0, "");

            DtIller.TableName = "ILBILGILERI";

            belist.Data.Tables.Add(DtIller);
            return belist;
        }
        // İlçe Numaratajından doldurulacak
        public ReklamBeyanListeleriType IlceDoldur(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtIlceler = new DataTable();
            // Filtered by the il the client selected, under the name BeyanSabitYukleme uses for
            // this level.
            DtIlceler = new Numarataj.WS.CIslem.NumIlceCI().IlceDoldur(0, 0, "", pType.SeciliIlId);

            DtIlceler.TableName = "ILCEBILGILERI";
            belist.Data.Tables.Add(DtIlceler);
            return belist;
        }
        // Bucak Numaratajından doldurulacak
        public ReklamBeyanListeleriType BucakDoldur(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtBucaklar = new DataTable();
            // Filtered by the ilçe chosen in the request.
            DtBucaklar = new Numarataj.WS.CIslem.NumBucakCI().BucakDoldur(0, "", pType.SeciliIlceId, "");
            DtBucaklar.TableName = "BUCAKBILGILERI";
            belist.Data.Tables.Add(DtBucaklar);
            return belist;
        }
        // Koy Mahalle Numaratajından doldurulacak
        public ReklamBeyanListeleriType KoyDoldur(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtKoyler = new DataTable();
            // Filtered by the bucak chosen in the request.
            DtKoyler = new Numarataj.WS.CIslem.NumKoyCI().KoyDoldur(0, "", pType.SeciliBucakId, "");
            DtKoyler.TableName = "KOYBILGILERI";
            belist.Data.Tables.Add(DtKoyler);
            return belist;
        }
        // Mahalle doldur
        public ReklamBeyanListeleriType MahalleDoldur(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtMahalle = new DataTable();
            // Filtered by the köy chosen in the request.
            DtMahalle = new Numarataj.WS.CIslem.NumMahalleCI().MahalleDoldur(0, "", pType.SeciliKoyId, "");
            DtMahalle.TableName = "MAHALLEBILGILERI";
            belist.Data.Tables.Add(DtMahalle);
            return belist;
        }
        // Caddedoldur
        public ReklamBeyanListeleriType CaddeSokakDoldur(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtCadde = new DataTable();
            // Uses NumCaddeDetayCI with all-zero arguments, so nothing from the request narrows
            // it. It is also a different source from the NumCaddeCI list that BeyanSabitYukleme
            // puts under the same table name.
            DtCadde = new Numarataj.WS.CIslem.NumCaddeDetayCI().CaddeDetayDoldur(0, 0, 0);

            DtCadde.TableName = "CADDESOKAKBILGILERI";

            belist.Data.Tables.Add(DtCadde);
            return belist;
        }
        /// <summary>
        /// SicilEkle
        /// </summary>
        public Reklam.Lib.CInterface.SicilType Islem(string komut, SicilType pType)
        {
            SicilType type = new SicilType();
            // The check runs before the command is looked at, so it applies even to commands that
            // end in null.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Commands are compared as exact, case-sensitive strings.
            if (komut == "OKUID")
            {
                type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.Sicil.Id);
                return type;
            }
            else if (komut == "OKUKEY")
            {
                type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.Sicil.Kodu);
                return type;
            }
            else if (komut == "SONKOD")
            {
                // Only Kodu is set, on the Sicil that SicilType's constructor provides; the
                // registry type is passed as an int.
                type.Sicil.Kodu = new BireyKurum.WS.CIslem.BvkSicilCI().OkuSonKod((int)pType.Sicil.MukelefTipi);
                return type;
            }
            else if (komut == "KAYIT")
            {
                // Saving and the changes below pass the caller's ServisKontrol on to BvkSicilCI
                // along with the record.
                type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().Kayit(pType.Sicil, pType.ServisKontrol);
                return type;
            }
            else if (komut == "SICILKODUDEGISTIR")
            {
                type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().SicilKoduDegistirme(pType.Sicil, pType.aramaKodu, pType.ServisKontrol);
                return type;
            }
            else if (komut == "IPTAL")
            {
                type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().Iptal(pType.Sicil, pType.ServisKontrol);
                return type;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four navigation commands share one call; the command text itself tells
                // KayitKonumlan which way to move from the given code.
                type.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().KayitKonumlan(komut, pType.Sicil.Kodu, pType.aramaTuru);
                return type;
            }
            // Any other command returns null instead of an empty SicilType.
            return null;
        }
        // Csbmdoldur
        public ReklamBeyanListeleriType CsbmDoldur(ReklamBeyanListeleriType pType)
        {
            ReklamBeyanListeleriType belist = new ReklamBeyanListeleriType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Sabitler Atanıyor 
            DataTable DtCSBM = new DataTable();
            // Filtered by the mahalle chosen in the request.
            DtCSBM = new Numarataj.WS.CIslem.NumCsbmCI().CsmbDoldur(0, "", pType.SeciliMahalleId, "");

            DtCSBM.TableName = "CSBMBILGILERI";

            belist.Data.Tables.Add(DtCSBM);
            return belist;
        }
        /// <summary>
        /// Reklam Borc Takip
        /// </summary>
        public ReklamBorcType ReklamBorcSorgulama(ReklamBorcType pType)
        {
            ReklamBorcType borcpType = new ReklamBorcType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The registry is read by SicilKodu even when it is 0, before the filter below decides
            // whether the debt list is limited to it.
            borcpType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);

            string Sql = "";
            // With SicilKodu 0 no registry condition is added, so every BEYANTIPI 9 debt row in
            // V_BVKBORC is returned.
            if (pType.SicilKodu > 0)
                Sql += " AND B.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

            string SqlVeri = "";
            // BEYANADRES comes from the database function FN_NUMADRES applied to each row's
            // NUMBAGIMSIZBOLUMID. Rows are ordered by due date.
            SqlVeri = @"SELECT B.VERGIADI,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES,B.VADETARIHI,B.BORCTUTAR,B.BORCKDV,B.BORCTOPLAM

                        FROM V_BVKBORC B

                        WHERE B.BEYANTIPI= 9 " + Sql;
            SqlVeri += " ORDER BY B.VADETARIHI ";

            DataTable DtBeyan = VtIslem.ExecuteReader(SqlVeri);
            DtBeyan.TableName = "REKLAMBORC";
            borcpType.Data.Tables.Add(DtBeyan);

            return borcpType;

        }

        //DETAYLI REKLAM BEYAN LISTESI
        //SABİT YUKLEME
        public DetayliBeyanListesiType DetayliBeyanSabitYukleme(DetayliBeyanListesiType pType)
        {
            DetayliBeyanListesiType beList = new DetayliBeyanListesiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only regions with ID above 0 are sent back.
            string SqlBolge = " select ID,ADI from sbtbolge where id>0";

            DataTable DtBolge = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SqlBolge);
            DtBolge.TableName = "BOLGELER";
            beList.Data.Tables.Add(DtBolge);

            return beList;
        }
        //LISTE
        public DetayliBeyanListesiType DetayliBeyanListe(DetayliBeyanListesiType pType)
        {
            DetayliBeyanListesiType beList = new DetayliBeyanListesiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string SqlBolge = "";
            string SqlKodu = "";
            // The region fragment starts with WHERE because it fills {0} at the end of the inner
            // subquery, which has no other condition. The code fragments start with AND because
            // they fill {1} after S.KODU>0.
            if (pType.BolgeId > 0)
                SqlBolge += " WHERE B.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if (pType.BslSicilKodu > 0)
                SqlKodu += " AND S.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                SqlKodu += " AND S.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);


            // The text passes through String.Format, so any literal brace added to this SQL must
            // be doubled. ANATABLO produces one row per ad and due year found in
            // V_BVKTAHAKKUKDETAY. TAKSIT1, TAKSIT2, TAHSILAT and IPTAL each sum one amount per
            // year, declaration and sub-sequence. Because each is grouped by exactly the columns
            // its scalar subquery matches on, every subquery returns at most one row. Ads with no
            // accrual detail have a null year and are dropped.
            string SqlSorgu = String.Format(@" WITH ANATABLO AS (SELECT DISTINCT(TD.VADEYILI) AS VADEYILI, S.KODU AS SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                    ANA.SICILBEYANSIRA, ANA.REKLAMSIRA, N.DUZADRES,ANA.BVKBEYANID,
                    (SELECT ADI FROM SBTVERGIKALEMI WHERE ID=ANA.SBTVERGIKALEMIID) AS VERGIADI, ANA.TOPLAMALAN

                    FROM (SELECT B.BVKSICILID, B.SICILBEYANSIRA, R.BVKBEYANID, B.NUMBAGIMSIZBOLUMID, 
                                R.REKLAMSIRA, R.TOPLAMALAN, R.SBTVERGIKALEMIID

                            FROM BVKBEYANKAPSAMREKLAM R
                            LEFT JOIN BVKBEYAN B  ON B.ID = R.BVKBEYANID {0} ) ANA 
                    LEFT JOIN V_NUMBAGIMSIZ N ON ANA.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID
                    LEFT JOIN BVKSICIL S ON S.ID=ANA.BVKSICILID
                    LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKBEYANID=ANA.BVKBEYANID AND TD.BEYANALTSIRA=ANA.REKLAMSIRA

                    WHERE S.KODU>0 {1}
                     ),
                     TAKSIT1 AS (SELECT VADEYILI, BVKBEYANID, BEYANALTSIRA, SUM(TOPLAM) AS TOPLAM 
                                    FROM V_BVKTAHAKKUKDETAY 
                                    WHERE TAKSITNO=1
                                    GROUP BY VADEYILI, BVKBEYANID, BEYANALTSIRA),
                     TAKSIT2 AS (SELECT VADEYILI, BVKBEYANID, BEYANALTSIRA, SUM(TOPLAM) AS TOPLAM 
                                    FROM V_BVKTAHAKKUKDETAY 
                                    WHERE TAKSITNO=2
                                    GROUP BY VADEYILI, BVKBEYANID, BEYANALTSIRA),
                     TAHSILAT AS (SELECT VADEYILI, BVKBEYANID, BEYANALTSIRA, SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM 
                                    FROM V_BVKTAHAKKUKTAHSILATDETAY 
                                    WHERE TAHSILATTOPLAM>0 
                                    GROUP BY VADEYILI, BVKBEYANID, BEYANALTSIRA),
                     IPTAL AS (SELECT EXTRACT(YEAR FROM VADETARIHI) VADEYILI, BVKBEYANID, BEYANALTSIRA, SUM(IPTALTOPLAM) AS IPTALTOPLAM 
                                    FROM V_BVKTAHAKKUKIPTAL 
                                    WHERE ONAYDURUMU=1
                                    GROUP BY EXTRACT(YEAR FROM VADETARIHI), BVKBEYANID, BEYANALTSIRA)

                    SELECT A.VADEYILI,A.SICILKODU,A.ADISOYADI,A.SICILBEYANSIRA,A.REKLAMSIRA,A.DUZADRES,A.VERGIADI,A.TOPLAMALAN, 
                    SUM((SELECT TOPLAM FROM TAKSIT1 WHERE A.VADEYILI=VADEYILI AND A.BVKBEYANID=BVKBEYANID AND A.REKLAMSIRA=BEYANALTSIRA )) TAKSIT1, 
                    SUM((SELECT TOPLAM FROM TAKSIT2 WHERE A.VADEYILI=VADEYILI AND A.BVKBEYANID=BVKBEYANID AND A.REKLAMSIRA=BEYANALTSIRA )) TAKSIT2,
                    SUM((SELECT IPTALTOPLAM FROM IPTAL WHERE A.VADEYILI=VADEYILI AND A.BVKBEYANID=BVKBEYANID AND A.REKLAMSIRA=BEYANALTSIRA )) IPTALTOPLAM,
                    SUM((SELECT TAHSILATTOPLAM FROM TAHSILAT WHERE A.VADEYILI=VADEYILI AND A.BVKBEYANID=BVKBEYANID AND A.REKLAMSIRA=BEYANALTSIRA )) TAHSILATTOPLAM

                    FROM ANATABLO A

                    WHERE A.VADEYILI IS NOT NULL

                    GROUP BY A.VADEYILI,A.SICILKODU,A.ADISOYADI,A.SICILBEYANSIRA,A.REKLAMSIRA,A.DUZADRES,A.VERGIADI,A.TOPLAMALAN
                    ORDER BY A.SICILKODU,A.SICILBEYANSIRA,A.REKLAMSIRA,A.VADEYILI", SqlBolge, SqlKodu);

            // The single result table is named LISTE. Its amount columns are null where no
            // matching installment, collection or approved cancellation exists, because SUM over a
            // null subquery result stays null.
            DataTable DtListe = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SqlSorgu);
            DtListe.TableName = "LISTE";
            beList.Data.Tables.Add(DtListe);

            return beList;
        }

        /// <summary>
        /// Virgülle ayrılmış listeden yalnızca sayıları alır
        /// </summary>
        private static string SayiListesi(string deger)
        {
            // Returns an empty string for null or empty input.
            List<string> parcalar = new List<string>();
            if (!string.IsNullOrEmpty(deger))
            {
                // Each comma-separated piece is trimmed and kept only if it parses as a long. For
                // example, "3, x,12,,-4" keeps 3, 12 and -4.
                foreach (string parca in deger.Split(','))
                {
                    long sayi;
                    // The parsed value is written back with ToString, so "007" becomes "7" and
                    // "+5" becomes "5". Only digits and a leading minus can reach the SQL that
                    // uses the result.
                    if (long.TryParse(parca.Trim(), out sayi))
                        parcalar.Add(sayi.ToString());
                }
            }
            // The kept numbers are joined with commas and no spaces, ready to be placed inside an
            // IN (...) list by DosyaNoListesi and GenelBeyanRaporu.
            return string.Join(",", parcalar);
        }

        #endregion
    }
}
