/*
 * Serves report and lookup requests. Every public method first passes the request's control object
 * to ServisIstekIslemCI.IstekKontrol, before any read. The work is then done in one of three ways:
 * the criteria go straight to GenThkRaporlarCI, a single record is read through another module's
 * CI class, or an SQL string is built from the filter fields and run with VtIslem.ExecuteReader.
 * Built queries start from a base WHERE condition, so each optional filter can be appended as its
 * own " AND ..." fragment. A filter at zero, empty or not a date adds nothing. Results go into the
 * Data set of a new response object under a fixed table name; the incoming object is only read.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using GenThk.Lib.CInterface;
using GenThk.WS.CRapor;
using Kent.Common;
using System;
using System.Data;
using System.Linq;
using System.Security.Policy;

namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// Has no fields; each call creates its own response objects, so calls share no state inside
    /// this class.
    /// </summary>
    public class GenThkRaporlarSV : IGenThkRaporlarSV
    {
        /// <summary>
        /// This method and the six after it take the same criteria type, run the request check, and
        /// leave all SQL to the matching GenThkRaporlarCI method, returning its DataTable
        /// unchanged.
        /// </summary>
        public DataTable TahakkukListesi(GenThkTahakkukListesiSorguKriteri kriter)
        {
            // The check reads kriter.Istek, so kriter must not be null; it runs before the report
            // is built.
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return GenThkRaporlarCI.TahakkukListesi(kriter);
        }
        public DataTable TahakkukIptalListesi(GenThkTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return GenThkRaporlarCI.TahakkukIptalListesi(kriter);
        }
        public DataTable TahakkukTahsilatBakiyeListesi(GenThkTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return GenThkRaporlarCI.TahakkukTahsilatBakiyeListesi(kriter);
        }
        /// <summary>
        /// Calls a separate GenThkRaporlarCI method from TahakkukTahsilatBakiyeListesi; callers
        /// pick one by name.
        /// </summary>
        public DataTable TahakkukTahsilatBakiyeListesi1(GenThkTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return GenThkRaporlarCI.TahakkukTahsilatBakiyeListesi1(kriter);
        }
        public DataTable TahsilatListesi(GenThkTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return GenThkRaporlarCI.TahsilatListesi(kriter);
        }
        public DataTable TahakkukBorcListesi(GenThkTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return GenThkRaporlarCI.TahakkukBorcListesi(kriter);
        }
        public DataTable BeyanListesi(GenThkTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return GenThkRaporlarCI.BeyanListesi(kriter);
        }
        /// <summary>
        /// Reads one register entry by ParamType.Sicil.Kodu. Only Sicil is set on the returned
        /// wrapper; nothing else from ParamType is copied.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilType SicilOkuKey(BireyKurum.Lib.CInterface.BvkSicilType ParamType)
        {
            // The single-record methods are checked through ServisKontrol, not through Istek as in
            // the forwarding report methods.
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            BireyKurum.Lib.CInterface.BvkSicilType vType = new BireyKurum.Lib.CInterface.BvkSicilType();
            vType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(ParamType.Sicil.Kodu);
            vType.Sicil.SetDegisenlerBosalt();
            return vType;
        }
        /// <summary>
        /// Unlike SicilOkuKey, this returns the bare record; vType only holds it briefly.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemiOkuKey(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType vType = new SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType();
            vType.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);
            return vType.VergiKalemi;
        }
        /// <summary>
        /// For BVKBEYANDETAYKOYGARAJI rows that match the given plate parts, sums per register,
        /// name, plate and KOYADI the accrual net of cancellations, the collections and the
        /// balance. The result is returned as table PLAKABAZLIRAPOR.
        /// </summary>
        public GenThkPlakaBazliSorguType PlakaBazliTahkTahs(GenThkPlakaBazliSorguType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.Istek);
            GenThkPlakaBazliSorguType vType = new GenThkPlakaBazliSorguType();

            string vWhere = "";
            // SorguSekli 0 matches each given plate part as a substring; 1 matches it exactly. Any
            // other value adds no plate filter, so every row with BVKBEYANID>0 is listed. Plaka1
            // and Plaka3 count as given when above zero; Plaka2 counts as given when non-empty.
            switch (pType.SorguSekli)
            {
                case 0: //LIKE
                    if (pType.Plaka1 > 0)
                    { vWhere += " AND K.PLAKA1 LIKE '%" + pType.Plaka1.ToString() + "%'"; }
                    // Plaka2 must not be null here. Single quotes in it are doubled so the value
                    // stays inside the SQL literal. With Plaka1=34, Plaka2="AB", Plaka3=0 the
                    // filter becomes " AND K.PLAKA1 LIKE '%34%' AND K.PLAKA2 LIKE '%AB%'".
                    if (pType.Plaka2.Length > 0)
                    { vWhere += " AND K.PLAKA2 LIKE '%" + pType.Plaka2.Replace("'", "''") + "%'"; }
                    if (pType.Plaka3 > 0)
                    { vWhere += " AND K.PLAKA3 LIKE '%" + pType.Plaka3.ToString() + "%'"; }
                    break;
                case 1: //=
                    if (pType.Plaka1 > 0)
                    { vWhere += " AND K.PLAKA1=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Plaka1); }
                    if (pType.Plaka2.Length > 0)
                    { vWhere += " AND K.PLAKA2=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Plaka2); }
                    if (pType.Plaka3 > 0)
                    { vWhere += " AND K.PLAKA3=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Plaka3); }
                    break;
            }
            string vSql = "";
            // The LEFT JOIN keeps garage rows with no accrual detail, giving a group whose T
            // columns and sums are NULL. Per detail row, TOPLAM 100, IPTALTOPLAM 10 and
            // TAHSILATTOPLAM 30 add 90 to TAHAKKUK, 30 to TAHSILAT and 60 to BAKIYE.
            vSql = @"SELECT T.SICILKODU,T.SICILADI||' '||T.SICILSOYADI ADSOYAD,K.PLAKA1||'-'||K.PLAKA2||'-'||K.PLAKA3 PLAKA,
                            SUM(T.TOPLAM-T.IPTALTOPLAM) TAHAKKUK,SUM(T.TAHSILATTOPLAM) TAHSILAT,
                            SUM(T.TOPLAM-T.IPTALTOPLAM-T.TAHSILATTOPLAM) BAKIYE,K.KOYADI

                            FROM BVKBEYANDETAYKOYGARAJI K
                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY T ON T.BVKBEYANID=K.BVKBEYANID
                            
                            WHERE K.BVKBEYANID>0 " + vWhere +
            @"
                            GROUP BY T.SICILKODU,T.SICILADI,T.SICILSOYADI ,K.PLAKA1,K.PLAKA2,K.PLAKA3,K.KOYADI
                            ORDER BY T.SICILKODU";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(vSql);
            // The caller finds the result in vType.Data by this name.
            dt.TableName = "PLAKABAZLIRAPOR";
            vType.Data.Tables.Add(dt);

            return vType;
        }
        /// <summary>
        /// Lookup lists for the market-stall screen: the region list from BolgeListe(1, 0, "") and the
        /// market places as table PAZARLAR.
        /// </summary>
        public GenThkPazarYeriType SabitYukleme(GenThkPazarYeriType pType)
        {
            GenThkPazarYeriType vType = new GenThkPazarYeriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The region table keeps whatever name BolgeListe gives it; only the market table is
            // renamed here.
            DataTable dtBolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");

            string vSql = @"SELECT ID,ADI FROM GENTHKPAZARYERITANBASLIK";
            DataTable dtPazarlar = VtIslem.ExecuteReader(vSql);
            dtPazarlar.TableName = "PAZARLAR";

            // Tables are added in a fixed order: the region list at index 0 and PAZARLAR at index
            // 1.
            vType.Data.Tables.Add(dtBolge);
            vType.Data.Tables.Add(dtPazarlar);
            return vType;
        }
        /// <summary>
        /// Gathers the lookup data for the fine and misdemeanour collection screens: the region
        /// table, the register group list in SicilGrubuListesi (a property, not a table), and
        /// TAHSVEZNE rows as table VEZNELER.
        /// </summary>
        public GenParaCezalariType ParaCezalariSabitYukleme(GenParaCezalariType pType)
        {
            GenParaCezalariType vType = new GenParaCezalariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtBolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");
            vType.Data.Tables.Add(dtBolge);
            vType.SicilGrubuListesi = new SabitTanitimlar.WS.CIslem.SbtSicilGrupCI().Liste(1, 0, "");

            // Only rows with positive ID and KODU are loaded, ordered by KODU.
            DataTable dtVezne = VtIslem.ExecuteReader("Select * FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ORDER BY KODU");
            dtVezne.TableName = "VEZNELER";
            vType.Data.Tables.Add(dtVezne);

            return vType;
        }
        /// <summary>
        /// Lists market-place accrual slips as one row per detail line, joined to the header,
        /// place, region and tax item. Because of the LEFT JOIN, a header with no detail lines
        /// still gives one row whose FD columns are NULL.
        /// </summary>
        public GenThkPazarYeriType PazarYeriTahakkukListesi(GenThkPazarYeriType pType)
        {
            GenThkPazarYeriType vType = new GenThkPazarYeriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string vSql = "";


            // DECODE turns TAHAKKUKSEKLI codes 1 to 4 and SABITFIYATMI 0 or 1 into labels. Any
            // other code gives NULL in that column.
            vSql = @"SELECT FB.FISNO,FB.FISTARIHI,SB.ADI AS BOLGE,DECODE(FB.TAHAKKUKSEKLI, 1,'Günlük', 2, 'Haftalık', 3, 'Aylık', 4, 'Yıllık' ) AS TAHAKKUKSEKLI,
                        FB.YIL,FB.DONEM,TB.ADI AS PAZARYERIADI,VK.KODU AS VERGIKALEMIKODU, VK.ADI AS VERGIKALEMIADI,FB.BIRIMFIYAT,
                        DECODE(FB.SABITFIYATMI, 0, 'SABİT FİYAT DEĞİL', 1, 'SABİT FİYAT') SABITFIYATDURUMU, FD.SICILKODU,FD.ADI AS SICILADI, 
                        FD.SOYADI AS SICILSOYADI,FD.GRUPKODU,FD.ALANKODU,FD.ALANM2,FD.TAHAKKUKTARIHI,FD.VADETARIHI,FD.TUTAR

                        FROM GENTHKPAZARYERIFISBASLIK FB
                        LEFT JOIN GENTHKPAZARYERIFISDETAY FD ON FD.GENTHKPAZARYERIFISBASLIKID=FB.ID
                        LEFT JOIN GENTHKPAZARYERITANBASLIK TB ON TB.ID=FB.GENTHKPAZARYERITANBASLIKID
                        LEFT JOIN SBTBOLGE SB ON SB.ID=FB.SBTBOLGEID
                        LEFT JOIN SBTVERGIKALEMI VK ON VK.ID=FB.SBTVERGIKALEMIID
                    
                        WHERE FB.ID>0";

            #region Sorgu
            // Each Bsl/Bts pair is an inclusive range, and either end may be set alone. For
            // example, BslFisNo=100 with BtsFisNo=0 adds only FB.FISNO>=100.
            if (pType.SbtBolgeId > 0)
            {
                vSql += " AND FB.SBTBOLGEID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SbtBolgeId);
            }
            if (pType.BslFisNo > 0)
            {
                vSql += " AND FB.FISNO>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslFisNo);
            }
            if (pType.BtsFisNo > 0)
            {
                vSql += " AND FB.FISNO<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsFisNo);
            }
            // KentIsDate decides whether a date bound is applied; when it returns false, that
            // bound adds no condition.
            if (ObjeDonustur.KentIsDate(pType.BslFisTarihi))
            {
                vSql += " AND FB.FISTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslFisTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsFisTarihi))
            {
                vSql += " AND FB.FISTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsFisTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
            {
                vSql += " AND FB.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
            {
                vSql += " AND FB.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
            {
                vSql += " AND FB.VADETARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
            {
                vSql += " AND FB.VADETARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
            }
            if (pType.TahakkukSekli > 0)
            {
                vSql += " AND FB.TAHAKKUKSEKLI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.TahakkukSekli);
            }
            if (pType.BslYil > 0)
            {
                vSql += " AND FB.YIL>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslYil);
            }
            if (pType.BtsYil > 0)
            {
                vSql += " AND FB.YIL<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsYil);
            }
            if (pType.BslDonem > 0)
            {
                vSql += " AND FB.DONEM>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslDonem);
            }
            if (pType.BtsDonem > 0)
            {
                vSql += " AND FB.DONEM<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsDonem);
            }
            // PazarYerleri is a non-null comma-separated id string. SayiListesi drops pieces that
            // are not numbers, so "3, x,5" becomes IN(3,5); when nothing valid remains it becomes
            // IN(NULL), which matches no row.
            if (pType.PazarYerleri.Length > 0)
            {
                vSql += " AND FB.GENTHKPAZARYERITANBASLIKID IN(" + SayiListesi(pType.PazarYerleri) + ")";
            }
            // This range compares SBTVERGIKALEMIID row ids, whereas the bus-ticket report compares
            // VERGIKODU codes.
            if (pType.BslSbtVergiKalemiId > 0)
            {
                vSql += " AND FB.SBTVERGIKALEMIID>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSbtVergiKalemiId);
            }
            if (pType.BtsSbtVergiKalemiId > 0)
            {
                vSql += " AND FB.SBTVERGIKALEMIID<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSbtVergiKalemiId);
            }
            // ORDER BY is appended after every filter so that it ends the statement.
            vSql += @"
                        ORDER BY FB.FISNO,FD.GRUPKODU,FD.ALANKODU";
            #endregion
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "LISTE";
            vType.Data.Tables.Add(dt);
            return vType;
        }
        /// <summary>
        /// Lists bus-ticket batches from BVKBEYANDETAYOTOBUSBILET. RaporTipi 1 adds unit price and
        /// the last-saving user; RaporTipi 2 adds the receipts paid against each batch. Only these
        /// two values build a query.
        /// </summary>
        public GenThkOtobusBiletType GenThkOtobusBiletListesi(GenThkOtobusBiletType pType)
        {
            GenThkOtobusBiletType vType = new GenThkOtobusBiletType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string vSql = "";
            if (pType.RaporTipi == 1)
            {
                // FIYAT is MATRAH/ADET, so MATRAH 500 over ADET 50 gives 10. The INNER JOINs drop
                // batches that have no accrual detail row or no SERVISKULLANICI row for
                // SONKAYITKULLANICIID.
                vSql = @"SELECT OB.BSLBILETNO,OB.BTSBILETNO, OB.KOCANSAYISI,OB.KOCANDAKIADET,OB.CILT,OB.SERI,OB.ADET,OB.MATRAH/OB.ADET FIYAT,OB.MATRAH,K.ADI VERENINADISOYADI, T.SICILADI||' '||T.SICILSOYADI ALANINADISOYADI,T.TAHAKKUKTARIHI FROM BVKBEYANDETAYOTOBUSBILET OB
                       INNER JOIN V_BVKTAHAKKUKDETAY T ON OB.BVKBEYANID=T.BVKBEYANID
                       INNER JOIN SERVISKULLANICI K ON OB.SONKAYITKULLANICIID=K.ID 
                       WHERE OB.MATRAH>0 ";

                #region Sorgu

                // The filters are the same in both report types and act on view T. Dates bound
                // T.TAHAKKUKTARIHI, and the tax item range compares T.VERGIKODU.
                if (pType.SbtBolgeId > 0)
                {
                    vSql += " AND T.SBTBOLGEID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SbtBolgeId);
                }
                if (pType.BslSicilKodu > 0)
                {
                    vSql += " AND T.SICILKODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                }
                if (pType.BtsSicilKodu > 0)
                {
                    vSql += " AND T.SICILKODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                }
                if (ObjeDonustur.KentIsDate(pType.BslVerilisTarihi))
                {
                    vSql += " AND T.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslVerilisTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsVerilisTarihi))
                {
                    vSql += " AND T.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsVerilisTarihi);
                }
                if (pType.BslSbtVergiKalemiKodu > 0)
                {
                    vSql += " AND T.VERGIKODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSbtVergiKalemiKodu);
                }
                if (pType.BtsSbtVergiKalemiKodu > 0)
                {
                    vSql += " AND T.VERGIKODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSbtVergiKalemiKodu);
                }

                vSql += " ORDER BY T.TAHAKKUKTARIHI, OB.BSLBILETNO,OB.BTSBILETNO";

                #endregion

            }
            if (pType.RaporTipi == 2)
            {
                // The subquery sums receipt totals per accrual detail and receipt. A batch
                // therefore gives one row per receipt, or one row with NULL receipt columns when
                // nothing matches in the LEFT JOIN. SERISIRA joins the series and number with '-'.
                vSql = @"SELECT OB.CILT,OB.BSLBILETNO,OB.BTSBILETNO, T.TAHAKKUKTARIHI, T.SICILADI||' '||T.SICILSOYADI ALANINADISOYADI ,M.TOPLAM,M.MAKBUZTARIHI,MAKBUZSERI||'-'||M.MAKBUZNO SERISIRA FROM BVKBEYANDETAYOTOBUSBILET OB
                            INNER JOIN V_BVKTAHAKKUKDETAY T ON OB.BVKBEYANID=T.BVKBEYANID
                            LEFT JOIN (SELECT BVKTAHAKKUKDETAYID,MAKBUZTARIHI,MAKBUZSERI,MAKBUZNO ,SUM(TOPLAM) TOPLAM FROM  V_BVKTAHSILATMAKBUZDETAY
                            GROUP BY BVKTAHAKKUKDETAYID,MAKBUZTARIHI,MAKBUZSERI,MAKBUZNO ) M ON T.BVKTAHAKKUKDETAYID=M.BVKTAHAKKUKDETAYID
                          WHERE OB.MATRAH>0";

                #region Sorgu

                if (pType.SbtBolgeId > 0)
                {
                    vSql += " AND T.SBTBOLGEID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SbtBolgeId);
                }
                if (pType.BslSicilKodu > 0)
                {
                    vSql += " AND T.SICILKODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                }
                if (pType.BtsSicilKodu > 0)
                {
                    vSql += " AND T.SICILKODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                }
                if (ObjeDonustur.KentIsDate(pType.BslVerilisTarihi))
                {
                    vSql += " AND T.TAHAKKUKTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslVerilisTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsVerilisTarihi))
                {
                    vSql += " AND T.TAHAKKUKTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsVerilisTarihi);
                }
                if (pType.BslSbtVergiKalemiKodu > 0)
                {
                    vSql += " AND T.VERGIKODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSbtVergiKalemiKodu);
                }
                if (pType.BtsSbtVergiKalemiKodu > 0)
                {
                    vSql += " AND T.VERGIKODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSbtVergiKalemiKodu);
                }

                vSql += " ORDER BY T.TAHAKKUKTARIHI, OB.BSLBILETNO,OB.BTSBILETNO";

                #endregion
            }

            // Both report types return their rows in table LISTE.
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "LISTE";
            vType.Data.Tables.Add(dt);
            return vType;
            
        }
        /// <summary>
        /// Reads one KabahatMaddesi by KabahatMaddesiKodu into Kabahatler of a new criteria object;
        /// its other fields keep their defaults.
        /// </summary>
        public GenThkTahakkukListesiSorguKriteri KabahatOkuKey(GenThkTahakkukListesiSorguKriteri pType)
        {
            GenThkTahakkukListesiSorguKriteri vType = new GenThkTahakkukListesiSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.Istek);

            vType.Kabahatler.KabahatMaddesi = new SabitTanitimlar.WS.CIslem.SbtKabahatMaddesiCI().OkuKey(pType.KabahatMaddesiKodu);

            return vType;
        }
        /// <summary>
        /// Lists collections with IPTALDURUMU=0 for declarations that have
        /// BVKBEYANDETAYPARACEZALARI rows, summed per register, tax code and receipt. The result is
        /// table BvkTahakkukDetay.
        /// </summary>
        public GenParaCezalariType ParaCezalariTahsilatListesi(GenParaCezalariType pType)
        {
            GenParaCezalariType vType = new GenParaCezalariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string vWhere = "";

            // vWhere goes inside the CTE before GROUP BY, so these filters pick detail rows before
            // they are summed.
            if (pType.BslSicilKodu > 0)
            {
                vWhere += " AND V.BVKSICILKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                vWhere += " AND V.BVKSICILKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            if (pType.BolgeId > 0)
            {
                vWhere += " AND V.SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            }
            if (pType.SicilGrubuId > 0)
            {
                vWhere += " AND V.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SicilGrubuId);
            }
            // Vezne must be non-null; the same SayiListesi rules as PazarYerleri apply.
            if (pType.Vezne.Length > 0)
            {
                vWhere += " AND V.VEZNEID IN  (" + SayiListesi(pType.Vezne) + ")";
            }
            if (ObjeDonustur.KentIsDate(pType.BslTahsilatTarihi))
            {
                vWhere += " AND V.MAKBUZTARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTahsilatTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTahsilatTarihi))
            {
                vWhere += " AND V.MAKBUZTARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTahsilatTarihi);
            }
            string vSql = "";

            // ACIKLAMA gets ENCUMENTARIHI added as DD/MM/YYYY plus ENCUMENNO. The name comes from
            // SICILADI/SICILSOYADI when SICILID is 1, otherwise from the BVKSICIL columns. The
            // final comma join to SBTVERGIKALEMI adds the item name V.ADI, and drops CTE rows
            // whose VERGIKODU has no matching KODU.
            vSql = @"WITH TAHSILAT AS ( 
                            SELECT V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI, V.ACIKLAMA  || ' Encümen Tarihi: ' ||to_char(P.ENCUMENTARIHI, 'DD/MM/YYYY')  || ' Encümen No:' ||P.ENCUMENNO ACIKLAMA,V.MAKBUZNO,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI
                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI 
                            END ADISOYADI,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,
                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            INNER JOIN BVKBEYANDETAYPARACEZALARI P ON V.BVKBEYANID=P.BVKBEYANID
                            WHERE V.IPTALDURUMU=0  " + vWhere +
            @"
                            GROUP BY V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI, V.MAKBUZNO,V.ACIKLAMA,P.ENCUMENTARIHI,P.ENCUMENNO,SICILADI,SICILSOYADI,BVKSICILADI,BVKSICILSOYADI,V.SBTBOLGEID
                            ) 
                          SELECT T.SICILID,T.BVKSICILKODU,T.ADISOYADI,T.MAKBUZTARIHI,T.MAKBUZNO, T.VERGIKODU, V.ADI, T.ACIKLAMA,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI                                 
                          FROM TAHSILAT T,SBTVERGIKALEMI V
                          WHERE  T.VERGIKODU = V.KODU ";
            // Rows are ordered by register id, receipt date and then tax item name.
            vSql += " ORDER BY T.SICILID, T.MAKBUZTARIHI, V.ADI";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(vSql);
            // KabahatlerTahsilatListesi uses the same table name, so callers can read both results
            // the same way.
            dt.TableName = "BvkTahakkukDetay";
            vType.Data.Tables.Add(dt);
            return vType;
        }

        /// <summary>
        /// Same query and filters as ParaCezalariTahsilatListesi, with two differences: it joins
        /// BVKBEYANDETAYKABAHATLER instead, and it shows MAKBUZNO as series-number. Because
        /// MAKBUZSERI is also grouped on, receipts with the same number in different series stay
        /// separate.
        /// </summary>
        public GenParaCezalariType KabahatlerTahsilatListesi(GenParaCezalariType pType)
        {
            GenParaCezalariType vType = new GenParaCezalariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string vWhere = "";

            if (pType.BslSicilKodu > 0)
            {
                vWhere += " AND V.BVKSICILKODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                vWhere += " AND V.BVKSICILKODU <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            if (pType.BolgeId > 0)
            {
                vWhere += " AND V.SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            }
            if (pType.SicilGrubuId > 0)
            {
                vWhere += " AND V.SBTSICILGRUPID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SicilGrubuId);
            }
            if (pType.Vezne.Length > 0)
            {
                vWhere += " AND V.VEZNEID IN  (" + SayiListesi(pType.Vezne) + ")";
            }
            if (ObjeDonustur.KentIsDate(pType.BslTahsilatTarihi))
            {
                vWhere += " AND V.MAKBUZTARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTahsilatTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTahsilatTarihi))
            {
                vWhere += " AND V.MAKBUZTARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTahsilatTarihi);
            }
            string vSql = "";

            vSql = @"WITH TAHSILAT AS ( 
                            SELECT V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI, V.ACIKLAMA  || ' Encümen Tarihi: ' ||to_char(P.ENCUMENTARIHI, 'DD/MM/YYYY')  || ' Encümen No:' ||P.ENCUMENNO ACIKLAMA,v.MAKBUZSERI||'-'||V.MAKBUZNO MAKBUZNO,
                            CASE 
                            WHEN V.SICILID=1 THEN V.SICILADI || ' ' || V.SICILSOYADI
                            ELSE V.BVKSICILADI || ' ' || V.BVKSICILSOYADI 
                            END ADISOYADI,
                                   SUM(V.TOPLAM) AS TUTARTOPLAM, SUM(V.GECIKME) AS GECIKMETOPLAM, SUM(V.SONUCTOPLAM) AS TAHSILATTOPLAM,
                            (SELECT ADI FROM SBTBOLGE WHERE ID=V.SBTBOLGEID) BOLGEADI
                            FROM V_BVKTAHSILATMAKBUZDETAY V
                            INNER JOIN BVKBEYANDETAYKABAHATLER P ON V.BVKBEYANID=P.BVKBEYANID
                            WHERE V.IPTALDURUMU=0  " + vWhere +
            @"
                            GROUP BY V.SICILID,V.BVKSICILKODU, V.VERGIKODU, V.MAKBUZTARIHI,V.MAKBUZSERI, V.MAKBUZNO,V.ACIKLAMA,P.ENCUMENTARIHI,P.ENCUMENNO,SICILADI,SICILSOYADI,BVKSICILADI,BVKSICILSOYADI,V.SBTBOLGEID
                            ) 
                          SELECT T.SICILID,T.BVKSICILKODU,T.ADISOYADI,T.MAKBUZTARIHI,T.MAKBUZNO, T.VERGIKODU, V.ADI, T.ACIKLAMA,
                                 T.TUTARTOPLAM, T.GECIKMETOPLAM, T.TAHSILATTOPLAM,T.BOLGEADI                                 
                          FROM TAHSILAT T,SBTVERGIKALEMI V
                          WHERE  T.VERGIKODU = V.KODU ";
            vSql += " ORDER BY T.SICILID, T.MAKBUZTARIHI, V.ADI";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "BvkTahakkukDetay";
            vType.Data.Tables.Add(dt);
            return vType;
        }

        /// <summary>
        /// Splits on commas, trims each piece and keeps only pieces that long.TryParse accepts,
        /// then rejoins them with commas. For example, " 4,abc, 7 ," gives "4,7". vSayi only
        /// receives the parse output and is never read.
        /// </summary>
        private static string SayiListesi(string pListe)
        {
            long vSayi;
            string vSonuc = string.Join(",", pListe.Split(',')
                .Select(s => s.Trim())
                .Where(s => long.TryParse(s, out vSayi)));
            // When no piece parses, as with "" or ",", the result is "NULL", so the caller's IN
            // list stays valid SQL and matches no row.
            return vSonuc.Length > 0 ? vSonuc : "NULL";
        }
    }
}
