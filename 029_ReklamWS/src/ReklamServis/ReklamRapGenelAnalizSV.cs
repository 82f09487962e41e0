/*
 * Serves three report calls for advertisement declarations, each of which checks the request,
 * builds its result object from scratch and shares no state with the others. RaporTablo needs both
 * dates to be valid. It fills summary counts and amounts from one row of database functions. It
 * then adds a per-region, per-tax-code detail table, optionally narrowed by a cleaned district id
 * list from SayisalListe. SabitYukleme returns the region and district lists used to pick those
 * criteria. TahakkukAnaliz lists advertisements accrued in the previous year but not in the chosen
 * one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Description;
using Reklam.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;
using Numarataj.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib;
using Numarataj.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CLib;


namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// The class has no fields, so nothing carries over from one call to the next.
    /// </summary>
    [ServiceBehavior]
    public class ReklamRapGenelAnalizSV : IReklamRapGenelAnalizSV
    {
        /// <summary>
        /// Returns a fresh criteria object. It is left at its defaults when either date is invalid;
        /// otherwise it holds the summary values and one table named DETAYTABLO.
        /// </summary>
        public RapGenelAnalizSorguKriteri RaporTablo(RapGenelAnalizSorguKriteri kriter)
        {
            GelirBeyanTipleri servis = new GelirBeyanTipleri();

            int iTip = servis.BeyanTipi_Reklam;



            RapGenelAnalizSorguKriteri pTypeR = new RapGenelAnalizSorguKriteri();
            // The request is checked before any date validation or database work.
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);


            // Either invalid date ends the call here, before any query runs and before the detail
            // table is added.
            if (!ObjeDonustur.KentIsDate(kriter.BslIslemTarihi)) return pTypeR;

            if (!ObjeDonustur.KentIsDate(kriter.BtsIslemTarihi)) return pTypeR;
            string strQuery = "";

            // Single-row query over DUAL. Every function gets the region range, and the last five
            // also get both dates as quoted strings from KentDateString. The column aliases are
            // the keys read below, so renaming one means changing both places.
            strQuery = @"SELECT FN_REKLAMMUKELLEFSAYISI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + ","+ SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + @") MUKELLEFSAYISI,
                        FN_REKLAMAKTIFBEYANSAYISI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + @") AKTIFBEYAN,
                        FN_REKLAMPASIFBEYANSAYISI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + @") PASIFBEYAN,
                        FN_REKLAMTOPLAMBEYANSAYISI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + @") TOPLAMBEYAN,
                        FN_REKLAMYENIALINANBEYANSAYISI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + ",'" + ObjeDonustur.KentDateString(kriter.BslIslemTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsIslemTarihi) + @"') YENIALINANBEYAN,
                        FN_REKLAMKAPANANBEYANSAYISI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + ",'" + ObjeDonustur.KentDateString(kriter.BslIslemTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsIslemTarihi) + @"') KAPANANBEYAN,
                        FN_REKLAMANALIZTAHAKKUKTOPLAMI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + ",'" + ObjeDonustur.KentDateString(kriter.BslIslemTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsIslemTarihi) + @"') TAHAKKUK,
                        FN_REKLAMANALIZTAHSILATTOPLAMI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + ",'" + ObjeDonustur.KentDateString(kriter.BslIslemTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsIslemTarihi) + @"') TAHSILAT,
                        FN_REKLAMANALIZBAKIYETOPLAMI(" + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId) + "," + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId) + ",'" + ObjeDonustur.KentDateString(kriter.BslIslemTarihi) + "','" + ObjeDonustur.KentDateString(kriter.BtsIslemTarihi) + @"') BAKIYE
            
                        FROM DUAL";

            DataTable dtTablo = VtIslem.ExecuteReader(strQuery);

            // A SELECT from DUAL yields exactly one row, so Rows[0] is present.
            DataRow dr = dtTablo.Rows[0];

            // Counts are read as long and monetary totals as decimal.
            pTypeR.MukellefSayisi = ObjeDonustur.KentLong(dr["MUKELLEFSAYISI"]);
            pTypeR.AktifBeyanSayisi = ObjeDonustur.KentLong(dr["AKTIFBEYAN"]);
            pTypeR.PasifBeyanSayisi = ObjeDonustur.KentLong(dr["PASIFBEYAN"]);
            pTypeR.ToplamBeyanSayisi = ObjeDonustur.KentLong(dr["TOPLAMBEYAN"]);
            pTypeR.YeniBeyanSayisi = ObjeDonustur.KentLong(dr["YENIALINANBEYAN"]);
            pTypeR.KapanmisBeyanSayisi = ObjeDonustur.KentLong(dr["KAPANANBEYAN"]);
            pTypeR.ToplamTahakkukTutari = ObjeDonustur.KentDecimal(dr["TAHAKKUK"]);
            pTypeR.ToplamTahsilatTutari = ObjeDonustur.KentDecimal(dr["TAHSILAT"]);
            pTypeR.ToplamBakiye = ObjeDonustur.KentDecimal(dr["BAKIYE"]);

            // TABLO groups rows by region, tax code and tax name. TAHAKKUK is the summed TOPLAM
            // minus cancellations, and BAKIYE is that minus collections. For example, TOPLAM 100,
            // cancelled 20 and collected 50 gives TAHAKKUK 80, TAHSILAT 50 and BAKIYE 30. R1
            // supplies each declaration's total TOPLAMALAN, and NVL counts a missing TOPLAM as
            // zero. The ILCEID condition is added only when SayisalListe returns ids.
            strQuery = @" WITH TABLO AS (   
                    SELECT R.SBTBOLGEID,(SELECT ADI FROM SBTBOLGE WHERE ID=R.SBTBOLGEID) BOLGEADI,
                    R.VERGIKODU,R.VERGIADI, COUNT(DISTINCT R.BVKBEYANID) BEYANSAYISI,R1.TOPLAMALAN,
                    SUM(NVL(T.TOPLAM,0))- SUM(FN_BVKTAHAKKUKIPTALTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) TAHAKKUK, SUM(FN_BVKTAHSILATTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) TAHSILAT ,
                    SUM(NVL(T.TOPLAM,0)) - SUM(FN_BVKTAHAKKUKIPTALTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) - SUM(FN_BVKTAHSILATTOPLAMI(T.BVKTAHAKKUKDETAYID,0)) BAKIYE
                    FROM V_REKLAMBEYANDAKIREKLAMLAR R
                    LEFT JOIN (SELECT BVKBEYANID,SUM(TOPLAMALAN) TOPLAMALAN FROM V_REKLAMBEYANDAKIREKLAMLAR  GROUP BY BVKBEYANID) R1 ON R.BVKBEYANID = R1.BVKBEYANID
                    LEFT JOIN V_BVKTAHAKKUKDETAY T ON R.BVKBEYANID = T.BVKBEYANID
                                                   AND R.SBTVERGIKALEMIID=T.SBTVERGIKALEMIID
                                                   AND R.REKLAMSIRA=T.BEYANALTSIRA
                                                   AND EXISTS ((SELECT NB.BAGIMSIZBOLUMID NUMBAGIMSIZBOLUMID
                                                    FROM V_NUMBAGIMSIZ NB
                                                    " + (string.IsNullOrEmpty(SayisalListe(kriter.NumIlceIdler)) ? "" : "WHERE ILCEID IN (" + SayisalListe(kriter.NumIlceIdler) + ")") + "))\r\n" + @"
                WHERE R.BVKBEYANID>0 ";

            // Both dates passed the checks above, so both inclusive BEYANTARIHI bounds are always
            // appended.
            if (ObjeDonustur.KentIsDate(kriter.BslIslemTarihi))
            {
                strQuery = strQuery + " AND R.BEYANTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslIslemTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsIslemTarihi))
            {
                strQuery = strQuery + " AND R.BEYANTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsIslemTarihi);
            }

            // A region bound of zero or below leaves that side of the range open.
            if (ObjeDonustur.KentLong(kriter.BslBolgeId) > 0)
            {
                strQuery = strQuery + " AND R.SBTBOLGEID >= " + SqlVtIslem.SqlKolonEkle(kriter.BslBolgeId);
            }

            if (ObjeDonustur.KentLong(kriter.BtsBolgeId) > 0)
            {
                strQuery = strQuery + " AND R.SBTBOLGEID <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsBolgeId);
            }

            // The inner grouping also splits on R1.TOPLAMALAN, so the outer query merges those
            // rows. Two inner rows for one region and tax code with TOPLAMALAN 10 and 15 become
            // one row with 25, and the other columns are summed the same way.
            strQuery += "GROUP BY R.SBTBOLGEID,R.VERGIKODU,R.VERGIADI,R1.TOPLAMALAN) " + @"
                SELECT SBTBOLGEID,BOLGEADI,VERGIKODU,VERGIADI,SUM(BEYANSAYISI) BEYANSAYISI,SUM(TOPLAMALAN) TOPLAMALAN,SUM(TAHAKKUK) TAHAKKUK,SUM(TAHSILAT) TAHSILAT,SUM(BAKIYE) BAKIYE  FROM TABLO
                GROUP BY SBTBOLGEID,BOLGEADI,VERGIKODU,VERGIADI";
            DataTable DtTabloDetay = new DataTable();

            DtTabloDetay = VtIslem.ExecuteReader(strQuery);
            // Callers find the detail data under this name; TahakkukAnaliz uses the same name.
            DtTabloDetay.TableName = "DETAYTABLO";
            pTypeR.Data.Tables.Add(DtTabloDetay);


            return pTypeR;
        }

        /// <summary>
        /// Turns a comma-separated value into a list of longs only. Each piece has spaces and
        /// single quotes trimmed and is kept only if it parses as a long. For example, "3, '7',x"
        /// gives "3,7". Null, empty or wholly unparsable input gives "", and then the district
        /// condition is left out.
        /// </summary>
        private static string SayisalListe(object deger)
        {
            string strDeger = Convert.ToString(deger);
            if (string.IsNullOrEmpty(strDeger)) return "";

            List<string> liste = new List<string>();
            foreach (string parca in strDeger.Split(','))
            {
                long lngId;
                if (long.TryParse(parca.Trim().Trim('\'').Trim(), out lngId))
                {
                    liste.Add(lngId.ToString());
                }
            }
            return string.Join(",", liste);
        }

        /// <summary>
        /// Fills the lookup lists for the report criteria; pType is used only for the request
        /// check.
        /// </summary>
        public RapGenelAnalizSorguKriteri SabitYukleme(RapGenelAnalizSorguKriteri pType)
        {
            RapGenelAnalizSorguKriteri pReklamRaporAnalizDetay = new RapGenelAnalizSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.Istek);

            //Bolge listesi yukleme
            pReklamRaporAnalizDetay.BolgeListe = new SbtBolgeCI().Liste(1, 0, "");

            //Ilçe listesi yukleme
            DataTable dtIlceTablo = new DataTable();
            string strQueryIlce = "";
            // The NUMILID of the NUMGENELPARAMETRE row with ID 1 becomes the last argument to
            // IlceDoldur.
            strQueryIlce = @"SELECT NUMILID FROM NUMGENELPARAMETRE WHERE ID=1";
            long lngilId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strQueryIlce));

            dtIlceTablo = new NumIlceCI().IlceDoldur(0, 0, "", lngilId);
            List<NumIlceCL> ilceListe = new List<NumIlceCL>();
            NumIlceCL pTypeIle = new NumIlceCL();
            // Each row's ID is read again through OkuId, so there is one extra read per district
            // and table order is kept. An empty table gives an empty list, never null.
            if (dtIlceTablo.Rows.Count > 0)
            {
                for (int i = 0; i < dtIlceTablo.Rows.Count; i++)
                {
                    pTypeIle = new NumIlceCL();

                    pTypeIle = new NumIlceCI().OkuId(ObjeDonustur.KentLong(dtIlceTablo.Rows[i]["ID"]));
                    ilceListe.Add(pTypeIle);
                }
            }
            pReklamRaporAnalizDetay.IlceListe = ilceListe;

            return pReklamRaporAnalizDetay;
        }

        /// <summary>
        /// Unlike the other calls, the request is checked through ServisKontrol, and no date
        /// validation is done.
        /// </summary>
        public RapGenelAnalizTahakkukSorguKriteri TahakkukAnaliz(RapGenelAnalizTahakkukSorguKriteri pType)
        {

            RapGenelAnalizTahakkukSorguKriteri pReklamRaporAnalizDetay = new RapGenelAnalizTahakkukSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // dtBas is the last day of the year before IslemYili, parsed from a "dd.MM.yyyy"
            // string.
            Nullable<DateTime> dtBas = ObjeDonustur.KentDate("31.12." + (pType.IslemYili - 1).ToString());

            // Y holds advertisements started by dtBas whose end and closing dates fall after dtBas
            // (null replaced by a fixed later date) and that have an accrual for IslemYili - 1. Y1
            // holds those started by dtBas with an accrual for IslemYili. The left join with
            // Y1.SICILKODU IS NULL keeps only Y rows with no accrual in IslemYili. For IslemYili
            // 2024, an open advertisement accrued for 2023 but not for 2024 is listed.
            string strQuery = @"SELECT Y.SICILKODU,Y.ADSOYADI,Y.SICILBEYANSIRA ,Y.REKLAMSIRA,Y.BASLAMATARIHI,BITISTARIHI,BEYANKAPANISTARIHI FROM(
                SELECT DISTINCT B.SICILKODU, B.SICILADI|| ' ' || B.SICILSOYADI  ADSOYADI,B.BVKBEYANID,B.SICILBEYANSIRA ,B.REKLAMSIRA,B.BASLAMATARIHI,BITISTARIHI,BEYANKAPANISTARIHI 
                FROM V_REKLAMBEYANDAKIREKLAMLAR B
                INNER JOIN V_BVKTAHAKKUKDETAY T ON B.BVKBEYANID=T.BVKBEYANID AND B.REKLAMSIRA=T.BEYANALTSIRA
                 WHERE  BASLAMATARIHI <=" + SqlVtIslem.SqlKolonEkle(dtBas) + "  AND NVL(BITISTARIHI,TO_DATE('31.12.2050', 'DD/MM/YYYY')) >" + SqlVtIslem.SqlKolonEkle(dtBas) + @" 
                 AND NVL(B.BEYANKAPANISTARIHI,TO_DATE('31.12.2050', 'DD/MM/YYYY')) >" + SqlVtIslem.SqlKolonEkle(dtBas) + @" 
                  AND T.YILI=" + (pType.IslemYili - 1).ToString() + @") Y
                  LEFT JOIN (
                  SELECT DISTINCT B.SICILKODU,B.BVKBEYANID,B.REKLAMSIRA,B.BASLAMATARIHI FROM V_REKLAMBEYANDAKIREKLAMLAR B
                INNER JOIN V_BVKTAHAKKUKDETAY T ON B.BVKBEYANID=T.BVKBEYANID AND B.REKLAMSIRA=T.BEYANALTSIRA
                 WHERE  BASLAMATARIHI <=" + SqlVtIslem.SqlKolonEkle(dtBas) + @" 
                  AND T.YILI=" + pType.IslemYili.ToString() + @"  ) Y1 ON Y.BVKBEYANID=Y1.BVKBEYANID AND Y.REKLAMSIRA=Y1.REKLAMSIRA
                  WHERE Y1.SICILKODU IS NULL
                  ORDER BY Y.SICILKODU,Y.SICILBEYANSIRA";

            // The table is added even when no rows match.
            DataTable DtTabloDetay = VtIslem.ExecuteReader(strQuery);
            DtTabloDetay.TableName = "DETAYTABLO";
            pReklamRaporAnalizDetay.Data.Tables.Add(DtTabloDetay);


            return pReklamRaporAnalizDetay;
        }
    }
}
