/*
 * Builds the accounting reports of this service. Each report method checks the request through
 * ServisIstekIslemCI.IstekKontrol, turns the fields of a BvkMuhasebeListesiSorguType into a chain
 * of " AND ..." filter fragments, and picks the SQL text by RaporTipi and, where present,
 * IptalTipi. It then runs that text with VtIslem and returns the rows as a named DataTable inside
 * a fresh BvkMuhasebeListesiSorguType. In the accrual, cancellation, balance, collection and
 * refund reports, RaporTipi 1 groups by budget code, 2 adds tax code and name, and 3 adds registry
 * number and full name. Many queries remap budget codes that begin with 120 or 127 by comparing a
 * due date with a reference date. Comma-separated list criteria pass through SqlListeTemizle
 * before they enter an IN clause, and two balance reports can hand the SQL text back instead of
 * running it.
 */
#region BvkRaporlarMuhasebeSV

#region BvkRaporlarMuhasebeSV Kod
using SabitTanitimlar.WS.CIslem;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using System;
using System.Collections.Generic;
using System.Text;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;
using System.Data;
using System.Linq;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BireyKurum.WS.CRapor;

namespace BireyKurum.WS.BireyKurumServis
{
    /// <summary>
    /// BvkRaporlarMuhasebeSV Sınıfı
    /// </summary>  
    public class BvkRaporlarMuhasebeSV : BireyKurum.Lib.CInterface.IBvkRaporlarMuhasebeSV
    {
        #region SqlListeTemizle

        /// <summary>
        /// Keeps only the items of a comma-separated value that consist of letters or digits,
        /// optionally wrapped in one pair of single quotes, and rejoins them with commas for use
        /// inside an IN(...) list. Example: "'A', B ,C-D,''" splits into four items. "'A'" keeps
        /// its quotes around A, " B " trims to B, "C-D" is dropped because of the hyphen, and "''"
        /// is dropped because nothing remains between its quotes. The result is "'A',B".
        /// </summary>
        private static string SqlListeTemizle(object deger)
        {
            // The value is first converted with ObjeDonustur.KentString, and a null result becomes
            // an empty string. An empty string splits into a single empty item, which the length
            // test then drops, so nothing reaches the output.
            string[] parcalar = (ObjeDonustur.KentString(deger) ?? "").Split(',');
            List<string> temiz = new List<string>();
            foreach (string parca in parcalar)
            {
                // Surrounding spaces are removed before the quote test, so " 'X' " is still
                // recognised as a quoted item and comes out as 'X'.
                string oge = parca.Trim();
                // An item counts as quoted only when it has at least two characters and both
                // starts and ends with a single quote. A lone "'" is therefore treated as
                // unquoted, and it later fails the letter-or-digit test.
                bool tirnakli = oge.Length >= 2 && oge.StartsWith("'") && oge.EndsWith("'");
                if (tirnakli) oge = oge.Substring(1, oge.Length - 2);
                // char.IsLetterOrDigit accepts any Unicode letter or digit, so Turkish letters
                // pass. Spaces inside an item, punctuation, inner quotes, minus signs and decimal
                // points cause the whole item to be skipped rather than altered. Empty items, such
                // as the middle one of "A,,B", are skipped as well.
                if (oge.Length == 0 || !oge.All(char.IsLetterOrDigit)) continue;
                // Quoting is restored exactly as it arrived: numeric items stay bare and quoted
                // items get their quotes back. The helper never adds quotes to an item that came
                // without them, so the caller's list keeps the form the client sent.
                temiz.Add(tirnakli ? "'" + oge + "'" : oge);
            }
            // When every item is rejected the result is an empty string, and the caller's "IN(" +
            // ... + ")" then has nothing between its parentheses.
            return string.Join(",", temiz);
        }
        #endregion

        #region ButceOkuKey

        /// <summary>
        /// Looks up the budget code given in gType.ButceKodu through SbtButceKoduCI.OkuKey and
        /// returns that record in ButceKoduCL of a new result object. No other field of the result
        /// is filled, and the input object is not modified.
        /// </summary>
        public BvkMuhasebeListesiSorguType ButceOkuKey(BvkMuhasebeListesiSorguType gType)
        {
            BvkMuhasebeListesiSorguType rType = new BvkMuhasebeListesiSorguType();

            rType.ButceKoduCL= new SbtButceKoduCI().OkuKey(gType.ButceKodu);

            return rType;
        }//ButceOkuKey
        #endregion
        #region SicilOkuKey

        /// <summary>
        /// Reads the registry record for the number in BslSicilKodu and returns the person's first
        /// name and surname as one string in SicilAdi. This runs after the request check, and
        /// nothing else is set on the returned object.
        /// </summary>
        public BvkMuhasebeListesiSorguType SicilOkuKey(BvkMuhasebeListesiSorguType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            // The lookup key is the lower registry bound field, BslSicilKodu; BtsSicilKodu is not
            // read here.
            BvkSicilCL bvkSicilCL = new BvkSicilCI().OkuKey(gType.BslSicilKodu);
            BvkMuhasebeListesiSorguType rType = new BvkMuhasebeListesiSorguType();

            // Both parts go through ObjeDonustur.KentString and are joined with a single space.
            // That space is always present, so a record with only a first name yields the name
            // followed by a trailing space.
            rType.SicilAdi = ObjeDonustur.KentString(bvkSicilCL.Adi) + " " + ObjeDonustur.KentString(bvkSicilCL.Soyadi);

            return rType;
        }//SicilOkuKey
        #endregion

        #region MuhasebeTahakkukListesi

        /// <summary>
        /// Accrual report that sums amount, KDV and total per budget code and remapped budget code,
        /// split further by tax code (RaporTipi 2) or by registry number and name (RaporTipi 3).
        /// IptalTipi 1 takes only ordinary rows, those whose SBTVERGIKALEMIID is not 90. IptalTipi
        /// 2 takes only rows of tax item 90, traced through the installment detail back to the old
        /// debt. IptalTipi 0 takes both parts, joined with UNION ALL. The result table is
        /// MUHASEBETAHAKKUKLISTESI.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhasebeTahakkukListesi(BvkMuhasebeListesiSorguType kriter)
        {
            // The request check is the first step, and no SQL is built or sent before it returns.
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            // One filter string is appended to every UNION part, and all of its conditions name
            // alias V. Each part must therefore keep V as the alias of V_BVKTAHAKKUK; otherwise
            // the appended text would point at a missing alias.
            string filtre = "";

            // A region id of zero or below adds no region condition, so all regions are included.
            if (kriter.BolgeId > 0)                    filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            // Registry bounds are inclusive and each one is optional. With a lower bound of 100
            // and an upper bound of 200, registries 100 through 200 are kept. A zero lower bound
            // with a positive upper bound produces only the "<=" condition.
            if (kriter.BslSicilKodu > 0)               filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)               filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            // An empty string means no lower budget code bound. The test is != "", so a null field
            // is not equal to "" and still adds the condition.
            if (kriter.BslButceKodu != "")             filtre += " AND V.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")             filtre += " AND V.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            // The accrual-date bounds are added whenever the fields are not null. Unlike
            // MuhasebeTahakkukBakiyeListesi, this method makes no KentIsDate check first.
            if (kriter.BslTahakkukTarihi != null)      filtre += " AND V.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (kriter.BtsTahakkukTarihi != null)      filtre += " AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            // The string "0" skips the section filter. Any other value is treated as a comma list,
            // cleaned by SqlListeTemizle, and placed in IN(...) against V.BOLUMTIPI.
            if (kriter.BolumTipi != "0")               filtre += " AND V.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi)+ ")";

            // The SQL is assembled piece by piece. If RaporTipi is not 1, 2 or 3, nothing is
            // appended and an empty command string goes to the reader.
            StringBuilder sSql = new StringBuilder();

            // RaporTipi 1 carries only budget code, budget name, remapped code and the three
            // amount columns.
            if (kriter.RaporTipi == 1)
            {
                // TABLO holds the per-row data from one or both sources, and the SELECT after the
                // closing parenthesis filters and sums it. If IptalTipi is none of 0, 1 or 2,
                // nothing is placed between the parentheses.
                sSql.Append("WITH TABLO AS (");
                // IptalTipi 0 or 1 includes the ordinary accrual rows.
                if (kriter.IptalTipi == 0 || kriter.IptalTipi==1)
                {
                    // YENIBUTCEKODU replaces the first three characters of the budget code and
                    // keeps the rest from the fourth character on. For a 120 code: a due year
                    // after the report year gives 220; the same year with a due date on or after
                    // the report date gives 120; a due date before the report date gives 121. A
                    // 127 code uses 227, 127 and 121 in the same way. Example: code 12005 due the
                    // year after the report year becomes 22005. Other prefixes are kept unchanged,
                    // and a null due date fails every WHEN, giving null.
                    sSql.Append("   SELECT  BUTCEKODU,BUTCEADI,V.TUTAR,V.KDV,  V.TOPLAM\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,         \r\n                                   CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                                 THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                             WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n                         WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUK V \r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID!=90  ");
                    // Every filter fragment starts with " AND ", so the fragments can follow the
                    // fixed WHERE conditions directly. An empty filter leaves the fixed conditions
                    // alone.
                    sSql.Append(filtre);
                    // UNION ALL is written only when the second part will follow. With IptalTipi 1
                    // the query must end after this part, and a trailing UNION ALL would leave it
                    // incomplete. UNION ALL also keeps duplicate rows, which the outer SUM relies
                    // on.
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }

                // IptalTipi 0 or 2 includes the tax item 90 rows, expanded through
                // BVKTAHAKKUKTECILTAKSITDETAY to the detail of the old debt (alias TE).
                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 2)
                {
                    // Each installment row contributes TTD.TOPLAM as both amount and total, with
                    // KDV 0. Budget code, name and remapping come from the old debt TE, but the
                    // due date compared is still that of the restructured row V. A 120 code
                    // becomes 222 when V's due year is after the report year, and 122 otherwise. A
                    // 127 code uses 227, 127 and 121 as in the first part. The inner joins drop
                    // rows that lack an installment row or an old-debt detail, and the shared
                    // filter tests V's columns, not TE's.
                    sSql.Append("    SELECT  TE.BUTCEKODU,TE.BUTCEADI , TTD.TOPLAM TUTAR, 0 KDV, TTD.TOPLAM TOPLAM\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,      \r\n                                   CASE\r\n                        WHEN SUBSTR(TE.BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '222'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            THEN '122'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n                            END\r\n                    \r\n                         WHEN SUBSTR(TE.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n                            THEN '127'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n                            THEN '121'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                            END \r\n                        ELSE TE.BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUK V \r\n                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON V.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID\r\n                        INNER JOIN V_BVKTAHAKKUKDETAY TE ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TE.BVKTAHAKKUKDETAYID\r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID=90  ");
                    sSql.Append(filtre);
                }
                // Rows with a total of zero or less are discarded before summing. The rest are
                // summed per budget code, remapped code and name, so one original code can appear
                // on several lines, one for each remapped code it falls into.
                sSql.Append(")\r\n                        SELECT YENIBUTCEKODU, BUTCEKODU ,BUTCEADI,  SUM(TUTAR) TUTAR,  SUM(KDV) KDV,\r\n                        SUM(TOPLAM) TOPLAM FROM TABLO  WHERE TOPLAM>0\r\n                        GROUP BY BUTCEKODU,YENIBUTCEKODU,BUTCEADI \r\n                        ORDER BY BUTCEKODU");
            }

            // RaporTipi 2 repeats the RaporTipi 1 query with tax code and name added to every part
            // and to the grouping. Both parts must list their columns in the same order, because
            // UNION ALL matches columns by position, not by name.
            if (kriter.RaporTipi == 2)
            {
                sSql.Append("WITH TABLO AS (");
                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 1)
                {
                    // Same remapping as in RaporTipi 1; VERGIKODU and VERGIADI come from the
                    // accrual row itself.
                    sSql.Append("   SELECT  BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,V.TUTAR,V.KDV,  V.TOPLAM\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,         \r\n                                   CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                                 THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                             WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n                         WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUK V \r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID!=90  ");
                    sSql.Append(filtre);
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }

                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 2)
                {
                    // Here tax code and name come from the old debt TE, not from the installment
                    // row or the restructured row V.
                    sSql.Append("    SELECT  TE.BUTCEKODU,TE.BUTCEADI,TE.VERGIKODU,TE.VERGIADI, TTD.TOPLAM TUTAR, 0 KDV, TTD.TOPLAM TOPLAM\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,      \r\n                                   CASE\r\n                        WHEN SUBSTR(TE.BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '222'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            THEN '122'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n                            END\r\n                    \r\n                         WHEN SUBSTR(TE.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n                            THEN '127'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n                            THEN '121'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                            END \r\n                        ELSE TE.BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUK V \r\n                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON V.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID\r\n                        INNER JOIN V_BVKTAHAKKUKDETAY TE ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TE.BVKTAHAKKUKDETAYID\r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID=90  ");
                    sSql.Append(filtre);
                }
                // Adding tax code and name to the grouping splits each budget line further.
                // Ordering is still by original budget code only, so this query does not fix the
                // order of lines within one code.
                sSql.Append(")\r\n                        SELECT YENIBUTCEKODU, BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,  SUM(TUTAR) TUTAR,  SUM(KDV) KDV,\r\n                        SUM(TOPLAM) TOPLAM FROM TABLO  WHERE TOPLAM>0\r\n                        GROUP BY BUTCEKODU,YENIBUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI \r\n                        ORDER BY BUTCEKODU");
            }

            // RaporTipi 3 adds the registry number and a full name built in SQL as first name, a
            // space, and surname.
            if (kriter.RaporTipi == 3)
            {
                sSql.Append("WITH TABLO AS (");
                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 1)
                {
                    // ADSOYAD is assembled in the query, so grouping and output use the joined
                    // form rather than separate name columns.
                    sSql.Append("   SELECT  BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,SICILADI|| ' ' || SICILSOYADI ADSOYAD,V.TUTAR,V.KDV,  V.TOPLAM\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,         \r\n                                   CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                                 THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                             WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n                         WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUK V \r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID!=90  ");
                    sSql.Append(filtre);
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }

                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 2)
                {
                    // For installment rows, the registry number and name come from the old debt TE
                    // as well.
                    sSql.Append("    SELECT  TE.BUTCEKODU,TE.BUTCEADI,TE.VERGIKODU,TE.VERGIADI,TE.SICILKODU,TE.SICILADI|| ' ' || TE.SICILSOYADI ADSOYAD, TTD.TOPLAM TUTAR, 0 KDV, TTD.TOPLAM TOPLAM\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,      \r\n                                   CASE\r\n                        WHEN SUBSTR(TE.BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '222'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            THEN '122'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n                            END\r\n                    \r\n                         WHEN SUBSTR(TE.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n                            THEN '127'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n                            THEN '121'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                            END \r\n                        ELSE TE.BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUK V \r\n                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON V.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID\r\n                        INNER JOIN V_BVKTAHAKKUKDETAY TE ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TE.BVKTAHAKKUKDETAYID\r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID=90  ");
                    sSql.Append(filtre);
                }
                // The grouping includes registry number and name, which gives one line per person
                // within each budget, remapped and tax code.
                sSql.Append(")\r\n                        SELECT YENIBUTCEKODU, BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD,  SUM(TUTAR) TUTAR,  SUM(KDV) KDV,\r\n                        SUM(TOPLAM) TOPLAM FROM TABLO  WHERE TOPLAM>0\r\n                        GROUP BY BUTCEKODU,YENIBUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD \r\n                        ORDER BY BUTCEKODU");
            }
            // ExecuteReaderAsync is waited on synchronously through .Result, which blocks the
            // calling thread until the query finishes. Any exception from the query surfaces
            // wrapped in an AggregateException.
            DataTable dt = VtIslem.ExecuteReaderAsync(sSql.ToString()).Result;
            // The table name is how the caller finds this result inside rt.Data.
            dt.TableName = "MUHASEBETAHAKKUKLISTESI";
            rt.Data.Tables.Add(dt);

            return rt;
        }
        #endregion

        #region MuhasebeKdvTahsilatListesi

        /// <summary>
        /// KDV collection report over receipt details. Only details with positive KDV and an
        /// accrual detail id above zero are summed, per KDV budget code and payment date (RaporTipi
        /// 1), or additionally per budget code of the tax item (RaporTipi 2). The result table is
        /// KDVTAHSILATLISTESI.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhasebeKdvTahsilatListesi(BvkMuhasebeListesiSorguType kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            // Each report builds a fresh result object, and the criteria fields are not copied
            // into it.
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            string filtre = "";
            // sSql stays empty when RaporTipi is neither 1 nor 2, and that empty text is still
            // passed to the reader.
            string sSql = "";

            // Filters in this method use MD for the receipt detail and VK for the tax item. VK is
            // left-joined, so any condition on VK also removes receipt rows that have no tax item,
            // because a comparison with null is never true.
            if (kriter.BolgeId > 0)                    filtre += " AND MD.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            // BslButceKodu and BtsButceKodu bound the KDV budget code here, not the ordinary
            // budget code. The tax item's own code is bounded by the separate
            // BslVergiKalemiButceKodu and BtsVergiKalemiButceKodu fields.
            if (kriter.BslButceKodu != "")             filtre += " AND VK.SBTBUTCEKDVKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")             filtre += " AND VK.SBTBUTCEKDVKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            if (kriter.BslVergiKalemiButceKodu != "")  filtre += " AND VK.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemiButceKodu);
            if (kriter.BtsVergiKalemiButceKodu != "")  filtre += " AND VK.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemiButceKodu);
            // Collection dates bound MD.ODEMETARIHI, inclusive at both ends.
            if (kriter.BslTahsilatTarihi != null)      filtre += " AND MD.ODEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            if (kriter.BtsTahsilatTarihi != null)      filtre += " AND MD.ODEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            // Section types restrict MD.BOLUMTIPI through the cleaned IN list.
            if (kriter.BolumTipi != "0")               filtre += " AND MD.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";

            // RaporTipi selects one of two fixed queries, and both use the same filter.
            switch (kriter.RaporTipi)
            {
                case 1:
                    #region KDV Oranına Göre Tahsilat Raporu
                    // Produces one line per KDV budget code, name and payment date, so a period of
                    // collections for one code yields one line for each distinct payment date.
                    // Because VK is left-joined, rows without a tax item would group under null
                    // codes unless a VK filter removes them.
                    sSql = "SELECT NVL(VK.SBTBUTCEKDVKODU,'') AS SBTBUTCEKDVKODU, NVL(VK.SBTBUTCEKDVKODUADI,'') AS SBTBUTCEKDVKODUADI, \r\n" +
                        "                        MD.ODEMETARIHI TAHSILATTARIHI, SUM(MD.TUTAR ) AS TUTAR, SUM(MD.KDV) AS KDV, SUM(MD.TOPLAM ) AS TOPLAM\r\n\r\n" +
                        "                        FROM V_BVKTAHSILATMAKBUZDETAY MD\r\n" +
                        "                        LEFT JOIN V_SBTVERGIKALEMI VK ON MD.SBTVERGIKALEMIID = VK.SBTVERGIKALEMIID\r\n\r\n" +
                        "                        WHERE MD.BVKTAHAKKUKDETAYID > 0\r\n" +
                        "                        AND MD.KDV > 0  " + filtre + "\r\n" +
                        "                           \r\n                    GROUP BY VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, MD.ODEMETARIHI\r\n\r\n" +
                        "                    ORDER BY VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, MD.ODEMETARIHI";
                    #endregion
                    break;
                case 2:
                    #region KDV Oranına Göre ve Bütçe Kodları Detaylı Tahsilat Raporu
                    // Puts the tax item's budget code and name first in the grouping and ordering,
                    // so each KDV code is split by tax item code.
                    sSql = "SELECT VK.BUTCEKODU, VK.SBTBUTCEKODUADI, NVL(VK.SBTBUTCEKDVKODU,'') AS SBTBUTCEKDVKODU, NVL(VK.SBTBUTCEKDVKODUADI,'') AS SBTBUTCEKDVKODUADI, \r\n" +
                        "                        MD.ODEMETARIHI TAHSILATTARIHI, SUM(MD.TUTAR ) AS TUTAR, SUM(MD.KDV) AS KDV, SUM(MD.TOPLAM ) AS TOPLAM\r\n\r\n" +
                        "                        FROM V_BVKTAHSILATMAKBUZDETAY MD\r\n" +
                        "                        LEFT JOIN V_SBTVERGIKALEMI VK ON MD.SBTVERGIKALEMIID = VK.SBTVERGIKALEMIID\r\n\r\n" +
                        "                        WHERE MD.BVKTAHAKKUKDETAYID > 0\r\n" +
                        "                        AND MD.KDV > 0   " + filtre + "\r\n" +
                        "                           \r\n                    GROUP BY VK.BUTCEKODU, VK.SBTBUTCEKODUADI, VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, MD.ODEMETARIHI\r\n\r\n" +
                        "                    ORDER BY VK.BUTCEKODU, VK.SBTBUTCEKODUADI, VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, MD.ODEMETARIHI";
                    #endregion
                    break;
            }

            // Blocks on the asynchronous reader as the other reports do.
            DataTable dt = VtIslem.ExecuteReaderAsync(sSql).Result;
            dt.TableName = "KDVTAHSILATLISTESI";
            rt.Data.Tables.Add(dt);

            return rt;
        }
        #endregion

        #region MuhasebeTahakkukIptalListesi

        /// <summary>
        /// Cancellation report, covering only approved cancellations (ONAYDURUMU=1). Three kinds
        /// are separated by the installment columns. Kind 1 has neither column set, kind 2 has
        /// BVKTAHAKKUKTECILBASLIKID set and the TCLTKS id null, and kind 3 has the TCLTKS id set
        /// whatever the header id is.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhasebeTahakkukIptalListesi(BvkMuhasebeListesiSorguType kriter)
        {
            // Request check first, as in the other reports.
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            string filtre = "";
            // The cancellation-date bounds are applied to the approval date I.ONAYTARIHI.
            if (kriter.BslIptalTarihi != null)       filtre += " AND I.ONAYTARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslIptalTarihi);
            if (kriter.BtsIptalTarihi != null)       filtre += " AND I.ONAYTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsIptalTarihi);
            // Registry and region conditions test V, the left-joined accrual detail. A
            // cancellation row without a matching detail has null there, so it is excluded
            // whenever one of these filters is set.
            if (kriter.BslSicilKodu > 0)             filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)             filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            // Budget code bounds test the cancellation row's own code, I.BUTCEKODU.
            if (kriter.BslButceKodu != "")           filtre += " AND I.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")           filtre += " AND I.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            // Section types are tested on I.BOLUMTIPI.
            if (kriter.BolumTipi != "0")             filtre += " AND I.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";
            // Accrual-date bounds test I.TAHAKKUKTARIHI, the accrual date carried on the
            // cancellation row.
            if (kriter.BslTahakkukTarihi!= null)     filtre += " AND I.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (kriter.BtsTahakkukTarihi != null)    filtre += " AND I.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (kriter.BolgeId > 0)                  filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            StringBuilder sSql = new StringBuilder();

            // RaporTipi 1 groups by budget code, name and remapped code.
            if (kriter.RaporTipi == 1)
            {
                sSql.Append("WITH TABLO AS (");
                // IptalTipi 0 or 1 includes kind 1 cancellations, those with neither installment
                // column set.
                if (kriter.IptalTipi == 0 || kriter.IptalTipi==1)
                {
                    // Remaps I's budget code against V's due date and the report date, using the
                    // same 220/120/121 and 227/127/121 pattern as the accrual report. Here the
                    // report date text is wrapped in TO_DATE with a DD/MM/YYYY mask, so the text
                    // SqlKolonEkle produces for RaporTarihi has to parse with that mask. Amounts
                    // are the cancellation's own IPTALTUTAR, IPTALKDV and IPTALTOPLAM.
                    sSql.Append("SELECT I.BUTCEKODU,  I.BUTCEADI, \r\n\r\n" +
                        "                       CASE  WHEN SUBSTR(I.BUTCEKODU,1,3)='120' THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '220'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n" +
                        "                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                                 THEN '120'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3)\r\n\r\n" +
                        "                             WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '121'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                         WHEN SUBSTR(I.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '227'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '127'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '121'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                            END\r\n                        ELSE I.BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU,\r\n" +
                        "                              I.IPTALTUTAR, I.IPTALKDV, I.IPTALTOPLAM, I.TAHAKKUKTARIHI,I.BVKBEYANID\r\n\r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n" +
                        "                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NULL AND \r\n                            I.BVKTAHAKKUKTECILBASLIKID IS NULL  ");
                    sSql.Append(filtre);

                    // UNION ALL follows only when IptalTipi is 0, because only then are the kind 2
                    // and kind 3 parts appended after this one.
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }

                // IptalTipi 0 or 2 includes kind 2 cancellations.
                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 2)
                {
                    // Identical to kind 1 except for the test on BVKTAHAKKUKTECILBASLIKID, so
                    // budget code remapping and amounts behave the same way.
                    sSql.Append("SELECT I.BUTCEKODU,  I.BUTCEADI, \r\n\r\n" +
                        "                       CASE  WHEN SUBSTR(I.BUTCEKODU,1,3)='120' THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '220'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n" +
                        "                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                                 THEN '120'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3)\r\n\r\n" +
                        "                             WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '121'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                         WHEN SUBSTR(I.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '227'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '127'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '121'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                            END\r\n                        ELSE I.BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU,\r\n" +
                        "                              I.IPTALTUTAR, I.IPTALKDV, I.IPTALTOPLAM, I.TAHAKKUKTARIHI,I.BVKBEYANID\r\n\r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n" +
                        "                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NULL AND \r\n                            I.BVKTAHAKKUKTECILBASLIKID IS NOT NULL  ");
                    sSql.Append(filtre);
                    // With IptalTipi 0, kind 3 still follows, so the separator is needed here too.
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }

                // IptalTipi 0 or 3 includes kind 3 cancellations.
                if(kriter.IptalTipi == 0 || kriter.IptalTipi == 3)
                {
                    // Kind 3 rows are left-joined to the installment details of the same accrual
                    // detail. When TTD.TOPLAM is null or not positive, the cancellation's own
                    // amounts are used. Otherwise TTD.TOPLAM becomes amount and total, and KDV is
                    // 0. Example: TTD.TOPLAM 150 with IPTALKDV 18 gives 150, 0, 150. A
                    // cancellation whose detail has several installment rows yields one TABLO row
                    // for each of them.
                    sSql.Append("  SELECT I.BUTCEKODU,  I.BUTCEADI, \r\n                          CASE  WHEN SUBSTR(I.BUTCEKODU,1,3)='120' THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '220'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n" +
                        "                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                                 THEN '120'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3)\r\n\r\n                             WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '121'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                         WHEN SUBSTR(I.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '227'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '127'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN V.VADETARIHI <TO_DATE(" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + ", 'DD/MM/YYYY')\r\n" +
                        "                            THEN '121'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                            END\r\n                        ELSE I.BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU,\r\n\r\n" +
                        "                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALTUTAR ELSE TTD.TOPLAM END IPTALTUTAR,\r\n                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALKDV ELSE 0 END IPTALKDV, \r\n" +
                        "                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALTOPLAM ELSE TTD.TOPLAM END IPTALTOPLAM, I.TAHAKKUKTARIHI,I.BVKBEYANID \r\n                        \r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n" +
                        "                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            LEFT JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON TTD.BVKTAHAKKUKDETAYID=I.BVKTAHAKKUKDETAYID\r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NOT NULL  ");
                    sSql.Append(filtre);
                }
                

                // The outer query treats null amounts as zero and keeps only rows with BVKBEYANID
                // above zero, which also drops rows where that id is null. In this report type the
                // id comes from I. Unlike the accrual report, rows are not filtered by a positive
                // total here.
                sSql.Append(")\r\n                        SELECT BUTCEKODU,BUTCEADI,SUM(NVL(IPTALTUTAR,0)) TUTAR,SUM(NVL(IPTALKDV,0)) KDV,SUM(NVL(IPTALTOPLAM,0)) TOPLAM,YENIBUTCEKODU\r\n" +
                    "                        FROM TABLO\r\n                        WHERE BVKBEYANID > 0 ");
                // Grouped by budget code, name and remapped code, and ordered by budget code only.
                sSql.Append(" GROUP BY BUTCEKODU, BUTCEADI, YENIBUTCEKODU\r\n                         ORDER BY BUTCEKODU");
            }
            // RaporTipi 2 does not remap against the report date. Kinds 1 and 2 keep the original
            // code as YENIBUTCEKODU and mark the budget name instead, while kind 3 remaps by
            // comparing due year with approval year.
            if (kriter.RaporTipi == 2)
            {
                sSql.Append("WITH TABLO AS(");
                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 1)
                {
                    // For kind 1, the budget name gets ' (120-600)' when the accrual year equals
                    // the approval year, and ' (121-630)' when it is earlier. A later accrual year
                    // or a null date leaves the name unchanged. The suffix is part of the grouping
                    // key, so one code can appear on up to three lines. BVKBEYANID comes from V
                    // here, so a row without a matching detail is dropped by the outer test.
                    sSql.Append("SELECT I.BUTCEKODU, \r\n" +
                        "                                CASE \r\n" +
                        "                                    WHEN TO_CHAR(I.TAHAKKUKTARIHI,'YYYY') = TO_CHAR(I.ONAYTARIHI,'YYYY') \r\n" +
                        "                                    THEN I.BUTCEADI || ' (120-600)'\r\n" +
                        "                                    WHEN TO_CHAR(I.TAHAKKUKTARIHI,'YYYY') < TO_CHAR(I.ONAYTARIHI,'YYYY') \r\n" +
                        "                                    THEN I.BUTCEADI || ' (121-630)'\r\n" +
                        "                                    ELSE I.BUTCEADI\r\n" +
                        "                                    END BUTCEADI, \r\n" +
                        "                                V.VERGIKODU,V.VERGIADI, I.IPTALTUTAR, I.IPTALKDV, I.IPTALTOPLAM, I.TAHAKKUKTARIHI, V.BVKBEYANID ,I.BUTCEKODU YENIBUTCEKODU\r\n\r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n" +
                        "                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NULL AND I.BVKTAHAKKUKTECILBASLIKID IS NULL ");
                    sSql.Append(filtre);
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }

                if(kriter.IptalTipi==0 || kriter.IptalTipi == 2)
                {
                    sSql.Append("SELECT I.BUTCEKODU, I.BUTCEADI||' (YAPILANDIRMA İÇİN İPTAL)(120-121==>122-222)' AS BUTCEADI,V.VERGIKODU,V.VERGIADI, \r\n" +
                        "                            I.IPTALTUTAR, I.IPTALKDV, I.IPTALTOPLAM, I.TAHAKKUKTARIHI,I.BVKBEYANID ,I.BUTCEKODU YENIBUTCEKODU\r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NULL AND I.BVKTAHAKKUKTECILBASLIKID IS NOT NULL ");
                    sSql.Append(filtre);
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }
               

                if(kriter.IptalTipi == 0 || kriter.IptalTipi == 3)
                {
                    // Kind 3 rows report the old debt's budget code and name when
                    // FN_THKDETAYBUTCEKODU and FN_THKDETAYBUTCEADI return a value for the old-debt
                    // id; otherwise they fall back to the cancellation's own values. Only the
                    // old-debt name gets the suffix. Tax code and name come from scalar subqueries
                    // and are null without an installment row. A code starting with 120 becomes
                    // 222 when V's due year is after the approval year, and 122 otherwise. Other
                    // prefixes are kept, and amounts follow the TTD.TOPLAM rule.
                    sSql.Append("SELECT \r\n" +
                        "                            CASE WHEN FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) IS NULL THEN I.BUTCEKODU ELSE FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) END  BUTCEKODU,\r\n" +
                        "                            CASE WHEN FN_THKDETAYBUTCEADI(TTD.BVKTAHAKKUKDETAYESKIBORCID) IS NULL THEN I.BUTCEADI ELSE FN_THKDETAYBUTCEADI(TTD.BVKTAHAKKUKDETAYESKIBORCID)||' (İPTAL EDİLEN YAPILANDIRMA)(122-222==>120-121)' END BUTCEADI,\r\n" +
                        "                            (SELECT VERGIKODU FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID = TTD.BVKTAHAKKUKDETAYESKIBORCID) AS VERGIKODU,\r\n" +
                        "                            (SELECT VERGIADI FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID = TTD.BVKTAHAKKUKDETAYESKIBORCID) AS VERGIADI,\r\n" +
                        "                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALTUTAR ELSE TTD.TOPLAM END IPTALTUTAR,\r\n                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALKDV ELSE 0 END IPTALKDV, \r\n" +
                        "                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALTOPLAM ELSE TTD.TOPLAM END IPTALTOPLAM, I.TAHAKKUKTARIHI,I.BVKBEYANID ,\r\n" +
                        "                            CASE --3\r\n" +
                        "                                WHEN FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) IS NULL\r\n                                    THEN \r\n" +
                        "                                        CASE --2\r\n" +
                        "                                            WHEN SUBSTR(I.BUTCEKODU,1,3)='120'\r\n                                            THEN\r\n" +
                        "                                                CASE --1\r\n                                                    WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(I.ONAYTARIHI,'YYYY')\r\n" +
                        "                                                    THEN '222'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n\r\n" +
                        "                                                    ELSE '122'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                                                END --1\r\n" +
                        "                                            ELSE I.BUTCEKODU\r\n" +
                        "                                        END --2\r\n" +
                        "                                ELSE\r\n" +
                        "                                    CASE --2\r\n" +
                        "                                        WHEN SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),1,3)='120'\r\n" +
                        "                                        THEN\r\n                                            CASE --1\r\n                                                WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(I.ONAYTARIHI,'YYYY')\r\n" +
                        "                                                THEN '222'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n\r\n" +
                        "                                                ELSE '122'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n                                            END  --1\r\n" +
                        "                                        ELSE FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID)\r\n                                    END --2\r\n" +
                        "                            END YENIBUTCEKODU --3\r\n\r\n                            FROM V_BVKTAHAKKUKIPTAL I\r\n                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            LEFT JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON TTD.BVKTAHAKKUKDETAYID=I.BVKTAHAKKUKDETAYID\r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NOT NULL ");
                    sSql.Append(filtre);
                }
                
                // Same outer filter and NVL handling as RaporTipi 1, with tax code and name added.
                sSql.Append(")\r\n" +
                    "                        SELECT BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,SUM(NVL(IPTALTUTAR,0)) TUTAR,SUM(NVL(IPTALKDV,0)) KDV,SUM(NVL(IPTALTOPLAM,0)) TOPLAM,YENIBUTCEKODU\r\n" +
                    "                        FROM TABLO\r\n                        WHERE BVKBEYANID > 0 ");
                // Ordered by budget code, then tax code.
                sSql.Append(" GROUP BY BUTCEKODU, BUTCEADI,VERGIKODU,VERGIADI,YENIBUTCEKODU\r\n                           ORDER BY BUTCEKODU,VERGIKODU");
            }

            // RaporTipi 3 is RaporTipi 2 with the registry number and full name of V added to
            // every part and to the grouping.
            if (kriter.RaporTipi == 3)
            {
                sSql.Append("WITH TABLO AS(");
                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 1)
                {
                    // Registry and name come from the left-joined V, so they are null when no
                    // detail matches. Such rows are also removed by the outer BVKBEYANID test,
                    // because in this part that id comes from V.
                    sSql.Append("SELECT I.BUTCEKODU, \r\n" +
                        "                                CASE \r\n                                    WHEN TO_CHAR(I.TAHAKKUKTARIHI,'YYYY') = TO_CHAR(I.ONAYTARIHI,'YYYY') \r\n" +
                        "                                    THEN I.BUTCEADI || ' (120-600)'\r\n" +
                        "                                    WHEN TO_CHAR(I.TAHAKKUKTARIHI,'YYYY') < TO_CHAR(I.ONAYTARIHI,'YYYY') \r\n" +
                        "                                    THEN I.BUTCEADI || ' (121-630)'\r\n" +
                        "                                    ELSE I.BUTCEADI\r\n" +
                        "                                    END BUTCEADI, \r\n" +
                        "                                V.VERGIKODU,V.VERGIADI, I.IPTALTUTAR, I.IPTALKDV, I.IPTALTOPLAM, I.TAHAKKUKTARIHI, V.BVKBEYANID ,I.BUTCEKODU YENIBUTCEKODU,\r\n" +
                        "                                V.SICILKODU, V.SICILADI || ' ' || V.SICILSOYADI ADSOYAD\r\n\r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n" +
                        "                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NULL AND I.BVKTAHAKKUKTECILBASLIKID IS NULL ");
                    sSql.Append(filtre);
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }

                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 2)
                {
                    sSql.Append("SELECT I.BUTCEKODU, I.BUTCEADI||' (YAPILANDIRMA İÇİN İPTAL)(120-121==>122-222)' AS BUTCEADI,V.VERGIKODU,V.VERGIADI, \r\n" +
                        "                            I.IPTALTUTAR, I.IPTALKDV, I.IPTALTOPLAM, I.TAHAKKUKTARIHI,I.BVKBEYANID ,I.BUTCEKODU YENIBUTCEKODU,\r\n" +
                        "                            V.SICILKODU, V.SICILADI || ' ' || V.SICILSOYADI ADSOYAD\r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n" +
                        "                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NULL AND I.BVKTAHAKKUKTECILBASLIKID IS NOT NULL ");
                    sSql.Append(filtre);
                    if (kriter.IptalTipi == 0) sSql.Append(" \r\n                            UNION ALL \r\n                            ");
                }


                if (kriter.IptalTipi == 0 || kriter.IptalTipi == 3)
                {
                    // Same kind 3 logic as in RaporTipi 2, with V's registry number and name
                    // appended after YENIBUTCEKODU. This keeps the column order identical to the
                    // other two parts, which UNION ALL requires.
                    sSql.Append("SELECT \r\n" +
                        "                            CASE WHEN FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) IS NULL THEN I.BUTCEKODU ELSE FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) END  BUTCEKODU,\r\n" +
                        "                            CASE WHEN FN_THKDETAYBUTCEADI(TTD.BVKTAHAKKUKDETAYESKIBORCID) IS NULL THEN I.BUTCEADI ELSE FN_THKDETAYBUTCEADI(TTD.BVKTAHAKKUKDETAYESKIBORCID)||' (İPTAL EDİLEN YAPILANDIRMA)(122-222==>120-121)' END BUTCEADI,\r\n" +
                        "                            (SELECT VERGIKODU FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID = TTD.BVKTAHAKKUKDETAYESKIBORCID) AS VERGIKODU,\r\n" +
                        "                            (SELECT VERGIADI FROM V_BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKDETAYID = TTD.BVKTAHAKKUKDETAYESKIBORCID) AS VERGIADI,\r\n" +
                        "                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALTUTAR ELSE TTD.TOPLAM END IPTALTUTAR,\r\n                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALKDV ELSE 0 END IPTALKDV, \r\n" +
                        "                            CASE WHEN NVL(TTD.TOPLAM,0)<=0 THEN I.IPTALTOPLAM ELSE TTD.TOPLAM END IPTALTOPLAM, I.TAHAKKUKTARIHI,I.BVKBEYANID ,\r\n" +
                        "                            CASE --3\r\n" +
                        "                                WHEN FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) IS NULL\r\n                                    THEN \r\n" +
                        "                                        CASE --2\r\n" +
                        "                                            WHEN SUBSTR(I.BUTCEKODU,1,3)='120'\r\n                                            THEN\r\n" +
                        "                                                CASE --1\r\n                                                    WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(I.ONAYTARIHI,'YYYY')\r\n" +
                        "                                                    THEN '222'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n\r\n" +
                        "                                                    ELSE '122'|| SUBSTR(I.BUTCEKODU,4,LENGTH(I.BUTCEKODU)-3) \r\n                                                END --1\r\n" +
                        "                                            ELSE I.BUTCEKODU\r\n" +
                        "                                        END --2\r\n" +
                        "                                ELSE\r\n" +
                        "                                    CASE --2\r\n" +
                        "                                        WHEN SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),1,3)='120'\r\n" +
                        "                                        THEN\r\n                                            CASE --1\r\n                                                WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(I.ONAYTARIHI,'YYYY')\r\n" +
                        "                                                THEN '222'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n\r\n" +
                        "                                                ELSE '122'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n                                            END  --1\r\n" +
                        "                                        ELSE FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID)\r\n                                    END --2\r\n" +
                        "                            END YENIBUTCEKODU, --3\r\n" +
                        "                            V.SICILKODU, V.SICILADI || ' ' || V.SICILSOYADI ADSOYAD\r\n\r\n" +
                        "                            FROM V_BVKTAHAKKUKIPTAL I\r\n" +
                        "                            LEFT JOIN V_BVKTAHAKKUKDETAY V ON I.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID \r\n" +
                        "                            LEFT JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON TTD.BVKTAHAKKUKDETAYID=I.BVKTAHAKKUKDETAYID\r\n" +
                        "                            WHERE ONAYDURUMU=1 AND I.BVKTAHAKKUKTECILBASLIKTCLTKSID IS NOT NULL ");
                    sSql.Append(filtre);
                }

                // Same outer NVL sums and BVKBEYANID test, now carrying registry number and full
                // name.
                sSql.Append(")\r\n" +
                    "                        SELECT BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD,\r\n" +
                    "                        SUM(NVL(IPTALTUTAR,0)) TUTAR,SUM(NVL(IPTALKDV,0)) KDV,SUM(NVL(IPTALTOPLAM,0)) TOPLAM,YENIBUTCEKODU\r\n" +
                    "                        FROM TABLO\r\n                        WHERE BVKBEYANID > 0 ");
                // Only RaporTipi 3 adds these bounds to the outer query. They apply to TABLO's
                // TAHAKKUKTARIHI, which is I.TAHAKKUKTARIHI in every part, the same column the
                // shared filter already bounds.
                if (kriter.BslTahakkukTarihi != null)    sSql.Append(" AND TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi));
                if (kriter.BtsTahakkukTarihi != null)    sSql.Append(" AND TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi));
                // Ordered by budget code, tax code and registry number.
                sSql.Append(" GROUP BY BUTCEKODU, BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD,YENIBUTCEKODU\r\n                           ORDER BY BUTCEKODU,VERGIKODU,SICILKODU");
            }
            // Runs synchronously and stores the rows as MUHASEBEIPTALLISTESI.
            DataTable dt = VtIslem.ExecuteReaderAsync(sSql.ToString()).Result;
            dt.TableName = "MUHASEBEIPTALLISTESI";
            rt.Data.Tables.Add(dt);

            return rt;
        }
        #endregion
        #region MuhasebeTahakkukBakiyeListesi

        /// <summary>
        /// Open-balance report as of RaporTarihi. For each accrual detail, the balance is its total
        /// minus the cancellations and collections recorded from a fixed early start date up to the
        /// report date. Only positive balances are summed, per remapped budget code. When Clientmi
        /// is 1 the method returns the SQL text instead of the data.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhasebeTahakkukBakiyeListesi(BvkMuhasebeListesiSorguType kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            string filtre = "";
            if (kriter.BolgeId > 0)                   filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.BslSicilKodu > 0)              filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)              filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslButceKodu != "")            filtre += " AND V.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")            filtre += " AND V.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            // The accrual-date cutoff is added only when KentIsDate accepts RaporTarihi, so only
            // accruals up to the report date count. The report date is still written into the SQL
            // text below without that check.
            if (ObjeDonustur.KentIsDate(kriter.RaporTarihi))
                                                      filtre += " AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi);
            // Section types restrict V.BOLUMTIPI as in the other reports.
            if (kriter.BolumTipi != "0")              filtre += " AND V.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";
            // Each RaporTipi branch replaces this builder with a new one; if no branch matches, it
            // stays empty.
            StringBuilder sSql = new StringBuilder();

            if (kriter.RaporTipi == 1)
            {
                // BAKIYE is TOPLAM minus the sum of FN_BVKTAHAKKUKIPTALTOPLAMIEX and
                // FN_BVKTAHSILATTOPLAMIEX, taken from the fixed start up to RaporTarihi. The
                // KentDateString text of that date sits directly between single quotes. Example:
                // total 1000, cancelled 100 and collected 300 give 600. Ordinary rows are remapped
                // with the 220/120/121 and 227/127/121 pattern. Tax item 90 rows report TTD.TOPLAM
                // under the old debt's code, with 222/122 for 120 codes, and only while the
                // restructured row's own balance is still positive.
                sSql = new StringBuilder("WITH TABLO  AS(\r\n" +
                        "                        SELECT  BUTCEKODU,BUTCEADI, V.TOPLAM-(\r\n" +
                        "                        FN_BVKTAHAKKUKIPTALTOPLAMIEX(BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0) +\r\n" +
                        "                        FN_BVKTAHSILATTOPLAMIEX(BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0)) BAKIYE\r\n" +
                        "                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,         \r\n" +
                        "                                   CASE\r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n" +
                        "                        THEN\r\n" +
                        "                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                                                       \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                                 THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n" +
                        "                             WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n" +
                        "                            END\r\n                    \r\n" +
                        "                         WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n" +
                        "                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUKDETAY V \r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID!=90   " + filtre +
                        "\r\n                        UNION ALL\r\n                        SELECT  TE.BUTCEKODU,TE.BUTCEADI ||' (YAPILANDIRMA)' BUTCEADI,  TTD.TOPLAM BAKIYE\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,      \r\n" +
                        "                                   CASE\r\n                        WHEN SUBSTR(TE.BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '222'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            THEN '122'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n" +
                        "                            END\r\n                    \r\n" +
                        "                         WHEN SUBSTR(TE.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n" +
                        "                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n" +
                        "                            THEN '227'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                            THEN '127'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                            END \r\n" +
                        "                        ELSE TE.BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUKDETAY V \r\n" +
                        "                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON V.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID\r\n" +
                        "                        INNER JOIN V_BVKTAHAKKUKDETAY TE ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TE.BVKTAHAKKUKDETAYID\r\n" +
                        "                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID=90   \r\n" +
                        "                        AND V.TOPLAM-(FN_BVKTAHAKKUKIPTALTOPLAMIEX(V.BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0) +\r\n" +
                        "                        FN_BVKTAHSILATTOPLAMIEX(V.BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0))>0" + filtre);
                // The outer query keeps positive balances and returns YENIBUTCEKODU under the name
                // BUTCEKODU, so the original code is not in the output. Two original codes that
                // map to the same remapped code and name merge into one line. Restructured rows
                // stay separate through the ' (YAPILANDIRMA)' suffix on their name.
                sSql.Append("\r\n                     )\r\n                        SELECT YENIBUTCEKODU BUTCEKODU ,BUTCEADI,SUM(BAKIYE) BAKIYE FROM TABLO  WHERE BAKIYE>0\r\n" +
                        "                        GROUP BY YENIBUTCEKODU,BUTCEADI \r\n                        ORDER BY YENIBUTCEKODU,BUTCEADI ");
            }

            if (kriter.RaporTipi == 2)
            {
                // Same as RaporTipi 1 with tax code and name added. For restructured rows these
                // come from the old debt TE, and the filter still tests the restructured row V.
                sSql = new StringBuilder("WITH TABLO  AS(\r\n" +
                        "                        SELECT  BUTCEKODU,BUTCEADI, VERGIKODU,VERGIADI, V.TOPLAM-(\r\n" +
                        "                        FN_BVKTAHAKKUKIPTALTOPLAMIEX(BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0) +\r\n" +
                        "                        FN_BVKTAHSILATTOPLAMIEX(BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0)) BAKIYE\r\n" +
                        "                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,         \r\n                                   CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                                 THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                             WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                         WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n" +
                        "                        FROM V_BVKTAHAKKUKDETAY V \r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID!=90   " + filtre + 
                        "\r\n                        UNION ALL\r\n                        SELECT  TE.BUTCEKODU,TE.BUTCEADI ||' (YAPILANDIRMA)' BUTCEADI, TE.VERGIKODU,TE.VERGIADI,  TTD.TOPLAM BAKIYE\r\n                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,      \r\n" +
                        "                                   CASE\r\n                        WHEN SUBSTR(TE.BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '222'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            THEN '122'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n                            END\r\n                    \r\n                         WHEN SUBSTR(TE.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n\r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '127'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + 
                        "\r\n                            THEN '121'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                            END \r\n                        ELSE TE.BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUKDETAY V \r\n                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON V.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID\r\n                        INNER JOIN V_BVKTAHAKKUKDETAY TE ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TE.BVKTAHAKKUKDETAYID\r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID=90   " +
                        "\r\n                        AND V.TOPLAM-(FN_BVKTAHAKKUKIPTALTOPLAMIEX(V.BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0) +\r\n" +
                        "                        FN_BVKTAHSILATTOPLAMIEX(V.BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0))>0" + filtre);
                // Grouped by remapped code, name, tax code and tax name, and ordered by remapped
                // code and name.
                sSql.Append("\r\n                     )\r\n                        SELECT YENIBUTCEKODU BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,SUM(BAKIYE) BAKIYE FROM TABLO  WHERE BAKIYE>0\r\n" +
                        "                        GROUP BY YENIBUTCEKODU,BUTCEADI ,VERGIKODU,VERGIADI \r\n                        ORDER BY YENIBUTCEKODU,BUTCEADI");
            }

            if (kriter.RaporTipi == 3)
            {
                // Adds registry number and full name. In the restructured part these come from V,
                // the restructured row, while tax and budget data come from TE.
                sSql = new StringBuilder("WITH TABLO  AS(\r\n" +
                        "                        SELECT  BUTCEKODU,BUTCEADI, VERGIKODU,VERGIADI, V.SICILKODU,V.SICILADI|| ' ' || V.SICILSOYADI ADSOYAD,V.TOPLAM-(\r\n" +
                        "                        FN_BVKTAHAKKUKIPTALTOPLAMIEX(BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0) +\r\n" +
                        "                        FN_BVKTAHSILATTOPLAMIEX(BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0)) BAKIYE\r\n" +
                        "                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,         \r\n                                   CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n" +
                        "                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                                 THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n" +
                        "                             WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n" +
                        "                    \r\n                         WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU\r\n                        FROM V_BVKTAHAKKUKDETAY V \r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID!=90   " + filtre +
                        "\r\n                        UNION ALL\r\n                        SELECT  TE.BUTCEKODU,TE.BUTCEADI ||' (YAPILANDIRMA)' BUTCEADI, TE.VERGIKODU,TE.VERGIADI,V.SICILKODU,V.SICILADI|| ' ' || V.SICILSOYADI ADSOYAD,  TTD.TOPLAM BAKIYE\r\n" +
                        "                        ,V.TAHAKKUKTARIHI,v.VADETARIHI,      \r\n                                   CASE\r\n" +
                        "                        WHEN SUBSTR(TE.BUTCEKODU,1,3)='120'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '222'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n" +
                        "                                                       \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') <=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n                            THEN '122'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n" +
                        "                            END\r\n                    \r\n                         WHEN SUBSTR(TE.BUTCEKODU,1,3)='127'\r\n                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + "\r\n                            THEN '227'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateYil(kriter.RaporTarihi)) + " \r\n" +
                        "                            AND V.VADETARIHI >=" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + "\r\n                            THEN '127'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN V.VADETARIHI <" + SqlVtIslem.SqlKolonEkle(kriter.RaporTarihi) + 
                        "\r\n                            THEN '121'|| SUBSTR(TE.BUTCEKODU,4,LENGTH(TE.BUTCEKODU)-3) \r\n                            END \r\n                        ELSE TE.BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n" +
                        "                        FROM V_BVKTAHAKKUKDETAY V \r\n                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON V.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID\r\n                        INNER JOIN V_BVKTAHAKKUKDETAY TE ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TE.BVKTAHAKKUKDETAYID\r\n                        WHERE V.BVKBEYANID>0  AND V.SBTVERGIKALEMIID=90   \r\n                        AND V.TOPLAM-(FN_BVKTAHAKKUKIPTALTOPLAMIEX(V.BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0) +\r\n                        FN_BVKTAHSILATTOPLAMIEX(V.BVKTAHAKKUKDETAYID,'01.01.1980','" + ObjeDonustur.KentDateString(kriter.RaporTarihi) + "',0))>0" + filtre);
                // Grouped additionally by registry number and full name, giving one line per
                // person for each remapped code and tax code.
                sSql.Append("\r\n                     )\r\n                        SELECT YENIBUTCEKODU BUTCEKODU ,BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD,SUM(BAKIYE) BAKIYE FROM TABLO  WHERE BAKIYE>0\r\n" +
                        "                        GROUP BY YENIBUTCEKODU,BUTCEADI ,VERGIKODU,VERGIADI ,SICILKODU,ADSOYAD\r\n                        ORDER BY YENIBUTCEKODU,BUTCEADI");
            }
            // With Clientmi equal to 1 the query is not run here. The SQL text travels back in
            // clientBilgisiCL.sSql and rt.Data gets no table. Any other value runs the query and
            // fills MUHASEBEBAKIYELISTESI.
            if (kriter.Clientmi == 1)
            {
                #region Client Talebi Rapor

                // ClientBilgisiCI().Oku() supplies the object that carries the SQL; its other
                // fields are whatever Oku returns.
                rt.clientBilgisiCL = new ClientBilgisiCI().Oku();
                // The full text, filters included, is stored, so the receiver gets exactly the
                // query that would otherwise have run here.
                rt.clientBilgisiCL.sSql = sSql.ToString();

                #endregion
            }
            else
            {
                #region Ekrandan Görüntüleme Rapor

                // Blocks on the asynchronous reader through .Result.
                DataTable dt = VtIslem.ExecuteReaderAsync(sSql.ToString()).Result;
                dt.TableName = "MUHASEBEBAKIYELISTESI";
                rt.Data.Tables.Add(dt);

                #endregion
            }

            return rt;
        }
        #endregion

        #region MuhTahsilatListesi

        /// <summary>
        /// Collection report over receipt details that are not cancelled (IPTALDURUMU=0). It
        /// combines ordinary collections, tax item 90 collections restated under the old debt's
        /// code, and late fees as separate rows under their own budget code. Remapping compares the
        /// due date with the payment date, not with a report date. The result table is
        /// MUHASEBETAHSILATLISTESI.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhTahsilatListesi(BvkMuhasebeListesiSorguType kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            string filtre = "";
            // Registry, region, budget and section filters all test the receipt detail V, and the
            // same string is appended to all three UNION parts.
            if (kriter.BolgeId > 0)                 filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.BslSicilKodu > 0)            filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)            filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslButceKodu != "")          filtre += " AND V.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")          filtre += " AND V.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            // Collection dates bound V.ODEMETARIHI, inclusive. This report does not use the
            // accrual-date fields of the criteria.
            if (kriter.BslTahsilatTarihi != null)   filtre += " AND V.ODEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            if (kriter.BtsTahsilatTarihi != null)   filtre += " AND V.ODEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            if (kriter.BolumTipi != "0")            filtre += " AND V.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";
            StringBuilder sSql = new StringBuilder();

            // UNION ALL matches columns by position, so in the late-fee part the fee fills TUTAR,
            // TOPLAM and SONUCTOPLAM while the GECIKME position receives 0. Every part puts 0 in
            // that position, so the outer GECIKME sum is zero and fees are counted in TUTAR under
            // their own budget code. Example: a receipt detail with TOPLAM 500 and GECIKME 20 adds
            // 500 under its code and 20 under the fee code.
            if (kriter.RaporTipi == 1)
            {
                // TABLO has three parts that share one filter. Part one handles ordinary rows: a
                // 120 code becomes 220 when the due year is after the payment year, 120 in the
                // same year when due on or after payment, and 121 when due before payment. A 127
                // code uses 227, 127 and 121. Part two takes tax item 90 rows with an installment
                // row, using TTD.TOPLAM and the old debt's code, with 222 or 122 for 120 codes by
                // due year against payment year. Part three takes rows with GECIKME above zero.
                sSql = new StringBuilder("WITH TABLO \r\n" +
                        "                        AS(SELECT V.BUTCEKODU,V.BUTCEADI,V.TUTAR,V.KDV,V.TOPLAM, 0 GECIKME, V.SONUCTOPLAM,\r\n" +
                        "                        CASE\r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n" +
                        "                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n" +
                        "                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n" +
                        "                                AND VADETARIHI>= ODEMETARIHI\r\n                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN VADETARIHI < ODEMETARIHI\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n" +
                        "                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n" +
                        "                                AND VADETARIHI>= ODEMETARIHI\r\n                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN VADETARIHI < ODEMETARIHI\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n" +
                        "                            END\r\n                        ELSE BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n" +
                        "                            WHERE V.IPTALDURUMU=0 \r\n" +
                        "                            AND V.SBTVERGIKALEMIID NOT IN(90)  " + filtre + " \r\n" +
                        "                            \r\n" +
                        "                            UNION ALL\r\n\r\n" +
                        "                            SELECT FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) BUTCEKODU, FN_THKDETAYBUTCEADI(TTD.BVKTAHAKKUKDETAYESKIBORCID)||' (YAPILANDIRMA)' BUTCEADI,\r\n" +
                        "                        TTD.TOPLAM,0 KDV,TTD.TOPLAM, 0  GECIKME,\r\n" +
                        "                        TTD.TOPLAM SONUCTOPLAM,\r\n" +
                        "                        CASE\r\n" +
                        "                        WHEN SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),1,3)='120'\r\n" +
                        "                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n" +
                        "                            THEN '222'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n\r\n" +
                        "                            ELSE '122'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n                            END                    \r\n" +
                        "                        ELSE FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID)   \r\n                        END YENIBUTCEKODU\r\n\r\n" +
                        "                        FROM V_BVKTAHSILATMAKBUZDETAY V \r\n                        LEFT JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON TTD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID\r\n\r\n" +
                        "                        WHERE TTD.ID IS NOT NULL AND V.SBTVERGIKALEMIID = 90  AND IPTALDURUMU=0   " + filtre + " \r\n\r\n" +
                        "                            UNION ALL\r\n\r\n                            SELECT FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS BUTCEKODU,FN_THKDETAYGECIKMEBUTCEADI(V.BVKTAHAKKUKDETAYID) BUTCEADI,\r\n" +
                        "                            V.GECIKME,0 KDV,V.GECIKME, 0 GECIKME, V.GECIKME, FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS YENIBUTCEKODU\r\n" +
                        "                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n" +
                        "                            WHERE V.IPTALDURUMU=0 AND V.GECIKME>0   " + filtre + " )\r\n" +
                        "                        SELECT BUTCEKODU, BUTCEADI,  SUM(NVL(TOPLAM,0)) TUTAR,\r\n" +
                        "                        SUM(NVL(GECIKME,0)) GECIKME, SUM(NVL(TOPLAM,0))+SUM(NVL(GECIKME,0)) SONUCTOPLAM, YENIBUTCEKODU\r\n                        FROM TABLO \r\n" +
                        "                        GROUP BY BUTCEKODU,BUTCEADI, YENIBUTCEKODU\r\n                        ORDER BY BUTCEKODU, YENIBUTCEKODU");
            }

            // In all three report types, the outer TUTAR is summed from the TOPLAM column, so it
            // includes KDV, and SONUCTOPLAM is that sum plus the GECIKME sum. RaporTipi 2 adds the
            // receipt row's tax code and name to each part and to the grouping.
            if (kriter.RaporTipi == 2)
            {
                // Part two uses a LEFT JOIN but requires TTD.ID to be non-null, so only receipt
                // rows with an installment row are kept. A row with several installment rows
                // contributes each of them. Part three does not exclude tax item 90, so a
                // restructured row with a late fee also adds a fee row.
                sSql = new StringBuilder("WITH TABLO \r\n" +
                        "                        AS(SELECT V.BUTCEKODU,V.BUTCEADI,V.TUTAR,V.KDV,V.TOPLAM, 0 GECIKME, V.SONUCTOPLAM,\r\n" +
                        "                            V.VERGIKODU,V.VERGIADI,\r\n" +
                        "                        CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN VADETARIHI < ODEMETARIHI\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n" +
                        "                            END\r\n                    \r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN VADETARIHI < ODEMETARIHI\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            WHERE V.IPTALDURUMU=0 \r\n" +
                        "                            AND V.SBTVERGIKALEMIID NOT IN(90)   " + filtre + "\r\n\r\n" +
                        "                            UNION ALL\r\n\r\n                            SELECT FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) BUTCEKODU,FN_THKDETAYBUTCEADI(TTD.BVKTAHAKKUKDETAYESKIBORCID)||' (YAPILANDIRMA)' BUTCEADI,\r\n" +
                        "                            TTD.TOPLAM,0 KDV,TTD.TOPLAM, 0  GECIKME, TTD.TOPLAM SONUCTOPLAM,\r\n" +
                        "                            V.VERGIKODU,V.VERGIADI,\r\n" +
                        "                            CASE\r\n                            WHEN SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),1,3)='120'\r\n                            THEN\r\n" +
                        "                                CASE \r\n                                WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n" +
                        "                                THEN '222'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n\r\n" +
                        "                                ELSE '122'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n                                END                    \r\n" +
                        "                            ELSE FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID)   \r\n                            END YENIBUTCEKODU\r\n" +
                        "                        FROM V_BVKTAHSILATMAKBUZDETAY V \r\n                        LEFT JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON TTD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID\r\n\r\n" +
                        "                        WHERE TTD.ID IS NOT NULL AND V.SBTVERGIKALEMIID = 90 AND V.IPTALDURUMU=0  " + filtre + "\r\n\r\n" +
                        "                            UNION ALL\r\n\r\n                            SELECT FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS BUTCEKODU,FN_THKDETAYGECIKMEBUTCEADI(V.BVKTAHAKKUKDETAYID) BUTCEADI,\r\n" +
                        "                            V.GECIKME,0 KDV,V.GECIKME, 0 GECIKME, V.GECIKME,\r\n" +
                        "                            V.VERGIKODU,V.VERGIADI,FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS YENIBUTCEKODU\r\n" +
                        "                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n" +
                        "                            WHERE V.IPTALDURUMU=0 AND V.GECIKME>0   " + filtre + ")\r\n" +
                        "                        SELECT BUTCEKODU, BUTCEADI,VERGIKODU,VERGIADI, SUM(NVL(TOPLAM,0)) TUTAR,\r\n" +
                        "                        SUM(NVL(GECIKME,0)) GECIKME, SUM(NVL(TOPLAM,0))+SUM(NVL(GECIKME,0)) SONUCTOPLAM, YENIBUTCEKODU\r\n                        FROM TABLO \r\n" +
                        "                        GROUP BY BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI, YENIBUTCEKODU\r\n                        ORDER BY BUTCEKODU, YENIBUTCEKODU,VERGIKODU");
            }

            // RaporTipi 3 adds the receipt row's registry number and full name to every part and
            // to the grouping.
            if (kriter.RaporTipi == 3)
            {
                // In every part the columns run: code, name, amount, KDV, total, fee, final total,
                // tax code and name, registry number, full name, then remapped code. A new column
                // must go in at the same position in all three parts.
                sSql = new StringBuilder("WITH TABLO \r\n" +
                        "                        AS(SELECT V.BUTCEKODU,V.BUTCEADI,V.TUTAR,V.KDV,V.TOPLAM, 0 GECIKME, V.SONUCTOPLAM,\r\n" +
                        "                            V.VERGIKODU,V.VERGIADI,V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,\r\n" +
                        "                        CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n" +
                        "                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n" +
                        "                                AND VADETARIHI>= ODEMETARIHI\r\n                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN VADETARIHI < ODEMETARIHI\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN VADETARIHI < ODEMETARIHI\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU\r\n                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            WHERE V.IPTALDURUMU=0 \r\n" +
                        "                            AND V.SBTVERGIKALEMIID NOT IN(90)  " + filtre + "\r\n\r\n" +
                        "                            UNION ALL\r\n\r\n                            SELECT FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID) BUTCEKODU,FN_THKDETAYBUTCEADI(TTD.BVKTAHAKKUKDETAYESKIBORCID)||' (YAPILANDIRMA)' BUTCEADI,\r\n" +
                        "                            TTD.TOPLAM,0 KDV,TTD.TOPLAM, 0  GECIKME, TTD.TOPLAM SONUCTOPLAM,\r\n" +
                        "                            V.VERGIKODU,V.VERGIADI,V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,\r\n" +
                        "                        CASE\r\n                        WHEN SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),1,3)='120'\r\n                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n" +
                        "                            THEN '222'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n\r\n" +
                        "                            ELSE '122'|| SUBSTR(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID),4,LENGTH(FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID))-3) \r\n                            END                    \r\n" +
                        "                        ELSE FN_THKDETAYBUTCEKODU(TTD.BVKTAHAKKUKDETAYESKIBORCID)   \r\n                        END YENIBUTCEKODU\r\n" +
                        "                            FROM V_BVKTAHSILATMAKBUZDETAY V \r\n                        LEFT JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON TTD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID\r\n\r\n" +
                        "                        WHERE TTD.ID IS NOT NULL AND V.SBTVERGIKALEMIID = 90 AND V.IPTALDURUMU=0  " + filtre + "\r\n\r\n" +
                        "                            UNION ALL\r\n\r\n                            SELECT FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS BUTCEKODU,FN_THKDETAYGECIKMEBUTCEADI(V.BVKTAHAKKUKDETAYID) BUTCEADI,\r\n" +
                        "                            V.GECIKME,0 KDV,V.GECIKME, 0 GECIKME, V.GECIKME,\r\n" +
                        "                            V.VERGIKODU,V.VERGIADI,V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,\r\n" +
                        "                            FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS YENIBUTCEKODU\r\n                            \r\n" +
                        "                            FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                            WHERE V.IPTALDURUMU=0 AND V.GECIKME>0 " + filtre + ")\r\n" +
                        "                        SELECT BUTCEKODU, BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD,SUM(NVL(TOPLAM,0)) TUTAR,\r\n" +
                        "                        SUM(NVL(GECIKME,0)) GECIKME, SUM(NVL(TOPLAM,0))+SUM(NVL(GECIKME,0)) SONUCTOPLAM, YENIBUTCEKODU\r\n                        FROM TABLO \r\n" +
                        "                        GROUP BY BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD, YENIBUTCEKODU\r\n                        ORDER BY BUTCEKODU, YENIBUTCEKODU,VERGIKODU,SICILKODU");
            }

            // Runs synchronously through .Result and names the table MUHASEBETAHSILATLISTESI.
            DataTable dt = VtIslem.ExecuteReaderAsync(sSql.ToString()).Result;
            dt.TableName = "MUHASEBETAHSILATLISTESI";
            rt.Data.Tables.Add(dt);

            return rt;
        }
        #endregion

        #region MuhTahsilatIadeListesi

        /// <summary>
        /// Refund report over V_BVKTAHSILATIADEDETAY rows that are not cancelled. It lists refunded
        /// amounts, using the same due-date versus payment-date remapping as MuhTahsilatListesi,
        /// plus refunded late fees under their own budget code. There is no restructured-debt part,
        /// and the table name matches that of the collection report.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhTahsilatIadeListesi(BvkMuhasebeListesiSorguType kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            string filtre = "";
            if (kriter.BolgeId > 0)                 filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.BslSicilKodu > 0)            filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)            filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BslButceKodu != "")          filtre += " AND V.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")          filtre += " AND V.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            // Here the accrual-date fields of the criteria bound the refund date V.IADETARIHI, and
            // the collection-date fields bound the payment date V.ODEMETARIHI. Both pairs can be
            // set at once, and all bounds are inclusive.
            if (kriter.BslTahakkukTarihi != null)   filtre += " AND V.IADETARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (kriter.BtsTahakkukTarihi != null)   filtre += " AND V.IADETARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (kriter.BslTahsilatTarihi != null)   filtre += " AND V.ODEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            if (kriter.BtsTahsilatTarihi != null)   filtre += " AND V.ODEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            if (kriter.BolumTipi != "0")            filtre += " AND V.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";
            StringBuilder sSql = new StringBuilder();

            if (kriter.RaporTipi == 1)
            {
                // Part one excludes tax item 90. Part two does not, so tax item 90 refunds enter
                // only through their late fee. The fee fills the IADETUTAR, IADETOPLAM and
                // IADESONUCTOPLAM positions, and IADEGECIKME gets 0 in both parts, so the outer
                // GECIKME sum is zero. Outer TUTAR sums IADETUTAR and SONUCTOPLAM sums IADETOPLAM.
                // Example: a refund of amount 100, KDV 18 and total 118 reports TUTAR 100 and
                // SONUCTOPLAM 118.
                sSql = new StringBuilder("WITH TABLO \r\n" +
                        "                        AS(SELECT V.BUTCEKODU,V.BUTCEADI,V.IADETUTAR,V.IADEKDV,V.IADETOPLAM, 0 IADEGECIKME, V.IADESONUCTOPLAM,\r\n" +
                        "                        CASE\r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n" +
                        "                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n" +
                        "                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n" +
                        "                                AND VADETARIHI>= ODEMETARIHI\r\n                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n" +
                        "                            WHEN VADETARIHI < ODEMETARIHI\r\n                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN VADETARIHI < ODEMETARIHI\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n                        END YENIBUTCEKODU\r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n" +
                        "                            WHERE V.IPTALDURUMU=0 \r\n                            AND V.SBTVERGIKALEMIID NOT IN(90)  " + filtre + " \r\n\r\n" +
                        "                            UNION ALL\r\n                            SELECT FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS BUTCEKODU,FN_THKDETAYGECIKMEBUTCEADI(V.BVKTAHAKKUKDETAYID) BUTCEADI,\r\n" +
                        "                            V.IADEGECIKME,0 KDV,V.IADEGECIKME, 0 GECIKME, V.IADEGECIKME, FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS YENIBUTCEKODU\r\n" +
                        "                            FROM V_BVKTAHSILATIADEDETAY V\r\n" +
                        "                            WHERE V.IPTALDURUMU=0 AND V.IADEGECIKME>0    " + filtre + "   )\r\n" +
                        "                          SELECT BUTCEKODU, BUTCEADI,  SUM(NVL(IADETUTAR,0)) TUTAR,\r\n" +
                        "                        SUM(NVL(IADEGECIKME,0)) GECIKME, SUM(NVL(IADETOPLAM,0))+SUM(NVL(IADEGECIKME,0)) SONUCTOPLAM, YENIBUTCEKODU\r\n                        FROM TABLO \r\n" +
                        "                        GROUP BY BUTCEKODU,BUTCEADI, YENIBUTCEKODU\r\n                        ORDER BY BUTCEKODU, YENIBUTCEKODU");
            }

            if (kriter.RaporTipi == 2)
            {
                // RaporTipi 2 adds tax code and name to both parts, at the same column position,
                // and to the grouping.
                sSql = new StringBuilder("WITH TABLO \r\n" +
                        "                        AS(SELECT V.BUTCEKODU,V.BUTCEADI,V.IADETUTAR,V.IADEKDV,V.IADETOPLAM, 0 IADEGECIKME, V.IADESONUCTOPLAM,\r\n                            V.VERGIKODU,V.VERGIADI,\r\n" +
                        "                        CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN VADETARIHI < ODEMETARIHI\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN VADETARIHI < ODEMETARIHI\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU\r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            WHERE V.IPTALDURUMU=0 \r\n" +
                        "                            AND V.SBTVERGIKALEMIID NOT IN(90)   " + filtre + " \r\n\r\n" +
                        "                            UNION ALL\r\n                            SELECT FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS BUTCEKODU,FN_THKDETAYGECIKMEBUTCEADI(V.BVKTAHAKKUKDETAYID) BUTCEADI,\r\n" +
                        "                            V.IADEGECIKME,0 KDV,V.IADEGECIKME, 0 GECIKME, V.IADEGECIKME,\r\n                            V.VERGIKODU,V.VERGIADI,FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS YENIBUTCEKODU\r\n" +
                        "                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            WHERE V.IPTALDURUMU=0 AND V.IADEGECIKME>0    " + filtre + "   )\r\n" +
                        "                        SELECT BUTCEKODU, BUTCEADI,VERGIKODU,VERGIADI, SUM(NVL(IADETUTAR,0)) TUTAR,\r\n" +
                        "                        SUM(NVL(IADEGECIKME,0)) GECIKME, SUM(NVL(IADETOPLAM,0))+SUM(NVL(IADEGECIKME,0)) SONUCTOPLAM, YENIBUTCEKODU\r\n                        FROM TABLO \r\n" +
                        "                        GROUP BY BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI, YENIBUTCEKODU\r\n                        ORDER BY BUTCEKODU, YENIBUTCEKODU,VERGIKODU");
            }

            if (kriter.RaporTipi == 3)
            {
                // RaporTipi 3 also adds registry number and full name, placed before YENIBUTCEKODU
                // in both parts.
                sSql = new StringBuilder("WITH TABLO \r\n" +
                        "                        AS(SELECT V.BUTCEKODU,V.BUTCEADI,V.IADETUTAR,V.IADEKDV,V.IADETOPLAM, 0 IADEGECIKME, V.IADESONUCTOPLAM,\r\n" +
                        "                            V.VERGIKODU,V.VERGIADI,V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,\r\n" +
                        "                        CASE\r\n                        WHEN SUBSTR(BUTCEKODU,1,3)='120'\r\n                        THEN\r\n" +
                        "                            CASE \r\n                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '220'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '120'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN VADETARIHI < ODEMETARIHI\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                    \r\n" +
                        "                        WHEN SUBSTR(BUTCEKODU,1,3)='127'\r\n                        THEN\r\n                            CASE \r\n" +
                        "                            WHEN TO_CHAR(V.VADETARIHI,'YYYY') >TO_CHAR(ODEMETARIHI,'YYYY')\r\n                            THEN '227'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n\r\n" +
                        "                            WHEN  TO_CHAR(V.VADETARIHI,'YYYY') =TO_CHAR(ODEMETARIHI,'YYYY') \r\n                                AND VADETARIHI>= ODEMETARIHI\r\n" +
                        "                            THEN '127'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3)\r\n\r\n                            WHEN VADETARIHI < ODEMETARIHI\r\n" +
                        "                            THEN '121'|| SUBSTR(BUTCEKODU,4,LENGTH(BUTCEKODU)-3) \r\n                            END\r\n                        ELSE BUTCEKODU   \r\n" +
                        "                        END YENIBUTCEKODU\r\n                            FROM V_BVKTAHSILATIADEDETAY V\r\n                            WHERE V.IPTALDURUMU=0 \r\n" +
                        "                            AND V.SBTVERGIKALEMIID NOT IN(90)  " + filtre + " \r\n\r\n" +
                        "                            UNION ALL\r\n                            SELECT FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS BUTCEKODU,FN_THKDETAYGECIKMEBUTCEADI(V.BVKTAHAKKUKDETAYID) BUTCEADI,\r\n" +
                        "                            V.IADEGECIKME,0 KDV,V.IADEGECIKME, 0 GECIKME, V.IADEGECIKME,  V.VERGIKODU,V.VERGIADI,V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,\r\n" +
                        "                            FN_THKDETAYGECIKMEBUTCEKODU(V.BVKTAHAKKUKDETAYID) AS YENIBUTCEKODU\r\n" +
                        "                            FROM V_BVKTAHSILATIADEDETAY V\r\n" +
                        "                            WHERE V.IPTALDURUMU=0 AND V.IADEGECIKME>0    " + filtre + "   )\r\n" +
                        "                        SELECT BUTCEKODU, BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD,SUM(NVL(IADETUTAR,0)) TUTAR,\r\n" +
                        "                        SUM(NVL(IADEGECIKME,0)) GECIKME, SUM(NVL(IADETOPLAM,0))+SUM(NVL(IADEGECIKME,0)) SONUCTOPLAM, YENIBUTCEKODU\r\n                        FROM TABLO \r\n" +
                        "                        GROUP BY BUTCEKODU,BUTCEADI,VERGIKODU,VERGIADI,SICILKODU,ADSOYAD, YENIBUTCEKODU\r\n                        ORDER BY BUTCEKODU, YENIBUTCEKODU,VERGIKODU,SICILKODU");
            }
            // This report uses the synchronous ExecuteReader rather than blocking on the
            // asynchronous one.
            DataTable dt = VtIslem.ExecuteReader(sSql.ToString());
            dt.TableName = "MUHASEBETAHSILATLISTESI";
            rt.Data.Tables.Add(dt);
            return rt;
        }
        #endregion

        #region MuhTahakkukTahsilatBakiyeListesi

        /// <summary>
        /// Accrual versus collection summary per budget code for a period. It combines the
        /// carried-over balance before the period, accruals in the period, and collections and
        /// cancellations in the period into a balance, a net accrual and a collection ratio. The
        /// whole SQL text is built in the variable filtre. When Clientmi is 1, that text is
        /// returned instead of being run.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhTahakkukTahsilatBakiyeListesi(BvkMuhasebeListesiSorguType kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            string filtre = "";

            // Outer formulas: TAHAKKUKTOPLAM is DEVIR plus TAHAKKUK, NETTAHAKKUK subtracts IPTAL,
            // and BAKIYE and DEVREDENTAHAKKUKARTIGI both subtract TAHSILAT as well; TAHAKKUKARTIGI
            // is the DEVIR sum. Example: DEVIR 300, TAHAKKUK 700, TAHSILAT 400 and IPTAL 100 give
            // 1000, 900 and 500. The first part computes DEVIR as total minus cancellations and
            // collections from a fixed early date up to BslTahakkukTarihiOnceki.
            filtre = "SELECT  X.BUTCEKODU, X.BUTCEADI, SUM(X.DEVIR ) AS TAHAKKUKARTIGI , SUM(X.TAHAKKUK) AS TAHAKKUK,  SUM (X.TAHSILAT) AS TAHSILAT,  \r\n" +
                "                        SUM(X.IPTAL) AS IPTAL , (SUM(X.DEVIR)   + SUM( X.TAHAKKUK) )  -  ( SUM (X.TAHSILAT)  + SUM(X.IPTAL)) AS BAKIYE , \r\n" +
                "                        SUM(X.DEVIR ) + SUM(X.TAHAKKUK) AS TAHAKKUKTOPLAM,SUM(X.DEVIR ) + SUM(X.TAHAKKUK)- SUM(X.IPTAL) AS NETTAHAKKUK,\r\n" +
                "                        SUM(X.DEVIR ) + SUM(X.TAHAKKUK) - SUM(X.IPTAL) - SUM (X.TAHSILAT) AS DEVREDENTAHAKKUKARTIGI\r\n" +
                "                FROM ( \r\n" +
                "                        SELECT  BUTCEKODU,BUTCEADI, \r\n" +
                "                            TOPLAM -(FN_BVKTAHAKKUKIPTALTOPLAMIEX(BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(new System.DateTime(1980, 1, 1))) + "," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.BslTahakkukTarihiOnceki)) + ",0)+\r\n" +
                "                            FN_BVKTAHSILATTOPLAMIEX(BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(new System.DateTime(1980, 1, 1))) + "," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.BslTahakkukTarihiOnceki)) + ",0)) AS DEVIR , \r\n" +
                "                            0 AS TAHAKKUK,  0 AS TAHSILAT , 0 AS IPTAL  \r\n" +
                "                        FROM V_BVKTAHAKKUKDETAY V \r\n" +
                "                        WHERE V.BVKBEYANID>0\r\n" +
                "                        AND V.TAHAKKUKTARIHI>=TO_DATE('01/01/1980', 'DD/MM/YYYY')";

            // The carry-over part is cut at BslTahakkukTarihiOnceki only when KentIsDate accepts
            // it. Without that date, every accrual from the fixed start is included, while the
            // function calls above still receive its converted text.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihiOnceki)) filtre += " AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihiOnceki);
            // Each of the three parts gets its own copy of the conditions, because the parts use
            // different date bounds and cannot share one filter string.
            if (kriter.BslSicilKodu > 0)                                 filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)                                 filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolumTipi != "0")                                 filtre += " AND V.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";
            // VergiTuru "0" adds no condition. Any other value is cleaned by SqlListeTemizle into
            // an IN list on V.VERGITURU; only this report uses that criterion.
            if (kriter.VergiTuru != "0")                                 filtre += " AND V.VERGITURU IN(" + SqlListeTemizle(kriter.VergiTuru) + ")";
            if (kriter.BolgeId > 0)                                      filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.BslButceKodu != "")                               filtre += " AND V.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")                               filtre += " AND V.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu); 
            // Second part: the full total of each detail accrued within the period goes into
            // TAHAKKUK, with the other three columns set to 0.
            filtre += " \r\n                    UNION ALL \r\n" +
            "                        SELECT BUTCEKODU,BUTCEADI,   0 AS DEVIR , TOPLAM AS TAHAKKUK , 0 AS TAHSILAT ,  0  AS IPTAL \r\n" +
            "                        FROM V_BVKTAHAKKUKDETAY V \r\n" +
            "                        WHERE V.BVKBEYANID>0";
            // The period bounds apply only when KentIsDate accepts them. If both are missing,
            // every accrual is counted in TAHAKKUK.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi))       filtre += " AND V.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi))       filtre += " AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (kriter.BslSicilKodu > 0)                                 filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)                                 filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            if (kriter.BolumTipi != "0")                                 filtre += " AND V.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";
            if (kriter.VergiTuru != "0")                                 filtre += " AND V.VERGITURU IN(" + SqlListeTemizle(kriter.VergiTuru) + ")";
            if (kriter.BolgeId > 0)                                      filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.BslButceKodu != "")                               filtre += " AND V.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")                               filtre += " AND V.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            // Third part: collections and cancellations recorded between BslTahakkukTarihi and
            // BtsTahakkukTarihi, for every detail accrued up to the period end, including details
            // accrued before the period start. Those earlier details also appear in DEVIR, so
            // their in-period payments lower the balance here.
            filtre += "                      \r\n                    UNION  ALL \r\n" +
            "                        SELECT BUTCEKODU,BUTCEADI,0 AS DEVIR, 0 AS TAHAKKUK  ,  \r\n" +
            "                            FN_BVKTAHSILATTOPLAMIEX(BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.BslTahakkukTarihi)) + ",\r\n" +
            "                            " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.BtsTahakkukTarihi)) + ",0) AS TAHSILAT, \r\n" +
            "                            FN_BVKTAHAKKUKIPTALTOPLAMIEX(BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.BslTahakkukTarihi)) + ",\r\n" +
            "                            " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(kriter.BtsTahakkukTarihi)) + ",0) AS IPTAL\r\n" +
            "                        FROM V_BVKTAHAKKUKDETAY V \r\n" +
            "                        WHERE V.BVKBEYANID>0";
            if (kriter.BslSicilKodu > 0)                                 filtre += " AND V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            if (kriter.BtsSicilKodu > 0)                                 filtre += " AND V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            // This part has only an upper accrual-date bound, so older details are included.
            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi))       filtre += " AND V.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (kriter.BolumTipi != "0")                                 filtre += " AND V.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";
            if (kriter.VergiTuru != "0")                                 filtre += " AND V.VERGITURU IN(" + SqlListeTemizle(kriter.VergiTuru) + ")";
            if (kriter.BolgeId > 0)                                      filtre += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            if (kriter.BslButceKodu != "")                               filtre += " AND V.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")                               filtre += " AND V.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            // The derived table X is grouped by budget code and name. All three parts supply those
            // two columns first, so their values line up on one row per code and name.
            filtre += "                      \r\n                    ) X \r\n                GROUP BY X.BUTCEKODU, X.BUTCEADI\r\n" +
                "                ORDER BY X.BUTCEKODU, X.BUTCEADI ";
            // When Clientmi is 1, the SQL text goes back in clientBilgisiCL.sSql without being
            // run, and no ORAN column is computed.
            if (kriter.Clientmi == 1)
            {
                #region Client Talebi Rapor

                rt.clientBilgisiCL = new ClientBilgisiCI().Oku();
                rt.clientBilgisiCL.sSql = filtre;

                #endregion
            }
            else
            {
                #region Ekrandan Görüntüleme Rapor

                // Runs the text synchronously; the ratio is then computed in C# row by row.
                DataTable dt = VtIslem.ExecuteReader(filtre);
                // ORAN holds the collection ratio as a percentage. Rows not covered by any rule
                // below keep DBNull.
                dt.Columns.Add("ORAN", typeof(decimal));
                // The rules for each row: positive net accrual and positive collection give 100
                // times TAHSILAT divided by NETTAHAKKUK. Positive net accrual without positive
                // collection gives 0. Equal net accrual and collection then force 100. Example:
                // both zero give 100, while a net accrual of −50 with collection 20 leaves DBNull.
                for (int a = 0; a < dt.Rows.Count; a++)
                {
                    float fOran = 123.4f;
                    // The division happens only when NETTAHAKKUK is positive, so a zero divisor
                    // cannot reach it.
                    if (ObjeDonustur.KentDecimal(dt.Rows[a]["NETTAHAKKUK"]) > decimal.Zero && ObjeDonustur.KentDecimal(dt.Rows[a]["TAHSILAT"]) > decimal.Zero)
                    {
                        // The decimal quotient is cast to float and converted back, which keeps
                        // about seven significant digits. Example: TAHSILAT 400 and NETTAHAKKUK
                        // 900 give 44.444..., stored as roughly 44.44444.
                        fOran = (float)((100 * ObjeDonustur.KentDecimal(dt.Rows[a]["TAHSILAT"])) / ObjeDonustur.KentDecimal(dt.Rows[a]["NETTAHAKKUK"]));
                        dt.Rows[a]["ORAN"] = ObjeDonustur.KentDecimal(fOran);
                    }
                    else if (ObjeDonustur.KentDecimal(dt.Rows[a]["NETTAHAKKUK"]) > decimal.Zero)
                    {
                        // Net accrual is positive but collection is zero or below, so the ratio is
                        // 0.
                        dt.Rows[a]["ORAN"] = 0;
                    }
                    // This check runs after the others, so equality overrides their result,
                    // including when both values are zero or both negative.
                    if (ObjeDonustur.KentDecimal(dt.Rows[a]["NETTAHAKKUK"]) == ObjeDonustur.KentDecimal(dt.Rows[a]["TAHSILAT"]))
                    {
                        dt.Rows[a]["ORAN"] = 100;
                    }
                }
                // Table name TAHAKKUKTAHSILATBAKIYERAPOR, which includes the added ORAN column.
                dt.TableName = "TAHAKKUKTAHSILATBAKIYERAPOR";
                rt.Data.Tables.Add(dt);

                #endregion
            }

            return rt;
        }
        #endregion

        #region SabitYuklemeFaaliyet

        /// <summary>
        /// Loads the fixed lists for the report screens after the request check. Only BolgeListe is
        /// filled, from SbtBolgeCI.Liste with fixed arguments.
        /// </summary>
        public BvkMuhasebeListesiSorguType SabitYuklemeFaaliyet(BvkMuhasebeListesiSorguType gType)
        {
            #region Tip Nesnesi Tanımlamaları
            BvkMuhasebeListesiSorguType rType = new BvkMuhasebeListesiSorguType();
            #endregion

            #region Listeleme
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            rType.BolgeListe = new SbtBolgeCI().Liste(1, 0, "");

            #endregion

            return rType;
        }//SabitYuklemeFaaliyet
        #endregion 

      

        #region MuhasebeKdvTahakkukListesi

        /// <summary>
        /// KDV accrual report, the accrual-detail counterpart of MuhasebeKdvTahsilatListesi. It
        /// sums amount, KDV and total of details with positive KDV per KDV budget code and accrual
        /// date, or additionally per tax item budget code. The result table is KDVTAHAKKUKLISTESI.
        /// </summary>
        public BvkMuhasebeListesiSorguType MuhasebeKdvTahakkukListesi(BvkMuhasebeListesiSorguType kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            BvkMuhasebeListesiSorguType rt = new BvkMuhasebeListesiSorguType();
            string filtre = "";

            string sSql = "";

            // Filters use TD for the accrual detail and VK for the left-joined tax item.
            // Conditions on VK drop details that have no tax item.
            if (kriter.BolgeId > 0)                    filtre += " AND TD.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(kriter.BolgeId);
            // BslButceKodu and BtsButceKodu bound the KDV budget code here, while the tax item's
            // own code is bounded by the separate BslVergiKalemiButceKodu and
            // BtsVergiKalemiButceKodu fields.
            if (kriter.BslButceKodu != "")             filtre += " AND VK.SBTBUTCEKDVKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslButceKodu);
            if (kriter.BtsButceKodu != "")             filtre += " AND VK.SBTBUTCEKDVKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsButceKodu);
            if (kriter.BslVergiKalemiButceKodu != "")  filtre += " AND VK.BUTCEKODU>=" + SqlVtIslem.SqlKolonEkle(kriter.BslVergiKalemiButceKodu);
            if (kriter.BtsVergiKalemiButceKodu != "")  filtre += " AND VK.BUTCEKODU<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsVergiKalemiButceKodu);
            // Accrual-date bounds on TD.TAHAKKUKTARIHI, inclusive at both ends.
            if (kriter.BslTahakkukTarihi != null)      filtre += " AND TD.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            if (kriter.BtsTahakkukTarihi != null)      filtre += " AND TD.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            if (kriter.BolumTipi != "0")               filtre += " AND TD.BOLUMTIPI IN(" + SqlListeTemizle(kriter.BolumTipi) + ")";

            // A RaporTipi other than 1 or 2 leaves sSql empty, and the empty text is still passed
            // to the reader.
            switch (kriter.RaporTipi)
            {
                case 1:
                    #region KDV Oranına Göre Tahakkuk Raporu
                    // One line per KDV budget code, name and accrual date, so each distinct
                    // accrual date yields its own line.
                    sSql = "SELECT NVL(VK.SBTBUTCEKDVKODU,'') AS SBTBUTCEKDVKODU, NVL(VK.SBTBUTCEKDVKODUADI,'') AS SBTBUTCEKDVKODUADI, \r\n" +
                        "                        TD.TAHAKKUKTARIHI, SUM(TD.TUTAR ) AS TUTAR, SUM(TD.KDV) AS KDV, SUM(TD.TOPLAM ) AS TOPLAM\r\n\r\n" +
                        "                        FROM V_BVKTAHAKKUKDETAY TD\r\n" +
                        "                        LEFT JOIN V_SBTVERGIKALEMI VK ON TD.SBTVERGIKALEMIID = VK.SBTVERGIKALEMIID\r\n\r\n" +
                        "                        WHERE TD.BVKTAHAKKUKDETAYID > 0\r\n" +
                        "                        AND TD.KDV > 0  " + filtre + "\r\n" +
                        "                           \r\n                    GROUP BY VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, TD.TAHAKKUKTARIHI\r\n\r\n" +
                        "                    ORDER BY VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, TD.TAHAKKUKTARIHI";
                    #endregion
                    break;
                case 2:
                    #region KDV Oranına Göre ve Bütçe Kodları Detaylı Tahakkuk Raporu
                    // The tax item's budget code and name lead the grouping and ordering, so each
                    // KDV code is split by tax item code.
                    sSql = "SELECT VK.BUTCEKODU, VK.SBTBUTCEKODUADI, NVL(VK.SBTBUTCEKDVKODU,'') AS SBTBUTCEKDVKODU, NVL(VK.SBTBUTCEKDVKODUADI,'') AS SBTBUTCEKDVKODUADI, \r\n" +
                        "                        TD.TAHAKKUKTARIHI, SUM(TD.TUTAR ) AS TUTAR, SUM(TD.KDV) AS KDV, SUM(TD.TOPLAM ) AS TOPLAM\r\n\r\n" +
                        "                        FROM V_BVKTAHAKKUKDETAY TD\r\n" +
                        "                        LEFT JOIN V_SBTVERGIKALEMI VK ON TD.SBTVERGIKALEMIID = VK.SBTVERGIKALEMIID\r\n\r\n" +
                        "                        WHERE TD.BVKTAHAKKUKDETAYID > 0\r\n" +
                        "                        AND TD.KDV > 0  " + filtre + "\r\n" +
                        "                           \r\n                    GROUP BY VK.BUTCEKODU, VK.SBTBUTCEKODUADI, VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, TD.TAHAKKUKTARIHI\r\n\r\n" +
                        "                    ORDER BY VK.BUTCEKODU, VK.SBTBUTCEKODUADI, VK.SBTBUTCEKDVKODU, VK.SBTBUTCEKDVKODUADI, TD.TAHAKKUKTARIHI";
                    #endregion
                    break;
            }

            // Blocks on the asynchronous reader through .Result and stores the rows as
            // KDVTAHAKKUKLISTESI.
            DataTable dt = VtIslem.ExecuteReaderAsync(sSql).Result;
            dt.TableName = "KDVTAHAKKUKLISTESI";
            rt.Data.Tables.Add(dt);

            return rt;
        }
        #endregion
    }
}
#endregion
#endregion
