/*
 * Serves declaration, accrual, file-number and address-lookup reports over WCF, and returns the
 * results as named DataTables inside a response object. Every public operation first passes the
 * caller's control data to ServisIstekIslemCI.IstekKontrol and only then reads anything. Some
 * reports are delegated whole to CtvRaporlarCI or the record classes. Others build their SQL here:
 * a fixed SELECT, plus filter fragments appended only when the matching field is positive,
 * non-empty or a valid date. The class keeps no fields, so calls share no state, and
 * SqlListeOlustur is the common helper that turns comma-separated input into IN lists.
 */
using Ctv.Lib.CInterface;
using Ctv.Lib.CLib;
using Ctv.WS.CRapor;
using System;
using System.Linq;
using System.ServiceModel.Activation;
using System.Web;
using Kent.Common;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using System.ServiceModel.Channels;
using BelmeRo.WS.Vt;
using System.Data;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CInterface;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using DosyaNoListesiType = Ctv.Lib.CInterface.DosyaNoListesiType;

namespace Ctv.WS.CtvServis
{
    /// <summary>
    /// Has no fields, so each call creates its own response object and helper instances and nothing
    /// carries over between calls.
    /// </summary>
    public class CtvRaporlarSV : ICtvRaporlarSV
    {
        /// <summary>
        /// Dispatches on komut: "OKUID" reads the record by pType.Sicil.Id and "OKUKEY" reads it by
        /// pType.Sicil.Kodu. Any other command returns null rather than an empty response, so
        /// callers must test for null. The request check runs before the command is looked at, so
        /// an unknown command is still checked.
        /// </summary>
        public SicilType Islem(string komut, SicilType pType)
        {
            SicilType type = new SicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                type.Sicil = new BvkSicilCI().OkuId(pType.Sicil.Id);
                return type;
            }
            else if (komut == "OKUKEY")
            {
                type.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
                return type;
            }
            else
                return null;
        }

        /// <summary>
        /// This method and the five below share one pattern: check the request carried in the
        /// criteria, then hand the same criteria to CtvRaporlarCI and return its table unchanged.
        /// </summary>
        public DataTable TahakkukListesi(CtvTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return CtvRaporlarCI.TahakkukListesi(kriter);
        }

        public DataTable TahakkukIptalListesi(CtvTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return CtvRaporlarCI.TahakkukIptalListesi(kriter);
        }

        public DataTable TahakkukTahsilatBakiyeListesi(CtvTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return CtvRaporlarCI.TahakkukTahsilatBakiyeListesi(kriter);
        }

        public DataTable TahsilatListesi(CtvTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return CtvRaporlarCI.TahsilatListesi(kriter);
        }

        public DataTable TahakkukBorcListesi(CtvTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return CtvRaporlarCI.TahakkukBorcListesi(kriter);
        }

        public DataTable BeyanListesi(CtvTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return CtvRaporlarCI.BeyanListesi(kriter);
        }

        /// <summary>
        /// Reads by code like Islem's OKUKEY branch, but also calls SetDegisenlerBosalt on the
        /// loaded record before returning it.
        /// </summary>
        public SicilType SicilOkuKey(SicilType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            SicilType servisType = new SicilType();
            servisType.Sicil = new BvkSicilCI().OkuKey(ParamType.Sicil.Kodu);
            servisType.Sicil.SetDegisenlerBosalt();
            return servisType;
        }

        /// <summary>
        /// The response object is built only to hold the record, and the caller receives the bare
        /// SbtVergiKalemiCL, not the wrapper type.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            SbtVergiKalemiType servisType = new SbtVergiKalemiType();
            servisType.VergiKalemi = new SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);
            return servisType.VergiKalemi;
        }

        /// <summary>
        /// Lists which file numbers in a region are assigned and which are unused. The assigned
        /// numbers are read in ascending order and then walked one number at a time, from the start
        /// to the end of the range, with a cursor into the rows. RaporTipi 1 reports only the gaps,
        /// 2 only the assigned files, and 3 both. The result is a single-column BILGI table named
        /// DOSYA.
        /// </summary>
        public DosyaNoListesiType DosyaNoListesi(DosyaNoListesiType pType)
        {
            DosyaNoListesiType servisType = new DosyaNoListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
            komut = @"SELECT D.DOSYANO,S.KODU,S.ADI||' ' ||S.SOYADI ADSOYAD,S.TCKIMLIKNO 
                        FROM BVKSICILDOSYANO D
                        LEFT JOIN BVKSICIL S ON S.ID=D.BVKSICILID
                        WHERE D.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            // Both bounds are inclusive, and zero or a negative value leaves that side of the
            // range open.
            if (pType.BslDosyaNo > 0)
                komut = komut + "AND D.DOSYANO>= " + SqlVtIslem.SqlKolonEkle(pType.BslDosyaNo);
            if (pType.BtsDosyaNo > 0)
                komut = komut + "AND D.DOSYANO<= " + SqlVtIslem.SqlKolonEkle(pType.BtsDosyaNo);
            // A BolumTipi of "0" or empty means no section filter. Otherwise the value is read as
            // a comma-separated list and turned into an IN list.
            if (pType.BolumTipi != "0" && pType.BolumTipi != "")
                komut = komut + " AND D.BOLUMTIPI IN(" + SqlListeOlustur(ObjeDonustur.KentString(pType.BolumTipi)) + ")";
            // The gap walk below reads the rows strictly in this order and takes every row of a
            // matching number, so the rows must come back sorted by DOSYANO.
            komut = komut + " ORDER BY D.DOSYANO ";
            DataTable dtBilgi = VtIslem.ExecuteReader(komut);
            dtBilgi.TableName = "DOSYANOLISTESI";
            // The inner load skips its own request check, which has already run for pType. Only
            // MaxDosyaNo is used from the result.
            servisType = DosyaNoListesiSabitYuklemeIc();
            // BtsDosyaNo becomes the exclusive upper limit of the walk. It is one past the
            // requested end or, with no end given, one past MaxDosyaNo. For example, an end of 9
            // gives 10, so number 9 is still visited.
            long BtsDosyaNo = 0;
            // i is the cursor into dtBilgi's sorted rows, x is the number being visited, and y is
            // the last number found assigned (or the number just before the start).
            long i = 0;
            int x = 0, y = 0;
            if (pType.BslDosyaNo > 0)
                x = ObjeDonustur.KentInt(pType.BslDosyaNo);
            if (pType.BtsDosyaNo > 0)
                BtsDosyaNo = pType.BtsDosyaNo + 1;
            else
                BtsDosyaNo = servisType.MaxDosyaNo + 1;
            DataTable dtSicilKullanilmamis = new DataTable();
            dtSicilKullanilmamis.Columns.Add("BILGI", typeof(string));
            // With a start given, y begins one below it, so a gap that begins at the start number
            // itself is reported. For example, start 5 with a first row of 7 gives x-y = 3 at x =
            // 7, which reports "5 İLE 6". With no start, x and y both begin at 0, so number 0 is
            // never reported as a gap.
            y = pType.BslDosyaNo > 0 ? x - 1 : x;
            DataRow dr = dtSicilKullanilmamis.NewRow();
            // Example with start 5, end 9 and rows 5, 6, 8 (y = 4, limit 10). Numbers 5 and 6
            // match with no gap. Number 7 has no row, so nothing happens yet. At 8, x-y = 2
            // reports 7 alone. At 9 the end check reports 9 alone.
            for (; x < BtsDosyaNo; x++)
            {
                dr = dtSicilKullanilmamis.NewRow();
                if (i < dtBilgi.Rows.Count)
                {
                    // Consumes every row whose number equals x, so duplicate numbers each produce
                    // their own line. Only the first of them can report a gap, because y equals x
                    // after it. Rows numbered above the walk's last number are never reached and
                    // produce no line.
                    while (i < dtBilgi.Rows.Count && ObjeDonustur.KentLong(dtBilgi.Rows[ObjeDonustur.KentInt(i)]["DOSYANO"]) == x)
                    {
                        // x-y > 1 means the numbers y+1 through x-1 have no row. Exactly one
                        // missing number (x-y == 2) gets the single-file message, and a longer run
                        // gets the range message. y moves to x even when the report type hides
                        // gaps.
                        if (x - y > 1)
                        {
                            if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                            {
                                if (x - y == 2)
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(x - 1) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                    dtSicilKullanilmamis.Rows.Add(dr);
                                }
                                else
                                {
                                    dr["BILGI"] = ObjeDonustur.KentString(y + 1) + " İLE " + ObjeDonustur.KentString(x - 1) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                    dtSicilKullanilmamis.Rows.Add(dr);
                                }
                            }
                            y = x;
                            dr = dtSicilKullanilmamis.NewRow();
                        }
                        dr = dtSicilKullanilmamis.NewRow();
                        // Assigned files are listed for RaporTipi 2 and 3, one line per row, with
                        // the number, record code and full name.
                        if ((pType.RaporTipi) == 2 || (pType.RaporTipi == 3))
                        {
                            dr["BILGI"] = "DOSYA NO:" + ObjeDonustur.KentString(dtBilgi.Rows[ObjeDonustur.KentInt(i)]["DOSYANO"])
                                + " SİCİL KODU:" + ObjeDonustur.KentString(dtBilgi.Rows[ObjeDonustur.KentInt(i)]["KODU"])
                                + " ADI SOYADI:" + ObjeDonustur.KentString(dtBilgi.Rows[ObjeDonustur.KentInt(i)]["ADSOYAD"]) + "";
                            dtSicilKullanilmamis.Rows.Add(dr);
                        }
                        i++;
                        y = x;
                    }

                }
                //bir önceki dosyayıda bastır devam et nolu dosyadan sonra boş var diyordu;

                if (x + 1 == BtsDosyaNo)
                {
                    // Runs on the last visited number to report a trailing gap. If x itself
                    // matched, y equals x and nothing is added. Otherwise y+1 through x are
                    // unused. For example, an end of 9 with a last row of 6 gives y = 6 at x = 9,
                    // which reports "7 İLE 9". An x-y of 1 reports x alone.
                    dr = dtSicilKullanilmamis.NewRow();
                    if (x - y > 0)
                    {
                        if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                        {
                            if (x - y == 1)
                            {
                                dr["BILGI"] = ObjeDonustur.KentString(x) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                dtSicilKullanilmamis.Rows.Add(dr);
                            }
                            else
                            {
                                dr["BILGI"] = ObjeDonustur.KentString(y + 1) + " İLE " + ObjeDonustur.KentString(x) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                dtSicilKullanilmamis.Rows.Add(dr);
                            }
                        }
                        y = x;
                    }
                }
            }
            // A new response is created here, so the region list and MaxDosyaNo loaded earlier are
            // not returned. Only the DOSYA table goes back.
            servisType = new DosyaNoListesiType();
            dtSicilKullanilmamis.TableName = "DOSYA";
            servisType.Data.Tables.Add(dtSicilKullanilmamis);
            return servisType;
        }

        /// <summary>
        /// The request is always checked here. Internal callers use the private loader to avoid
        /// checking twice.
        /// </summary>
        public DosyaNoListesiType DosyaNoListesiSabitYukleme(DosyaNoListesiType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return DosyaNoListesiSabitYuklemeIc();
        }

        /// <summary>
        /// Loads the active region list and the highest DOSYANO among rows with BOLUMTIPI 3. The
        /// MAX query has no region filter, so the value is taken over every region.
        /// </summary>
        private DosyaNoListesiType DosyaNoListesiSabitYuklemeIc()
        {
            DosyaNoListesiType servisType = new DosyaNoListesiType();
            SbtBolgeCI bolgeCI = new SbtBolgeCI();
            servisType.BolgeListe = bolgeCI.Liste(1, 0, "");
            string komut = @"SELECT MAX(DOSYANO) 
                            FROM BVKSICILDOSYANO 
                            WHERE BOLUMTIPI=3";
            servisType.MaxDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));
            return servisType;
        }

        /// <summary>
        /// Lists declarations that have a usage start date. Each filter is appended only when its
        /// field is positive, non-empty or converts to a date, and the Bsl/Bts pairs form inclusive
        /// ranges.
        /// </summary>
        public BeyanListeleriType BeyanDurumuListesi(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            BeyanListeleriType ParamType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
            if (pType.BolgeId > 0)
                komut = komut + " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if (pType.BslSicilNo > 0)
                komut = komut + " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilNo);
            if (pType.BtsSicilNo > 0)
                komut = komut + " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilNo);
            if (ObjeDonustur.KentDate(pType.BslKullanmaTarihi) != null)
                komut = komut + " AND V.KULLANIMABASLAMATARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKullanmaTarihi);
            if (ObjeDonustur.KentDate(pType.BtsKullanmaTarihi) != null)
                komut = komut + " AND V.KULLANIMABASLAMATARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKullanmaTarihi);
            if (pType.BslBeyanId > 0)
                komut = komut + " AND V.SICILBEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pType.BslBeyanId);
            if (pType.BtsBeyanId > 0)
                komut = komut + " AND V.SICILBEYANSIRA<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanId);
            if (pType.BslGrupNo > 0)
                komut = komut + " AND V.GRUP>=" + SqlVtIslem.SqlKolonEkle(pType.BslGrupNo);
            if (pType.BtsGrupNo > 0)
                komut = komut + " AND V.GRUP<=" + SqlVtIslem.SqlKolonEkle(pType.BtsGrupNo);
            if (pType.BslDereceNo > 0)
                komut = komut + " AND V.DERECE>=" + SqlVtIslem.SqlKolonEkle(pType.BslDereceNo);
            if (pType.BtsDereceNo > 0)
                komut = komut + " AND V.DERECE<=" + SqlVtIslem.SqlKolonEkle(pType.BtsDereceNo);
            if (pType.FaaliyetKodu != "")
                komut = komut + " AND V.FAALIYETKODU IN (" + SqlListeOlustur(pType.FaaliyetKodu) + ")";
            // RaporTipi 1 becomes BEYANKAPANMISMI=0 (open declarations), 2 becomes =1 (closed),
            // and any other value applies no status filter. This matches the AKTİF/PASİF text
            // produced by the CASE below.
            if (pType.RaporTipi == 1 || pType.RaporTipi == 2)
                komut = komut + " AND V.BEYANKAPANMISMI=" + (pType.RaporTipi - 1).ToString();
            //select yapısı
            string komut2 = "";
            komut2 = @"SELECT V.SICILKODU,V.SICILBEYANSIRA ,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,V.TCKIMLIKNO,
                        V.KULLANIMABASLAMATARIHI,V.BEYANADRES,V.FAALIYETADI,V.GRUP||'_'||V.DERECE GRUPDERECE,
                        CASE V.BEYANKAPANMISMI
                        WHEN 1 THEN 'PASİF'
                        WHEN 0 THEN 'AKTİF'
                        END DURUM ,CEPTEL
                        FROM V_CTVBEYAN V 
                        WHERE V.KULLANIMABASLAMATARIHI IS NOT NULL " + komut;
            //orderby
            komut2 = komut2 + " ORDER BY V.SICILKODU";
            DataTable dtBilgi = VtIslem.ExecuteReader(komut2);
            dtBilgi.TableName = "BEYANDURUMU";
            servisType.Data.Tables.Add(dtBilgi);
            return servisType;
        }
        /// <summary>
        /// Reports accruals against collections, either per accrual or summed per group/degree.
        /// Collections are counted through FN_BVKTAHSILATTOPLAMIEX, limited to the collection date
        /// window given by the caller.
        /// </summary>
        public BeyanListeleriType GrupDereceTahakkukListesi(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            BeyanListeleriType ParamType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A missing bound is widened to 1980-01-01 or 2050-12-31, so the collection function
            // always receives two dates. The defaults are written back into the caller's pType.
            if (ObjeDonustur.KentIsDate(pType.BslTahsilatTarihi) == false)
            {
                pType.BslTahsilatTarihi = new DateTime(1980, 1, 1);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTahsilatTarihi) == false)
            {
                pType.BtsTahsilatTarihi = new DateTime(2050, 12, 31);
            }
            // Builds both dates as quoted literals separated by a comma, so they fill the
            // function's second and third arguments in one splice.
            string strBasZarfTarihi = "'" + ObjeDonustur.KentDateString(pType.BslTahsilatTarihi) + "','" + ObjeDonustur.KentDateString(pType.BtsTahsilatTarihi) + "'";
            string komut = "";
            if (pType.BolgeId > 0)
                komut = komut + " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if (pType.BslSicilNo > 0)
                komut = komut + " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilNo);
            if (pType.BtsSicilNo > 0)
                komut = komut + " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilNo);
            if (ObjeDonustur.KentDate(pType.BslKullanmaTarihi) != null)
                komut = komut + " AND V.KULLANIMABASLAMATARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKullanmaTarihi);
            if (ObjeDonustur.KentDate(pType.BtsKullanmaTarihi) != null)
                komut = komut + " AND V.KULLANIMABASLAMATARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKullanmaTarihi);
            if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                komut = komut + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                komut = komut + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
                komut = komut + " AND V.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
                komut = komut + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
            // Group, degree and activity filters use the declaration view (B). Date and register
            // filters use the columns named with V in each condition.
            if (pType.BslGrupNo > 0)
                komut = komut + " AND B.GRUP>=" + SqlVtIslem.SqlKolonEkle(pType.BslGrupNo);
            if (pType.BtsGrupNo > 0)
                komut = komut + " AND B.GRUP<=" + SqlVtIslem.SqlKolonEkle(pType.BtsGrupNo);
            if (pType.BslDereceNo > 0)
                komut = komut + " AND B.DERECE>=" + SqlVtIslem.SqlKolonEkle(pType.BslDereceNo);
            if (pType.BtsDereceNo > 0)
                komut = komut + " AND B.DERECE<=" + SqlVtIslem.SqlKolonEkle(pType.BtsDereceNo);
            if (pType.FaaliyetKodu != "")
                komut = komut + " AND B.FAALIYETKODU IN (" + SqlListeOlustur(pType.FaaliyetKodu) + ")";
            //select yapısı
            string komut2 = "";
            // RaporTipi 1 gives one line per accrual with a positive total, and RaporTipi 2 gives
            // one summed line per GRUPDERECE. BAKIYE is the accrual total minus cancellations
            // minus collections: 100 - 10 - 30 = 60. Only these two values set a query.
            if (pType.RaporTipi == 1)
            {
                komut2 = @"WITH TAHAKKUK  AS ( 
                    SELECT V.SICILKODU, V.TAHAKKUKTARIHI,
                        B.KULLANIMABASLAMATARIHI,B.FAALIYETADI,B.GRUP||'_'||B.DERECE GRUPDERECE
                        , V.VADETARIHI, V.VERGIKODU, V.VADEYILI, V.TAKSITNO, 
                                   V.TUTAR AS TUTARTOPLAM, V.KDV AS KDVTOPLAM, V.TOPLAM AS TAHAKKUKTOPLAM,
                                   V.IPTALTOPLAM,                                     
                                   FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + strBasZarfTarihi + @",0 )  AS TAHSILAT
                             FROM V_BVKTAHAKKUKDETAY V
                            INNER JOIN V_CTVBEYAN B ON V.BVKBEYANID=B.BVKBEYANID
                            WHERE V.TOPLAM > 0 " + komut + @"

                            ) 
                          SELECT T.SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,
                                    T.KULLANIMABASLAMATARIHI,T.FAALIYETADI,T.GRUPDERECE,
                                 T.TAHAKKUKTARIHI, T.VADETARIHI, T.VERGIKODU,                                 
                                 T.TAHAKKUKTOPLAM, T.IPTALTOPLAM, T.TAHSILAT, 
                                 (T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE,
                                 T.VADEYILI || ' ' || T.TAKSITNO || ' ' || V.ADI AS ACIKLAMA
                          FROM TAHAKKUK T,  BVKSICIL S, SBTVERGIKALEMI V
                          WHERE T.SICILKODU = S.KODU
                                AND T.VERGIKODU = V.KODU " +
                 @"ORDER BY T.SICILKODU, V.ADI, T.TAHAKKUKTARIHI, T.VADETARIHI, T.VADEYILI, T.TAKSITNO";
            }
            // The same accrual rows as type 1, but reduced to group/degree and the amounts, then
            // summed with GROUP BY, so every balance is the sum of the per-row balances.
            if (pType.RaporTipi == 2)
            {
                komut2 = @"WITH TAHAKKUK  AS ( 
                                SELECT B.GRUP||'_'||B.DERECE GRUPDERECE,
                                   V.TUTAR AS TUTARTOPLAM, V.KDV AS KDVTOPLAM, V.TOPLAM AS TAHAKKUKTOPLAM,
                                   V.IPTALTOPLAM,                                     
                                   FN_BVKTAHSILATTOPLAMIEX( V.BVKTAHAKKUKDETAYID," + strBasZarfTarihi + @",0 )  AS TAHSILAT
                             FROM V_BVKTAHAKKUKDETAY V
                            INNER JOIN V_CTVBEYAN B ON V.BVKBEYANID=B.BVKBEYANID
                            WHERE V.TOPLAM > 0 " + komut + @"
                            ) 
                            SELECT   T.GRUPDERECE,
                                 SUM(T.TAHAKKUKTOPLAM)TAHAKKUKTOPLAM,SUM( T.IPTALTOPLAM)IPTALTOPLAM, SUM(T.TAHSILAT)TAHSILAT, 
                                 SUM(T.TAHAKKUKTOPLAM-T.IPTALTOPLAM-T.TAHSILAT) AS BAKIYE
                          FROM TAHAKKUK T
                          GROUP BY T.GRUPDERECE
                          ORDER BY T.GRUPDERECE";
            }

            DataTable dtBilgi = VtIslem.ExecuteReader(komut2);
            dtBilgi.TableName = "BvkTahakkukDetay";
            servisType.Data.Tables.Add(dtBilgi);
            return servisType;
        }
        /// <summary>
        /// Lists open type-8 declarations with a usage start date, optionally narrowed by register
        /// range, year, group, degree, activity and address. IslemYili is compared with the
        /// four-digit year of the usage start date.
        /// </summary>
        public BeyanListeleriType GenelBeyanListesi(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            BeyanListeleriType ParamType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
            if (pType.BslSicilNo > 0)
                komut = komut + " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilNo);
            if (pType.BtsSicilNo > 0)
                komut = komut + " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilNo);
            if (pType.IslemYili > 0)
                komut = komut + " AND TO_CHAR(V.KULLANIMABASLAMATARIHI,'YYYY')=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            if (pType.BslBeyanId > 0)
                komut = komut + " AND V.SICILBEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pType.BslBeyanId);
            if (pType.BtsBeyanId > 0)
                komut = komut + " AND V.SICILBEYANSIRA<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanId);
            if (pType.BslGrupNo > 0)
                komut = komut + " AND V.GRUP>=" + SqlVtIslem.SqlKolonEkle(pType.BslGrupNo);
            if (pType.BtsGrupNo > 0)
                komut = komut + " AND V.GRUP<=" + SqlVtIslem.SqlKolonEkle(pType.BtsGrupNo);
            if (pType.BslDereceNo > 0)
                komut = komut + " AND V.DERECE>=" + SqlVtIslem.SqlKolonEkle(pType.BslDereceNo);
            if (pType.BtsDereceNo > 0)
                komut = komut + " AND V.DERECE<=" + SqlVtIslem.SqlKolonEkle(pType.BtsDereceNo);
            if (pType.FaaliyetKodu != "")
                komut = komut + " AND V.FAALIYETKODU IN (" + SqlListeOlustur(pType.FaaliyetKodu) + ")";


            // The address filter applies only when SeciliMahalleSayisi is false. The most specific
            // level given wins: the neighborhood list, then village, sub-district, district,
            // province. For example, with no neighborhoods, KoyId 0, BucakId 0 and IlceId 12, only
            // NUMILCEID = 12 is added.
            if (pType.SeciliMahalleSayisi == false)
            {
                if (pType.MahalleId != "")
                    komut = komut + " AND N.NUMMAHALLEID IN (" + SqlListeOlustur(pType.MahalleId) + ")";
                else if (pType.KoyId > 0)
                    komut = komut + " AND N.NUMKOYID =" + SqlVtIslem.SqlKolonEkle(pType.KoyId);
                else if (pType.BucakId > 0)
                    komut = komut + " AND N.NUMBUCAKID =" + SqlVtIslem.SqlKolonEkle(pType.BucakId);
                else if (pType.IlceId > 0)
                    komut = komut + " AND N.NUMILCEID =" + SqlVtIslem.SqlKolonEkle(pType.IlceId);
                else if (pType.IlId > 0)
                    komut = komut + " AND N.NUMILID =" + SqlVtIslem.SqlKolonEkle(pType.IlId);
            }

            //select yapısı
            string komut2 = "";
            // Because the WHERE clause requires V.KULLANIMABASLAMATARIHI, a declaration with no
            // matching V row is dropped despite the left join. BINASAHIBI is returned as a single
            // blank.
            komut2 = @"SELECT V.SICILKODU||'_'||V.SICILBEYANSIRA HESAPNO,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,' ' BINASAHIBI,
                        V.BEYANADRES,V.FAALIYETADI,V.GRUP||'/'||V.DERECE GRUPDERECE,B.BEYANACIKLAMA,N.NUMMAHALLEID
                        FROM V_BVKBEYAN B
                        LEFT JOIN V_CTVBEYAN V ON V.CTVBEYANID=B.BVKBEYANID
                        LEFT JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                        WHERE B.BEYANTIPI=8 AND B.BEYANKAPANMISMI=0
                        AND V.KULLANIMABASLAMATARIHI IS NOT NULL " + komut;
            //orderby
            komut2 = komut2 + " ORDER BY V.SICILKODU";
            DataTable dtBilgi = VtIslem.ExecuteReader(komut2);
            dtBilgi.TableName = "GENELBEYAN";
            servisType.Data.Tables.Add(dtBilgi);
            return servisType;
        }

        /// <summary>
        /// Fills the report screen's lookups: activity types, regions, and the default
        /// province/district/sub-district/village ids read one by one from NUMGENELPARAMETRE. Each
        /// address level is listed only when its parent default id is positive. Otherwise an empty
        /// table is sent. All five tables are added under fixed names either way, so the client can
        /// find them by name.
        /// </summary>
        public BeyanListeleriType SabitYukleme(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtFaaliyetTuruCI faaliyetTuruCI = new SbtFaaliyetTuruCI();
            servisType.FaaliyetTuruListe = faaliyetTuruCI.Liste(1, 0, "");
            SbtBolgeCI bolgeCI = new SbtBolgeCI();
            servisType.BolgeListe = bolgeCI.Liste(1, 0, "");
            DataTable dtIl = new DataTable();
            DataTable dtIlce = new DataTable();
            DataTable dtBucak = new DataTable();
            DataTable dtKoy = new DataTable();
            DataTable dtMahalle = new DataTable();
            string komut = "";
            komut = @"SELECT N.NUMILID FROM NUMGENELPARAMETRE N";
            servisType.SeciliIlId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));
            komut = @"SELECT N.NUMILCEID FROM NUMGENELPARAMETRE N";
            servisType.SeciliIlceId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));
            komut = @"SELECT N.NUMBUCAKID FROM NUMGENELPARAMETRE N";
            servisType.SeciliBucakId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));
            komut = @"SELECT N.NUMKOYID FROM NUMGENELPARAMETRE N";
            servisType.SeciliKoyId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut));
            // The province list itself is not filtered by the default id. The id only decides
            // whether any list is loaded.
            if (servisType.SeciliIlId > 0)
                dtIl = new NumIlCI().IlDoldur(0, "");
            if (servisType.SeciliIlId > 0)
                dtIlce = new NumIlceCI().IlceDoldur(0, 0, "", servisType.SeciliIlId);
            if (servisType.SeciliIlceId > 0)
                dtBucak = new NumBucakCI().BucakDoldur(0, "", servisType.SeciliIlceId, "");
            if (servisType.SeciliBucakId > 0)
                dtKoy = new NumKoyCI().KoyDoldur(0, "", servisType.SeciliBucakId, "");
            if (servisType.SeciliKoyId > 0)
                dtMahalle = new NumMahalleCI().MahalleDoldur(0, "", servisType.SeciliKoyId, "");

            dtIl.TableName = "ILBILGILERI";
            dtIlce.TableName = "ILCEBILGILERI";
            dtBucak.TableName = "BUCAKBILGILERI";
            dtKoy.TableName = "KOYBILGILERI";
            dtMahalle.TableName = "MAHALLEBILGILERI";

            servisType.Data.Tables.Add(dtIl);
            servisType.Data.Tables.Add(dtIlce);
            servisType.Data.Tables.Add(dtBucak);
            servisType.Data.Tables.Add(dtKoy);
            servisType.Data.Tables.Add(dtMahalle);
            return servisType;
        }
        /// <summary>
        /// Returns the full province list under the same table name SabitYukleme uses, so both
        /// responses can be read the same way.
        /// </summary>
        public BeyanListeleriType IlDoldur(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dtIl = new DataTable();
            dtIl = new NumIlCI().IlDoldur(0, "");
            dtIl.TableName = "ILBILGILERI";
            servisType.Data.Tables.Add(dtIl);
            return servisType;
        }
        /// <summary>
        /// Lists the districts of pType.SeciliIlId. This is the second step of the cascade that
        /// SabitYukleme fills from the defaults.
        /// </summary>
        public BeyanListeleriType IlceDoldur(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtIlce = new DataTable();
            dtIlce = new NumIlceCI().IlceDoldur(0, 0, "", pType.SeciliIlId);
            dtIlce.TableName = "ILCEBILGILERI";

            servisType.Data.Tables.Add(dtIlce);
            return servisType;
        }
        /// <summary>
        /// Lists the sub-districts of pType.SeciliIlceId.
        /// </summary>
        public BeyanListeleriType BucakDoldur(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtBucak = new DataTable();
            dtBucak = new NumBucakCI().BucakDoldur(0, "", pType.SeciliIlceId, "");
            dtBucak.TableName = "BUCAKBILGILERI";

            servisType.Data.Tables.Add(dtBucak);
            return servisType;
        }
        /// <summary>
        /// Lists the villages of pType.SeciliBucakId.
        /// </summary>
        public BeyanListeleriType KoyDoldur(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtKoy = new DataTable();
            dtKoy = new NumKoyCI().KoyDoldur(0, "", pType.SeciliBucakId, "");
            dtKoy.TableName = "KOYBILGILERI";

            servisType.Data.Tables.Add(dtKoy);
            return servisType;
        }
        /// <summary>
        /// Lists the neighborhoods of pType.SeciliKoyId, the last step of the cascade.
        /// </summary>
        public BeyanListeleriType MahalleDoldur(BeyanListeleriType pType)
        {
            BeyanListeleriType servisType = new BeyanListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtMahalle = new DataTable();
            dtMahalle = new NumMahalleCI().MahalleDoldur(0, "", pType.SeciliKoyId, "");
            dtMahalle.TableName = "MAHALLEBILGILERI";

            servisType.Data.Tables.Add(dtMahalle);
            return servisType;
        }

        /// <summary>
        /// Reads by code into a RaporType response, without the SetDegisenlerBosalt call that
        /// SicilOkuKey makes.
        /// </summary>
        public RaporType SicilOku(RaporType pType)
        {
            RaporType servisType = new RaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            servisType.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            return servisType;
        }

        /// <summary>
        /// Lists declarations that have a CTV detail row but no linked property record and no
        /// closing header. Each left join followed by an IS NULL test works as a "no such row"
        /// check. C.BVKBEYANID IS NOT NULL makes the CTV detail join act as an inner join.
        /// </summary>
        public RaporType EmlakBeyaniOlmayanlarListesi(RaporType pType)
        {
            RaporType servisType = new RaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";

            if (pType.BslSicilKodu > 0)
                komut = komut + " AND S.KODU >=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                komut = komut + " AND S.KODU <=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // The date range applies to the usage start date on the CTV detail row, and each bound
            // is added only when it is a valid date.
            if (ObjeDonustur.KentIsDate(pType.BslTarih))
                komut = komut + " AND C.KULLANIMABASLAMATARIHI >=" + SqlVtIslem.SqlKolonEkle(pType.BslTarih);
            if (ObjeDonustur.KentIsDate(pType.BtsTarih))
                komut = komut + " AND C.KULLANIMABASLAMATARIHI <=" + SqlVtIslem.SqlKolonEkle(pType.BtsTarih);

            string komut2 = "";
            komut2 = @"SELECT S.KODU AS SICILKODU, S.ADI || ' ' || S.SOYADI AS ADISOYADI,SB.ADI AS BOLGEADI, B.SICILBEYANSIRA

                        FROM BVKBEYAN B
                        LEFT JOIN BVKBEYANDETAYCTV C ON C.BVKBEYANID = B.ID
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID = S.ID
                        LEFT JOIN SBTBOLGE SB ON SB.ID = B.SBTBOLGEID
                        LEFT JOIN BVKBEYANKAPANISBASLIK K ON K.BVKBEYANID = B.ID

                        WHERE C.BVKEMLAKSICILID IS NULL
                        AND C.BVKBEYANID IS NOT NULL
                        AND K.ID IS NULL " + komut;
            komut2 = komut2 + @"
                         ORDER BY S.KODU , B.SICILBEYANSIRA";

            DataTable dt = VtIslem.ExecuteReader(komut2);
            dt.TableName = "LISTE";
            servisType.Data.Tables.Add(dt);
            return servisType;
        }


        /// <summary>
        /// Runs one of six consistency checks over open type-8 declarations, chosen by RaporTipi,
        /// with the optional register-code range spliced in through string.Format. Any other
        /// RaporTipi sets no query.
        /// </summary>
        public RaporType CtvKontroller(RaporType pType)
        {
            RaporType servisType = new RaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
            if (pType.BslSicilKodu > 0)
                komut = komut + " AND B.SICILKODU >=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                komut = komut + " AND B.SICILKODU <=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);



            //select yapısı
            string komut2 = "";
            // Finds declarations that have accruals for year BslTarihYear but none for
            // BtsTarihYear. For example, 2023 and 2024 lists those accrued in 2023 but not in
            // 2024. The inner anti-join on Y keeps only X rows without a match.
            if (pType.RaporTipi == 1)
            {
                komut2 = string.Format(@"SELECT SB.ADI, B.SICILKODU, B.SICILADI || ' ' || B.SICILSOYADI AS ADISOYADI, B.BEYANSIRA, B.BEYANADRES
                        FROM V_BVKBEYAN B
                        LEFT JOIN(SELECT X.BVKBEYANID

                        FROM(SELECT DISTINCT(T.BVKBEYANID) FROM V_BVKTAHAKKUKDETAY T LEFT JOIN BVKBEYAN B ON B.ID = T.BVKBEYANID 
                        WHERE T.VADEYILI  = {0}
                        AND B.BEYANTIPI = 8) X
                        LEFT JOIN(SELECT DISTINCT(T.BVKBEYANID) FROM V_BVKTAHAKKUKDETAY T LEFT JOIN BVKBEYAN B ON B.ID = T.BVKBEYANID 
                        WHERE T.VADEYILI  =  {1}

                        AND B.BEYANTIPI = 8) Y ON Y.BVKBEYANID = X.BVKBEYANID

                        WHERE Y.BVKBEYANID IS NULL) ALT ON ALT.BVKBEYANID = B.BVKBEYANID
                        LEFT JOIN SBTBOLGE SB ON SB.ID = B.SBTBOLGEID
                        WHERE B.BEYANKAPANMISMI = 0
                        AND ALT.BVKBEYANID IS NOT NULL {2}
                        ORDER BY B.SICILKODU", SqlVtIslem.SqlKolonEkle(pType.BslTarihYear), SqlVtIslem.SqlKolonEkle(pType.BtsTarihYear), komut);
            }
            // Types 2 to 6 share one shape and differ only in the null test. They find
            // declarations missing, in order, the usage purpose name, the activity name, the
            // liability start date, the usage start date, or the group or degree.
            if (pType.RaporTipi == 2)
            {
                komut2 = string.Format(@"    SELECT SB.ADI ,B.SICILKODU, B.SICILADI || ' ' || B.SICILSOYADI AS ADISOYADI, B.BEYANSIRA, B.BEYANADRES
                                FROM V_BVKBEYAN B 
                                LEFT JOIN SBTBOLGE SB ON SB.ID = B.SBTBOLGEID     
                                LEFT JOIN V_CTVBEYAN VCT ON VCT.BVKBEYANID = B.BVKBEYANID
                                WHERE VCT.KULLANIMAMACIADI IS NULL AND B.BEYANTIPI = 8 AND B.BEYANKAPANMISMI=0 {0}", komut);
            }
            if (pType.RaporTipi == 3)
            {
                komut2 = string.Format(@"SELECT SB.ADI ,B.SICILKODU, B.SICILADI || ' ' || B.SICILSOYADI AS ADISOYADI, B.BEYANSIRA, B.BEYANADRES
                                FROM V_BVKBEYAN B 
                                LEFT JOIN SBTBOLGE SB ON SB.ID = B.SBTBOLGEID     
                                LEFT JOIN V_CTVBEYAN VCT ON VCT.BVKBEYANID = B.BVKBEYANID
                                WHERE VCT.FAALIYETADI IS NULL AND B.BEYANTIPI = 8 AND B.BEYANKAPANMISMI=0 {0}", komut);
            }
            if (pType.RaporTipi == 4)
            {
                komut2 = string.Format(@"SELECT SB.ADI ,B.SICILKODU, B.SICILADI || ' ' || B.SICILSOYADI AS ADISOYADI, B.BEYANSIRA, B.BEYANADRES
                                 FROM V_BVKBEYAN B 
                                 LEFT JOIN SBTBOLGE SB ON SB.ID = B.SBTBOLGEID     
                                 LEFT JOIN V_CTVBEYAN VCT ON VCT.BVKBEYANID = B.BVKBEYANID
                                 WHERE VCT.MUKELLEFIYETBASLAMATARIHI IS NULL AND B.BEYANTIPI = 8 AND B.BEYANKAPANMISMI=0 {0}", komut);
            }

            if (pType.RaporTipi == 5)
            {
                komut2 = string.Format(@"SELECT SB.ADI ,B.SICILKODU, B.SICILADI || ' ' || B.SICILSOYADI AS ADISOYADI, B.BEYANSIRA, B.BEYANADRES
                            FROM V_BVKBEYAN B 
                            LEFT JOIN SBTBOLGE SB ON SB.ID = B.SBTBOLGEID     
                            LEFT JOIN V_CTVBEYAN VCT ON VCT.BVKBEYANID = B.BVKBEYANID
                            WHERE VCT.KULLANIMABASLAMATARIHI IS NULL AND B.BEYANTIPI = 8 AND B.BEYANKAPANMISMI=0 {0}", komut);
            }
            if (pType.RaporTipi == 6)
            {
                komut2 = string.Format(@" SELECT SB.ADI ,B.SICILKODU, B.SICILADI || ' ' || B.SICILSOYADI AS ADISOYADI, B.BEYANSIRA, B.BEYANADRES
                                FROM V_BVKBEYAN B 
                                LEFT JOIN SBTBOLGE SB ON SB.ID = B.SBTBOLGEID     
                                LEFT JOIN V_CTVBEYAN VCT ON VCT.BVKBEYANID = B.BVKBEYANID
                                WHERE (VCT.GRUP IS NULL OR DERECE IS NULL) AND B.BEYANTIPI = 8 AND B.BEYANKAPANMISMI=0 {0}", komut);
            }
            DataTable dt = VtIslem.ExecuteReader(komut2);
            dt.TableName = "LISTE";
            servisType.Data.Tables.Add(dt);
            return servisType;

        }

        /// <summary>
        /// Turns comma-separated input into SQL list items. Trimmed whole numbers are rewritten in
        /// invariant form, so " 007" becomes 7. Anything else loses one surrounding pair of single
        /// quotes, has its inner quotes doubled, and is quoted. For example, "1, 'A', O'K" becomes
        /// 1,'A','O''K', and an empty item between commas becomes ''. Null or empty input comes
        /// back unchanged.
        /// </summary>
        private static string SqlListeOlustur(string liste)
        {
            if (string.IsNullOrEmpty(liste))
                return liste;
            return string.Join(",", liste.Split(',').Select(parca =>
            {
                string deger = parca.Trim();
                long sayi;
                if (long.TryParse(deger, out sayi))
                    return sayi.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (deger.Length >= 2 && deger.StartsWith("'") && deger.EndsWith("'"))
                    deger = deger.Substring(1, deger.Length - 2);
                return "'" + deger.Replace("'", "''") + "'";
            }));
        }

    }

}
