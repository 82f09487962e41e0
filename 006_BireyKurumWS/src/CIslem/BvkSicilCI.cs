/*
 * Serves the registrant records in the BVKSICIL table, which hold people, companies, public bodies
 * and plate owners. It builds Oracle SQL strings, sends them through the static VtIslem helpers,
 * and hands back either DataTables or filled BvkSicilCL objects. There are filtered listings and a
 * debt listing whose row shape depends on database parameters and on which database functions
 * exist. There are single-record reads, which mostly go through OkuId, and code checks and code
 * navigation. Insert, update, code change and deletion write the audit columns (user, date, log
 * number) from the caller's ServisIstek.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Oracle.DataAccess.Client;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using CLib = BireyKurum.Lib.CLib;
#endregion

namespace BireyKurum.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so instances keep no state and can be created freely. BorcOku creates a
    /// second instance just to call OkuId, and other services construct it the same way. Every call
    /// opens its own queries through VtIslem, and no shared state links one call to the next.
    /// </summary>
    public class BvkSicilCI
    {
        #region SICIL LISTE CEKME

        /// <summary>
        /// Returns BVKSICIL rows that match every filled field of the report filter, combined with
        /// AND. The rows carry a readable taxpayer-type name and the group name. Numeric fields at
        /// zero or below, empty strings and a null birth date add no condition, so an all-empty
        /// filter lists every registrant with KODU above zero.
        /// </summary>
        public DataTable SicilListe(CLib.RaporBvkSicilType gelenDegiskenler)
        {
            string SqlCumle;
            SqlCumle = "";
            // DECODE turns MUKELLEFTIPI 1 to 4 into the labels written here and gives NULL for any
            // other value. The correlated subquery gives one group name per row and NULL when no
            // SBTSICILGRUP row matches. The base condition KODU>0 means each later condition can
            // simply be added with " AND ...".
            SqlCumle = SqlCumle + "SELECT A.*,DECODE(A.MUKELLEFTIPI,1,'Gerçek',2,'Tüzel',3,'Kamu',4,'Plaka') AS MUKELLEFTIPIADI " +
                                   ",(SELECT ADI FROM SBTSICILGRUP WHERE ID=A.SBTSICILGRUPID) AS SBTSICILGRUP " +
                                   "FROM BVKSICIL A WHERE " +
                                   " A.KODU>0 ";

            // Code, taxpayer type and TC number are exact matches that only apply when positive.
            // For example, Kodu 0 with MukellefTipi 2 lists every type-2 registrant.
            if (gelenDegiskenler.raporDegisken.Kodu > 0)
            {
                SqlCumle = SqlCumle + " AND A.KODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Kodu);
            }
            if (gelenDegiskenler.raporDegisken.MukellefTipi > 0)
            {
                SqlCumle = SqlCumle + " AND A.MUKELLEFTIPI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.MukellefTipi);
            }
            if (gelenDegiskenler.raporDegisken.TckimlikNo > 0)
            {
                SqlCumle = SqlCumle + " AND A.TCKIMLIKNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.TckimlikNo);
            }
            // Text fields become substring matches: the value is passed through KentString,
            // wrapped in % on both sides and compared with LIKE. So Adi "ali" matches any name
            // that contains "ali" anywhere. The check is against "" only, so a value made only of
            // spaces still adds a condition.
            if (gelenDegiskenler.raporDegisken.VergiNo != "")
            {
                SqlCumle = SqlCumle + " AND A.VERGINO LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.VergiNo) + "%");
            }
            if (gelenDegiskenler.raporDegisken.Adi != "")
            {
                SqlCumle = SqlCumle + " AND A.ADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Adi) + "%");
            }
            if (gelenDegiskenler.raporDegisken.Soyadi != "")
            {
                SqlCumle = SqlCumle + " AND A.SOYADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Soyadi) + "%");
            }
            if (gelenDegiskenler.raporDegisken.Unvani != "")
            {
                SqlCumle = SqlCumle + " AND A.UNVANI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Unvani) + "%"); ;
            }
            if (gelenDegiskenler.raporDegisken.Yetkilisi != "")
            {
                SqlCumle = SqlCumle + " AND A.YETKILISI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Yetkilisi) + "%") + " ";
            }
            if (gelenDegiskenler.raporDegisken.BabaAdi != "")
            {
                SqlCumle = SqlCumle + " AND A.BABAADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.BabaAdi) + "%");
            }
            if (gelenDegiskenler.raporDegisken.AnaAdi != "")
            {
                SqlCumle = SqlCumle + " AND A.ANAADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.AnaAdi) + "%");
            }
            if (gelenDegiskenler.raporDegisken.DogumYeri != "")
            {
                SqlCumle = SqlCumle + " AND A.DOGUMYERI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.DogumYeri) + "%") + " ";
            }
            // Birth date is an exact equality, so a date carrying a time part only matches rows
            // stored with the same time.
            if (gelenDegiskenler.raporDegisken.DogumTarih != null)
            {
                SqlCumle = SqlCumle + " AND A.DOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DogumTarih);
            }
            if (gelenDegiskenler.raporDegisken.Cinsiyet > 0)
            {
                SqlCumle = SqlCumle + " AND A.CINSIYETI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Cinsiyet);
            }
            if (gelenDegiskenler.raporDegisken.SbtSicilGrupId > 0)
            {
                SqlCumle = SqlCumle + " AND A.SBTSICILGRUPID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.SbtSicilGrupId);
            }
            if (gelenDegiskenler.raporDegisken.SubeAdi != "")
            {
                SqlCumle = SqlCumle + " AND A.SUBEADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.SubeAdi) + "%") + " ";
            }
            // The mobile number filter is an exact match and only applies when the value has
            // exactly 10 characters. An 11-character or 9-character entry adds no condition.
            if (gelenDegiskenler.raporDegisken.CepTelefonu.Length == 10)
            {
                SqlCumle = SqlCumle + " AND A.CEPTEL = " + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.CepTelefonu);
            }
            SqlCumle = SqlCumle + " ORDER BY A.ADI";
            // The result is named BVKSICIL so that callers can read this listing and
            // PalakaSicilListe the same way.
            DataTable dt = VtIslem.ExecuteReader(SqlCumle);
            dt.TableName = "BVKSICIL";
            return dt;
        }
       #region PALAKA SICIL LISTE CEKME

        /// <summary>
        /// Lists registrants together with their plate records. The inner join on
        /// BVKSICILPLAKA.BVKSICILID drops registrants that have no plate and repeats a registrant
        /// once per plate. Plate and cooperative filters apply to the plate table, and the
        /// remaining filters work as in SicilListe.
        /// </summary>
        public DataTable PalakaSicilListe(CLib.RaporBvkSicilType gelenDegiskenler)
        {
            string SqlCumle;
            SqlCumle = "";
            // PLAKA joins the three plate parts with spaces. For example, parts 34, "AB" and 123
            // become "34 AB 123". KOOP carries the cooperative name from the plate row.
            SqlCumle = SqlCumle + "SELECT A.*,DECODE(A.MUKELLEFTIPI,1,'Gerçek',2,'Tüzel',3,'Kamu',4,'Plaka') AS MUKELLEFTIPIADI " +
                                  ",(SELECT ADI FROM SBTSICILGRUP WHERE ID=A.SBTSICILGRUPID) AS SBTSICILGRUP" +
                                  ",B.PLAKA1||' '||B.PLAKA2||' '||B.PLAKA3 AS PLAKA " +
                                  ",B.KOOPERATIFADI AS KOOP" +
                                  " FROM BVKSICIL A " +
                                  " ,BVKSICILPLAKA B WHERE " +
                                  " B.BVKSICILID=A.ID " +
                                  " AND A.KODU>0 ";
            // The plate parts are exact matches: the first applies when it is positive and the
            // other two when they are not empty. Only the cooperative name uses a substring LIKE.
            if (gelenDegiskenler.raporDegisken.Plaka1 > 0)
            {
                SqlCumle = SqlCumle + " AND B.PLAKA1 =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Plaka1);
            }
            if (gelenDegiskenler.raporDegisken.Plaka2 != "")
            {
                SqlCumle = SqlCumle + " AND B.PLAKA2 =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Plaka2);
            }
            if (gelenDegiskenler.raporDegisken.Plaka3 != "")
            {
                SqlCumle = SqlCumle + " AND B.PLAKA3 =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Plaka3);
            }
            if (gelenDegiskenler.raporDegisken.Kooperatif != "")
            {
                SqlCumle = SqlCumle + " AND B.KOOPERATIFADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Kooperatif) + "%");
            }
            if (gelenDegiskenler.raporDegisken.Kodu > 0)
            {
                SqlCumle = SqlCumle + " AND A.KODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Kodu);
            }
            if (gelenDegiskenler.raporDegisken.MukellefTipi > 0)
            {
                SqlCumle = SqlCumle + " AND A.MUKELLEFTIPI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.MukellefTipi);
            }
            if (gelenDegiskenler.raporDegisken.TckimlikNo > 0)
            {
                  SqlCumle = SqlCumle +" AND A.TCKIMLIKNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.TckimlikNo);
            }
            // In this listing the tax number is compared with equality, not LIKE, and the
            // condition is skipped only when the value is exactly "0".
            if (gelenDegiskenler.raporDegisken.VergiNo != "0")
            {
                SqlCumle = SqlCumle + " AND A.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.VergiNo);
            }
            if (gelenDegiskenler.raporDegisken.Adi != "")
            {
                SqlCumle = SqlCumle + " AND A.ADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Adi) + "%");
            }
            if (gelenDegiskenler.raporDegisken.Soyadi != "")
            {
                SqlCumle = SqlCumle + " AND A.SOYADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Soyadi) + "%");
            }
            if (gelenDegiskenler.raporDegisken.Yetkilisi != "")
            {
                SqlCumle = SqlCumle + " AND A.YETKILISI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Yetkilisi) + "%") + " ";
            }
            if (gelenDegiskenler.raporDegisken.BabaAdi != "")
            {
                SqlCumle = SqlCumle + " AND A.BABAADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.BabaAdi) + "%") + " ";
            }
            if (gelenDegiskenler.raporDegisken.AnaAdi != "")
            {
                SqlCumle = SqlCumle + " AND A.ANAADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.AnaAdi) + "%") + " ";
            }
            if (gelenDegiskenler.raporDegisken.DogumYeri != "")
            {
                SqlCumle = SqlCumle + " AND A.DOGUMYERI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.DogumYeri) + "%") + " ";
            }
            if (gelenDegiskenler.raporDegisken.DogumTarih != null)
            {
                SqlCumle = SqlCumle + " AND A.DOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DogumTarih);
            }
            if (gelenDegiskenler.raporDegisken.Cinsiyet > 0)
            {
                SqlCumle = SqlCumle + " AND A.CINSIYETI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Cinsiyet);
            }
            if (gelenDegiskenler.raporDegisken.SbtSicilGrupId > 0)
            {
                SqlCumle = SqlCumle + " AND A.SBTSICILGRUPID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.SbtSicilGrupId);
            }
            // The table name is the same as in SicilListe, so the consumer code can bind either
            // result without changes.
            SqlCumle = SqlCumle + " ORDER BY A.ADI";
            DataTable dt = VtIslem.ExecuteReader(SqlCumle);
            dt.TableName = "BVKSICIL";
            return dt;
        }
        #endregion
        #endregion

        #region GUZERGAH PLAKA LISTE CEKME

        /// <summary>
        /// Lists registrants linked to route plates that are still active, with the plate code in
        /// the PLAKA column. aramaTuru chooses exact (1) or partial (2) plate matching. Any other
        /// value applies no plate condition and returns all active plates.
        /// </summary>
        public DataTable GuzergahPlakaListe(BvkSicilType pType)
        {

            string SqlCumle;
            // The view is left-joined to BVKSICIL, but S.ID > 0 in the WHERE clause then removes
            // view rows that have no registrant. GUZERGAHPLAKABTSTARIHI IS NULL keeps only plates
            // with no end date.
            SqlCumle = @"SELECT S.*,DECODE(S.MUKELLEFTIPI,1,'Gerçek',2,'Tüzel',3,'Kamu',4,'Plaka') AS MUKELLEFTIPIADI ,
                    (SELECT ADI FROM SBTSICILGRUP WHERE ID=S.SBTSICILGRUPID) AS SBTSICILGRUP,V.GUZERGAHPLAKAKODU PLAKA
                    FROM V_GUZERGAHPLAKASICILDETAY V
                    LEFT JOIN BVKSICIL S ON V.BVKSICILID=S.ID
                    WHERE S.ID > 0 AND V.GUZERGAHPLAKABTSTARIHI IS NULL";

            switch (pType.aramaTuru)
            {
                // Exact mode applies each plate part that is filled: the numeric parts when
                // positive and the middle text part when not empty.
                case 1:
                    if (pType.GuzergahPlaka1 > 0)
                    {
                        SqlCumle = SqlCumle + " AND V.PLAKAKODU1 = " + SqlVtIslem.SqlKolonEkle(pType.GuzergahPlaka1);
                    }
                    if (pType.GuzergahPlaka2.Length > 0)
                    {
                        SqlCumle = SqlCumle + " AND V.PLAKAKODU2 = " + SqlVtIslem.SqlKolonEkle(pType.GuzergahPlaka2);
                    }
                    if (pType.GuzergahPlaka3 > 0)
                    {
                        SqlCumle = SqlCumle + " AND V.PLAKAKODU3 = " + SqlVtIslem.SqlKolonEkle(pType.GuzergahPlaka3);
                    }
                    break;
                // Partial mode converts the numeric parts to text with TO_CHAR and matches them as
                // substrings. The middle part is wrapped in % and matched with LIKE, so "A" finds
                // "AB" and "KA".
                case 2:
                    if (pType.GuzergahPlaka1 > 0)
                    {
                        SqlCumle = SqlCumle + " AND TO_CHAR(V.PLAKAKODU1) LIKE '%" + SqlVtIslem.SqlKolonEkle(pType.GuzergahPlaka1) + "%' ";
                    }
                    if (pType.GuzergahPlaka2.Length > 0)
                    {
                        SqlCumle = SqlCumle + " AND V.PLAKAKODU2 LIKE " + SqlVtIslem.SqlKolonEkle("%" + pType.GuzergahPlaka2 + "%") + " ";
                    }
                    if (pType.GuzergahPlaka3 > 0)
                    {
                        SqlCumle = SqlCumle + " AND TO_CHAR(V.PLAKAKODU3) LIKE '%" + SqlVtIslem.SqlKolonEkle(pType.GuzergahPlaka3) + "%' ";
                    }
                    break;
            }

            SqlCumle = SqlCumle + " ORDER BY GUZERGAHPLAKAKODU";
            DataTable dt = VtIslem.ExecuteReader(SqlCumle);
            dt.TableName = "BVKSICIL";
            return dt;
        }

        #endregion

        #region BORC GETIRME
        /// <summary>
        /// Builds the open-debt list of one registrant, chosen by aramaKodu, as a BORC DataTable.
        /// The SQL shape depends on the EMLAKBORCSEKLI parameter and on which optional database
        /// functions exist. After reading, it adds EK_ columns to every row: sequence number,
        /// descriptions, type names, late charge, total and plate details. Every branch must select
        /// the same column list in the same order, because the parts are joined with UNION ALL and
        /// the loop reads the columns by name.
        /// </summary>
        public DataTable BorcOku(BvkSicilType pType)
        {
            DataTable Dt = new DataTable();
            // BorcSekli stays 0 when TAHSGENELPARAMETRE does not exist. Any value other than 2
            // chooses the ungrouped query, and 2 chooses the grouped one. Only row ID 1 of the
            // parameter table is read.
            int BorcSekli = 0;
            string SqlSekil = "";
            BelmeRo.WS.Vt.VtIslem wVt = new VtIslem();
            if (wVt.VtTabloVarmi("", "TAHSGENELPARAMETRE"))
            {
                SqlSekil = @"Select EMLAKBORCSEKLI FROM TAHSGENELPARAMETRE WHERE ID =1"; // EMLAKBORCSEKLI -> BORCSEKLI  
                BorcSekli = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(SqlSekil));
            }
            // Each flag records whether a database function exists. When a function is missing,
            // the SQL selects a constant with the same column name (0 or ''), so the result shape
            // does not change.
            bool wHacizVarmi = false;
            if (wVt.VtObjeVarmi("FN_HACIZVARMI"))
            {
                wHacizVarmi = true;
            }

            SabitTanitimlar.Lib.CLib.GelirBolumleri Bolum = new SabitTanitimlar.Lib.CLib.GelirBolumleri();
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri Beyan = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            CLib.BvkSicilCL wSicil = new CLib.BvkSicilCL();
            wSicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.Sicil.Id);

            bool AboneNoVarmi = false;
            if (wVt.VtObjeVarmi("FN_SUBEYANABONENO"))
            {
                AboneNoVarmi = true;
            }

            // The payment date is turned into a string once and used by every late-charge call in
            // every branch, so all rows are calculated for the same day.
            string wBulunanTarih = ObjeDonustur.KentDateString(pType.aramaSonOdemeTarihi);

            bool wEmlakBeyanSonYiliVarmi = false;
            if (wVt.VtObjeVarmi("FN_EMLAKBEYANSONYILI"))
            {
                wEmlakBeyanSonYiliVarmi = true;
            }
            


            // Ungrouped branch: one row per accrual detail from V_BVKBORC for every declaration
            // type except 21. Type 21 rows are added in aggregated form further down, and only
            // when FN_SUBEYANABONENO exists.
            if (BorcSekli != 2) // Tüm BAcları - Gruplanmadan gelecek
            {
                SqlSekil = " SELECT V.VERGIKODU, V.VERGIADI, V.VADETARIHI, V.VADEYILI, V.TAKSITNO, V.DONEMSIRA,  V.YILI,";
                SqlSekil += "   V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, ";
                SqlSekil += "   FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(wBulunanTarih) + " ) AS GECIKME, ";
                SqlSekil += "   V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID, V.BEYANTIPI, V.BOLUMTIPI, ";
                SqlSekil += "   FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS BEYANADRES, ";
                SqlSekil += "    V.BVKBEYANID, V.NUMBAGIMSIZBOLUMID, V.GUZERGAHPLAKAID, V.VERGIGECIKMEALINIRMI,V.BEYANACIKLAMA ,";
                SqlSekil += "   V.VERGITURU,  V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, ";
                SqlSekil += "   V.TAHAKKUKTARIHI, V.TAHAKKUKNO, V.SICILBEYANSIRA BEYANSIRA, V.SICILBEYANSIRA, 1 AS SEC , ";

                if (wHacizVarmi)
                    SqlSekil += " FN_HACIZVARMI(V.BVKTAHAKKUKDETAYID) AS HACIZ,  ";
                else
                    SqlSekil += " 0 AS HACIZ ,";

                // When FN_EMLAKBEYANSONYILI exists, ADAPARSEL is built from the outer-joined
                // BVKBEYANHESAPEMLAK row for the latest year. Rows without that row get an empty
                // string.
                if (wEmlakBeyanSonYiliVarmi)
                    SqlSekil += " CASE WHEN EH.BVKBEYANID>0 THEN ' Ada:'||EH.TAPUMUDADA ||' Parsel:'||EH.TAPUMUDPARSEL ELSE '' END ADAPARSEL,\r\n                      ";
                else
                    SqlSekil += " '' ADAPARSEL,";

                if (AboneNoVarmi)
                {
                    // SUACIKLAMA gets text only when the function returns a positive value.
                    // Otherwise the CASE has no ELSE and gives NULL.
                    SqlSekil += @" CASE WHEN  nvl(FN_SUBEYANABONENO(V.DETAYKOD),0)>0 THEN ' Abone No:'|| FN_SUBEYANABONENO(V.DETAYKOD) END  SUACIKLAMA ";
                }
                else
                {
                    SqlSekil += "  '' SUACIKLAMA";

                }
                
                if (wEmlakBeyanSonYiliVarmi)
                {
                    SqlSekil += " FROM V_BVKBORC V, BVKSICIL S,BVKBEYANHESAPEMLAK EH  ";
                    // The (+) markers make an Oracle outer join. Debt rows stay even when no
                    // matching BVKBEYANHESAPEMLAK row exists for that declaration and for the year
                    // FN_EMLAKBEYANSONYILI returns.
                    SqlSekil += " WHERE V.BVKSICILID = S.ID  AND EH.BVKBEYANID(+) = V.BVKBEYANID AND EH.YILI(+)=FN_EMLAKBEYANSONYILI(V.BVKBEYANID) AND V.BEYANTIPI != 21 ";
                }
                else 
                { 
                    SqlSekil += " FROM V_BVKBORC V, BVKSICIL S ";
                    SqlSekil += " WHERE V.BVKSICILID = S.ID AND V.BEYANTIPI != 21 ";
                }

                // The registrant code is always required. The range filters for declaration order,
                // due year and instalment apply only to positive bounds, and each bound works
                // alone. For example, aramaBslVadeYili 5 with aramaBtsVadeYili 0 keeps every due
                // year from 5 upward. The due-date cut-off is skipped when its year is 1 or less,
                // so a default date adds no condition.
                SqlSekil = SqlSekil + "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
                if (ObjeDonustur.KentLong(pType.aramaBolumTipi) > 0)
                    SqlSekil = SqlSekil + "  AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBolumTipi);
                if (ObjeDonustur.KentLong(pType.aramaBeyanTipi) > 0)
                    SqlSekil = SqlSekil + "  AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBeyanTipi);
                if (ObjeDonustur.KentLong(pType.aramaBslBeyanSira) > 0)
                    SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBtsBeyanSira) > 0)
                    SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBslVadeYili) > 0)
                    SqlSekil = SqlSekil + "  AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBtsVadeYili) > 0)
                    SqlSekil = SqlSekil + "  AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBslTaksitNo) > 0)
                    SqlSekil = SqlSekil + "  AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslTaksitNo);
                if (ObjeDonustur.KentLong(pType.aramaBtsTaksitNo) > 0)
                    SqlSekil = SqlSekil + "  AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsTaksitNo);
                if (ObjeDonustur.KentDateYil(pType.aramaVadeTarihi) > 1)
                    SqlSekil = SqlSekil + "  AND V.VADETARIHI < " + SqlVtIslem.SqlKolonEkle(pType.aramaVadeTarihi);
                // Adds type 21 debts, one row per index reading. The rows are joined through
                // SUENDEX, SUABONESICILHAREKET and SUABONETANITIMI, and the amounts are summed.
                // Tax name and settings come from SBTVERGIKALEMI row 30, and the late charge is
                // computed with FN_GECIKME on the summed total. A type 21 row without an index and
                // subscriber chain is not listed, because the joins are inner joins.
                if (AboneNoVarmi)
                {
                    SqlSekil = SqlSekil + @"
                        UNION ALL
                        SELECT VK.KODU VERGIKODU, 
                        VK.ADI AS VERGIADI, T.VADETARIHI, T.YILI, T.TAKSITNO, T.DONEMSIRA,T.YILI,
                        T.BORCTUTAR, T.BORCKDV, T.BORCTOPLAM,FN_GECIKME(1,1,0,T.BORCTOPLAM,T.VADETARIHI," + SqlVtIslem.SqlKolonEkle(wBulunanTarih) + @") GECIKME, 0 BVKTAHAKKUKDETAYID, 
                        30, T.BEYANTIPI, T.BOLUMTIPI,FN_NUMADRES(NUMBAGIMSIZBOLUMID) BEYANADRES,  BVKBEYANID,  NUMBAGIMSIZBOLUMID, 0 GUZERGAHPLAKAID, VK.GECIKMEALINIRMI VERGIGECIKMEALINIRMI, 
                        '' BEYANACIKLAMA, VK.VERGITURU,VK.PESINODEMEINDIRIMIUYGULANIR,  VK.PESINODEMEINDIRIMIOPSIYONGUN, VK.PESINODEMEINDIRIMORANI, 
                        T.TAHAKKUKTARIHI, 0 TAHAKKUKNO, 0 BEYANSIRA,  SICILBEYANSIRA, 1 AS SEC ,  0 AS HACIZ,  '' ADAPARSEL,
                       '('||T.ILKENDEX||'/'||T.SONENDEX||'='||T.SARFIYAT||') Abone Kodu:'||ABONEKODU SUACIKLAMA 
                                               
                        FROM (SELECT BEYANTIPI, BOLUMTIPI,  VADETARIHI,TAHAKKUKTARIHI,V.YILI, TAKSITNO,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU,BVKBEYANID,SICILBEYANSIRA,
                        COUNT(BVKBEYANID) AS SAYISI,v.NUMBAGIMSIZBOLUMID,
                        SUM(BORCTUTAR) AS BORCTUTAR,  SUM(BORCKDV) AS BORCKDV, SUM(BORCTOPLAM) AS BORCTOPLAM FROM  V_BVKBORC V 
                        INNER JOIN BVKSICIL S ON V.BVKSICILID = S.ID  
                        INNER JOIN SUENDEX ENX ON  V.SUENDEXID= ENX.ID
                        INNER JOIN SUABONESICILHAREKET ASH ON ENX.SUABONESICILHAREKETID=ASH.ID
                        INNER JOIN SUABONETANITIMI ABO ON ASH.SUABONETANITIMIID=ABO.ID
                        WHERE S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
                    // The inner select has its own WHERE clause, so the filters are repeated here.
                    // Adding or changing a filter means editing every copy in this method, or the
                    // union parts will cover different ranges.
                    if (ObjeDonustur.KentLong(pType.aramaBolumTipi) > 0)
                        SqlSekil = SqlSekil + "  AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBolumTipi);
                    if (ObjeDonustur.KentLong(pType.aramaBeyanTipi) > 0)
                        SqlSekil = SqlSekil + "  AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBeyanTipi);
                    if (ObjeDonustur.KentLong(pType.aramaBslBeyanSira) > 0)
                        SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslBeyanSira);
                    if (ObjeDonustur.KentLong(pType.aramaBtsBeyanSira) > 0)
                        SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsBeyanSira);
                    if (ObjeDonustur.KentLong(pType.aramaBslVadeYili) > 0)
                        SqlSekil = SqlSekil + "  AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslVadeYili);
                    if (ObjeDonustur.KentLong(pType.aramaBtsVadeYili) > 0)
                        SqlSekil = SqlSekil + "  AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsVadeYili);
                    if (ObjeDonustur.KentLong(pType.aramaBslTaksitNo) > 0)
                        SqlSekil = SqlSekil + "  AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslTaksitNo);
                    if (ObjeDonustur.KentLong(pType.aramaBtsTaksitNo) > 0)
                        SqlSekil = SqlSekil + "  AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsTaksitNo);
                    if (ObjeDonustur.KentDateYil(pType.aramaVadeTarihi) > 1)
                        SqlSekil = SqlSekil + "  AND V.VADETARIHI < " + SqlVtIslem.SqlKolonEkle(pType.aramaVadeTarihi);
                    // The final ORDER BY sorts the whole union by due date, declaration type,
                    // declaration order and instalment. The ORDER BY inside T does not decide the
                    // output order.
                    SqlSekil = SqlSekil + @" AND V.BEYANTIPI = 21
                         GROUP BY BEYANTIPI, BOLUMTIPI,  VADETARIHI, TAHAKKUKTARIHI,V.YILI,TAKSITNO ,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU,
                        BVKBEYANID,SICILBEYANSIRA,v.NUMBAGIMSIZBOLUMID
                        ORDER BY VADETARIHI, TAKSITNO, BEYANTIPI ) T
                        LEFT JOIN SBTVERGIKALEMI VK ON VK.ID=30
                        ORDER BY  VADETARIHI,BEYANTIPI, SICILBEYANSIRA, TAKSITNO";
                }

            }
            // Grouped branch, made of up to three UNION ALL parts. The first part holds types
            // other than 1 to 6 and 21, one per detail. The second holds types 1 to 6 summed per
            // tax item, due date, instalment and year. The third holds type 21 summed per index
            // reading, only when FN_SUBEYANABONENO exists. This branch calls FN_HACIZVARMI without
            // the existence check used in the other branch.
            if (BorcSekli == 2) // Gruplu Tüm Borçlar
            {
                // The first part mirrors the ungrouped select. ADAPARSEL and SUACIKLAMA are always
                // empty here, which is why the row loop adds ADAPARSEL only when BorcSekli is not
                // 2.
                SqlSekil = "SELECT V.VERGIKODU,V.VERGIADI, V.VADETARIHI, V.VADEYILI, V.TAKSITNO, V.DONEMSIRA, V.YILI,\r\n               V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, \r\n               FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(wBulunanTarih) + " ) AS GECIKME, \r\n               V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID, V.BEYANTIPI, V.BOLUMTIPI, \r\n               FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS BEYANADRES, \r\n               V.BVKBEYANID, V.NUMBAGIMSIZBOLUMID, V.GUZERGAHPLAKAID, V.VERGIGECIKMEALINIRMI, V.BEYANACIKLAMA, V.VERGITURU, \r\n               V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, \r\n               V.TAHAKKUKTARIHI, V.TAHAKKUKNO, V.SICILBEYANSIRA BEYANSIRA, V.SICILBEYANSIRA, 1 AS SEC ,\r\n               FN_HACIZVARMI(V.BVKTAHAKKUKDETAYID) AS HACIZ  , '' ADAPARSEL,'' SUACIKLAMA\r\n             FROM V_BVKBORC V, BVKSICIL S \r\n             WHERE V.BVKSICILID = S.ID\r\n             AND V.BEYANTIPI NOT IN (1,2,3,4,5,6,21)\r\n             AND S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
                if (ObjeDonustur.KentLong(pType.aramaBolumTipi) > 0)
                    SqlSekil = SqlSekil + "  AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBolumTipi);
                if (ObjeDonustur.KentLong(pType.aramaBeyanTipi) > 0)
                    SqlSekil = SqlSekil + "  AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBeyanTipi);
                if (ObjeDonustur.KentLong(pType.aramaBslBeyanSira) > 0)
                    SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBtsBeyanSira) > 0)
                    SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBslVadeYili) > 0)
                    SqlSekil = SqlSekil + "  AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBtsVadeYili) > 0)
                    SqlSekil = SqlSekil + "  AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBslTaksitNo) > 0)
                    SqlSekil = SqlSekil + "  AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslTaksitNo);
                if (ObjeDonustur.KentLong(pType.aramaBtsTaksitNo) > 0)
                    SqlSekil = SqlSekil + "  AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsTaksitNo);
                if (ObjeDonustur.KentDateYil(pType.aramaVadeTarihi) > 1)
                    SqlSekil = SqlSekil + "  AND V.VADETARIHI < " + SqlVtIslem.SqlKolonEkle(pType.aramaVadeTarihi);
                // Summing merges many declarations into one row, so declaration-level columns are
                // filled with constants: BVKBEYANID 0, address '', TAHAKKUKTARIHI 01.01.0001.
                // VADEYILI comes from the year of VADETARIHI. GECIKME is calculated again by
                // FN_GECIKME on the summed BORCTOPLAM. The summed GECIKME inside T is not
                // selected.
                SqlSekil = SqlSekil + @"
                        UNION ALL
             
                        SELECT T.VERGIKODU, 
                        VK.ADI AS VERGIADI, T.VADETARIHI, TO_NUMBER(TO_CHAR(T.VADETARIHI,'YYYY')) VADEYILI, T.TAKSITNO, 0, T.YILI,
                        T.BORCTUTAR, T.BORCKDV, T.BORCTOPLAM,FN_GECIKME(1,1,0,T.BORCTOPLAM,T.VADETARIHI," + SqlVtIslem.SqlKolonEkle(wBulunanTarih) + @") GECIKME, 0 BVKTAHAKKUKDETAYID, 
                        T.SBTVERGIKALEMIID, T.BEYANTIPI, T.BOLUMTIPI,'' BEYANADRES, 0 BVKBEYANID, 0 NUMBAGIMSIZBOLUMID, 0 GUZERGAHPLAKAID, VK.GECIKMEALINIRMI VERGIGECIKMEALINIRMI, 
                        '' BEYANACIKLAMA, VK.VERGITURU,VK.PESINODEMEINDIRIMIUYGULANIR,  VK.PESINODEMEINDIRIMIOPSIYONGUN, VK.PESINODEMEINDIRIMORANI, 
                        TO_DATE('01.01.0001','DD.MM.YYYY') TAHAKKUKTARIHI, 0 TAHAKKUKNO, 0 BEYANSIRA, 0 SICILBEYANSIRA, 1 AS SEC , 0 AS HACIZ , '' ADAPARSEL,'' SUACIKLAMA
                       
                        FROM (SELECT BEYANTIPI, BOLUMTIPI, SBTVERGIKALEMIID,VERGIKODU, VADETARIHI, TAKSITNO,YILI, COUNT(BVKBEYANID) AS EMLAKBEYANSAYISI,
                             SUM(BORCTUTAR) AS BORCTUTAR,  SUM(BORCKDV) AS BORCKDV, SUM(BORCTOPLAM) AS BORCTOPLAM, 
                             SUM(FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(wBulunanTarih) + @" )) AS GECIKME
                        FROM  V_BVKBORC V, BVKSICIL S 
                        WHERE V.BVKSICILID = S.ID
                        AND S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
                if (ObjeDonustur.KentLong(pType.aramaBolumTipi) > 0)
                    SqlSekil = SqlSekil + "  AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBolumTipi);
                if (ObjeDonustur.KentLong(pType.aramaBeyanTipi) > 0)
                    SqlSekil = SqlSekil + "  AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBeyanTipi);
                if (ObjeDonustur.KentLong(pType.aramaBslBeyanSira) > 0)
                    SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBtsBeyanSira) > 0)
                    SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsBeyanSira);
                if (ObjeDonustur.KentLong(pType.aramaBslVadeYili) > 0)
                    SqlSekil = SqlSekil + "  AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBtsVadeYili) > 0)
                    SqlSekil = SqlSekil + "  AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsVadeYili);
                if (ObjeDonustur.KentLong(pType.aramaBslTaksitNo) > 0)
                    SqlSekil = SqlSekil + "  AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslTaksitNo);
                if (ObjeDonustur.KentLong(pType.aramaBtsTaksitNo) > 0)
                    SqlSekil = SqlSekil + "  AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsTaksitNo);
                if (ObjeDonustur.KentDateYil(pType.aramaVadeTarihi) > 1)
                    SqlSekil = SqlSekil + "  AND V.VADETARIHI < " + SqlVtIslem.SqlKolonEkle(pType.aramaVadeTarihi);
                SqlSekil = SqlSekil + @" AND V.BEYANTIPI IN ( 1,2,3,4,5,6)
                        GROUP BY BEYANTIPI, BOLUMTIPI, SBTVERGIKALEMIID,VERGIKODU, VADETARIHI, TAKSITNO ,YILI
                        ORDER BY VADETARIHI, TAKSITNO, BEYANTIPI ) T
                        LEFT JOIN SBTVERGIKALEMI VK ON T.SBTVERGIKALEMIID=VK.ID  ";

                // Same type 21 aggregation as in the ungrouped branch, but NUMBAGIMSIZBOLUMID is
                // output as 0 and VADEYILI comes from the due date, as in the second part.
                if (AboneNoVarmi)
                {
                    SqlSekil = SqlSekil + @"
                        UNION ALL
                        SELECT VK.KODU VERGIKODU, 
                        VK.ADI AS VERGIADI, T.VADETARIHI, TO_NUMBER(TO_CHAR(T.VADETARIHI,'YYYY')) VADEYILI, T.TAKSITNO,T.DONEMSIRA,  T.YILI,
                        T.BORCTUTAR, T.BORCKDV, T.BORCTOPLAM,FN_GECIKME(1,1,0,T.BORCTOPLAM,T.VADETARIHI," + SqlVtIslem.SqlKolonEkle(wBulunanTarih) + @") GECIKME, 0 BVKTAHAKKUKDETAYID, 
                        30, T.BEYANTIPI, T.BOLUMTIPI,FN_NUMADRES(NUMBAGIMSIZBOLUMID) AS BEYANADRES,  BVKBEYANID, 0 NUMBAGIMSIZBOLUMID, 0 GUZERGAHPLAKAID, VK.GECIKMEALINIRMI VERGIGECIKMEALINIRMI, 
                        '' BEYANACIKLAMA, VK.VERGITURU,VK.PESINODEMEINDIRIMIUYGULANIR,  VK.PESINODEMEINDIRIMIOPSIYONGUN, VK.PESINODEMEINDIRIMORANI, 
                        T.TAHAKKUKTARIHI, 0 TAHAKKUKNO, 0 BEYANSIRA,  SICILBEYANSIRA, 1 AS SEC , 0 AS HACIZ,  '' ADAPARSEL,
                       '('||T.ILKENDEX||'/'||T.SONENDEX||'='||T.SARFIYAT||') Abone Kodu:'||ABONEKODU SUACIKLAMA 
                                               
                        FROM (SELECT BEYANTIPI, BOLUMTIPI,V.NUMBAGIMSIZBOLUMID,  VADETARIHI,TAHAKKUKTARIHI, TAKSITNO,V.YILI ,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU,BVKBEYANID,SICILBEYANSIRA, COUNT(BVKBEYANID) AS SAYISI,
                        SUM(BORCTUTAR) AS BORCTUTAR,  SUM(BORCKDV) AS BORCKDV, SUM(BORCTOPLAM) AS BORCTOPLAM  FROM  V_BVKBORC V 
                        INNER JOIN BVKSICIL S ON V.BVKSICILID = S.ID  
                        INNER JOIN SUENDEX ENX ON  V.SUENDEXID= ENX.ID
                        INNER JOIN SUABONESICILHAREKET ASH ON ENX.SUABONESICILHAREKETID=ASH.ID
                        INNER JOIN SUABONETANITIMI ABO ON ASH.SUABONETANITIMIID=ABO.ID
                        WHERE S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
                    if (ObjeDonustur.KentLong(pType.aramaBolumTipi) > 0)
                        SqlSekil = SqlSekil + "  AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBolumTipi);
                    if (ObjeDonustur.KentLong(pType.aramaBeyanTipi) > 0)
                        SqlSekil = SqlSekil + "  AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.aramaBeyanTipi);
                    if (ObjeDonustur.KentLong(pType.aramaBslBeyanSira) > 0)
                        SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslBeyanSira);
                    if (ObjeDonustur.KentLong(pType.aramaBtsBeyanSira) > 0)
                        SqlSekil = SqlSekil + "  AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsBeyanSira);
                    if (ObjeDonustur.KentLong(pType.aramaBslVadeYili) > 0)
                        SqlSekil = SqlSekil + "  AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslVadeYili);
                    if (ObjeDonustur.KentLong(pType.aramaBtsVadeYili) > 0)
                        SqlSekil = SqlSekil + "  AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsVadeYili);
                    if (ObjeDonustur.KentLong(pType.aramaBslTaksitNo) > 0)
                        SqlSekil = SqlSekil + "  AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.aramaBslTaksitNo);
                    if (ObjeDonustur.KentLong(pType.aramaBtsTaksitNo) > 0)
                        SqlSekil = SqlSekil + "  AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.aramaBtsTaksitNo);
                    if (ObjeDonustur.KentDateYil(pType.aramaVadeTarihi) > 1)
                        SqlSekil = SqlSekil + "  AND V.VADETARIHI < " + SqlVtIslem.SqlKolonEkle(pType.aramaVadeTarihi);
                    SqlSekil = SqlSekil + @" AND V.BEYANTIPI = 21
                         GROUP BY BEYANTIPI, BOLUMTIPI, V.NUMBAGIMSIZBOLUMID, VADETARIHI, TAHAKKUKTARIHI,TAKSITNO ,V.YILI ,DONEMSIRA,SUENDEXID,ILKENDEX,SONENDEX,SARFIYAT,ABONEKODU,BVKBEYANID,SICILBEYANSIRA
                        ORDER BY VADETARIHI, TAKSITNO, BEYANTIPI ) T
                        LEFT JOIN SBTVERGIKALEMI VK ON VK.ID=30 ";
                }
                // This single ORDER BY comes after the last union part, so it orders all parts
                // together.
                SqlSekil = SqlSekil + " ORDER BY  VADETARIHI,BEYANTIPI, SICILBEYANSIRA, TAKSITNO";
            }
            Dt = VtIslem.ExecuteReader(SqlSekil);
            Dt.TableName = "BORC";

            // The EK_ columns are added after the query, so they exist whatever branch ran. They
            // hold the values the loop below calculates.
            Dt.Columns.Add("EK_SIRA", typeof(int));
            Dt.Columns.Add("EK_ACIKLAMA", typeof(string));
            Dt.Columns.Add("EK_ACIKLAMA2", typeof(string));
            Dt.Columns.Add("EK_BOLUMTIPIADI", typeof(string));
            Dt.Columns.Add("EK_BEYANTIPIADI", typeof(string));
            Dt.Columns.Add("EK_HESAPLANANGECIKME", typeof(decimal));
            Dt.Columns.Add("EK_SONUCTOPLAM", typeof(decimal));
            Dt.Columns.Add("EK_PLAKAKODU", typeof(string));
            Dt.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(string));

            long vEmlakTaxId = 0;
            long vPlakaId = 0;
            string vAciklama = "";
            string vAciklama2 = "";
            string vEkSql = "";
            int wSira = 1;
            // wSira numbers the rows from 1 in result order. It therefore follows the SQL ORDER
            // BY, not any database key.
            foreach (System.Data.DataRow oRow in Dt.Rows)
            {
                vAciklama = "";
                vAciklama2 = "";
                // For section type 2 the description is YILI-TAKSITNO and -DONEMSIRA only when the
                // period order is positive. The water text follows after a space. For example,
                // instalment 2 and period 3 add "-2-3" after the year. EK_ACIKLAMA2 stays empty
                // for these rows.
                if (ObjeDonustur.KentInt(oRow["BOLUMTIPI"]) == 2)
                {
                    vAciklama = vAciklama + ObjeDonustur.KentInt(oRow["YILI"]).ToString() + "-" + ObjeDonustur.KentInt(oRow["TAKSITNO"]).ToString();
                    if (ObjeDonustur.KentInt(oRow["DONEMSIRA"]) > 0)
                        vAciklama = vAciklama + "-" + ObjeDonustur.KentInt(oRow["DONEMSIRA"]).ToString();

                    vAciklama = vAciklama + " " + ObjeDonustur.KentString(oRow["SUACIKLAMA"]);

                }
                else
                {
                    // Other rows read VERGIKODU-VERGIADI-YILI-TAKSITNO, with the parcel text added
                    // only in the ungrouped mode. The declaration note goes to EK_ACIKLAMA2.
                    vAciklama = ObjeDonustur.KentString(oRow["VERGIKODU"]) + "-" + ObjeDonustur.KentString(oRow["VERGIADI"]) + "-" + ObjeDonustur.KentInt(oRow["YILI"]).ToString() + "-" + ObjeDonustur.KentInt(oRow["TAKSITNO"]).ToString();
                    if (BorcSekli != 2)
                    {
                        if (ObjeDonustur.KentString(oRow["ADAPARSEL"]) != "")
                            vAciklama = vAciklama + " " + ObjeDonustur.KentString(oRow["ADAPARSEL"]);
                    }

                    vAciklama2 = ObjeDonustur.KentString(oRow["BEYANACIKLAMA"]);
                }
                vPlakaId = 0;
                // Rows of the vehicle work permit section get the plate code as
                // "part1.part2.part3" and the cooperative name. This costs one extra query per
                // such row. When no plate is found, both EK_ columns stay DBNull.
                if (ObjeDonustur.KentInt(oRow["BOLUMTIPI"]) == Bolum.BolumTipi_AracCalismaRuhsati)
                {
                    vPlakaId = ObjeDonustur.KentLong(oRow["GUZERGAHPLAKAID"]);
                    SqlSekil = " SELECT P.PLAKAKODU1, P.PLAKAKODU2, P.PLAKAKODU3, K.ADI\r\n                              FROM GUZERGAHPLAKA P, GUZERGAHKOOPERATIF K\r\n                              WHERE P.ID = " + SqlVtIslem.SqlKolonEkle(vPlakaId) + "\r\n                                    AND P.GUZERGAHKOOPERATIFID = K.ID";
                    DataTable wDtPlaka = null;
                    wDtPlaka = VtIslem.ExecuteReader(SqlSekil);
                    if (wDtPlaka.Rows.Count > 0)
                    {
                        oRow["EK_PLAKAKODU"] = ObjeDonustur.KentDbInt(wDtPlaka.Rows[0]["PLAKAKODU1"]).ToString() + "." + ObjeDonustur.KentDbString(wDtPlaka.Rows[0]["PLAKAKODU2"]) + "." + ObjeDonustur.KentDbLong(wDtPlaka.Rows[0]["PLAKAKODU3"]).ToString();
                        oRow["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentDbString(wDtPlaka.Rows[0]["ADI"]);
                    }
                }
                oRow["EK_SIRA"] = wSira;
                oRow["EK_ACIKLAMA"] = vAciklama;
                oRow["EK_ACIKLAMA2"] = vAciklama2;
                oRow["EK_BOLUMTIPIADI"] = Bolum.GelirBolumTipiAdi(ObjeDonustur.KentInt(oRow["BOLUMTIPI"]));
                oRow["EK_BEYANTIPIADI"] = Beyan.GelirBeyanTipiAdi(ObjeDonustur.KentInt(oRow["BEYANTIPI"]));
                // The late charge is set to zero on rows whose tax item does not allow one.
                // EK_SONUCTOPLAM is GECIKME plus BORCTOPLAM. For example, a debt of 100 with 12.5
                // late charge gives 112.5, and the same debt on a non-charging tax gives 100.
                if (ObjeDonustur.KentInt(oRow["VERGIGECIKMEALINIRMI"]) == 0)
                    oRow["GECIKME"] = 0;
                oRow["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(oRow["GECIKME"]);
                oRow["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(oRow["GECIKME"]) + ObjeDonustur.KentDecimal(oRow["BORCTOPLAM"]);
                wSira++;
            }
            return Dt;
        }

        #endregion

        #region SICIL OKUMA

        /// <summary>
        /// Loads one registrant by ID into a BvkSicilCL. It fills all columns, loads group, birth
        /// place, ID issue place and up to four addresses through other services, and checks for
        /// branch records. With no matching row, the returned object keeps its defaults and
        /// KayitVarmi is not set. Both cases then pass through SicilClassDuzenleme, so the main and
        /// company address objects are never null.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkSicilCL OkuId(long id)
        {
            BireyKurum.Lib.CLib.BvkSicilCL vBVKSICIL = new BireyKurum.Lib.CLib.BvkSicilCL();
            // FN_BVKSICILADRES gives the selected address text as SECILIADRES. The ID > 0
            // condition means an id of zero or below never finds a row.
            string wSql = "Select A.*,FN_BVKSICILADRES(A.ID) SECILIADRES FROM BVKSICIL A WHERE A.ID > 0 AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(wSql);
            if (wDt.Rows.Count > 0)
            {
                for (int i = 0; i < wDt.Rows.Count; i++)
                {
                    vBVKSICIL.KayitVarmi = true;
                    // Each property is assigned inside the argument of SetDegisenler, so the
                    // method receives the assigned value. KayitVarmi at the top and SicilAdres
                    // further down are assigned without SetDegisenler.
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Id = ObjeDonustur.KentDbLong(wDt.Rows[i]["ID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Kodu = ObjeDonustur.KentDbLong(wDt.Rows[i]["KODU"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Adi = ObjeDonustur.KentDbString(wDt.Rows[i]["ADI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Soyadi = ObjeDonustur.KentDbString(wDt.Rows[i]["SOYADI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SbtSicilGrupId = ObjeDonustur.KentDbLong(wDt.Rows[i]["SBTSICILGRUPID"]));
                    // The group object is loaded only for a positive group ID, so a registrant
                    // with no group keeps SicilGrup unset.
                    if (ObjeDonustur.KentDbLong(((ObjeDonustur.KentDbLong(wDt.Rows[i]["SBTSICILGRUPID"])))) > 0)
                    {
                        vBVKSICIL.SetDegisenler(vBVKSICIL.SicilGrup = new SabitTanitimlar.WS.CIslem.SbtSicilGrupCI().OkuId(vBVKSICIL.SbtSicilGrupId));
                    }
                    vBVKSICIL.SetDegisenler(vBVKSICIL.MukelefTipi = ObjeDonustur.KentDbLong(wDt.Rows[i]["MUKELLEFTIPI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SubeMi = ObjeDonustur.KentDbInt(wDt.Rows[i]["SUBEMI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SubeAdi = ObjeDonustur.KentDbString(wDt.Rows[i]["SUBEADI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KamuSicilimi = ObjeDonustur.KentDbLong(wDt.Rows[i]["KAMUSICILIMI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.TcKimlikNo = ObjeDonustur.KentDbLong(wDt.Rows[i]["TCKIMLIKNO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.VergiDairesi = ObjeDonustur.KentDbString(wDt.Rows[i]["VERGIDAIRESI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.VergiNo = ObjeDonustur.KentDbString(wDt.Rows[i]["VERGINO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Yetkilisi = ObjeDonustur.KentDbString(wDt.Rows[i]["YETKILISI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.YetkilisiSoyadi = ObjeDonustur.KentDbString(wDt.Rows[i]["YETKILISISOYAD"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.BabaAdi = ObjeDonustur.KentDbString(wDt.Rows[i]["BABAADI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.AnaAdi = ObjeDonustur.KentDbString(wDt.Rows[i]["ANAADI"]));
                    // Birth place details come from two columns: the table code chooses the place
                    // table and the ID picks the row. They are loaded only when the ID is
                    // positive. The plain DOGUMYERI text is always copied as well.
                    if (ObjeDonustur.KentDbLong(wDt.Rows[i]["DOGUMYERIID"]) > 0)
                        vBVKSICIL.SetDegisenler(vBVKSICIL.DogumYeriBilgisi = new Numarataj.WS.CIslem.NumIlceCI().il_il_ulke_KpsOkuID(ObjeDonustur.KentDbLong(wDt.Rows[i]["DOGUMYERITABLOKODU"]), ObjeDonustur.KentDbLong(wDt.Rows[i]["DOGUMYERIID"])));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.DogumYeriId = ObjeDonustur.KentDbLong(wDt.Rows[i]["DOGUMYERIID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.DogumYeri = ObjeDonustur.KentDbString(wDt.Rows[i]["DOGUMYERI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.DogumTarihi = ObjeDonustur.KentDbDate(wDt.Rows[i]["DOGUMTARIHI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.OlumTarihi = ObjeDonustur.KentDbDate(wDt.Rows[i]["OLUMTARIHI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.OlumDurumu = ObjeDonustur.KentDbInt(wDt.Rows[i]["OLUMDURUMU"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.EmeklilikDurumu = ObjeDonustur.KentDbInt(wDt.Rows[i]["EMEKLILIKDURUMU"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.TebligatGonderilmez = ObjeDonustur.KentDbInt(wDt.Rows[i]["TEBLIGATGONDERILMEZ"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.EmeklilikTarihi = ObjeDonustur.KentDbDate(wDt.Rows[i]["EMEKLILIKTARIHI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Unvani = ObjeDonustur.KentDbString(wDt.Rows[i]["UNVANI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.OzelNo = ObjeDonustur.KentDbLong(wDt.Rows[i]["OZELNO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Cinsiyet = ObjeDonustur.KentDbLong(wDt.Rows[i]["CINSIYETI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.MedeniHali = ObjeDonustur.KentDbLong(wDt.Rows[i]["MEDENIHALI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KanGrubu = ObjeDonustur.KentDbLong(wDt.Rows[i]["KANGRUBU"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Dini = ObjeDonustur.KentDbLong(wDt.Rows[i]["DINI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SbtUyrukId = ObjeDonustur.KentDbLong(wDt.Rows[i]["SBTUYRUKID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SbtMeslekId = ObjeDonustur.KentDbLong(wDt.Rows[i]["SBTMESLEKID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikSeri = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKSERI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikSeriNo = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKSERINO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.NumIlIdKimlikNufusKayit = ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMILIDKIMLIKNUFUSKAYIT"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.NumIlceIdKimlikNufusKayit = ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMILCEIDKIMLIKNUFUSKAYIT"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikNufusKayitMahalleKoy = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKNUFUSKAYITMAHALLEKOY"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikCiltNo = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKCILTNO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikAileSiraNo = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKAILESIRANO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikSiraNo = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKSIRANO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikVerildigiYeTablorKodu = ObjeDonustur.KentDbLong(wDt.Rows[i]["KIMLIKVERILDIGIYERTABLOKODU"]));
                    if (ObjeDonustur.KentDbLong(wDt.Rows[i]["KIMLIKVERILDIGIYERID"]) > 0)
                        vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikVerildigiYeriBilgisi = new Numarataj.WS.CIslem.NumIlceCI().il_il_ulke_KpsOkuID(ObjeDonustur.KentDbLong(wDt.Rows[i]["KIMLIKVERILDIGIYERTABLOKODU"]), ObjeDonustur.KentDbLong(wDt.Rows[i]["KIMLIKVERILDIGIYERID"])));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikVerildigiYerId = ObjeDonustur.KentDbLong(wDt.Rows[i]["KIMLIKVERILDIGIYERID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikVerildigiYer = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKVERILDIGIYER"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikVerililisNedeni = ObjeDonustur.KentDbLong(wDt.Rows[i]["KIMLIKVERILISNEDENI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikKayitNo = ObjeDonustur.KentDbString(wDt.Rows[i]["KIMLIKKAYITNO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KimlikKayitTarihi = ObjeDonustur.KentDbDate(wDt.Rows[i]["KIMLIKKAYITTARIHI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.EvTelefonu = ObjeDonustur.KentDbString(wDt.Rows[i]["EVTEL"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.IsTelefonu = ObjeDonustur.KentDbString(wDt.Rows[i]["ISTEL"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.IsDahiliNo = ObjeDonustur.KentDbString(wDt.Rows[i]["ISTELDAHILINO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.CepTelefonu = ObjeDonustur.KentDbString(wDt.Rows[i]["CEPTEL"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Faxs = ObjeDonustur.KentDbString(wDt.Rows[i]["FAKS"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.EPosta = ObjeDonustur.KentDbString(wDt.Rows[i]["EPOSTA"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.WebAdresi = ObjeDonustur.KentDbString(wDt.Rows[i]["WEBADRESI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.NumBagimsizBolumIdSicil = ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID"]));
                    // Each of the four address IDs is resolved only when positive. The readable
                    // SicilAdres string is copied from SonucAdres only for the main address, and
                    // only when the lookup returned an object.
                    if (ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID"]) > 0)
                    {
                        vBVKSICIL.SetDegisenler(vBVKSICIL.SicilAdresBilgisi = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                        if (vBVKSICIL.SicilAdresBilgisi != null)
                        {
                            vBVKSICIL.SicilAdres = vBVKSICIL.SicilAdresBilgisi.SonucAdres;
                        }
                    }
                    vBVKSICIL.SetDegisenler(vBVKSICIL.NumBagimsizBolumIdFirma = ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID2"]));
                    if (ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID2"]) > 0)
                        vBVKSICIL.SetDegisenler(vBVKSICIL.FirmaAdresBilgisi = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID2"])));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.NumBagimsizBolumIdDiger1 = ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID3"]));
                    if (ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID3"]) > 0)
                        vBVKSICIL.SetDegisenler(vBVKSICIL.Diger1AdresBilgisi = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID3"])));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.NumBagimsizBolumIdDiger2 = ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID4"]));
                    if (ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID4"]) > 0)
                        vBVKSICIL.SetDegisenler(vBVKSICIL.Diger2AdresBilgisi = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(wDt.Rows[i]["NUMBAGIMSIZBOLUMID4"])));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.IlDisiDuzAdres = ObjeDonustur.KentDbString(wDt.Rows[i]["ILDISIADRESI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.DuzAdres = ObjeDonustur.KentDbString(wDt.Rows[i]["DUZADRES"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.YazismaAdresKodu = ObjeDonustur.KentDbLong(wDt.Rows[i]["YAZISMAADRESI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Uyari = ObjeDonustur.KentDbString(wDt.Rows[i]["UYARI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.EmlakUyari = ObjeDonustur.KentDbString(wDt.Rows[i]["EMLAKUYARI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Aciklama = ObjeDonustur.KentDbString(wDt.Rows[i]["ACIKLAMA"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.OzelNot = ObjeDonustur.KentDbString(wDt.Rows[i]["OZELNOT"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.OdaSicilNo = ObjeDonustur.KentDbString(wDt.Rows[i]["ODASICILNO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SbtMeslekOdaId = ObjeDonustur.KentDbLong(wDt.Rows[i]["SBTMESLEKODAID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.OdaSicilBelgeNo = ObjeDonustur.KentDbString(wDt.Rows[i]["ODASICILBELGENO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SigortaSicilNo = ObjeDonustur.KentDbString(wDt.Rows[i]["SIGORTASICILNO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SeciliAdres = ObjeDonustur.KentDbString(wDt.Rows[i]["SECILIADRES"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SonGecerlilikTarihi = ObjeDonustur.KentDbDate(wDt.Rows[i]["SONGECELILIKTARIHI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.VerenMakam = ObjeDonustur.KentDbString(wDt.Rows[i]["VERENMAKAM"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.KpsBilgileriGuncelmi = ObjeDonustur.KentDbInt(wDt.Rows[i]["KPSBILGILERIGUNCELLENDI"]));
                    // SubeVarmi is true when at least one BVKSICILSUBE row points to this
                    // registrant. This adds one query per read.
                    wSql = "SELECT ID FROM BVKSICILSUBE  WHERE BVKSICILID = " + ObjeDonustur.KentDbLong(wDt.Rows[i]["ID"]).ToString();
                    DataTable wDtSube = VtIslem.ExecuteReader(wSql);
                    if (wDtSube.Rows.Count > 0)
                    {
                        vBVKSICIL.SetDegisenler(vBVKSICIL.SubeVarmi = true);
                    }
                    else
                    {
                        vBVKSICIL.SetDegisenler(vBVKSICIL.SubeVarmi = false);
                    }
                    vBVKSICIL.SetDegisenler(vBVKSICIL.EKepAdres = ObjeDonustur.KentDbString(wDt.Rows[i]["ETEBKEPADRESI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.ETebligatVarmi = ObjeDonustur.KentDbInt(wDt.Rows[i]["ETEBLIGATVARMI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.LogIslemNo = ObjeDonustur.KentDbString(wDt.Rows[i]["LOGISLEMNO"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(wDt.Rows[i]["ILKKAYITKULLANICIID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(wDt.Rows[i]["SONKAYITKULLANICIID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.IlkKayitTarihi = ObjeDonustur.KentDbDate(wDt.Rows[i]["ILKKAYITTARIHI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.SonKayitTarihi = ObjeDonustur.KentDbDate(wDt.Rows[i]["SONKAYITTARIHI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.LinkId = ObjeDonustur.KentDbLong(wDt.Rows[i]["LINKID"]));
                }
            }
            vBVKSICIL = SicilClassDuzenleme(vBVKSICIL);
            return vBVKSICIL;
        }
        //SICIL CLASS DEGISKENLEN BOS DEGER ATAMALARI
        public BvkSicilCL SicilClassDuzenleme(BireyKurum.Lib.CLib.BvkSicilCL psicil)
        {  //SICIL BILGISI BOS OLMADIGI ICIN AYRICA KONTROLE GEREK
            // Sicil is set to the object passed in, so the caller's instance is changed and the
            // same reference is returned. The fresh object made on the line before is dropped.
            BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            Sicil = psicil;

            #region SICIL ADRESI BOS OLMADIGI ICIN KONTROL EDILIYOR
            // The empty chain is built only when the main address is null. An address that was
            // actually loaded is left as it is, and its inner members are not filled. Callers can
            // then read Sicil.SicilAdresBilgisi.BinaBilgi...IlBilgi without null checks only on
            // records that had no address.
            if (Sicil.SicilAdresBilgisi == null)
            {
                Sicil.SicilAdresBilgisi = new Numarataj.Lib.CLib.NumBagimsizBolumCL();

                if (Sicil.SicilAdresBilgisi.InsaatSinifiBilgi == null)
                {
                    Sicil.SicilAdresBilgisi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                }

                if (Sicil.SicilAdresBilgisi.InsaatSinifiBilgi == null)
                {
                    Sicil.SicilAdresBilgisi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                }
                if (Sicil.SicilAdresBilgisi.InsaatTuruBilgi == null)
                {
                    Sicil.SicilAdresBilgisi.InsaatTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL();
                }
                if (Sicil.SicilAdresBilgisi.KullanimTuruBilgi == null)
                {
                    Sicil.SicilAdresBilgisi.KullanimTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL();
                }
                if (Sicil.SicilAdresBilgisi.BinaBilgi == null)
                {
                    Sicil.SicilAdresBilgisi.BinaBilgi = new Numarataj.Lib.CLib.NumBinaCL();
                    if (Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi == null)
                    {
                        Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi = new Numarataj.Lib.CLib.NumCsbmCL();
                        if (Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi == null)
                        {
                            Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi = new Numarataj.Lib.CLib.NumMahalleCL();
                            if (Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi == null)
                            {
                                Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi = new Numarataj.Lib.CLib.NumKoyCL();
                                if (Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi == null)
                                {
                                    Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi = new Numarataj.Lib.CLib.NumBucakCL();
                                    if (Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi == null)
                                    {
                                        Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi = new Numarataj.Lib.CLib.NumIlceCL();
                                        if (Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi == null)
                                        {
                                            Sicil.SicilAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi = new Numarataj.Lib.CLib.NumIlCL();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (Sicil.SicilAdresBilgisi.BinaBilgi.InsaatSinifiBilgi == null)
                    {
                        Sicil.SicilAdresBilgisi.BinaBilgi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                    }
                    if (Sicil.SicilAdresBilgisi.BinaBilgi.InsaatSinifiBilgi == null)
                    {
                        Sicil.SicilAdresBilgisi.BinaBilgi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                    }
                    if (Sicil.SicilAdresBilgisi.BinaBilgi.InsaatTuruBilgi == null)
                    {
                        Sicil.SicilAdresBilgisi.BinaBilgi.InsaatTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL();
                    }
                    if (Sicil.SicilAdresBilgisi.BinaBilgi.KullanimTuruBilgi == null)
                    {
                        Sicil.SicilAdresBilgisi.BinaBilgi.KullanimTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL();
                    }
                    if (Sicil.SicilAdresBilgisi.BinaBilgi.AraziTipiBilgi == null)
                    {
                        Sicil.SicilAdresBilgisi.BinaBilgi.AraziTipiBilgi = new SabitTanitimlar.Lib.CLib.SbtAraziTipiCL();
                    }
                }
            }
            #endregion
            #region FIRMA ADRESI BOS OLMADIGI ICIN KONTROL EDILIYOR
            // Same handling for the company address. The two additional addresses (Diger1, Diger2)
            // are not changed and can stay null.
            if (Sicil.FirmaAdresBilgisi == null)
            {
                Sicil.FirmaAdresBilgisi = new Numarataj.Lib.CLib.NumBagimsizBolumCL();

                if (Sicil.FirmaAdresBilgisi.InsaatSinifiBilgi == null)
                {
                    Sicil.FirmaAdresBilgisi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                }

                if (Sicil.FirmaAdresBilgisi.InsaatSinifiBilgi == null)
                {
                    Sicil.FirmaAdresBilgisi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                }

                if (Sicil.FirmaAdresBilgisi.InsaatTuruBilgi == null)
                {
                    Sicil.FirmaAdresBilgisi.InsaatTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL();
                }

                if (Sicil.FirmaAdresBilgisi.KullanimTuruBilgi == null)
                {
                    Sicil.FirmaAdresBilgisi.KullanimTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL();
                }
                if (Sicil.FirmaAdresBilgisi.BinaBilgi == null)
                {

                    Sicil.FirmaAdresBilgisi.BinaBilgi = new Numarataj.Lib.CLib.NumBinaCL();
                    if (Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi == null)
                    {

                        Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi = new Numarataj.Lib.CLib.NumCsbmCL();
                        if (Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi == null)
                        {

                            Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi = new Numarataj.Lib.CLib.NumMahalleCL();
                            if (Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi == null)
                            {

                                Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi = new Numarataj.Lib.CLib.NumKoyCL();
                                if (Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi == null)
                                {

                                    Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi = new Numarataj.Lib.CLib.NumBucakCL();
                                    if (Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi == null)
                                    {
                                        Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi = new Numarataj.Lib.CLib.NumIlceCL();
                                        if (Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi == null)
                                        {
                                            Sicil.FirmaAdresBilgisi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi = new Numarataj.Lib.CLib.NumIlCL();

                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (Sicil.FirmaAdresBilgisi.BinaBilgi.InsaatSinifiBilgi == null)
                    {
                        Sicil.FirmaAdresBilgisi.BinaBilgi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                    }
                    if (Sicil.FirmaAdresBilgisi.BinaBilgi.InsaatSinifiBilgi == null)
                    {
                        Sicil.FirmaAdresBilgisi.BinaBilgi.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                    }
                    if (Sicil.FirmaAdresBilgisi.BinaBilgi.InsaatTuruBilgi == null)
                    {
                        Sicil.FirmaAdresBilgisi.BinaBilgi.InsaatTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL();
                    }
                    if (Sicil.FirmaAdresBilgisi.BinaBilgi.KullanimTuruBilgi == null)
                    {
                        Sicil.FirmaAdresBilgisi.BinaBilgi.KullanimTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL();
                    }
                    if (Sicil.FirmaAdresBilgisi.BinaBilgi.AraziTipiBilgi == null)
                    {
                        Sicil.FirmaAdresBilgisi.BinaBilgi.AraziTipiBilgi = new SabitTanitimlar.Lib.CLib.SbtAraziTipiCL();
                    }
                }
            }
            #endregion

            return Sicil;
        }

       // Sadece Id AdiSoyadi Okuyan Metot
        public BvkSicilCL OkuIDAdSoyad(long id)
        {
            // Light read: only ID, KODU, ADI and SOYADI are set, through the non-Db conversion
            // helpers, and Log is taken from GetLog. SicilClassDuzenleme is not called, so address
            // objects stay null. With no row, a default object comes back with KayitVarmi unset.
            BvkSicilCL vBVKSICIL = new BvkSicilCL();
            string wSql = "Select * FROM BVKSICIL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(wSql);
            if (wDt.Rows.Count > 0)
            {
                for (int i = 0; i < wDt.Rows.Count; i++)
                {
                    vBVKSICIL.KayitVarmi = true;
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Id = ObjeDonustur.KentLong(wDt.Rows[i]["ID"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Kodu = ObjeDonustur.KentLong(wDt.Rows[i]["KODU"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Adi = ObjeDonustur.KentString(wDt.Rows[i]["ADI"]));
                    vBVKSICIL.SetDegisenler(vBVKSICIL.Soyadi = ObjeDonustur.KentString(wDt.Rows[i]["SOYADI"]));
                    vBVKSICIL.Log = vBVKSICIL.GetLog();
                }
            }

            return vBVKSICIL;
        }
        // Sadece kodu okuyan metot
        public BvkSicilCL OkuKey(long kodu)
        {
            // Finds IDs by code and runs a full OkuId for each. If several rows share a code, the
            // object read last is returned. With no match, the result is a new object on which
            // SicilClassDuzenleme has not run.
            BvkSicilCL vBVKSICIL = new BvkSicilCL();
            string wSql = "Select ID FROM BVKSICIL WHERE ID > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(wSql);
            if (wDt.Rows.Count > 0)
            {
                for (int i = 0; i < wDt.Rows.Count; i++)
                {
                    vBVKSICIL = OkuId(ObjeDonustur.KentLong(wDt.Rows[i]["ID"]));
                }
            }
            return vBVKSICIL;
        }

        public BvkSicilCL TcNoKey(long TcNo)
        {
            // Works like OkuKey but matches on the TC identity number. Every matching record is
            // loaded in full, and the one read last is returned.
            BvkSicilCL vBVKSICIL = new BvkSicilCL();
            string wSql = "Select ID FROM BVKSICIL WHERE ID > 0 AND TCKIMLIKNO = " + SqlVtIslem.SqlKolonEkle(TcNo);
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(wSql);
            if (wDt.Rows.Count > 0)
            {
                for (int i = 0; i < wDt.Rows.Count; i++)
                {
                    vBVKSICIL = OkuId(ObjeDonustur.KentLong(wDt.Rows[i]["ID"]));
                }
            }
            return vBVKSICIL;
        }

        // Id Var mi 
        public bool OkuIdVarmi(long Id)
        {
            // True when a BVKSICIL row with this positive ID exists. No columns beyond ID are
            // read.
            string wSql = "Select ID FROM BVKSICIL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(Id);
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(wSql);
            if (wDt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        //Kodu Ile Sicil VArmi
        public bool OkuKeyVarmi(long kodu)
        {
            // True when any row with ID above zero has this code. A code shared by several rows
            // also gives true.
            string wSql = "Select ID FROM BVKSICIL WHERE ID > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(wSql);
            if (wDt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        // Kodu Okuyup ID ile Datayi Getirir.
        public BvkSicilCL OkuKeyAdSoyad(long kodu)
        {
            // Looks up by code like OkuKey but loads each match with the light OkuIDAdSoyad read.
            // With several matches, the last one read wins.
            BvkSicilCL vBVKSICIL = new BvkSicilCL();
            string wSql = "Select ID FROM BVKSICIL WHERE ID > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(wSql);
            if (wDt.Rows.Count > 0)
            {
                for (int i = 0; i < wDt.Rows.Count; i++)
                {
                    vBVKSICIL = OkuIDAdSoyad(ObjeDonustur.KentLong(wDt.Rows[i]["ID"]));
                }
            }

            return vBVKSICIL;
        }

        /// <summary>
        /// Duplicate check for a TC number within one taxpayer type. It returns the highest code
        /// among other records holding it, or 0 when none do. When editing, paramID excludes the
        /// record itself. For example, ID 15 saved with a TC that only ID 15 holds returns 0.
        /// </summary>
        public long TcNoKontrol(int paramAramaTuru, long paramID, long paramTcKimlikNo)
        {
            // Grouping by the single filtered TC number gives at most one row, so Rows[0] holds
            // the answer.
            string SqlCumle = "SELECT MAX(KODU) AS KODU,TCKIMLIKNO  FROM BVKSICIL WHERE TCKIMLIKNO=" + ObjeDonustur.KentString(paramTcKimlikNo);

            SqlCumle = SqlCumle +" AND MUKELLEFTIPI="+ SqlVtIslem.SqlKolonEkle(paramAramaTuru);

            if (paramID > 0)
            {
                SqlCumle = SqlCumle + " AND ID!=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            SqlCumle = SqlCumle + " GROUP BY TCKIMLIKNO";
            DataTable wDt = null;
            wDt = VtIslem.ExecuteReader(SqlCumle);

            long Sonuc = 0;
            if (wDt.Rows.Count > 0)
            {
                Sonuc = ObjeDonustur.KentLong(wDt.Rows[0]["KODU"]);
            }

            return Sonuc;
        }

        /// <summary>
        /// Does the same check as TcNoKontrol for tax numbers. The number is turned into a string
        /// before the comparison, and a separate OracleDataAdapter fills a DataSet from the
        /// connection string of wBaglan. The first column of the only possible row is the highest
        /// code. wBaglan is closed before returning on the normal path.
        /// </summary>
        public long vergiNoKontrol(int paramAramaTuru, long paramID, long paramVergiNo)
        {
            DataSet MyDs1 = new DataSet();
            VtBaglan wBaglan = new VtBaglan();
            wBaglan.Open();
            string tmpStr= ObjeDonustur.KentString(paramVergiNo);
            string SqlCumle = "SELECT MAX(KODU) AS KODU,VERGINO  FROM BVKSICIL WHERE VERGINO=" + SqlVtIslem.SqlKolonEkle(tmpStr);
            SqlCumle = SqlCumle + " AND MUKELLEFTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
            if (paramID > 0)
            {
                SqlCumle = SqlCumle + " AND ID!=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            SqlCumle = SqlCumle + " GROUP BY VERGINO";
            wBaglan.CmdIslem.CommandText = SqlCumle;
            OracleDataAdapter MyCommandBVKUYARI = new OracleDataAdapter(SqlCumle, wBaglan.ConnetionString);
            MyCommandBVKUYARI.Fill(MyDs1, "VERGINO");
            long Sonuc = 0;
            if (MyDs1.Tables["VERGINO"].Rows.Count > 0)
            {
                Sonuc = ObjeDonustur.KentLong(MyDs1.Tables["VERGINO"].Rows[0].ItemArray[0]);
            }
            wBaglan.Close();
            return Sonuc;
        }
        // Son Sicil Kodunu Okur
        public long OkuSonKod(int mukelefTipi)
        {
            // Proposes the next code as MAX(KODU)+1. For type 3 only codes below 99999999 of that
            // type count. For all other types only 12-digit codes count, whatever their type. For
            // example, a largest 12-digit code of 100000000041 gives 100000000042. The result
            // stays 0 if no row comes back.
            long Sonuc = 0;
            string SqlCumle = "Select MAX(KODU)+1 AS SONKODU FROM BVKSICIL WHERE ID > 0 AND KODU > 0  ";
            if (mukelefTipi == 3)
            {
                SqlCumle = SqlCumle+" AND KODU<99999999 AND MUKELLEFTIPI=3";
            }
            else
            {
                SqlCumle = SqlCumle + "AND LENGTH(KODU)=12";
            }

            DataTable MyDT;
            MyDT = VtIslem.ExecuteReader(SqlCumle);
            if (MyDT.Rows.Count > 0) Sonuc = ObjeDonustur.KentLong(MyDT.Rows[0]["SONKODU"]);
            return Sonuc;
        }
        #endregion

        #region SICIL KAYIT,IPTAL,KONUMLAN
        
        // KAYIT ISLEMI
        public BireyKurum.Lib.CLib.BvkSicilCL Kayit(CLib.BvkSicilCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            // Inserts or updates a registrant and returns it with KayitEdildimi set. A code of
            // zero or below is refused at once with KayitEdildimi false and nothing written.
            string mySQLCumle = "";
            CLib.BvkSicilCL gelenSicil = new CLib.BvkSicilCL();
            if (paramSicil.Kodu <= 0)
            {
                paramSicil.KayitEdildimi = false;
                return paramSicil;
            }

            gelenSicil = new CLib.BvkSicilCL();
            // gelenSicil refers to the caller's own object, so every change below, including a
            // newly assigned ID and code, is visible through paramSicil too.
            gelenSicil = paramSicil;
            gelenSicil.SetDegisenler(gelenSicil.LogIslemNo = paramSicil.LogIslemNo);
            gelenSicil.SetDegisenler(gelenSicil.LinkId = paramIstek.LinkNo);

            gelenSicil.SetDegisenler(gelenSicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            gelenSicil.SetDegisenler(gelenSicil.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-entry audit columns are removed from the tracked changes so the update
            // never overwrites them. Foreign keys that are zero are removed the same way, so no
            // zero is written into those columns.
            gelenSicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            gelenSicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            if (gelenSicil.SbtSicilGrupId == 0) gelenSicil.SetDegisenlerBosalt("SBTSICILGRUPID");
            if (gelenSicil.SbtMeslekId == 0) gelenSicil.SetDegisenlerBosalt("SBTMESLEKID");
            if (gelenSicil.SbtUyrukId == 0) gelenSicil.SetDegisenlerBosalt("SBTUYRUKID");
            if (gelenSicil.NumBagimsizBolumIdSicil == 0) gelenSicil.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            if (gelenSicil.NumBagimsizBolumIdFirma == 0) gelenSicil.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID2");
            if (gelenSicil.NumBagimsizBolumIdDiger1 == 0) gelenSicil.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID3");
            if (gelenSicil.NumBagimsizBolumIdDiger2 == 0) gelenSicil.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID4");
            if (gelenSicil.NumIlIdKimlikNufusKayit == 0) gelenSicil.SetDegisenlerBosalt("NUMILIDKIMLIKNUFUSKAYIT");
            if (gelenSicil.NumIlceIdKimlikNufusKayit == 0) gelenSicil.SetDegisenlerBosalt("NUMILCEIDKIMLIKNUFUSKAYIT");
            gelenSicil.KayitEdildimi = false;

            // A new record is recognised by KayitVarmi false and ID 0. VtDorlezaId is given the
            // table, the ID column, the requested KODU and the initial column values, including
            // the first- and last-entry audit fields. It returns the primary key in PkValue and
            // the code in UiValue.
            if (gelenSicil.KayitVarmi == false && ObjeDonustur.KentLong(gelenSicil.Id) == 0)
            {
                //Idler Almak icin
                BelmeRo.WS.Vt.KentIdReturn wIdReturn = new BelmeRo.WS.Vt.KentIdReturn();
                wIdReturn = VtIslem.VtDorlezaId("BVKSICIL", new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0 }
                    , BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir
                    , new List<BelmeRo.WS.Vt.KentColumn>()
                    {
                        new BelmeRo.WS.Vt.KentColumn(){ColAd="KODU",ColValue=gelenSicil.Kodu}
                    }
                    , new List<BelmeRo.WS.Vt.KentColumn>()
                    {
                                           new BelmeRo.WS.Vt.KentColumn(){ColAd="MUKELLEFTIPI",ColValue=gelenSicil.MukelefTipi}
                          ,new BelmeRo.WS.Vt.KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId}
                          ,new BelmeRo.WS.Vt.KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                          ,new BelmeRo.WS.Vt.KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId}
                          ,new BelmeRo.WS.Vt.KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
						  ,new BelmeRo.WS.Vt.KentColumn(){ColAd="LOGISLEMNO",ColValue=paramSicil.LogIslemNo}
                    }
                  );
                long gelenKodu = ObjeDonustur.KentLong(wIdReturn.UiValue);
                // If the code given back differs from the one asked for and SONARTACAKMI is 1, the
                // code is replaced by the highest code below MEVCUTUSSINIR plus one. For example,
                // a limit of 5000 with 4211 as the top code below it gives 4212. Otherwise the
                // returned code is kept. Rows[0] assumes BVKGENELPARAMETRE has a row.
                if (gelenSicil.Kodu != gelenKodu)
                {

                    mySQLCumle = "Select *FROM BVKGENELPARAMETRE ";
                    DataTable wDtParam = VtIslem.ExecuteReader(mySQLCumle);
                    if (ObjeDonustur.KentInt(wDtParam.Rows[0]["SONARTACAKMI"]) == 1)
                    {
                        mySQLCumle = "Select MAX(KODU) AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU < " + ObjeDonustur.KentLong(wDtParam.Rows[0]["MEVCUTUSSINIR"]).ToString();
                        gelenKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(mySQLCumle)) + 1;
                    }
                }

                // The ID and final code are stored through SetDegisenler before GetUpdate runs, so
                // the update that follows writes them.
                gelenSicil.SetDegisenler(gelenSicil.Id = wIdReturn.PkValue);
                gelenSicil.SetDegisenler(gelenSicil.Kodu = gelenKodu);
            }

            // The update statement is built from the object, so both new and existing records end
            // with this single update. KayitEdildimi becomes true once ExecuteNonQuery returns.
            mySQLCumle = gelenSicil.GetUpdate();
            VtIslem.ExecuteNonQuery(mySQLCumle);
            gelenSicil.KayitEdildimi = true;
            return gelenSicil;
        }
       // SICIL KODU DEGISIYOR
        public CLib.BvkSicilCL SicilKoduDegistirme(CLib.BvkSicilCL paramSicil, long paramYeniSicilKodu, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            // Changes a registrant's code when both the record ID and the new code are positive.
            // The returned object is read before the update, so it holds the record as it was
            // before the change. KayitEdildimi is true only when the update ran.
            string mySQLCumle = "";
            CLib.BvkSicilCL wSicil = new CLib.BvkSicilCL();

            wSicil.KayitEdildimi = false;


            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                if (paramYeniSicilKodu > 0)
                {
                    wSicil = OkuId(paramSicil.Id);

                    mySQLCumle = " UPDATE BVKSICIL";
                    mySQLCumle = mySQLCumle + " SET KODU=" + SqlVtIslem.SqlKolonEkle(paramSicil.Kodu)
                        + ", SONKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                        + ", SONKAYITTARIHI=" + SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        + ", LOGISLEMNO=" + SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo);
                    mySQLCumle = mySQLCumle + " WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                    VtIslem.ExecuteNonQuery(mySQLCumle);
                    wSicil.KayitEdildimi = true;
                }
            }

            return wSicil;
        }


        // SICIL IPTAL
        public CLib.BvkSicilCL Iptal(CLib.BvkSicilCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            // Deletes a registrant in three stages. First it checks that no BVKBEYAN row refers to
            // it. Then one transaction writes audit values to BVKSICILDOSYANO and deletes its
            // rows. A second transaction writes the audit values to BVKSICIL and deletes the
            // record. On success the result is a fresh object with IptalEdildimi true. A
            // non-positive ID returns an empty object with no flag set.
            string mySQLCumle = "";
            CLib.BvkSicilCL wSicil = new CLib.BvkSicilCL();
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                    wSicil = OkuId(paramSicil.Id);

                    #region BVKBEYANLAR ICIN BIR SICIL SIIP YAPILIYOR BU YUZDEN MUTLAKA BVKBEYANDA KONTROLE GEREK VAR
                    // The ID used here comes from the record just read. Any BVKBEYAN row stops the
                    // deletion with the message at the else branch, and nothing is changed.
                    mySQLCumle += @" SELECT ID FROM BVKBEYAN WHERE BVKSICILID=" + wSicil.Id.ToString();
                    DataTable wDt = VtIslem.ExecuteReader(mySQLCumle);
                    if (wDt.Rows.Count == 0)
                    {
                        #region TRANSACTION BASLANGICI BVKSICILDOSYANO TABLOSUNUN LOGLARININ DUZENLENMESI
                        // Inside each scope an Oracle error sets SonucAciklama and returns without
                        // Complete, so that scope's changes roll back. The two scopes commit
                        // separately. If the second scope fails, the file-number changes of the
                        // first stay committed.
                        using (TransactionScope wTran = new TransactionScope())
                        {
                            try
                            {
                                mySQLCumle = String.Format(@"UPDATE BVKSICILDOSYANO
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id)
                                , SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo)
                                , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                                VtIslem.ExecuteNonQuery(mySQLCumle);
                            }
                            catch (OracleException wOe)
                            {
                                wSicil.SonucAciklama = wOe.Message;
                               
                                wTran.Dispose();
                                return wSicil;
                            }
                        #endregion
                            #region BVKSICIL DOSYA NO TABLOSUNA BORC GONDERILDIGI ICIN DOSYA NOSU IPTAL EDILIYOR
                            try
                            {
                                mySQLCumle = "DELETE FROM BVKSICILDOSYANO WHERE ID > 0 " +
                                                   "AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(wSicil.Id);
                                VtIslem.ExecuteNonQuery(mySQLCumle);
                            }
                            catch (OracleException woe)
                            {
                                // The message comes from KentHata by Oracle error number. "İptal
                                // edilemiyor" is used when GetHata gives null.
                                wSicil.SonucAciklama = Kent.Common.KentHata.GetHata(woe.Number) ?? "İptal edilemiyor";
                               
                                wTran.Dispose();
                                return wSicil;
                            }
                        #endregion
                            wTran.Complete();
                        }
                    }
                    else
                    {
                        wSicil.SonucAciklama = "Bu Sicile Ait Beyan Var Silemezsiniz";
                        return wSicil;
                    }
                    #endregion


                    #region SICIL NUMARATAJIN LOGLARININ DUZENLEMESI
                    // The audit columns are updated just before the delete in the same scope. An
                    // error in either statement rolls both back.
                    using (TransactionScope wTran1 = new TransactionScope())
                    {
                        try
                        {
                            mySQLCumle = String.Format(@"UPDATE BVKSICIL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id)
                            , SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo)
                            , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                            , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                            VtIslem.ExecuteNonQuery(mySQLCumle);
                        }
                        catch (OracleException wOe)
                        {
                            wSicil.SonucAciklama = wOe.Message;
                            wTran1.Dispose();
                            return wSicil;
                        } 
                        #endregion
                        #region SICIL NUMARATAJ IPTALI

                        try
                        {
                          
                            mySQLCumle = "Delete FROM BVKSICIL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                            VtIslem.ExecuteNonQuery(mySQLCumle);
                        }
                        catch (OracleException woe)
                        {
                            wSicil.SonucAciklama = woe.Message;
                            wTran1.Dispose();
                            return wSicil;
                        }

                        #endregion
                        wTran1.Complete();
                    }
                    // On success a new object is returned, so the caller gets IptalEdildimi true
                    // but none of the deleted record's data.
                    wSicil = new CLib.BvkSicilCL();
                    wSicil.IptalEdildimi = true;
                    
            }
            else
            {
                wSicil = new CLib.BvkSicilCL();
            }

            return wSicil;
        }

        // KONUMLAN SICIL
        public CLib.BvkSicilCL KayitKonumlan(string paramIslemTuru, long paramKodu,long paramAramaTur)
        {
            // Record navigation within one taxpayer type. KAYITILK and KAYITSON give the smallest
            // and largest positive code. KAYITONCEKI and KAYITSONRAKI give the nearest code below
            // or above paramKodu. For example, codes 10, 14 and 20 with paramKodu 14 give 10 as
            // previous and 20 as next. Only Kodu is filled in the result, not a full record.
            CLib.BvkSicilCL wSicil = new CLib.BvkSicilCL();
            string mySQLCumle = "";
            if (paramIslemTuru == "KAYITILK")
            {
                mySQLCumle = "Select MIN(KODU) AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU > 0 ";
                mySQLCumle = mySQLCumle + " AND MUKELLEFTIPI="+ SqlVtIslem.SqlKolonEkle(paramAramaTur);

            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                mySQLCumle = "Select MAX(KODU) AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0 AND  KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
                mySQLCumle = mySQLCumle + " AND MUKELLEFTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTur);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                mySQLCumle = "Select MIN(KODU) AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
                mySQLCumle = mySQLCumle + " AND MUKELLEFTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTur);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                mySQLCumle = "Select MAX(KODU) AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU > 0 ";
                mySQLCumle = mySQLCumle + " AND MUKELLEFTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTur);
            }
            // For YENIKAYITSON, SONARTACAKMI 0 gives the largest code of the type. Any other value
            // gives the largest code below MEVCUTUSSINIR across all types, the same limit Kayit
            // uses when it assigns codes. Rows[0] assumes the parameter row exists.
            if (paramIslemTuru == "YENIKAYITSON")
            {
                mySQLCumle = "Select *FROM BVKGENELPARAMETRE ";
                DataTable wDtParam = VtIslem.ExecuteReader(mySQLCumle);
                if (ObjeDonustur.KentInt(wDtParam.Rows[0]["SONARTACAKMI"]) == 0)
                {
                    mySQLCumle = "Select MAX(KODU) AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU > 0 ";
                    mySQLCumle = mySQLCumle + " AND MUKELLEFTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTur);
                }
                else
                {
                    mySQLCumle = "Select MAX(KODU) AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU < " + ObjeDonustur.KentLong(wDtParam.Rows[0]["MEVCUTUSSINIR"]).ToString();
                }
            }

            DataTable wDt;
            wDt = VtIslem.ExecuteReader(mySQLCumle);
            // MAX and MIN always return one row, holding NULL when nothing matches. KayitVarmi is
            // therefore set only when the code read is positive, which is how callers tell that no
            // previous or next record exists.
            if (wDt.Rows.Count > 0)
            {
                    wSicil.Kodu = ObjeDonustur.KentLong(wDt.Rows[0]["KODU"]);
                if (wSicil.Kodu > 0)
                    wSicil.KayitVarmi = true;
            }
            return wSicil;
        }
        //BELLI OLCULERE GORE SICIL LISTELEME
        public List<CLib.BvkSicilCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            // Returns fully loaded registrants for one of three search modes. The query selects
            // only IDs, then OkuId runs for each row, so a broad search costs one full read and
            // its lookups per record. With another mode, every record with a positive code is
            // listed with no ORDER BY.
            List<CLib.BvkSicilCL> lstSicil = new List<BvkSicilCL>();
            CLib.BvkSicilCL wSicil = new CLib.BvkSicilCL();

            int wAdiUz = 0;
            string mySQLCumle = "Select ID FROM BVKSICIL WHERE ID > 0 AND KODU > 0 ";
            // Mode 1 lists codes from paramKodu upward in code order. With paramKodu zero or below
            // it lists all of them.
            if (paramAramaTuru == 1)
            {
                if (paramKodu > 0)
                    mySQLCumle = mySQLCumle + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(paramKodu);
                mySQLCumle = mySQLCumle + " ORDER BY KODU";
            }
            if (paramAramaTuru == 2)
            {
                // Mode 2 is a prefix match on the name. Oracle treats SUBSTR position 0 as 1, so
                // for "AHM" the first three characters of ADI must equal "AHM". An empty name adds
                // no condition.
                if (paramAdi.Length > 0) wAdiUz = paramAdi.Length;
                if (paramAdi.Length > 0)
                    mySQLCumle = mySQLCumle + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(wAdiUz) + ") = " + SqlVtIslem.SqlKolonEkle(paramAdi);
                mySQLCumle = mySQLCumle + " ORDER BY ADI";
            }
            if (paramAramaTuru == 3)
            {
                // Mode 3 wraps the name in % for a LIKE match anywhere in ADI. This changes the
                // parameter's local value only.
                if (paramAdi.Length > 0)
                {
                    paramAdi = "%" + paramAdi + "%";
                    mySQLCumle = mySQLCumle + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(paramAdi);
                }
                mySQLCumle = mySQLCumle + " ORDER BY ADI";
            }


            DataTable wDt;
            wDt = VtIslem.ExecuteReader(mySQLCumle);
            if (wDt.Rows.Count > 0)
            {

                for (int i = 0; i < wDt.Rows.Count; i++)
                {
                    wSicil = new CLib.BvkSicilCL();
                    wSicil = OkuId(ObjeDonustur.KentLong(wDt.Rows[i]["ID"]));
                    lstSicil.Add(wSicil);
                }
            }
            return lstSicil;
        }

               
        #endregion
    }
}
