/*
 * Answers the property-declaration (emlak beyan) report and register requests of a service. Every
 * public method except AdaPaftaListesi and Raporlar first passes the caller's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol. It then either delegates to a register or parameter class, or
 * builds Oracle SQL text and adds the resulting DataTables to the Data set of a new
 * EmlakBeyanRaporlariType. Filters are collected as strings that begin with " AND " and are
 * appended after a fixed first condition such as B.ID>0, so each filter can be added or left out
 * on its own. Id and year lists taken from comma-separated request strings pass through
 * SayiListesi or ObjeDonustur.KentLong before they reach an IN list.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Emlak.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using System;
using BelmeRo.Lib.Vt;
using System.Data;
using Kent.Common;
using static BelmeRo.WS.CIslem.ServisIstekIslemCI;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// The class has no fields. Every call creates its own helper objects and its own result
    /// object, so nothing is shared between requests.
    /// </summary>
    public class EmlakBeyanRaporlariSV : IEmlakBeyanRaporlariSV
    {
        /// <summary>
        /// Runs register commands by exact, case-sensitive string match on komut. Each branch
        /// creates a BvkSicilCI and copies its result into a new SicilType. IstekKontrol runs
        /// before any branch, so a rejected request reaches none of them.
        /// </summary>
        public SicilType Islem(string komut, SicilType pType)
        {
            SicilType p = new SicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            if (komut == "OKUID")
            {
                p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.Sicil.Id);
                return p;
            }
            else if (komut == "OKUKEY")
            {
                p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.Sicil.Kodu);
                return p;
            }
            else if (komut == "SONKOD")
            {
                // Only Kodu is written here. It is the last code for the requested MukelefTipi,
                // cast to int. The rest of p.Sicil keeps whatever the new SicilType already holds.
                p.Sicil.Kodu = new BireyKurum.WS.CIslem.BvkSicilCI().OkuSonKod((int)pType.Sicil.MukelefTipi);
                return p;
            }
            else if (komut == "KAYIT")
            {
                // A code of zero or below never reaches BvkSicilCI.Kayit. The caller only gets
                // KayitEdildimi set to false, which it must check.
                if(pType.Sicil.Kodu<=0)
                {
                    p.Sicil.KayitEdildimi = false;
                    return p;
                }
                p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().Kayit(pType.Sicil, pType.ServisKontrol);
                return p;
            }
            else if (komut == "SICILKODUDEGISTIR")
            {
                p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().SicilKoduDegistirme(pType.Sicil, pType.aramaKodu, pType.ServisKontrol);
                return p;
            }
            else if (komut == "IPTAL")
            {
                p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().Iptal(pType.Sicil, pType.ServisKontrol);
                return p;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command name itself is passed to KayitKonumlan, so the four navigation names
                // must stay spelled as KayitKonumlan expects them.
                p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().KayitKonumlan(komut, pType.Sicil.Kodu, pType.aramaTuru);
                return p;
            }

            // An unrecognised command returns null rather than an empty SicilType, so callers must
            // test for null.
            return null;
        }

        /// <summary>
        /// Lists the declarations of one register, or one declaration, with type label, address,
        /// tapu fields, active or passive state and current debt. The result holds the
        /// EMLAKBEYANLARI table and the register's file number in DosyaNo.
        /// </summary>
        public EmlakBeyanRaporlariType BeyanBildirimi(EmlakBeyanRaporlariType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            string swhere = "";

            // A positive BeyanId selects that declaration alone. The register code, type list and
            // passive filters are then not applied, and only the year can still narrow the rows.
            if (pType.BeyanId > 0)
            {
                swhere += " AND B.ID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
                if (pType.IslemYili > 0)
                    swhere += " AND H.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            }
            else
            {

                swhere += " AND H.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

                // BeyanTipi only switches the type filter on. The values in the IN list come from
                // BeyanTipiString, so both fields must be set together.
                if (pType.BeyanTipi > 0)
                    swhere += " AND H.BEYANTIPI IN (" + SayiListesi(pType.BeyanTipiString) + ")";
                if (pType.IslemYili > 0)
                    swhere += " AND H.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
                // Unless passive rows are requested, a declaration is kept only while
                // FN_BVKBEYANKAPANMISMI returns 0 for it. The same function fills DURUM in the
                // query below.
                if (!pType.PasiflerGosterilsinMi)
					swhere += " AND FN_BVKBEYANKAPANMISMI (B.ID) = 0 ";
			}

            string ssql = "";

            // SIRA numbers rows in the same order as the final ORDER BY. Type codes 1–3 become
            // labels and any other code becomes 'TANIMSIZ'. BORC sums BORCTOPLAM plus
            // FN_GECIKMEHESAP evaluated at SYSDATE for each tahakkuk detail, per declaration. NVL
            // turns declarations with no debt row into 0. Both joins are LEFT, so a declaration
            // without a hesap row still appears, with empty year and amounts. SEC is a constant 1
            // on every row.
            ssql = @"SELECT ROW_NUMBER() OVER(ORDER BY H.BEYANTIPI,B.SICILBEYANSIRA )  SIRA,B.ID BVKBEYANID,
                        CASE H.BEYANTIPI
                        WHEN 1 THEN 'MESKEN'
                        WHEN 2 THEN 'ARSA'
                        WHEN 3 THEN 'ARAZİ'
                        ELSE 'TANIMSIZ'
                        END BEYANTIPI,
                        B.SICILBEYANSIRA ,H.YILI,H.ASGARIBEYANTUTARI,H.RAYICBEDEL,FN_NUMADRES (B.NUMBAGIMSIZBOLUMID) BEYANADRES,
                        H.TAPUCILTNO,H.TAPUSAYFANO,H.TAPUMUDPAFTA,H.TAPUMUDADA,H.TAPUMUDPARSEL,H.TAPUBAGIMSIZBOLUMNO,
                        CASE FN_BVKBEYANKAPANMISMI (B.ID)
                        WHEN 0 THEN 'AKTIF'
                        WHEN 1 THEN 'PASIF'
                        ELSE 'HATALI'
                        END DURUM,1 SEC,FN_BVKBEYANKAPANMISMI (B.ID) BEYANKAPANMISMI,
                        NVL(BO.TOPLAM,0) BORC, TO_CHAR(H.IKTISAPTARIHI,'YYYY') IKTISAPYILI
                        FROM  BVKBEYAN B 
                        LEFT JOIN   V_EMLAKBEYANHESAP H ON B.ID=H.BVKBEYANID
                        LEFT JOIN (SELECT BVKBEYANID, SUM(BORCTOPLAM) + SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID,SYSDATE )) AS TOPLAM FROM V_BVKBORC
                        GROUP BY  BVKBEYANID)  BO ON B.ID=BO.BVKBEYANID
                        WHERE B.BVKSICILID>0 " + swhere;
            // The ordering repeats the ROW_NUMBER ordering, so SIRA ascends down the returned
            // table.
            ssql = ssql + @"ORDER BY  H.BEYANTIPI,B.SICILBEYANSIRA";

            DataTable _tbl = new DataTable();
            _tbl = VtIslem.ExecuteReader(ssql);
            // Callers find this table by the name EMLAKBEYANLARI, which the other list reports
            // also use.
            _tbl.TableName = "EMLAKBEYANLARI";
            p.Data.Tables.Add(_tbl);

            // Reads the file number of section type 1 for the register whose KODU equals
            // SicilKodu. It uses SicilKodu even when the declaration list above was selected by
            // BeyanId.
            ssql = @"SELECT D.DOSYANO FROM BVKSICILDOSYANO D 
                    INNER JOIN BVKSICIL S ON D.BVKSICILID = S.ID
                    WHERE D.BOLUMTIPI = 1 AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            _tbl = VtIslem.ExecuteReader(ssql);
            // Only the first row is used. With no row, DosyaNo keeps the value a new
            // EmlakBeyanRaporlariType gives it.
            if (_tbl.Rows.Count > 0)
                p.DosyaNo = ObjeDonustur.KentDbLong(_tbl.Rows[0][0]);

            return p;
        }
        /// <summary>
        /// Builds an eight-row summary for one register: four year rows for the "Mesken" usage
        /// group and four for "Diğerleri". Each row carries building count, value, exemptions, tax
        /// base, rate per mille and tax. Each group is queried separately, padded with empty year
        /// rows to a four-year block, and both blocks are copied into BEYANDOKUMUMESKEN.
        /// </summary>
        public EmlakBeyanRaporlariType BeyanDokumu(EmlakBeyanRaporlariType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();
            p.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanTipi);
            p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);


            ///Mesken
            DataTable dtMesken = new DataTable();
            // All three tables share the same nine columns, and the trailing numbers give each
            // column's ordinal. The first column only marks the origin of a row: "A" for Mesken
            // data, "B" for Diğerleri data and "C" in the merged output. Padding rows leave it
            // empty.
            dtMesken.Columns.Add("FARK1", typeof(string));//0
            dtMesken.Columns.Add("KULLANISSEKLI", typeof(string));//1
            dtMesken.Columns.Add("BINASAYISI", typeof(int));//2
            dtMesken.Columns.Add("RAYICBEDEL", typeof(decimal));//3
            dtMesken.Columns.Add("YILI", typeof(int));//4
            dtMesken.Columns.Add("MUAFIYETLER", typeof(decimal));//5
            dtMesken.Columns.Add("MATRAH", typeof(decimal));//6
            dtMesken.Columns.Add("ORAN", typeof(decimal));//7
            dtMesken.Columns.Add("VERGITUTARI", typeof(decimal));//8

            DataRow drMesken = dtMesken.NewRow();


            DataTable dtMeskenDiger = new DataTable();
            dtMeskenDiger.Columns.Add("FARK1", typeof(string));//0
            dtMeskenDiger.Columns.Add("KULLANISSEKLI", typeof(string));//1
            dtMeskenDiger.Columns.Add("BINASAYISI", typeof(int));//2
            dtMeskenDiger.Columns.Add("RAYICBEDEL", typeof(decimal));//3
            dtMeskenDiger.Columns.Add("YILI", typeof(int));//4
            dtMeskenDiger.Columns.Add("MUAFIYETLER", typeof(decimal));//5
            dtMeskenDiger.Columns.Add("MATRAH", typeof(decimal));//6
            dtMeskenDiger.Columns.Add("ORAN", typeof(decimal));//7
            dtMeskenDiger.Columns.Add("VERGITUTARI", typeof(decimal));//8

            DataRow drMeskenDiger = dtMeskenDiger.NewRow();

            DataTable dtDok = new DataTable();
            dtDok.Columns.Add("FARK2", typeof(string));//0
            dtDok.Columns.Add("KULLANISSEKLI", typeof(string));//1
            dtDok.Columns.Add("BINASAYISI", typeof(int));//2
            dtDok.Columns.Add("RAYICBEDEL", typeof(decimal));//3
            dtDok.Columns.Add("YILI", typeof(int));//4
            dtDok.Columns.Add("MUAFIYETLER", typeof(decimal));//5
            dtDok.Columns.Add("MATRAH", typeof(decimal));//6
            dtDok.Columns.Add("ORAN", typeof(decimal));//7
            dtDok.Columns.Add("VERGITUTARI", typeof(decimal));//8

            DataRow drDok = dtDok.NewRow();

            // The requested years are used directly only when a group query returns no rows. In
            // that case the string must hold at least four comma-separated years.
            string[] YillarStr = pType.IslemYiliString.Split(',');

            // The two filter strings differ only in the declaration kind: BeyanTuru here,
            // BeyanTuruDiger for the second group. Both filter the closed state with the view's
            // BEYANKAPANMISMI column.
            string swhere = "";
            swhere += " AND H.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            if (pType.BeyanTipiString != "")
                swhere += " AND H.BEYANTIPI IN (" + SayiListesi(pType.BeyanTipiString) + ")";
            if (pType.BeyanTuru > 0)
                swhere += " AND H.BEYANTURU=" + SqlVtIslem.SqlKolonEkle(pType.BeyanTuru);
            if (pType.IslemYiliString != "")
                swhere += " AND H.YILI IN (" + SayiListesi(pType.IslemYiliString) + ")";
            if (!pType.PasiflerGosterilsinMi)
                swhere += " AND H.BEYANKAPANMISMI = 0 ";
            string swhereDiger = "";
            swhereDiger += " AND H.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            if (pType.BeyanTipiString != "")
                swhereDiger += " AND H.BEYANTIPI IN (" + SayiListesi(pType.BeyanTipiString) + ")";
            if (pType.BeyanTuruDiger > 0)
                swhereDiger += " AND H.BEYANTURU=" + SqlVtIslem.SqlKolonEkle(pType.BeyanTuruDiger);
            if (pType.IslemYiliString != "")
                swhereDiger += " AND H.YILI IN (" + SayiListesi(pType.IslemYiliString) + ")";
            if (!pType.PasiflerGosterilsinMi)
                swhereDiger += " AND H.BEYANKAPANMISMI = 0 ";

            string ssql = "";
            // Groups hesap rows by usage name and year. MUAFIYETLER adds the five exemption
            // columns, and NVL turns the sum into 0 when any one of them is null. MATRAH is value
            // minus those exemptions. ORAN is total tax over total tax base, times 1000: a tax of
            // 2,000 on a base of 1,000,000 gives 2. NULLIF makes ORAN null instead of failing when
            // the base sums to zero.
            ssql = @"SELECT H.BEYANTURUADI KULLANISSEKLI,COUNT(DISTINCT H.NUMBAGIMSIZBOLUMID) BINASAYISI ,
                        SUM(H.RAYICBEDEL) RAYICBEDEL,H.YILI,SUM(NVL(H.MUAFYENIBINA+H.MUAFARAZI+H.MUAFBEYAN+H.MUAFEMEKLI+H.MUAFKISITLILIK,0.00)) MUAFIYETLER , 
                        SUM(H.RAYICBEDEL -NVL(H.MUAFYENIBINA+H.MUAFARAZI+H.MUAFBEYAN+H.MUAFEMEKLI+H.MUAFKISITLILIK,0.00)) MATRAH,
                        (SUM(H.VERGITUTARI)/NULLIF(SUM(H.VERGIMATRAHI),0))*1000 ORAN,SUM(H.VERGITUTARI) VERGITUTARI

                        FROM V_EMLAKBEYANHESAP H

                        WHERE H.BVKBEYANID>0 " + swhere + @"
                        GROUP BY H.BEYANTURUADI,H.YILI
                        ORDER BY H.YILI";

            DataTable dt1 = new DataTable();
            dt1 = VtIslem.ExecuteReader(ssql);

            // fark is the number of rows still missing from a four-row block. Three data rows give
            // fark 1; no rows give fark 4.
            int fark = 4 - dt1.Rows.Count;

            // The remainder of the first data year modulo 4 decides how many empty years go before
            // the data. In every case the block starts at a year whose remainder modulo 4 is 2.
            // Padding rows carry only YILI and KULLANISSEKLI, and their numeric columns stay
            // DBNull.
            if (fark < 4)
            {
                switch (ObjeDonustur.KentInt(dt1.Rows[0]["YILI"]) % 4)
                {
                    // Remainder 0 with one data row for year Y: fark is 3. The code adds Y-2 and
                    // Y-1, fark drops to 1, then adds the data row Y and one trailing year Y+1,
                    // giving four rows.
                    case 0:
                        for (int i = 0; i < 2; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["YILI"] = ObjeDonustur.KentInt(dt1.Rows[0]["YILI"]) - (2 - i);
                            drMesken["KULLANISSEKLI"] = "Mesken";
                            dtMesken.Rows.Add(drMesken);
                        }
                        fark -= 2;
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["FARK1"] = "A";
                            drMesken["KULLANISSEKLI"] = dt1.Rows[i]["KULLANISSEKLI"];
                            drMesken["BINASAYISI"] = dt1.Rows[i]["BINASAYISI"];
                            drMesken["RAYICBEDEL"] = dt1.Rows[i]["RAYICBEDEL"];
                            drMesken["YILI"] = dt1.Rows[i]["YILI"];
                            drMesken["MUAFIYETLER"] = dt1.Rows[i]["MUAFIYETLER"];
                            drMesken["MATRAH"] = dt1.Rows[i]["MATRAH"];
                            drMesken["ORAN"] = dt1.Rows[i]["ORAN"];
                            drMesken["VERGITUTARI"] = dt1.Rows[i]["VERGITUTARI"];
                            dtMesken.Rows.Add(drMesken);
                        }
                        for (int i = 0; i < fark; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["YILI"] = ObjeDonustur.KentInt(dt1.Rows[dt1.Rows.Count - 1]["YILI"]) + (i + 1);
                            drMesken["KULLANISSEKLI"] = "Mesken";
                            dtMesken.Rows.Add(drMesken);
                        }
                        break;
                    // Remainder 1 adds three earlier years and appends no trailing rows. One data
                    // row for Y gives Y-3, Y-2, Y-1, Y. The row count here is three plus the
                    // number of data rows.
                    case 1:
                        for (int i = 0; i < 3; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["YILI"] = ObjeDonustur.KentInt(dt1.Rows[0]["YILI"]) - (3 - i);
                            drMesken["KULLANISSEKLI"] = "Mesken";
                            dtMesken.Rows.Add(drMesken);
                        }
                        fark -= 3;
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["FARK1"] = "A";
                            drMesken["KULLANISSEKLI"] = dt1.Rows[i]["KULLANISSEKLI"];
                            drMesken["BINASAYISI"] = dt1.Rows[i]["BINASAYISI"];
                            drMesken["RAYICBEDEL"] = dt1.Rows[i]["RAYICBEDEL"];
                            drMesken["YILI"] = dt1.Rows[i]["YILI"];
                            drMesken["MUAFIYETLER"] = dt1.Rows[i]["MUAFIYETLER"];
                            drMesken["MATRAH"] = dt1.Rows[i]["MATRAH"];
                            drMesken["ORAN"] = dt1.Rows[i]["ORAN"];
                            drMesken["VERGITUTARI"] = dt1.Rows[i]["VERGITUTARI"];
                            dtMesken.Rows.Add(drMesken);
                        }
                        break;
                    // Remainder 2 already starts a block, so the data rows come first and fark
                    // empty years follow. For example, two rows for Y and Y+1 are followed by Y+2
                    // and Y+3.
                    case 2:
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["FARK1"] = "A";
                            drMesken["KULLANISSEKLI"] = dt1.Rows[i]["KULLANISSEKLI"];
                            drMesken["BINASAYISI"] = dt1.Rows[i]["BINASAYISI"];
                            drMesken["RAYICBEDEL"] = dt1.Rows[i]["RAYICBEDEL"];
                            drMesken["YILI"] = dt1.Rows[i]["YILI"];
                            drMesken["MUAFIYETLER"] = dt1.Rows[i]["MUAFIYETLER"];
                            drMesken["MATRAH"] = dt1.Rows[i]["MATRAH"];
                            drMesken["ORAN"] = dt1.Rows[i]["ORAN"];
                            drMesken["VERGITUTARI"] = dt1.Rows[i]["VERGITUTARI"];
                            dtMesken.Rows.Add(drMesken);
                        }
                        for (int i = 0; i < fark; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["YILI"] = ObjeDonustur.KentInt(dt1.Rows[dt1.Rows.Count - 1]["YILI"]) + (i + 1);
                            drMesken["KULLANISSEKLI"] = "Mesken";
                            dtMesken.Rows.Add(drMesken);
                        }
                        break;
                    // Remainder 3 adds the one earlier year Y-1 and lowers fark by one. The data
                    // rows follow, then any remaining years counted on from the last data year.
                    case 3:
                        for (int i = 0; i < 1; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["YILI"] = ObjeDonustur.KentInt(dt1.Rows[0]["YILI"]) - (1 - i);
                            drMesken["KULLANISSEKLI"] = "Mesken";
                            dtMesken.Rows.Add(drMesken);
                        }
                        fark--;
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["FARK1"] = "A";
                            drMesken["KULLANISSEKLI"] = dt1.Rows[i]["KULLANISSEKLI"];
                            drMesken["BINASAYISI"] = dt1.Rows[i]["BINASAYISI"];
                            drMesken["RAYICBEDEL"] = dt1.Rows[i]["RAYICBEDEL"];
                            drMesken["YILI"] = dt1.Rows[i]["YILI"];
                            drMesken["MUAFIYETLER"] = dt1.Rows[i]["MUAFIYETLER"];
                            drMesken["MATRAH"] = dt1.Rows[i]["MATRAH"];
                            drMesken["ORAN"] = dt1.Rows[i]["ORAN"];
                            drMesken["VERGITUTARI"] = dt1.Rows[i]["VERGITUTARI"];
                            dtMesken.Rows.Add(drMesken);
                        }
                        for (int i = 0; i < fark; i++)
                        {
                            drMesken = dtMesken.NewRow();
                            drMesken["YILI"] = ObjeDonustur.KentInt(dt1.Rows[dt1.Rows.Count - 1]["YILI"]) + (i + 1);
                            drMesken["KULLANISSEKLI"] = "Mesken";
                            dtMesken.Rows.Add(drMesken);
                        }
                        break;
                }

            }

            // With no data rows, the four block years come from the first four entries of
            // IslemYiliString, in the order the caller gave them.
            if (fark == 4)
            {
                for (int i = 0; i < fark; i++)
                {
                    drMesken = dtMesken.NewRow();
                    drMesken["YILI"] = ObjeDonustur.KentInt(YillarStr[i]);
                    drMesken["KULLANISSEKLI"] = "Mesken";
                    dtMesken.Rows.Add(drMesken);
                }
            }

            ssql = @"SELECT BEYANTURUADI KULLANISSEKLI,COUNT(DISTINCT H.NUMBAGIMSIZBOLUMID) BINASAYISI ,
                        SUM(RAYICBEDEL) RAYICBEDEL,YILI,SUM(NVL(H.MUAFYENIBINA+H.MUAFARAZI+H.MUAFBEYAN+H.MUAFEMEKLI+H.MUAFKISITLILIK,0.00)) MUAFIYETLER , 
                        SUM(RAYICBEDEL -NVL(H.MUAFYENIBINA+H.MUAFARAZI+H.MUAFBEYAN+H.MUAFEMEKLI+H.MUAFKISITLILIK,0.00)) MATRAH,
                        (SUM(H.VERGITUTARI)/NULLIF(SUM(VERGIMATRAHI),0))*1000 ORAN,SUM(VERGITUTARI) VERGITUTARI

                        FROM V_EMLAKBEYANHESAP H

                        WHERE H.BVKBEYANID>0 " + swhereDiger + @"
                        GROUP BY H.BEYANTURUADI,H.YILI
                        ORDER BY H.YILI";
            DataTable dt2 = new DataTable();
            dt2 = VtIslem.ExecuteReader(ssql);

            // fark is recomputed for the second group. The padding below repeats the Mesken steps
            // exactly, with "Diğerleri" as the usage name and "B" as the marker.
            fark = 4 - dt2.Rows.Count;

            if (fark < 4)
            {
                switch (ObjeDonustur.KentInt(dt2.Rows[0]["YILI"]) % 4)
                {
                    case 0:
                        for (int i = 0; i < 2; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["YILI"] = ObjeDonustur.KentInt(dt2.Rows[0]["YILI"]) - (2 - i);
                            drMeskenDiger["KULLANISSEKLI"] = "Diğerleri";
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        fark -= 2;
                        for (int i = 0; i < dt2.Rows.Count; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["FARK1"] = "B";
                            drMeskenDiger["KULLANISSEKLI"] = dt2.Rows[i]["KULLANISSEKLI"];
                            drMeskenDiger["BINASAYISI"] = dt2.Rows[i]["BINASAYISI"];
                            drMeskenDiger["RAYICBEDEL"] = dt2.Rows[i]["RAYICBEDEL"];
                            drMeskenDiger["YILI"] = dt2.Rows[i]["YILI"];
                            drMeskenDiger["MUAFIYETLER"] = dt2.Rows[i]["MUAFIYETLER"];
                            drMeskenDiger["MATRAH"] = dt2.Rows[i]["MATRAH"];
                            drMeskenDiger["ORAN"] = dt2.Rows[i]["ORAN"];
                            drMeskenDiger["VERGITUTARI"] = dt2.Rows[i]["VERGITUTARI"];
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        for (int i = 0; i < fark; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["YILI"] = ObjeDonustur.KentInt(dt2.Rows[dt2.Rows.Count - 1]["YILI"]) + (i + 1);
                            drMeskenDiger["KULLANISSEKLI"] = "Diğerleri";
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        break;
                    case 1:
                        for (int i = 0; i < 3; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["YILI"] = ObjeDonustur.KentInt(dt2.Rows[0]["YILI"]) - (3 - i);
                            drMeskenDiger["KULLANISSEKLI"] = "Diğerleri";
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        fark -= 3;
                        for (int i = 0; i < dt2.Rows.Count; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["FARK1"] = "B";
                            drMeskenDiger["KULLANISSEKLI"] = dt2.Rows[i]["KULLANISSEKLI"];
                            drMeskenDiger["BINASAYISI"] = dt2.Rows[i]["BINASAYISI"];
                            drMeskenDiger["RAYICBEDEL"] = dt2.Rows[i]["RAYICBEDEL"];
                            drMeskenDiger["YILI"] = dt2.Rows[i]["YILI"];
                            drMeskenDiger["MUAFIYETLER"] = dt2.Rows[i]["MUAFIYETLER"];
                            drMeskenDiger["MATRAH"] = dt2.Rows[i]["MATRAH"];
                            drMeskenDiger["ORAN"] = dt2.Rows[i]["ORAN"];
                            drMeskenDiger["VERGITUTARI"] = dt2.Rows[i]["VERGITUTARI"];
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        break;
                    case 2:
                        for (int i = 0; i < dt2.Rows.Count; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["FARK1"] = "B";
                            drMeskenDiger["KULLANISSEKLI"] = dt2.Rows[i]["KULLANISSEKLI"];
                            drMeskenDiger["BINASAYISI"] = dt2.Rows[i]["BINASAYISI"];
                            drMeskenDiger["RAYICBEDEL"] = dt2.Rows[i]["RAYICBEDEL"];
                            drMeskenDiger["YILI"] = dt2.Rows[i]["YILI"];
                            drMeskenDiger["MUAFIYETLER"] = dt2.Rows[i]["MUAFIYETLER"];
                            drMeskenDiger["MATRAH"] = dt2.Rows[i]["MATRAH"];
                            drMeskenDiger["ORAN"] = dt2.Rows[i]["ORAN"];
                            drMeskenDiger["VERGITUTARI"] = dt2.Rows[i]["VERGITUTARI"];
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        for (int i = 0; i < fark; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["YILI"] = ObjeDonustur.KentInt(dt2.Rows[dt2.Rows.Count - 1]["YILI"]) + (i + 1);
                            drMeskenDiger["KULLANISSEKLI"] = "Diğerleri";
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        break;
                    case 3:
                        for (int i = 0; i < 1; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["YILI"] = ObjeDonustur.KentInt(dt2.Rows[0]["YILI"]) - (1 - i);
                            drMeskenDiger["KULLANISSEKLI"] = "Diğerleri";
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        fark--;
                        for (int i = 0; i < dt2.Rows.Count; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["FARK1"] = "B";
                            drMeskenDiger["KULLANISSEKLI"] = dt2.Rows[i]["KULLANISSEKLI"];
                            drMeskenDiger["BINASAYISI"] = dt2.Rows[i]["BINASAYISI"];
                            drMeskenDiger["RAYICBEDEL"] = dt2.Rows[i]["RAYICBEDEL"];
                            drMeskenDiger["YILI"] = dt2.Rows[i]["YILI"];
                            drMeskenDiger["MUAFIYETLER"] = dt2.Rows[i]["MUAFIYETLER"];
                            drMeskenDiger["MATRAH"] = dt2.Rows[i]["MATRAH"];
                            drMeskenDiger["ORAN"] = dt2.Rows[i]["ORAN"];
                            drMeskenDiger["VERGITUTARI"] = dt2.Rows[i]["VERGITUTARI"];
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        for (int i = 0; i < fark; i++)
                        {
                            drMeskenDiger = dtMeskenDiger.NewRow();
                            drMeskenDiger["YILI"] = ObjeDonustur.KentInt(dt2.Rows[dt2.Rows.Count - 1]["YILI"]) + (i + 1);
                            drMeskenDiger["KULLANISSEKLI"] = "Diğerleri";
                            dtMeskenDiger.Rows.Add(drMeskenDiger);
                        }
                        break;
                }

            }

            if (fark == 4)
            {
                for (int i = 0; i < fark; i++)
                {
                    drMeskenDiger = dtMeskenDiger.NewRow();
                    drMeskenDiger["YILI"] = ObjeDonustur.KentInt(YillarStr[i]);
                    drMeskenDiger["KULLANISSEKLI"] = "Diğerleri";
                    dtMeskenDiger.Rows.Add(drMeskenDiger);
                }
            }

            // The merged table takes exactly the first four rows of each block, Mesken first, then
            // Diğerleri, and ignores any rows after the fourth. Each block must therefore hold at
            // least four rows, or indexing a missing row throws.
            for (int i = 0; i < 8; i++)
            {
                if (i < 4)
                {
                    drDok = dtDok.NewRow();
                    drDok["FARK2"] = "C";
                    drDok["KULLANISSEKLI"] = dtMesken.Rows[i]["KULLANISSEKLI"];
                    drDok["BINASAYISI"] = dtMesken.Rows[i]["BINASAYISI"];
                    drDok["RAYICBEDEL"] = dtMesken.Rows[i]["RAYICBEDEL"];
                    drDok["YILI"] = dtMesken.Rows[i]["YILI"];
                    drDok["MUAFIYETLER"] = dtMesken.Rows[i]["MUAFIYETLER"];
                    drDok["MATRAH"] = dtMesken.Rows[i]["MATRAH"];
                    drDok["ORAN"] = dtMesken.Rows[i]["ORAN"];
                    drDok["VERGITUTARI"] = dtMesken.Rows[i]["VERGITUTARI"];
                    dtDok.Rows.Add(drDok);
                }
                else
                {
                    drDok = dtDok.NewRow();
                    drDok["FARK2"] = "C";
                    drDok["KULLANISSEKLI"] = dtMeskenDiger.Rows[i - 4]["KULLANISSEKLI"];
                    drDok["BINASAYISI"] = dtMeskenDiger.Rows[i - 4]["BINASAYISI"];
                    drDok["RAYICBEDEL"] = dtMeskenDiger.Rows[i - 4]["RAYICBEDEL"];
                    drDok["YILI"] = dtMeskenDiger.Rows[i - 4]["YILI"];
                    drDok["MUAFIYETLER"] = dtMeskenDiger.Rows[i - 4]["MUAFIYETLER"];
                    drDok["MATRAH"] = dtMeskenDiger.Rows[i - 4]["MATRAH"];
                    drDok["ORAN"] = dtMeskenDiger.Rows[i - 4]["ORAN"];
                    drDok["VERGITUTARI"] = dtMeskenDiger.Rows[i - 4]["VERGITUTARI"];
                    dtDok.Rows.Add(drDok);
                }
            }
            // Only the merged table is returned. The two intermediate tables are never added to
            // p.Data.
            dtDok.TableName = "BEYANDOKUMUMESKEN";
            p.Data.Tables.Add(dtDok);
            return p;
        }

        /// <summary>
        /// Produces the declaration form data for the ids in BeyanIdString. It returns
        /// BILDIRIMDOKUMU with per-type detail columns, TAHAKKUKDETAY with yearly rates and
        /// assessments from the period year onward, and MUSTEREKLER with co-owners. It also returns
        /// the register, province and district, and BeyanDonemi.
        /// </summary>
        public EmlakBeyanRaporlariType BildirimDokumu(EmlakBeyanRaporlariType pType)
        {

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            // BeyanDonemi is the latest year up to IslemYili whose EMLAKARTISORANI is empty or
            // zero. TAHAKKUKDETAY later lists years starting from it.
            string ssql = "SELECT MAX(YILI) YILI FROM SBTYILLIKORANLAR WHERE NVL(EMLAKARTISORANI,0)=0 " +
                  " AND YILI<=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili) + " ORDER BY YILI DESC";
            DataTable dtYil = VtIslem.ExecuteReader(ssql);
            p.BeyanDonemi = ObjeDonustur.KentInt(dtYil.Rows[0]["YILI"]);

            p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            // The general numbering parameters read with id 0 supply the province and district ids
            // used for Il and Ilce.
            p.NumGenelParametre = new Numarataj.WS.CIslem.NumGenelParametreCI().OkuId(0);
            p.Il = new Numarataj.WS.CIslem.NumIlCI().OkuId(p.NumGenelParametre.NumIlId);
            p.Ilce = new Numarataj.WS.CIslem.NumIlceCI().OkuId(p.NumGenelParametre.NumIlceId);


            // Split always returns at least one element for a non-null string, so belgeno is at
            // least 1.
            string[] BelgenoStr = pType.BeyanIdString.Split(',');
            long belgeno = BelgenoStr.Length;

            string swhere = "";
            // Both id filters open with " AND (". sor tests B.ID for the detail query, and sor2
            // tests BVKBEYANID for the assessment and co-owner queries.
            string sor = " AND (";
            string sor2 = " AND (";


            string stmp = "";

            ssql = "";

            swhere += " AND H.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

            if (pType.BeyanTipiString != "")
                swhere += " AND H.BEYANTIPI IN (" + SayiListesi(pType.BeyanTipiString) + ")";
            // This subquery is deliberately left unclosed. The trailing "))" added to sor closes
            // both the id group and this MIN(YILI) subquery, so swhere must always be followed by
            // sor. It restricts HA to the earliest hesap year at or after IslemYili.
            swhere += " AND HA.YILI=(SELECT MIN(YILI) FROM BVKBEYANHESAPEMLAK WHERE YILI>=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            DataTable _tbl = new DataTable();
            int ilk = 0;
            // Splits the ids into OR-joined IN groups. Each fourth id flushes the ids collected
            // before it and starts the next group. For "10,11,12,13,14" the first flush gives "
            // B.ID IN (10,11,12) ", 13 starts a new group, and 14 joins it. Every id is rewritten
            // through KentLong, so only numeric text enters the IN list.
            for (int i = 0; i < belgeno; i++)
            {
                if ((i + 1) % 4 != 0)
                {
                    stmp += ObjeDonustur.KentLong(BelgenoStr[i]).ToString() + ",";
                }
                else
                {
                    if (ilk == 0)
                    {
                        sor += " B.ID IN (" + stmp.TrimEnd(',') + ") ";
                        ilk++;
                    }
                    else
                    {
                        sor += " OR B.ID IN (" + stmp.TrimEnd(',') + ") ";
                    }
                    
                    stmp = ObjeDonustur.KentLong(BelgenoStr[i]).ToString() + ",";
                }
            }

            // Flushes the group still held in stmp. It uses a plain IN when no earlier group
            // exists and OR otherwise, then adds the closing parentheses. The example ends with "
            // OR B.ID IN (13,14) ))".
            if (ilk == 0)
            {
                sor += " B.ID IN (" + stmp.TrimEnd(',') + ") ))";
            }
            else
            {
                sor += " OR B.ID IN (" + stmp.TrimEnd(',') + ") ))";
            }

            if (!pType.PasiflerGosterilsinMi)
                swhere += " AND FN_BVKBEYANKAPANMISMI (B.ID)= 0 ";

            // Only BeyanTipi 1, 2 and 3 add a query, each with its own column set. H is joined
            // only for IslemYili. HA has no year in its join, and the subquery in swhere narrows
            // it to one year. ROW_NUMBER orders SIRA by declaration id.
            if (pType.BeyanTipi == 1)
            {
                ssql += @"SELECT ROW_NUMBER() OVER(ORDER BY B.ID )  SIRA,N.MAHALLEADI,N.CSBMADI||' '||  N.CSBMTIPADI CSBMADI,'No : '||N.BINADISKAPINO||' Daire : '||N.BAGIMSIZICKAPINO KAPIDAIRENO,N.BAGIMSIZADRESNO,H.TAPUBAGIMSIZBOLUMNO BAGIMSIZTAPUBAGIMSIZBOLUMNO,H.TAPUMUDPAFTA BINAPAFTA,
                            H.TAPUMUDADA||'/'||H.TAPUMUDPARSEL ADAPARSEL,H.TAPUCILTNO||'/'||H.TAPUSAYFANO CILTSAHIFE,H.BINAARSAALANI,H.MEVKI,H.NITELIK,
                           H.BAGIMSIZBOLUMARSAPAY||'/'||H.BAGIMSIZBOLUMARSAPAYDA ||'='||LTRIM(TO_CHAR(H.BAGIMSIZBOLUMARSAALANI,'9G999G999G990D00')) ||'*'|| H.ARSAPAY||'/'||H.ARSAPAYda ||'='||LTRIM(TO_CHAR(H.ARSAALANI,'9G999G999G990D00')) ARSAPAYORANI,H.INSAATTURU INSAATTURU,H.INSAATSINIFI INSAATSINIFI,
                            H.KULLANIMTURU KULLANIMTURU,H.BINABITISTARIHI BAGIMSIZBINABITISTARIHI,H.IKTISAPTARIHI,H.KISITLILIKBASLANGICTARIHI BINAKISITLILIKBASLANGICTARIHI,H.MUAFBSLYILI||'/'||H.MUAFSURE MUAFBSLYILSURE,
                            ' ' INDVERGIUYGULAMASI,H.DISTANDISAPAY||'/'||H.DISTANDISAPAYDA HISSENISPETI,H.BINADISTANDISAALAN YUZOLCUMU, H.DISTANDISAALANI BINAHISSEALANI,
                            CASE NVL(N.BAGIMSIZKALORIFERVARMI,0)
                            WHEN 0 THEN 'H'
                            ELSE 'E' 
                            END KALORIFERVARMI,
                            CASE NVL(N.BAGIMSIZASANSORVARMI,0)
                            WHEN 0 THEN 'H'
                            ELSE 'E' 
                            END ASANSORVARMI,H.RAYICBEDEL,H.HESAPLANANVERGIMUAFIYETI,H.VERGIMATRAHI,H.YILI,B.SICILBEYANSIRA BEYANSIRA,h.HESAPLANANVERGIMATRAHI,
                            HA.INSAATMALIYETFIYATI,HA.INSAATMALIYETBEDELI,HA.KALORIFERTUTARI,HA.ASANSORTUTARI,HA.INSAATTOPLAMMALIYETI,HA.ASINMATUTARI,
                            HA.BINAINSAATMALIYETBEDELI,HA.ARSAFIYATI,HA.ARSABEDELI,HA.ASGARIBEYANTUTARI, '' BOS,B.ID BVKBEYANID
                            FROM BVKBEYAN B
                            LEFT JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID AND H.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili) + @"
                            LEFT JOIN V_EMLAKBEYANHESAP HA ON HA.BVKBEYANID=B.ID
                            LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID 
                            WHERE B.ID>0 " + swhere + sor;
            }
            if (pType.BeyanTipi == 2)
            {
                ssql += @"SELECT ROW_NUMBER() OVER(ORDER BY B.ID )  SIRA,N.MAHALLEADI,N.CSBMADI||' '||  N.CSBMTIPADI CSBMADI,N.BAGIMSIZADRESNO,H.TAPUMUDPAFTA BINAPAFTA,H.TAPUMUDADA||'/'||H.TAPUMUDPARSEL ADAPARSEL,
                            H.TAPUCILTNO||'/'||H.TAPUSAYFANO||'/'||H.TAPUBAGIMSIZBOLUMNO CILTSAHIFE,H.BINAARSAALANI,H.ARSAPAY||'/'||H.ARSAPAYda ARSAHISSENISPETI, H.ARSAALANI,
                            H.BAGIMSIZBOLUMARSAPAY||'/'||H.BAGIMSIZBOLUMARSAPAYDA  HISSENISPETI,H.BAGIMSIZBOLUMARSAALANI HISSELIALAN,H.IKTISAPTARIHI
                           ,LTRIM(TO_CHAR(H.BAGIMSIZBOLUMARSAALANI,'9G999G999G990D00'))||'*'|| H.ARSAPAY||'/'||H.ARSAPAYDA||'='|| LTRIM(TO_CHAR(H.ARSAALANI,'9G999G999G990D00')) ARSAORAN,
                            H.KISITLILIKBASLANGICTARIHI BINAKISITLILIKBASLANGICTARIHI,H.MUAFBSLYILI||'/'||H.MUAFSURE MUAFBSLYILSURE,
                            H.RAYICBEDEL,H.VERGIMATRAHI,H.YILI,B.SICILBEYANSIRA BEYANSIRA,HA.ARSAFIYATI ,HA.ARSABEDELI,H.HESAPLANANVERGIMATRAHI,H.HESAPLANANVERGIMUAFIYETI , '' BOS,B.ID BVKBEYANID
                            FROM BVKBEYAN B
                            LEFT JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID AND H.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili) + @"
                            LEFT JOIN V_EMLAKBEYANHESAP HA ON HA.BVKBEYANID=B.ID
                            LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID   
    
                            WHERE B.ID>0 " + swhere + sor;

            }
            if (pType.BeyanTipi == 3)
            {
                ssql += @"SELECT ROW_NUMBER() OVER(ORDER BY B.ID )  SIRA,N.MAHALLEADI,N.BAGIMSIZADRESNO,H.MEVKI CSBMADI,H.TAPUMUDPAFTA BINAPAFTA,H.TAPUMUDADA||'/'||H.TAPUMUDPARSEL ADAPARSEL,
                             H.TAPUCILTNO||'/'||H.TAPUSAYFANO||'/'||H.TAPUBAGIMSIZBOLUMNO CILTSAHIFE,H.BINAARSAALANI,H.BAGIMSIZBOLUMARSAPAY||'/'||H.BAGIMSIZBOLUMARSAPAYDA HISSENISPETI,
                            H.ARSAPAY||'/'||H.ARSAPAYda ARSAHISSENISPETI, H.ARSAALANI,
                            LTRIM(TO_CHAR(H.BAGIMSIZBOLUMARSAALANI,'9G999G999G990D00'))||'*'|| H.ARSAPAY||'/'||H.ARSAPAYDA||'='|| LTRIM(TO_CHAR(H.ARSAALANI,'9G999G999G990D00')) ARSAORAN,
                            H.BAGIMSIZBOLUMARSAALANI HISSELIALAN,H.ARAZITIPI BINASBTARAZITIPI, H.IKTISAPTARIHI,H.KISITLILIKBASLANGICTARIHI BINAKISITLILIKBASLANGICTARIHI,
                            H.MUAFBSLYILI||'/'||H.MUAFSURE MUAFBSLYILSURE,' ' ARAZIVERGIISTISNASI,H.RAYICBEDEL,H.VERGIMATRAHI,H.YILI,B.SICILBEYANSIRA BEYANSIRA
                            ,HA.ARAZIFIYATI ,H.ARAZITUTARI ,HA.HESAPLANANVERGIMATRAHI,H.HESAPLANANVERGIMUAFIYETI, '' BOS,B.ID BVKBEYANID
                            FROM BVKBEYAN B
                            LEFT JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID AND H.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili) + @"
                            LEFT JOIN V_EMLAKBEYANHESAP HA ON HA.BVKBEYANID=B.ID
                            LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                            WHERE B.ID>0 " + swhere + sor;

            }

            // Every column-set query returns its rows as BILDIRIMDOKUMU, whichever BeyanTipi chose
            // the columns.
            _tbl = new DataTable();
            _tbl = VtIslem.ExecuteReader(ssql);
            _tbl.TableName = "BILDIRIMDOKUMU";
            p.Data.Tables.Add(_tbl);


            // This block always runs because belgeno is at least 1, so sor2 is complete before the
            // MUSTEREKLER query below uses it.
            if (belgeno > 0)
            {
                stmp = "";
				int ilk2 = 0;
                // Uses the same four-id grouping as above against BVKBEYANID. It ends with a
                // single closing parenthesis because no subquery is open here.
                for (int i = 0; i < belgeno; i++)
                {
                    if ((i + 1) % 4 != 0)
                    {
                        stmp += ObjeDonustur.KentLong(BelgenoStr[i]).ToString() + ",";
                    }
                    else
                    {
                        if (ilk2 == 0)
                        {
                            sor2 += " BVKBEYANID IN (" + stmp.TrimEnd(',') + ") ";
                            ilk2++;
                        }
                        else
                        {
                            sor2 += " OR BVKBEYANID IN (" + stmp.TrimEnd(',') + ") ";
                        }
                        
                        stmp = ObjeDonustur.KentLong(BelgenoStr[i]).ToString() + ",";
                    }
                }

                if (ilk2 == 0)
                {
                    sor2 += " BVKBEYANID IN (" + stmp.TrimEnd(',') + ") )";
                }
                else
                {
                    sor2 += " OR BVKBEYANID IN (" + stmp.TrimEnd(',') + "))";
                }

			
                ssql = " WITH TABLO AS (";

                // The starting year for the assessment detail is the BeyanDonemi found by the
                // first query.
                long DonemYil = 0;

                DonemYil = p.BeyanDonemi; 
                
                {
                    // ORAN picks the yearly rate column by kind code: 11 mesken, 12 building, 21
                    // land plot, 31 field. Any other code yields NULL because the CASE has no
                    // ELSE. The INNER JOIN drops hesap years that have no row in SBTYILLIKORANLAR.
                    ssql += @"SELECT T.YILI,T.RAYICBEDEL,T.HESAPLANANVERGIMUAFIYETI, t.VERGIMATRAHI,t.VERGITUTARI TAHAKKUK,TAKSIT1,TAKSIT2,BEYANTURU,
                    CASE BEYANTURU 
                    WHEN 11 THEN EMLAKVERGIMESKENORANI
                    WHEN 12 THEN EMLAKVERGIBINAORANI
                    WHEN 21 THEN EMLAKVERGIARSAORANI
                    WHEN 31 THEN EMLAKVERGIARAZIORANI
                    END AS ORAN,BVKBEYANID
                    FROM V_EMLAKBEYANHESAP T 
                    INNER JOIN SBTYILLIKORANLAR O ON T.YILI=O.YILI
                    WHERE T.YILI>=" + ObjeDonustur.KentLong(DonemYil).ToString() + sor2;
                }
                
                // Closes the WITH clause and returns all of its rows, newest year first.
                ssql += @" )
                    SELECT * FROM TABLO ORDER BY YILI DESC";

                _tbl = new DataTable();
                _tbl = VtIslem.ExecuteReader(ssql);
                _tbl.TableName = "TAHAKKUKDETAY";
                p.Data.Tables.Add(_tbl);

            }


            // Co-owner rows are limited by the same BVKBEYANID groups built for the assessment
            // query.
            ssql = @"SELECT BVKBEYANID,TCKIMLIKNO,ADI,SOYADI,BABAADI,ANAADI,DOGUMYERI,DOGUMTARIHI,PAY,PAYDA
                        FROM EMLAKMUSTEREKLER
    
                        WHERE BVKBEYANID>0 " + sor2;
            _tbl = new DataTable();
            _tbl = VtIslem.ExecuteReader(ssql);

            _tbl.TableName = "MUSTEREKLER";
            p.Data.Tables.Add(_tbl);
            return p;
        }

        /// <summary>
        /// Lists a register's declarations for the form's back side. Each declaration shows the
        /// hesap values of the year that FN_EMLAKBEYANSONYILI returns for it.
        /// </summary>
        public EmlakBeyanRaporlariType BeyanArkaYuzDokumu(EmlakBeyanRaporlariType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();


            string swhere = "";
            swhere += " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

            if (pType.BeyanTipi > 0)
                swhere += " AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
            // This year filter tests H, which is LEFT joined. When it is set, declarations with no
            // joined hesap row are dropped, because a NULL year never satisfies >=.
            if (pType.IslemYili > 0)
                swhere += " AND H.YILI>=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            if (!pType.PasiflerGosterilsinMi)
                swhere += " AND B.BEYANKAPANMISMI = 0 ";

            string ssql = "";

            // ROWNUM is assigned as Oracle returns rows, and there is no ORDER BY, so SIRA follows
            // whatever order the database produces. PAP joins pafta, ada and parsel with hyphens.
            ssql = @"SELECT ROWNUM SIRA,
                        CASE H.BEYANTIPI
                        WHEN 1 THEN 'MESKEN'
                        WHEN 2 THEN 'ARSA'
                        WHEN 3 THEN 'ARAZİ'
                        ELSE 'TANIMSIZ'
                        END BEYANTIPI,
                        B.SICILBEYANSIRA BEYANSIRA,H.YILI,H.ASGARIBEYANTUTARI,H.RAYICBEDEL,FN_NUMADRES (B.NUMBAGIMSIZBOLUMID)BEYANADRES,
                        H.TAPUCILTNO,H.TAPUSAYFANO,H.TAPUMUDPAFTA||'-'||H.TAPUMUDADA||'-'||H.TAPUMUDPARSEL PAP,
                        CASE FN_BVKBEYANKAPANMISMI (B.ID)
                        WHEN 0 THEN 'AKTIF'
                        WHEN 1 THEN 'PASIF'
                        ELSE 'HATALI'
                        END DURUM,1 SEC,FN_BVKBEYANKAPANMISMI (B.ID)BEYANKAPANMISMI 

                        FROM BVKBEYAN B
                        LEFT JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID AND H.YILI=FN_EMLAKBEYANSONYILI(B.ID)

                        WHERE B.BVKSICILID>0 " + swhere;

			DataTable _tbl = new DataTable();
			_tbl = VtIslem.ExecuteReader(ssql);
			_tbl.TableName = "EMLAKBEYANLARI";
			p.Data.Tables.Add(_tbl);

			return p;
        }

        /// <summary>
        /// Gives the same summary columns as BeyanArkaYuzDokumu, but reads address, tapu fields and
        /// closed state from the V_EMLAKBEYAN view instead of BVKBEYAN and functions. The type,
        /// year and passive filters apply to the view's columns.
        /// </summary>
        public EmlakBeyanRaporlariType BeyanOzetDokumu(EmlakBeyanRaporlariType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();


            string swhere = "";
            // Unlike the tapu report, the register code filter is always applied here, even when
            // SicilKodu is zero.
            swhere += " AND H.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

            if (pType.BeyanTipi > 0)
                swhere += " AND H.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
            if (pType.IslemYili > 0)
                swhere += " AND H.YILI>=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            if (!pType.PasiflerGosterilsinMi)
                swhere += " AND FN_BVKBEYANKAPANMISMI (B.ID) = 0 ";

            string ssql = "";

            ssql = @"SELECT ROWNUM SIRA,
                        CASE H.BEYANTIPI
                        WHEN 1 THEN 'MESKEN'
                        WHEN 2 THEN 'ARSA'
                        WHEN 3 THEN 'ARAZİ'
                        ELSE 'TANIMSIZ'
                        END BEYANTIPI,
                        B.SICILBEYANSIRA BEYANSIRA,H.YILI,H.ASGARIBEYANTUTARI,H.RAYICBEDEL,B.BEYANADRES,
                        B.TAPUCILTNO,B.TAPUSAYFANO,B.TAPUMUDPAFTA||'-'||B.TAPUMUDADA||'-'||B.TAPUMUDPARSEL PAP,
                        CASE B.BEYANKAPANMISMI
                        WHEN 0 THEN 'AKTIF'
                        WHEN 1 THEN 'PASIF'
                        ELSE 'HATALI'
                        END DURUM,1 SEC,B.BEYANKAPANMISMI 

                        FROM V_EMLAKBEYAN B
                        LEFT JOIN V_EMLAKBEYANHESAP H ON B.BVKBEYANID=H.BVKBEYANID AND H.YILI=FN_EMLAKBEYANSONYILI(B.ID)

                        WHERE B.SICILID>0 " + swhere;

			DataTable _tbl = new DataTable();
			_tbl = VtIslem.ExecuteReader(ssql);
			_tbl.TableName = "EMLAKBEYANLARI";
			p.Data.Tables.Add(_tbl);

			return p;
		}
		
        /// <summary>
        /// Builds the property-value listing for tapu: one row per matching declaration and hesap
        /// row, with address, tapu, share and owner columns. It also returns co-owners and the
        /// parameter objects the report header needs.
        /// </summary>
        public EmlakBeyanRaporlariType TapuIcinRayicBedelDokumu(EmlakBeyanRaporlariType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            p.NumGenelParametre = new Numarataj.WS.CIslem.NumGenelParametreCI().OkuId(0);
            p.Il = new Numarataj.WS.CIslem.NumIlCI().OkuId(p.NumGenelParametre.NumIlId);
            p.Ilce = new Numarataj.WS.CIslem.NumIlceCI().OkuId(p.NumGenelParametre.NumIlceId);
            p.EmlakGenelParametre = new EmlakGenelParametreCI().Oku();
	

            string swhere = "";
            string sOr = "";

            // Each filter is optional. A zero register code, type or year leaves that column
            // unrestricted.
            if (pType.SicilKodu > 0)
                swhere += " AND H.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

            if (pType.BeyanTipi > 0)
                swhere += " AND H.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);

            if (pType.IslemYili > 0)
                swhere += " AND H.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);

            // An explicit BeyanDurumu of 0 or above takes precedence. The passive flag only
            // applies when BeyanDurumu is -1 or below.
            if (pType.BeyanDurumu > -1)
                swhere += " AND FN_BVKBEYANKAPANMISMI (B.ID) = " + SqlVtIslem.SqlKolonEkle(pType.BeyanDurumu);
            else if (!pType.PasiflerGosterilsinMi)
                swhere += " AND FN_BVKBEYANKAPANMISMI (B.ID) = 0 ";

            // The ids are grouped in fours exactly as in BildirimDokumu, with B.ID as the tested
            // column. An empty id string leaves sOr empty, so neither query is filtered by id.
            if (pType.BeyanIdString != "")
            {
                sOr = "  AND (";
                string[] BelgenoStr = pType.BeyanIdString.Split(',');
                long belgeno = BelgenoStr.Length;

                string stmp = "";
                int ilk = 0;
                for (int i = 0; i < belgeno; i++)
                {
                    if ((i + 1) % 4 != 0)
                    {
                        stmp += ObjeDonustur.KentLong(BelgenoStr[i]).ToString() + ",";
                    }
                    else
                    {
                        if (ilk == 0)
                        {
                            sOr += " B.ID IN (" + stmp.TrimEnd(',') + ") ";
                            ilk++;
                        }
                        else
                        {
                            sOr += " OR B.ID IN (" + stmp.TrimEnd(',') + ") ";
                        }
                        
                        stmp = ObjeDonustur.KentLong(BelgenoStr[i]).ToString() + ",";
                    }
                }

                if (ilk == 0)
                {
                    sOr += " B.ID IN (" + stmp.TrimEnd(',') + ") )";
                }
                else
                {
                    sOr += " OR B.ID IN (" + stmp.TrimEnd(',') + "))";
                }
            }

            string ssql = "";

            // H is joined on declaration id only, without a year. Without a year filter, a
            // declaration appears once per hesap year. CINSI shows the kind name for types 1 to 6
            // and a fixed text for any other type.
            ssql = @"SELECT B.ID BVKBEYANID,N.ILCEADI,N.MAHALLEADI ||' '|| H.TAPUMAHALLE MAHALLEADI,N.KOYADI,H.MEVKI BINAMEVKI,H.NITELIK,N.CSBMADI,N.BINASITEADI,N.BINABINANO,N.BAGIMSIZKATNO,N.BINABLOKADI,
                        N.BAGIMSIZICKAPINO,H.TAPUBAGIMSIZBOLUMNO BAGIMSIZTAPUBAGIMSIZBOLUMNO,H.TAPUMUDADA BINAADA,H.TAPUMUDPARSEL BINAPARSEL,N.BINADISKAPINO,H.MEVKI,H.INSAATTURU,H.INSAATSINIFI,
                        IKTISAPTARIHI,BINABITISTARIHI BAGIMSIZBINABITISTARIHI,                      
                        CASE H.BEYANTIPI
                        WHEN 1 THEN H.BEYANTURUADI
                        WHEN 2 THEN H.BEYANTURUADI
                        WHEN 3 THEN H.BEYANTURUADI
                        WHEN 4 THEN H.BEYANTURUADI
                        WHEN 5 THEN H.BEYANTURUADI
                        WHEN 6 THEN H.BEYANTURUADI
                        ELSE 'EMLAK BEYANI DEĞİLDİR'
                        END CINSI,H.KULLANIMTURU,H.BINAARSAALANI,H.ARSAALANI BAGIMSIZBOLUMARSAALANI,h.TAPUMUDPAFTA BINAPAFTA,S.ADI,S.SOYADI,S.BABAADI,S.KODU SICILKODU,S.TCKIMLIKNO,
                        H.BAGIMSIZBOLUMARSAPAY||'/'||H.BAGIMSIZBOLUMARSAPAYDA HISSE,H.VERGIMATRAHI,H.ARSAPAY||'/'||H.ARSAPAYDA ARSAHISSE,H.ASGARIBEYANTUTARI,H.RAYICBEDEL,
                        N.MAHALLEADI MAHALLE, H.TAPUMAHALLE
                        FROM BVKBEYAN B
                        LEFT JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID
                        LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID 
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                        LEFT JOIN BVKTAKBISBILGILER TBS ON H.BVKSICILID = TBS.BVKSICILID AND H.TASINMAZID = TBS.TASINMAZID AND H.HISSEID = TBS.HISSEID  
                        WHERE B.ID>0 " + swhere + sOr;
            DataTable _tbl = new DataTable();
            _tbl = VtIslem.ExecuteReader(ssql);
            _tbl.TableName = "TAPUDOKUMU";
            p.Data.Tables.Add(_tbl);

            // The co-owner table is aliased B so that replacing "B.ID" with "B.BVKBEYANID" turns
            // the declaration filter into a co-owner filter.
            ssql = @"SELECT BVKBEYANID,TCKIMLIKNO,ADI,SOYADI,BABAADI,ANAADI,DOGUMYERI,DOGUMTARIHI,PAY,PAYDA
                        FROM EMLAKMUSTEREKLER B
    
                        WHERE BVKBEYANID>0 " + sOr.Replace("B.ID", "B.BVKBEYANID");
            _tbl = new DataTable();
            _tbl = VtIslem.ExecuteReader(ssql);

            _tbl.TableName = "MUSTEREKLER";
            p.Data.Tables.Add(_tbl);

            return p;
        }

        /// <summary>
        /// Routes by RaporTipi: 1 goes to BildirimDokumu and 2 to TapuIcinRayicBedelDokumu. Any
        /// other value returns the request object itself, unchanged and with no request check.
        /// </summary>
        public EmlakBeyanRaporlariType Raporlar(EmlakBeyanRaporlariType pType)
        {
            if (pType.RaporTipi == 1)
            {
                return BildirimDokumu(pType);
            }
            else if (pType.RaporTipi == 2)
            {
                return TapuIcinRayicBedelDokumu(pType);
            }


            return pType;
        }

        /// <summary>
        /// Loads what the report screens need before they run: the destination list table, general
        /// emlak parameters, the "province/district" text, and the calling user's emlak
        /// permissions.
        /// </summary>
        public EmlakBeyanRaporlariType SabitYukleme(EmlakBeyanRaporlariType pType)
        {
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable _tbl = new DataTable();
            _tbl = new SabitTanitimlar.WS.CIslem.SbtTapuRayicGidecegiYerCI().ListeTable(1, 0, "");
            p.Data.Tables.Add(_tbl);

            p.EmlakGenelParametre = new EmlakGenelParametreCI().Oku();

            var ssql = @"SELECT NIL.ADI||'/'||NILCE.ADI BILGI 
                                FROM NUMGENELPARAMETRE NP
                                LEFT JOIN NUMIL NIL ON NP.NUMILID=NIL.ID
                                LEFT JOIN NUMILCE NILCE ON NILCE.ID=NP.NUMILCEID";

            // ExecuteScalar takes the first column of the first row, so only one parameter row's
            // province and district names are used.
            var ilAdi= ObjeDonustur.KentString(VtIslem.ExecuteScalar(ssql));
            p.RayicGidecekIlIlce = ilAdi;

            // Permissions are looked up by the KullaniciId in the request's ServisKontrol.
            p.EmlakYetki = new EmlakYetkiCI().OkuKey(pType.ServisKontrol.KullaniciId);

            return p;
        }

        /// <summary>
        /// Reads a single register by its code for report screens, wrapped in the report result
        /// type.
        /// </summary>
        public EmlakBeyanRaporlariType SicilOkuKey(EmlakBeyanRaporlariType pType)
        {
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            p.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);

            return p;
        }

        /// <summary>
        /// Hands the parameters to EmlakBeyanTahakkukCI.AdaPaftaListesi and returns its table
        /// unchanged.
        /// </summary>
        public EmlakBeyanRaporlariType AdaPaftaListesi(RaporAdaPaftaType paramIslem)
        {
            EmlakBeyanRaporlariType rType = new EmlakBeyanRaporlariType();
            DataTable _tbl = new EmlakBeyanTahakkukCI().AdaPaftaListesi(paramIslem);
            rType.Data.Tables.Add(_tbl);
            return rType;
        }

        /// <summary>
        /// Reads the stored report format for the button id in the request, passing 0 as the second
        /// argument.
        /// </summary>
        public EmlakBeyanRaporlariType KurumRaporOku(EmlakBeyanRaporlariType pType)
        {
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            p.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);
            return p;
        }


        /// <summary>
        /// Saves the report format sent in the request and returns what RaporKayit gives back.
        /// </summary>
        public EmlakBeyanRaporlariType KurumRaporYaz(EmlakBeyanRaporlariType pType)
        {
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            p.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporKayit(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return p;
        }

        /// <summary>
        /// Lists a register's debts per declaration type, year and installment. It separates tax
        /// items 100, 101 and 102 into the ZIYAI column and adds everything into GENELTOPLAM.
        /// </summary>
        public EmlakBeyanRaporlariType ResenTahriyat(EmlakBeyanRaporlariType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanRaporlariType p = new EmlakBeyanRaporlariType();

            // T sums principal and delay interest for all other items, and Z sums only items 100,
            // 101 and 102, both for types below 7. The FULL OUTER JOIN matches on type, year and
            // installment. When only Z has a period, the CASE expressions take its type, period
            // and due date, and TOPLAM and GECIKME become 0. When only T has it, NVL makes ZIYAI
            // 0. DONEM is "year-installment" text, so ordering and SIRA follow that text.
            string ssql = @"WITH TABLO AS
                        (SELECT CASE WHEN T.BEYANTIPI IS NULL THEN  Z.BEYANTIPI ELSE T.BEYANTIPI END BEYANTIPI ,
                        CASE WHEN T.BEYANTIPI IS NULL THEN FN_BVKBEYANTIPIADI(Z.BEYANTIPI) ELSE FN_BVKBEYANTIPIADI(T.BEYANTIPI) END BEYANTIPIADI,
                        CASE WHEN T.BEYANTIPI IS NULL THEN Z.YILI||'-'||Z.TAKSITNO ELSE T.YILI||'-'||T.TAKSITNO END  DONEM,
                        CASE WHEN T.BEYANTIPI IS NULL THEN Z.VADETARIHI ELSE T.VADETARIHI  END VADETARIHI  ,
                        CASE WHEN T.BEYANTIPI IS NULL THEN 0 ELSE T.TOPLAM END TOPLAM,
                        CASE WHEN T.BEYANTIPI IS NULL THEN 0 ELSE T.GECIKME END GECIKME,
                        NVL(Z.ZIYAI,0) ZIYAI FROM (
                        SELECT B.BEYANTIPI ,V.YILI,V.TAKSITNO,V.VADETARIHI,SUM(V.TOPLAM) TOPLAM,SUM(V.GECIKME)GECIKME  FROM BVKBEYAN B
                        INNER JOIN V_BVKBORCEX  V ON B.ID=V.BVKBEYANID WHERE B.BEYANTIPI<7 AND SBTVERGIKALEMIID  NOT IN  (100,101,102) AND  V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                        GROUP BY B.BEYANTIPI,V.YILI,V.TAKSITNO,V.VADETARIHI) T
                        FULL OUTER JOIN (
                        SELECT B.BEYANTIPI ,V.YILI,V.TAKSITNO,V.VADETARIHI,SUM(V.TOPLAM) ZIYAI FROM BVKBEYAN B
                        INNER JOIN V_BVKBORCEX  V ON B.ID=V.BVKBEYANID WHERE B.BEYANTIPI<7 AND SBTVERGIKALEMIID IN  (100,101,102) AND  V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                        GROUP BY B.BEYANTIPI,V.YILI,V.TAKSITNO,V.VADETARIHI) Z ON T.BEYANTIPI=Z.BEYANTIPI AND T.YILI=Z.YILI AND T.TAKSITNO=Z.TAKSITNO
                        ORDER BY T.YILI,T.TAKSITNO,T.BEYANTIPI)
                        SELECT ROW_NUMBER() OVER (ORDER BY DONEM,BEYANTIPI) AS SIRA,t.BEYANTIPI,DONEM,T.BEYANTIPIADI,T.VADETARIHI,TOPLAM,GECIKME,ZIYAI ,TOPLAM+GECIKME+ZIYAI GENELTOPLAM FROM TABLO T
                        ORDER BY DONEM,BEYANTIPI ";


            DataTable _tbl = new DataTable();
            _tbl = VtIslem.ExecuteReader(ssql);
            _tbl.TableName = "TAHRIYAT";
            p.Data.Tables.Add(_tbl);

            return p;
        }

        /// <summary>
        /// Rewrites each comma-separated part as the text of its ObjeDonustur.KentLong value, so
        /// the returned IN list contains only long numbers. For example, "1,3" stays "1,3". A null
        /// or empty list is returned as it is.
        /// </summary>
        private static string SayiListesi(string liste)
        {
            if (string.IsNullOrEmpty(liste))
                return liste;
            string[] parcalar = liste.Split(',');
            for (int i = 0; i < parcalar.Length; i++)
                parcalar[i] = ObjeDonustur.KentLong(parcalar[i]).ToString();
            return string.Join(",", parcalar);
        }
    }
}
