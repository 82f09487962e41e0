/*
 * Reads, looks up, numbers, saves and deletes BVKBEYAN statement rows in an Oracle database by
 * building SQL text and running it through VtIslem, with every value converted by ObjeDonustur.
 * OkuKey and SicilBeyanTipiOkuKey first find an ID and then pass it to OkuId, which fills a
 * BvkBeyanCL and sets KayitVarmi. Kayit validates the object. For a new record it picks a sequence
 * number with OkuSonSicilBeyanSira and inserts the key row through VtDorlezaIdSEQ, and on every
 * save it then runs the object's own GetUpdate. Iptal stamps the audit columns and deletes the row
 * inside one TransactionScope. The other methods return navigation target IDs, a last-saver label,
 * debt totals and open statements as IDs or DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Transactions;
using Kent.Common;
using System.Data.Common;
using SabitTanitimlar.WS.CIslem;

namespace BireyKurum.WS.CIslem
{
    /// <summary>
    /// Holds no state of its own. Each call builds fresh query text and creates BvkSicilCI,
    /// BvkGenelParametreCI or SbtBolgeCI instances as it needs them.
    /// </summary>
    public class BvkBeyanCI
    {

        /// <summary>
        /// Returns a BvkBeyanCL for one ID. When no row matches, the new object is returned
        /// untouched, so callers must check KayitVarmi, which is set to true only inside the row
        /// loop.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanCL OkuId(long id)
        {
            //  TEMEL KOD
            BvkBeyanCL Beyan = new BvkBeyanCL();
            string SQLSORGU = "";
            // Besides all table columns, the query uses three database functions and a correlated
            // subquery to add the closed state, closing date, registry file number and closing
            // reason. The subquery takes only rows with ISLEMNO above 0 and keeps the first one
            // Oracle returns through ROWNUM=1.
            SQLSORGU = SQLSORGU + @" SELECT BVKBEYAN.*,  
                       FN_BVKBEYANKAPANMISMI(BVKBEYAN.ID) AS BEYANKAPANMISMI, 
                       FN_BVKBEYANKAPANISTARIHI(BVKBEYAN.ID) AS BEYANKAPANISTARIHI, 
                       FN_BVKSICILDOSYANO(BVKBEYAN.SBTBOLGEID, BVKBEYAN.BEYANTIPI, BVKBEYAN.BVKSICILID ) AS SICILDOSYANO,
                      (SELECT KAPANISNEDENI FROM BVKBEYANKAPANISBASLIK
                              WHERE BVKBEYANKAPANISBASLIK.BVKBEYANID =BVKBEYAN.ID
                                     AND BVKBEYANKAPANISBASLIK.ISLEMNO >0 AND  ROWNUM=1) AS KAPANISNEDENI
                       FROM BVKBEYAN
                       WHERE ID > 0";

            // Together with the ID > 0 condition above, an id of 0 or below matches nothing and
            // yields an empty object.
            SQLSORGU += " AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLSORGU);

            if (dt.Rows.Count > 0)
            {
                // Every returned row is copied onto the same object, so if more than one row came
                // back, the last row's values would be kept.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    Beyan.KayitVarmi = true;



                    long lValue = 0;

                    // Each stored column is assigned through a typed local (lValue, iValue,
                    // dValue, strValue), and that same value is passed to SetDegisenler right
                    // after. Keep this pairing when adding a column.
                    Beyan.Id = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.BolgeId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTBOLGEID"]);
                    Beyan.SetDegisenler(lValue);




                    int iValue = 0;

                    Beyan.BeyanSekli = iValue = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANSEKLI"]);
                    Beyan.SetDegisenler(iValue);
                    Beyan.HedefId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["HEDEFID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.DetayKod = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["DETAYKOD"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.BeyanTipi = iValue = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANTIPI"]);
                    Beyan.SetDegisenler(iValue);
                    Beyan.BeyanSira = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["BEYANSIRA"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.SicilBeyanSira = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILBEYANSIRA"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.BagimsizBolumId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.SicilId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.PlakaId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["GUZERGAHPLAKAID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.DukkanId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["HALDUKKANID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.SubeId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILSUBEID"]);
                    Beyan.SetDegisenler(lValue);

                    System.DateTime? dValue = null;

                    Beyan.BeyanTarihi = dValue = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANTARIHI"]);
                    Beyan.SetDegisenler(dValue);
                    Beyan.KabulTarihi = dValue = ObjeDonustur.KentDbDate(dt.Rows[i]["KABULTARIHI"]);
                    Beyan.SetDegisenler(dValue);


                    string strValue = "";

                    Beyan.Aciklama = strValue = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]);
                    Beyan.SetDegisenler(strValue);
                    Beyan.BeyanVerilisSekli = iValue = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANVERILISSEKLI"]);
                    Beyan.SetDegisenler(iValue);
                    Beyan.DosyaNo = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["DOSYANO"]);
                    Beyan.SetDegisenler(lValue);
                    // The four values computed in the query (closed flag, closing date, registry
                    // file number and closing reason) are assigned without SetDegisenler, unlike
                    // the stored columns around them.
                    Beyan.BeyanKapanmisMi = ObjeDonustur.KentDbInt(dt.Rows[i]["BEYANKAPANMISMI"]);
                    Beyan.BeyanKapanisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANKAPANISTARIHI"]);
                    Beyan.BeyanKapanisNedeni = ObjeDonustur.KentDbString(dt.Rows[i]["KAPANISNEDENI"]);
                    Beyan.SicilDosyaNo = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILDOSYANO"]);

                    Beyan.LogIslemNo = strValue = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]);
                    Beyan.SetDegisenler(strValue);
                    Beyan.IlkKayitKullaniciId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.SonKayitKullaniciId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                    Beyan.SetDegisenler(lValue);
                    Beyan.IlkKayitTarihi = dValue = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                    Beyan.SetDegisenler(dValue);
                    Beyan.SonKayitTarihi = dValue = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
                    Beyan.SetDegisenler(dValue);
                    Beyan.LinkId = lValue = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);
                    Beyan.SetDegisenler(lValue);
                }

            }

            return Beyan;
        }


        /// <summary>
        /// Finds the statement by its six-part key (region, BeyanSekli, target, detail code, type,
        /// BeyanSira) and loads it through OkuId. No match returns an empty BvkBeyanCL; several
        /// matches leave the last one loaded.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanCL OkuKey(long pBolgeId, int pBeyanSekli, long pHedefId, long pDetayKod, int pBeyanTipi, long pBeyanSira)
        {
            //  TEMEL KOD
            BvkBeyanCL Beyan = new BvkBeyanCL();
            string SQLSORGU = "";
            SQLSORGU = "Select ID FROM BVKBEYAN WHERE ID > 0 ";

            SQLSORGU = SQLSORGU + " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
            SQLSORGU = SQLSORGU + " AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pBeyanSekli);
            SQLSORGU = SQLSORGU + " AND HEDEFID = " + SqlVtIslem.SqlKolonEkle(pHedefId);
            SQLSORGU = SQLSORGU + " AND DETAYKOD = " + SqlVtIslem.SqlKolonEkle(pDetayKod);
            SQLSORGU = SQLSORGU + " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
            SQLSORGU = SQLSORGU + " AND BEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pBeyanSira);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLSORGU);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // Each iteration replaces Beyan with a fresh OkuId result for the converted
                    // ID.
                    Beyan = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }

            }
            return Beyan;

        }


        /// <summary>
        /// Returns the registry file number stored in BVKSICILDOSYANO for a region, section type,
        /// statement type and registry, or 0 when no row matches. The general parameters decide
        /// which section and type pair is searched.
        /// </summary>
        public long SicilDosyaNo(long pBolgeId, int pBolumTipi, int pBeyanTipi, long pSicilId)
        {
            BireyKurum.Lib.CLib.BvkGenelParametreCL genelParametre = new BvkGenelParametreCI().Oku();

            int iBolumTipi = pBolumTipi;
            int iBeyanTipi = pBeyanTipi;

            // If any of the four flags is set, the lookup uses section type 1 and statement type 0
            // instead of the caller's values. Example: pBolumTipi 3 and pBeyanTipi 5 with only
            // KiraDosyaNoOrtakmi true queries BOLUMTIPI=1 and BEYANTIPI=0; with all four flags
            // false it queries 3 and 5.
            if (ObjeDonustur.KentBool(genelParametre.CtvDosyaNoOrtakmi)) { iBolumTipi = 1; iBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(genelParametre.ReklamDosyaNoOrtakmi)) { iBolumTipi = 1; iBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(genelParametre.KiraDosyaNoOrtakmi)) { iBolumTipi = 1; iBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(genelParametre.GenelDosyaNoOrtakmi)) { iBolumTipi = 1; iBeyanTipi = 0; }

            long lDosya = 0;
            string SQLSORGU = "";
            SQLSORGU = "Select DOSYANO FROM BVKSICILDOSYANO WHERE ID > 0 ";

            SQLSORGU = SQLSORGU + " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
            SQLSORGU = SQLSORGU + " AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(iBolumTipi);
            SQLSORGU = SQLSORGU + " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(iBeyanTipi);
            SQLSORGU = SQLSORGU + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);



            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLSORGU);

            if (dt.Rows.Count > 0)
            {
                // With several matching rows, the last DOSYANO read is returned.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    lDosya = ObjeDonustur.KentLong(dt.Rows[i]["DOSYANO"]);
                }

            }
            return lDosya;
        }



        /// <summary>
        /// Loads the statement identified by region, registry, type and SicilBeyanSira, the
        /// per-registry sequence that Kayit assigns. Returns an empty BvkBeyanCL when nothing
        /// matches, and the last match when several do.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanCL SicilBeyanTipiOkuKey(long pBolgeId, long pSicilId, int pBeyanTipi, long pSicilBeyanSira)
        {
            //  TEMEL KOD
            BvkBeyanCL Beyan = new BvkBeyanCL();
            string SQLSORGU = "";
            SQLSORGU = "Select ID FROM BVKBEYAN WHERE ID > 0 and SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pBolgeId);

            SQLSORGU = SQLSORGU + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
            SQLSORGU = SQLSORGU + " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);
            SQLSORGU = SQLSORGU + " AND SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pSicilBeyanSira);


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLSORGU);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    Beyan = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }

            }

            return Beyan;



        }

        /// <summary>
        /// Returns the highest BeyanSira among statements that share the other five key parts, or 0
        /// when there are none. Example: stored sequences 1, 2 and 5 give 5.
        /// </summary>
        public long OkuSonBeyanSira(long pBolgeId, int pBeyanSekli, long pHedefId, long pDetayKod, int pBeyanTipi)
        {
            long lSonBeyanSira = 0;
            string SQLSORGU = "";
            // NVL(MAX(...),0) over an ungrouped aggregate always yields exactly one row, so the
            // loop runs once and an empty set reads as 0.
            SQLSORGU = "Select NVL(MAX(BEYANSIRA),0) AS SONSIRA FROM BVKBEYAN WHERE ID > 0 ";

            SQLSORGU = SQLSORGU + " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
            SQLSORGU = SQLSORGU + " AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pBeyanSekli);
            SQLSORGU = SQLSORGU + " AND HEDEFID = " + SqlVtIslem.SqlKolonEkle(pHedefId);
            SQLSORGU = SQLSORGU + " AND DETAYKOD = " + SqlVtIslem.SqlKolonEkle(pDetayKod);
            SQLSORGU = SQLSORGU + " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLSORGU);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    lSonBeyanSira = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);
                }
            }
            return lSonBeyanSira;

        }

        /// <summary>
        /// Returns the highest SicilBeyanSira for a region, registry and statement type, or 0 when
        /// none exist. Kayit adds 1 to this to number a new statement. Example: with sequences 1 to
        /// 4 stored, this returns 4 and Kayit uses 5.
        /// </summary>
        public long OkuSonSicilBeyanSira(long BolgeId, long pSicilId, int pBeyanTipi)
        {
            long lSonBeyanSira = 0;
            string SQLSORGU = "";
            SQLSORGU = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM BVKBEYAN WHERE ID > 0 and SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(BolgeId);

            SQLSORGU = SQLSORGU + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);
            SQLSORGU = SQLSORGU + " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLSORGU);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    lSonBeyanSira = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);
                }
            }
            // The aggregate always returns one row, so reading the first cell here gives the same
            // SONSIRA value the loop already read.
            lSonBeyanSira = ObjeDonustur.KentLong(dt.Rows[0][0]);
            return lSonBeyanSira;

        }

        /// <summary>
        /// Returns the ID of a neighbouring statement for record navigation, chosen by pIslemTuru.
        /// KAYITONCEKI and KAYITSONRAKI step to the previous or next statement. SICILKAYITONCEKI
        /// and SICILKAYITSONRAKI jump to the first statement of the previous or next registry code.
        /// Only statements whose type is in the comma-separated pBeyanTipleri list are considered,
        /// and the scalar result is converted with KentLong.
        /// </summary>
        public long KayitKonumlan(string pIslemTuru, long pBeyanId, long pBolgeId, string pBeyanTipleri, long pSicilKodu, long pSicilBeyanSira)
        {
            long lKayit = 0;
            long lKodu = 0;
            string SQLSORGU = "";

            // The type list is spliced into IN(...) clauses, so every character other than digits,
            // commas and spaces is dropped first. Example: "1, 2;x" becomes "1, 2".
            pBeyanTipleri = new string(ObjeDonustur.KentString(pBeyanTipleri).Where(ch => char.IsDigit(ch) || ch == ',' || ch == ' ').ToArray());

            if (pIslemTuru == "KAYITONCEKI")
            {
                // With no current statement id, the position comes from the registry code and
                // SicilBeyanSira instead.
                if (pBeyanId == 0)
                {
                    // Matches statements of the region whose registry code equals pSicilKodu with
                    // SicilBeyanSira at or below pSicilBeyanSira, or whose code is lower. It sorts
                    // them by type, code and sequence, all descending, and ROWNUM outside the
                    // ordered WITH block takes the sorted first row. Type outranks code, so a
                    // higher type at code 90 comes before a lower type at code 100.
                    SQLSORGU = @"  WITH X(ID) AS (
                     SELECT B.ID
                     FROM BVKBEYAN B INNER JOIN (SELECT ID,KODU FROM BVKSICIL ORDER BY KODU DESC )  S ON B.BVKSICILID=S.ID
                     WHERE B.BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + ") ";
                    SQLSORGU += " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"     
                       AND ( ( S.KODU= " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + " AND B.SICILBEYANSIRA <=" + SqlVtIslem.SqlKolonEkle(pSicilBeyanSira) + @") OR 
                          ( S.KODU <  " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")) 
                     ORDER BY B.BEYANTIPI DESC, S.KODU DESC, B.SICILBEYANSIRA DESC
                     ) SELECT * FROM X WHERE ROWNUM = 1";

                }
                else
                {
                    // Orders all statements of the listed types by region, registry code, type and
                    // SicilBeyanSira, and returns the LAG value for the given ID, which is the ID
                    // just before it. The first row's LAG default is 0. This window does not
                    // filter on pBolgeId; it spans every region, ordered by region first.
                    SQLSORGU = @"WITH x  AS 
                      ( SELECT  B.ID,S.KODU,BEYANTIPI,SICILBEYANSIRA,
                     LAG(B.ID, 1, 0) OVER (ORDER BY SBTBOLGEID,S.KODU,BEYANTIPI,SICILBEYANSIRA) AS prev,
                     LEAD(B.ID, 1, 0) OVER (ORDER BY SBTBOLGEID,S.KODU,BEYANTIPI,SICILBEYANSIRA) AS next
                     FROM BVKBEYAN B INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID WHERE BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + @") 
                      ORDER BY SBTBOLGEID, S.KODU,BEYANTIPI,SICILBEYANSIRA
                      ) SELECT prev FROM X where ID=" + SqlVtIslem.SqlKolonEkle(pBeyanId);
                }
            }



            if (pIslemTuru == "KAYITSONRAKI")
            {
                if (pBeyanId == 0)
                {
                    // Mirrors the previous-record search: the code is equal with the sequence at
                    // or above the given one, or the code is higher. Sorting is ascending, so the
                    // lowest match comes first.
                    SQLSORGU = @"  WITH X(ID) AS (
                     SELECT B.ID
                     FROM BVKBEYAN B INNER JOIN (SELECT ID,KODU FROM BVKSICIL ORDER BY KODU DESC )  S ON B.BVKSICILID=S.ID
                     WHERE B.BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + ") ";
                    SQLSORGU += " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"     
                       AND ( ( S.KODU= " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + " AND B.SICILBEYANSIRA >=" + SqlVtIslem.SqlKolonEkle(pSicilBeyanSira) + @") OR 
                          ( S.KODU >  " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")) 
                     ORDER BY B.BEYANTIPI , S.KODU , B.SICILBEYANSIRA 
                     ) SELECT * FROM X WHERE ROWNUM = 1";


                }
                else
                {
                    // Uses the same ordering as the previous-record window. LEAD gives the
                    // following ID, and 0 when the given statement is last.
                    SQLSORGU = @"WITH x  AS 
                      (SELECT  B.ID,S.KODU,BEYANTIPI,SICILBEYANSIRA,
                     LAG(B.ID, 1, 0) OVER (ORDER BY SBTBOLGEID,S.KODU,BEYANTIPI,SICILBEYANSIRA) AS prev,
                     LEAD(B.ID, 1, 0) OVER (ORDER BY SBTBOLGEID,S.KODU,BEYANTIPI,SICILBEYANSIRA) AS next
                     FROM BVKBEYAN B INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID WHERE BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + @") 
                     ORDER BY SBTBOLGEID, S.KODU,BEYANTIPI,SICILBEYANSIRA
                      ) SELECT next FROM X where ID=" + SqlVtIslem.SqlKolonEkle(pBeyanId);
                }
            }



            if (pIslemTuru == "SICILKAYITONCEKI")
            {
                // First finds the highest registry code below pSicilKodu that has a statement of a
                // listed type. This step does not filter by region.
                SQLSORGU = @"SELECT MAX(KODU) AS KODU FROM BVKBEYAN B
                        INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID WHERE B.ID > 0   
                        AND BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + ") AND KODU <" + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                lKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQLSORGU));


                // Then orders that code's statements by region, registry, type and sequence,
                // numbers them with ROWNUM in a second WITH step after the ordering, and returns
                // the ID numbered 1. Example: a single registry with type 1 sequences 1 and 2 and
                // type 2 sequence 1 returns type 1 sequence 1.
                SQLSORGU = @"WITH SORGU AS(SELECT B.ID FROM BVKBEYAN B INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(lKodu) + " AND BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + @")
                    ORDER BY  B.SBTBOLGEID,B.BVKSICILID,B.BEYANTIPI,B.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1  ";

            }
            if (pIslemTuru == "SICILKAYITSONRAKI")
            {
                // Makes the same two-step jump forward: the lowest registry code above pSicilKodu,
                // then the first statement of that code in the same ordering.
                SQLSORGU = @"SELECT MIN(KODU) AS KODU FROM BVKBEYAN B
                        INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID WHERE B.ID > 0   
                        AND B.BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + ") AND S.KODU >" + SqlVtIslem.SqlKolonEkle(pSicilKodu);
                lKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQLSORGU));


                SQLSORGU = @"WITH SORGU AS(SELECT B.ID FROM BVKBEYAN B INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                    WHERE KODU=" + SqlVtIslem.SqlKolonEkle(lKodu) + " AND BEYANTIPI IN(" + ObjeDonustur.KentString(pBeyanTipleri) + @")
                    ORDER BY  B.SBTBOLGEID,B.BVKSICILID,B.BEYANTIPI,B.SICILBEYANSIRA),
                    SIRA AS (SELECT ID,ROWNUM R FROM SORGU)
                    SELECT ID FROM SIRA WHERE R=1 ";

            }

            // Runs whichever query the chosen mode built.
            lKayit = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQLSORGU));
            return lKayit;
        }


        /// <summary>
        /// Validates and saves a statement. On the first failed check it returns a new BvkBeyanCL
        /// carrying only SonucAciklama; otherwise it returns the saved object with KayitEdildimi
        /// true. The checks run in this order: region exists, registry exists, type is positive,
        /// BeyanSekli is 1 or 2 with a matching target, and both dates are valid.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanCL Kayit(BvkBeyanCL pIslem, ServisIstek pIstek)
        {
            SabitTanitimlar.Lib.CLib.SbtBolgeCL CurBolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pIslem.BolgeId);
            if (!CurBolge.KayitVarmi)
            {
                BvkBeyanCL DClass = new BvkBeyanCL();
                DClass.SonucAciklama = "Bölge tanımlı değil(BvkBeyanCI_Kayit)";
                return DClass;
            }

            BvkSicilCI sicil = new BvkSicilCI();
            if (!(sicil.OkuIdVarmi(pIslem.SicilId)))
            {
                BvkBeyanCL DClass = new BvkBeyanCL();
                DClass.SonucAciklama = "Sicil kodu tanımlı değil(BvkBeyanCI_Kayit)";
                return DClass;
            }


            if (!(pIslem.BeyanTipi > 0))
            {
                BvkBeyanCL DClass = new BvkBeyanCL();
                DClass.SonucAciklama = "Beyan tipi tanımlı değil(BvkBeyanCI_Kayit)";
                return DClass;
            }

            if (ObjeDonustur.KentInt(pIslem.BeyanSekli) != 1 && ObjeDonustur.KentInt(pIslem.BeyanSekli) != 2)
            {
                BvkBeyanCL DClass = new BvkBeyanCL();
                DClass.SonucAciklama = "Beyan alma şekli tanımlı değil (1 veya 2 olmalıdır)(BvkBeyanCI_Kayit)";
                return DClass;
            }

            // With BeyanSekli 1 the target must be the independent-unit id; with 2 it must be the
            // registry id. Example: sekli 2 with SicilId 500 and HedefId 500 passes, while HedefId
            // 501 fails.
            if (ObjeDonustur.KentInt(pIslem.BeyanSekli) == 1)
            {
                if (!(pIslem.HedefId == pIslem.BagimsizBolumId))
                {
                    BvkBeyanCL DClass = new BvkBeyanCL();
                    DClass.SonucAciklama = "Beyan alma şekli hedef yapısı ile bağımsız bölüm yapısı uyumsuz(BvkBeyanCI_Kayit)";
                    return DClass;
                }
            }

            if (ObjeDonustur.KentInt(pIslem.BeyanSekli) == 2)
            {
                if (!(pIslem.HedefId == pIslem.SicilId))
                {
                    BvkBeyanCL DClass = new BvkBeyanCL();
                    DClass.SonucAciklama = "Beyan alma şekli hedef yapısı ile sicil yapısı uyumsuz(BvkBeyanCI_Kayit)";
                    return DClass;
                }
            }

            if (!ObjeDonustur.KentIsDate(pIslem.BeyanTarihi))
            {
                BvkBeyanCL DClass = new BvkBeyanCL();
                DClass.SonucAciklama = "Beyan tarihi tanımlı değil(BvkBeyanCI_Kayit)";
                return DClass;
            }

            if (!ObjeDonustur.KentIsDate(pIslem.KabulTarihi))
            {
                BvkBeyanCL DClass = new BvkBeyanCL();
                DClass.SonucAciklama = "Beyan kabul tanımlı değil(BvkBeyanCI_Kayit)";
                return DClass;
            }


            // LogIslemNo keeps its own value; the line only passes it to SetDegisenler.
            pIslem.LogIslemNo = pIslem.LogIslemNo; pIslem.SetDegisenler(pIslem.LogIslemNo);

            string SQLSORGU = "";

            BvkBeyanCL Oncekiler = new BireyKurum.Lib.CLib.BvkBeyanCL();
            bool bVarmi = false;
            // A positive Id loads the stored row, and bVarmi records whether it exists.
            long lKayitId = pIslem.Id;
            if (lKayitId > 0)
            {
                Oncekiler = new BvkBeyanCI().OkuId(lKayitId);
                bVarmi = Oncekiler.KayitVarmi;
            }

            {
            BvkBeyanCL DClass = new BvkBeyanCL();
            // DClass refers to the same object as pIslem, so every change below, including the new
            // Id and sequences, is made on the caller's object too. The instance created on the
            // line above is dropped.
            DClass = pIslem;

            //  KAYIT BILGILERI

            DClass.LogIslemNo = pIslem.LogIslemNo; DClass.SetDegisenler(pIslem.LogIslemNo);
            // Link and last-save audit values come from the request, not from the caller's object.
            DClass.LinkId = pIstek.LinkNo; DClass.SetDegisenler(pIstek.LinkNo);
            DClass.SonKayitKullaniciId = pIstek.KullaniciId; DClass.SetDegisenler(pIstek.KullaniciId);
            DClass.SonKayitTarihi = pIstek.SistemTarih; DClass.SetDegisenler(pIstek.SistemTarih);

            DClass.KayitEdildimi = false;

            // Optional link ids that are zero or negative are passed to SetDegisenlerBosalt by
            // column name.
            if (!(DClass.BagimsizBolumId > 0)) DClass.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            if (!(DClass.PlakaId > 0)) DClass.SetDegisenlerBosalt("GUZERGAHPLAKAID");
            if (!(DClass.DukkanId > 0)) DClass.SetDegisenlerBosalt("HALDUKKANID");
            if (!(DClass.SubeId > 0)) DClass.SetDegisenlerBosalt("BVKSICILSUBEID");

            // The first-record user and date are passed to SetDegisenlerBosalt on every save. They
            // are written only in the insert column list below.
            DClass.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            DClass.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // The insert path runs only for Id 0 with no stored row. A positive Id whose row is
            // missing skips the insert and goes straight to the update.
            if (!bVarmi && lKayitId == 0)
            {
                // A sequence of zero or less is replaced by the next one for the registry and
                // type. Example: with stored sequences up to 4, it becomes 5.
                if (DClass.SicilBeyanSira <= 0 && !(DClass.Id > 0))
                {
                    DClass.SicilBeyanSira = OkuSonSicilBeyanSira(DClass.BolgeId, DClass.SicilId, DClass.BeyanTipi) + 1;
                    DClass.SetDegisenler(DClass.SicilBeyanSira);
                }

                // A sequence already used by the same region, type and registry is replaced by the
                // maximum plus one. Example: the caller sends 2 while 1 to 4 exist, so 5 is used.
                SQLSORGU = "SELECT SICILBEYANSIRA FROM BVKBEYAN WHERE SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(DClass.BolgeId) + "AND BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(DClass.BeyanTipi);
                SQLSORGU = SQLSORGU + " AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(DClass.SicilId) + " AND SICILBEYANSIRA= " + SqlVtIslem.SqlKolonEkle(DClass.SicilBeyanSira);
                DataTable dtkayit = VtIslem.ExecuteReader(SQLSORGU);
                if (dtkayit.Rows.Count != 0)//tabloda sorguya uygun kayıt var ise bu ilk gırılmıs sıradan sonrakı sıra konulur
                {
                    DClass.SicilBeyanSira = OkuSonSicilBeyanSira(DClass.BolgeId, DClass.SicilId, DClass.BeyanTipi) + 1;
                    DClass.SetDegisenler(DClass.SicilBeyanSira);
                }

                BelmeRo.WS.Vt.KentIdReturn KayitPK = new BelmeRo.WS.Vt.KentIdReturn();
                // The row is created here with its key columns and first-record audit columns.
                // EnYuksekAl is the ID mode passed to VtDorlezaIdSEQ. The first column list is the
                // same key that OkuKey and OkuSonBeyanSira search by.
                KayitPK = BelmeRo.WS.Vt.VtIslem.VtDorlezaIdSEQ("BVKBEYAN", new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                    new List<BelmeRo.WS.Vt.KentColumn>
                    {
                            new BelmeRo.WS.Vt.KentColumn(){ColAd="SBTBOLGEID",ColValue=DClass.BolgeId},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="BEYANSEKLI",ColValue=DClass.BeyanSekli},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="HEDEFID",ColValue=DClass.HedefId},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="DETAYKOD",ColValue=DClass.DetayKod},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="BEYANTIPI",ColValue=DClass.BeyanTipi},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="BEYANSIRA",ColValue=DClass.BeyanSira}
                        },
                    new List<BelmeRo.WS.Vt.KentColumn>
                    {
                          new BelmeRo.WS.Vt.KentColumn(){ColAd = "BVKSICILID",ColValue = DClass.SicilId},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="SICILBEYANSIRA",ColValue=DClass.SicilBeyanSira},
                  new BelmeRo.WS.Vt.KentColumn(){ColAd = "ILKKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=pIstek.SistemTarih},
                 new BelmeRo.WS.Vt.KentColumn(){ColAd = "SONKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
               new BelmeRo.WS.Vt.KentColumn(){ColAd="SONKAYITTARIHI",ColValue=pIstek.SistemTarih},
                           new BelmeRo.WS.Vt.KentColumn(){ColAd="LOGISLEMNO",ColValue=pIslem.LogIslemNo}
                    }
                        );

                // The generated key becomes the Id. UiValue from the same call replaces the
                // BeyanSira that was sent, so the caller's BeyanSira does not survive an insert.
                DClass.Id = KayitPK.PkValue;
                DClass.SetDegisenler(KayitPK.PkValue);
                DClass.BeyanSira = ObjeDonustur.KentLong(KayitPK.UiValue);
                DClass.SetDegisenler(DClass.BeyanSira);
            }

            // The update runs on both paths. After an insert it writes the remaining columns onto
            // the new row; for an existing row it is the whole save. Exceptions from it are not
            // caught here, so KayitEdildimi stays false and the error reaches the caller.
            SQLSORGU = DClass.GetUpdate();
            VtIslem.ExecuteNonQuery(SQLSORGU);
            DClass.KayitEdildimi = true;

            return DClass;
            }
        }


        /// <summary>
        /// Deletes the statement with the given Id. For a positive Id the row is read, its
        /// LOGISLEMNO and last-save audit columns are overwritten, and it is deleted, all in one
        /// TransactionScope. Success returns a fresh object with IptalEdildimi true. A failure
        /// returns the object read by OkuId with the error text in SonucAciklama. An Id of 0 or
        /// less returns an empty object.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanCL Iptal(BvkBeyanCL paramBeyan, ServisIstek paramIstek)
        {
            string SQLSORGU = "";
            BvkBeyanCL DClass = new BvkBeyanCL();

            if (ObjeDonustur.KentLong(paramBeyan.Id) > 0)
            {
                DClass = OkuId(paramBeyan.Id);


                // The update and the delete share the scope. Complete is reached only when both
                // succeed, so disposing the scope early leaves the transaction uncommitted.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        SQLSORGU = string.Format(
                            @"UPDATE BVKBEYAN
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramBeyan.Id),
                          SqlVtIslem.SqlKolonEkle(paramBeyan.LogIslemNo),
                          SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                          SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        );

                        VtIslem.ExecuteNonQuery(SQLSORGU);
                    }
                    catch (Oracle.DataAccess.Client.OracleException Ex)
                    {
                        // Only OracleException is caught around the update; any other exception
                        // propagates, and the using block disposes the scope.
                        DClass.SonucAciklama = Ex.Message;
                        ts.Dispose();
                        return DClass;
                    }

                    SQLSORGU = "Delete FROM BVKBEYAN WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramBeyan.Id);
                    try { VtIslem.ExecuteNonQuery(SQLSORGU); }
                    catch (Exception Ex)
                    {
                        DClass.SonucAciklama = Ex.Message;
                        ts.Dispose();
                        return DClass;
                    }
                    // Complete marks the scope to commit when the using block ends.
                    ts.Complete();
                }

                DClass = new BvkBeyanCL();
                DClass.IptalEdildimi = true;
            }
            return DClass;
        }


        /// <summary>
        /// Returns a one-column table named KAYITYAPAN. ADI holds the last save date as DD/MM/YYYY,
        /// a space and that user's name. It falls back to the first save when SONKAYITKULLANICIID
        /// is not positive, and is empty text when neither user id is positive.
        /// </summary>
        public DataTable SonKayitYapan(long pBeyanId)
        {
            string SQLSORGU = "";
            DataTable vDt = new DataTable();

            SQLSORGU = @"SELECT CASE WHEN SONKAYITKULLANICIID>0 THEN TO_CHAR(B.SONKAYITTARIHI,'DD/MM/YYYY')||' '||  (SELECT ADI FROM  SERVISKULLANICI WHERE ID=B.SONKAYITKULLANICIID)  ELSE 
                    CASE WHEN ILKKAYITKULLANICIID>0 THEN  TO_CHAR(B.ILKKAYITTARIHI,'DD/MM/YYYY')||' '|| (SELECT ADI FROM  SERVISKULLANICI WHERE ID=B.ILKKAYITKULLANICIID)  ELSE '' END END ADI
                 FROM BVKBEYAN B
            WHERE B.ID= " + SqlVtIslem.SqlKolonEkle(pBeyanId);
            vDt = VtIslem.ExecuteReader(SQLSORGU);

            vDt.TableName = "KAYITYAPAN";
            return vDt;


        }

        /// <summary>
        /// Returns the table BEYANBORC with one debt row per TIPI for a registry: 1 covers all its
        /// statements, 2 the given statement, 3 type 8 statements and 4 section type 1. Each row
        /// carries BORC, the late charge from FN_GECIKMEHESAP, and TOPLAM, their sum.
        /// </summary>
        public DataTable BeyanSicilBorc(long pBvkBeyanId,long pSicilId)
        {
            string SQLSORGU = "";

            // The late charge is computed as of the server's local date at call time, formatted by
            // KentDateString.
            string sDate = ObjeDonustur.KentDateString(DateTime.Now.Date);

            DataTable dt = new DataTable();

            // Each part is an ungrouped aggregate, so it yields one row even when nothing matches;
            // in that case SUM gives NULL rather than 0.
            SQLSORGU = @"SELECT 1 TIPI, SUM(BORCTOPLAM) BORC, SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + " )) AS GECIKME, SUM(BORCTOPLAM) +SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + " )) AS TOPLAM FROM V_BVKBORC    WHERE BVKBEYANID > 0 AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + "union all ";

            // Without a positive statement id, row 2 is a constant row of zeros from DUAL, so the
            // result still has four rows.
            if (pBvkBeyanId > 0)
            {
                SQLSORGU += @"SELECT 2 TIPI, SUM(BORCTOPLAM) BORC, SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + " )) AS GECIKME ,SUM(BORCTOPLAM) + SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + " )) AS TOPLAM FROM V_BVKBORC    WHERE BVKBEYANID > 0  AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + " AND BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pBvkBeyanId) + "union all ";
            }
            else
            {
                SQLSORGU += @"SELECT 2 TIPI, 0, 0,0 FROM DUAL  union all  ";
            }

            SQLSORGU = SQLSORGU + @"SELECT 3 TIPI, SUM(BORCTOPLAM) BORC, SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + @" )) AS GECIKME ,SUM(BORCTOPLAM) + SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + @" )) AS TOPLAM FROM V_BVKBORC
                    WHERE BVKBEYANID > 0 AND BEYANTIPI=8 AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + "union all ";

            SQLSORGU = SQLSORGU + @"SELECT 4 TIPI, SUM(BORCTOPLAM) BORC, SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + @" )) AS GECIKME ,SUM(BORCTOPLAM) + SUM(FN_GECIKMEHESAP( BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(sDate) + @" )) AS TOPLAM FROM V_BVKBORC
                    WHERE BVKBEYANID > 0
                    AND BOLUMTIPI=1 AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId);


            dt = VtIslem.ExecuteReader(SQLSORGU);
            dt.TableName = "BEYANBORC";
            return dt;
        }
        /// <summary>
        /// Returns a table named BEYAN with the V_BVKBEYAN rows still open (BEYANKAPANMISMI 0) for
        /// one independent unit and section type.
        /// </summary>
        public DataTable BeyanpBolumTipiBagimsizBolumId(long pBolumTipi, long pBagimsizBolumId)
        {
            string SQLSORGU = @"SELECT * FROM V_BVKBEYAN 
                    WHERE BEYANKAPANMISMI= 0 " +
                            " AND NUMBAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolumId) + " AND BOLUMTIPI =" + SqlVtIslem.SqlKolonEkle(pBolumTipi);

            DataTable dt = VtIslem.ExecuteReader(SQLSORGU);
            dt.TableName = "BEYAN";
            return dt;
        }
    }
}
