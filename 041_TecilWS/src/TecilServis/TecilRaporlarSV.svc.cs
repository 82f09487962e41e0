/*
 * Builds tecil reports for a service contract: each public method checks the request with
 * ServisIstekIslemCI.IstekKontrol, turns the filter fields of the incoming TecilRaporlarType into
 * SQL fragments, runs one query through VtIslem and returns the rows in a new TecilRaporlarType.
 * Nothing is kept between calls. The only shared helper is SayiListesi, which strips free-text
 * lists before they are placed in IN clauses. In most list methods RaporTipi 1 gives one row per
 * record and 2 gives a totals row. The three analysis methods use six RaporTipi values, pairing
 * per-sicil and overall rows for three grouping keys. TecilKontrolleri instead picks one of nine
 * consistency checks.
 */
using System.Linq;
using System.ServiceModel;
using SbtVergiKalemi = SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI;
using SbtBolge = SabitTanitimlar.WS.CIslem.SbtBolgeCI;
using BvkSicil = BireyKurum.WS.CIslem.BvkSicilCI;
using System.Data;
using BelmeRo.WS.Vt;
using Kent.Common;
using Tecil.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using Tecil.WS.CIslem;
using Tecil.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

namespace Tecil.WS.TecilServis 
{   
    public class TecilRaporlarSV : ITecilRaporlarSV
    {
        /// <summary>
        /// Reduces a caller-supplied list to digits, commas and spaces so it can go between the
        /// parentheses of an SQL IN clause. Kept characters stay in their order and nothing is
        /// added, so separators are not rebuilt: "1, 2;x3" keeps '1', ',', ' ', '2' and '3' and
        /// becomes "1, 23". The method is static and uses no fields, so every report method here
        /// can call it. It does not check that the result is a well-formed list.
        /// </summary>
        private static string SayiListesi(string pListe)
        {
            // Null and empty input come back unchanged instead of being filtered. Most callers
            // test Length > 0 before calling, so an empty list usually never reaches an IN clause
            // from them.
            if (string.IsNullOrEmpty(pListe)) return pListe;
            // The Where predicate runs over every char, and ToArray feeds the string constructor.
            // An input with no digits, commas or spaces, such as "abc", becomes an empty string.
            return new string(pListe.Where(c => (c >= '0' && c <= '9') || c == ',' || c == ' ').ToArray());
        }

        /// <summary>
        /// Returns the instalment coefficient table for the requested TecilTipi. The DataTable from
        /// BvkTahakkukTecilCI.TaksitKatsayisi is added unchanged to the result's Data set and is
        /// not renamed, so it keeps whatever table name that call gives it. Only Data is filled.
        /// The other fields of the result keep their constructor values.
        /// </summary>
        public TecilRaporlarType SabitYukleme(TecilRaporlarType pType)
        {
            TecilRaporlarType vResult = new TecilRaporlarType();
            // Runs the request check on ServisKontrol before any data access. Every public method
            // in this class makes this call before building SQL or reading data, so a new report
            // method should keep the same first step.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The coefficient lookup is keyed only on pType.TecilTipi. No other filter field of
            // the request affects this call.
            DataTable dt = new BvkTahakkukTecilCI().TaksitKatsayisi(pType.TecilTipi);
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Looks up one sicil by BslSicilKodu through BvkSicil.OkuKey and returns only its display
        /// name in SicilAdi. The request's other filters are ignored, and no other field of the
        /// result is filled.
        /// </summary>
        public TecilRaporlarType SicilOkuKey(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            var vBvkSicil = new BvkSicil().OkuKey(gType.BslSicilKodu);
            var vData = new TecilRaporlarType();
            // Name and surname each pass through KentString and are joined with a single space, so
            // a record with name "A" and surname "B" yields "A B". The space is added even when
            // one part is empty.
            vData.SicilAdi = ObjeDonustur.KentString(vBvkSicil.Adi) + " " + ObjeDonustur.KentString(vBvkSicil.Soyadi);
            return vData;
        }

        /// <summary>
        /// Reads one tax item by code and returns the whole record from OkuKey in the result's
        /// VergiKalemi field. gType.VergiKalemi must be non-null, because its Kodu is read
        /// directly.
        /// </summary>
        public TecilRaporlarType VergiKalemiOkuKey(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            var vData = new TecilRaporlarType();
            vData.VergiKalemi = new SbtVergiKalemi().OkuKey(gType.VergiKalemi.Kodu);

            return vData;
        }

        /// <summary>
        /// Fills only BolgeListe, using SbtBolge.Liste. The arguments are constants, so every call
        /// asks for the same list whatever gType holds, apart from the request check.
        /// </summary>
        public TecilRaporlarType SabitYuklemeFaaliyet(TecilRaporlarType gType)
        {
            TecilRaporlarType vResult = new TecilRaporlarType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            vResult.BolgeListe = new SbtBolge().Liste(1, 0, "");
            return vResult;
        }

        /// <summary>
        /// Counts V_TECIL rows of one TecilTipi, counting ISLEMNO, that pass the optional filters,
        /// and returns the count in DilekceSayisi. Filters collect as " AND ..." fragments in
        /// vAndWheresTc and are appended after the fixed TECILTIPI condition, so each fragment must
        /// begin with a space and AND. A sicil code or instalment count of zero or less, or a null
        /// date, leaves that bound open.
        /// </summary>
        public TecilRaporlarType DilekceSayisi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheresTc = "";
            // Sicil bounds are inclusive. BslSicilKodu 100 with BtsSicilKodu 200 keeps codes 100
            // through 200, and leaving either at 0 drops only that side of the range.
            if (gType.BslSicilKodu > 0) vAndWheresTc = vAndWheresTc + " AND E.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheresTc = vAndWheresTc + " AND E.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            // For every tecil type except 7, a positive BslTaksitSayisi asks for exactly that
            // instalment count. Type 7 never uses this equality and is handled only by the IN-list
            // branch further down.
            if (gType.TecilTipi != 7) if (gType.BslTaksitSayisi > 0) vAndWheresTc = vAndWheresTc + " AND E.TAKSITSAYISI=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            // Application-date bounds on E.BASVURUTARIHI are added only when the nullable dates
            // are set, and both ends are inclusive.
            if (gType.BslDilekceTarihi != null) vAndWheresTc = vAndWheresTc + " AND E.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheresTc = vAndWheresTc + " AND E.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // Cancelled applications (BASVURUIPTAL not 0) are dropped only for TecilTipi 4 and
            // only when the caller did not ask for them. For other types BASVURUIPTAL is not
            // tested here.
            if (gType.IptalEdilenlerGelsinMi == false && gType.TecilTipi == 4)
            {
                vAndWheresTc += " AND E.BASVURUIPTAL=0";
            }
            // Types 1 and 10 add a >= and a <= condition on the same BslTaksitSayisi value.
            // Together with the equality added above for non-7 types, a BslTaksitSayisi of 12
            // keeps only rows with exactly 12 instalments. BtsTaksitSayisi is not read anywhere in
            // this method.
            if (gType.TecilTipi == 1 || gType.TecilTipi == 10)
            {
                if (gType.BslTaksitSayisi > 0) vAndWheresTc = vAndWheresTc + " AND E.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
                if (gType.BslTaksitSayisi > 0) vAndWheresTc = vAndWheresTc + " AND E.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            }
            else
            {
                // Types other than 1 and 10 reach the IN-list filter only when TaksitSayisi is
                // non-empty, cancelled rows are not wanted and the type is 7. TaksitSayisi must be
                // non-null for every such type, since its Length is read before the other tests.
                // For "6, 12" the count is limited to TAKSITSAYISI IN (6, 12).
                if (gType.TaksitSayisi.Length > 0)
                    if (gType.IptalEdilenlerGelsinMi == false && gType.TecilTipi == 7 && gType.TaksitSayisi.Length > 0)
                        vAndWheresTc = vAndWheresTc + " AND  E.TAKSITSAYISI IN  (" + SayiListesi(gType.TaksitSayisi) + ")";

            }
            string vSqlTc = "";
            // The fixed TECILTIPI condition opens the WHERE clause. This is why every collected
            // fragment can be appended blindly with a leading AND, and why an empty vAndWheresTc
            // still gives valid SQL.
            vSqlTc = @"SELECT  COUNT(E.ISLEMNO)
                        FROM V_TECIL E                        
                        WHERE E.TECILTIPI = " + SqlVtIslem.SqlKolonEkle(gType.TecilTipi) + vAndWheresTc;
            // The single scalar from ExecuteScalar is converted by KentLong. A type with no
            // matching rows still yields COUNT 0, because COUNT returns a row even for an empty
            // set.
            vResult.DilekceSayisi = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vSqlTc));

            return vResult;
        }

        /// <summary>
        /// Builds the application list for tecil type 3. The type number is fixed in the SQL and is
        /// not taken from gType.TecilTipi. RaporTipi 1 returns one row per application header (TB)
        /// with its sicil identity, the prior debt (subquery E) and the debt created by the tecil
        /// (subquery Y). RaporTipi 2 sums the same money columns over every header that passes the
        /// filters. Filters reference only the aliases S and TB, which exist in both query shapes.
        /// </summary>
        public TecilRaporlarType Tecil6552DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // Sicil bounds compare S.KODU, the code of the joined BVKSICIL row, not a value stored
            // on the header. A header whose sicil row is missing has a null S.KODU and drops out
            // as soon as either bound is set.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            // The instalment count is an inclusive range here, unlike in DilekceSayisi. Bsl 6 with
            // Bts 12 keeps headers with 6 to 12 instalments, and either bound at 0 leaves that
            // side open.
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            // Date bounds act on TB.BASVURUTARIHI and are added only when set, so a request with
            // both dates null lists every type-3 header that passes the other filters.
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);

            string vSql = "";
            // Detail shape. Subquery E sums BVKTAHAKKUKTECILDETAY per header: BORCTOPLAM,
            // BORCGECIKME and their row-wise total, so detail rows (100, 10) and (200, 20) give
            // 300, 30 and 330. Subquery Y matches the header's BVKBEYANID against
            // V_BVKTAHAKKUKTAHSILATDETAY. Item 90 goes into TUTARANAPARA and items 91 and 92 into
            // TUTARTEFEUFE, each as TOPLAM minus IPTALTOPLAM, with the matching collections beside
            // them.
            if (gType.RaporTipi == 1)
            {
                // YENIBORC multiplies the new total by TB.KATSAYI, and YENIKALAN subtracts
                // collections from that product. TUTARANAPARA 1000, TUTARTEFEUFE 200, KATSAYI 1.1
                // and collections of 500 give YENITOPLAM 1200, YENIBORC 1320 and YENIKALAN 820.
                // MUKELLEFTIPI 1 selects name plus surname and TCKIMLIKNO. Any other value gives
                // ADI alone and VERGINO. The LEFT JOINs keep a header that has no matching rows,
                // and its money columns then come back null.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.TCKIMLIKNO
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=3 " + vAndWheres;

                // Detail rows are ordered by sicil code and then by header ID, so several
                // applications of one sicil appear together in ID order.
                vSql += " ORDER BY S.KODU,TB.ID";
            }
            // Totals shape. The joins are the same, but every money column is wrapped in SUM with
            // no GROUP BY, so the table holds one totals row. YENIFARK is the amount the
            // coefficient adds. With the figures above it is 1320 minus 1200, or 120, summed over
            // all matching headers. YENIKALAN here also includes KATSAYI.
            if (gType.RaporTipi == 2)
            {
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE)) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=3 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // The rows come back as a DataTable that is renamed DILEKCELISTESI and added to the
            // new result's Data set. The request object is never modified.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Application list for tecil type 4, with the same E and Y subqueries as the type-3 list.
        /// Three differences are visible in the SQL. Detail rows carry KULLANICIADI, the ADI of the
        /// SERVISKULLANICI whose ID equals the header's SONKAYITKULLANICIID. Detail YENIBORC and
        /// YENIKALAN do not apply KATSAYI. Cancelled applications are excluded unless the caller
        /// asks for them.
        /// </summary>
        public TecilRaporlarType Tecil6736DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // Same six optional filters as the type-3 list: a sicil range on S.KODU, and
            // instalment and application-date ranges on the header. Zero bounds and null dates
            // leave that side open.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // The IptalEdilenlerGelsinMi switch appears only in the list methods for types 4
            // through 7 and in the two methods driven by gType.TecilTipi. The type-3, type-2,
            // type-1 and type-10 lists always include cancelled applications.
            if (gType.IptalEdilenlerGelsinMi == false)
            {
                vAndWheres += " AND TB.BASVURUIPTAL=0";
            }

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // In detail rows KATSAYI is still returned as a column, but YENIBORC is the plain
                // new total and YENIKALAN is that total minus collections. With 1000 + 200 new and
                // 500 collected, YENIBORC is 1200 and YENIKALAN 700 whatever KATSAYI holds. The
                // scalar subquery for KULLANICIADI yields null when the ID matches no user row.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.TCKIMLIKNO
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE) YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN, (SELECT ADI FROM SERVISKULLANICI WHERE ID= TB.SONKAYITKULLANICIID) KULLANICIADI

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=4 " + vAndWheres;

                // Detail ordering matches the other lists: sicil code first, then header ID.
                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // Totals shape. YENIFARK, YENIBORC and YENIKALAN are multiplied by KATSAYI here:
                // one header with 1200 new, KATSAYI 1.1 and 500 collected adds 1320 to YENIBORC,
                // 120 to YENIFARK and 820 to YENIKALAN.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE)) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=4 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Result packaging matches the type-3 list, including the DILEKCELISTESI table name.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Application list for tecil type 2, again built on the E and Y subqueries. Like the
        /// type-4 list, its detail rows leave KATSAYI out of YENIBORC and YENIKALAN. It has no
        /// KULLANICIADI column and no cancellation switch, so cancelled applications are always
        /// included.
        /// </summary>
        public TecilRaporlarType Tecil6111DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // Same six filters as the type-3 list: a sicil range on S.KODU, and instalment and
            // application-date ranges on the header. Each fragment carries its own leading space.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);

            string vSql = "";
            // Detail shape. WHERE TB.TECILTIPI=2 is joined straight to vAndWheres with no space in
            // between. This works only because each fragment starts with its own space.
            if (gType.RaporTipi == 1)
            {
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.TCKIMLIKNO
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE) YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=2" + vAndWheres;

                vSql += " ORDER BY S.KODU,TB.ID";
            }
            // Totals shape: one row of sums. KATSAYI enters YENIFARK, YENIBORC and YENIKALAN, as
            // in the type-3 and type-4 totals.
            if (gType.RaporTipi == 2)
            {
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE)) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=2 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Returned as DILEKCELISTESI, the same table name as the other application lists.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Type-2 report built from the V_TECIL, V_TECILESKIBORC and V_TECILYENIBORC views instead
        /// of the base tables. CTE ESKIBORC gives one row per header with the prior debt. CTE
        /// YENIBORC gives the new debt split by YBORCTHKDETAYBORCSEKLI. The final SELECT joins the
        /// two on TECILBASLIKID. Because filters are appended after that final WHERE, they address
        /// ESKIBORC columns through alias E, not any base table.
        /// </summary>
        public TecilRaporlarType Tecil6111BolumBazindaTahakkukTahsilatListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // Alias E here is the ESKIBORC CTE. SICILKODU, TAKSITSAYISI, BASVURUTARIHI and
            // BOLUMTIPI must therefore stay in its select list, or these fragments no longer
            // resolve.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND E.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND E.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            // As in DilekceSayisi, a positive BslTaksitSayisi means exactly that count.
            // BtsTaksitSayisi is not read by this method.
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND E.TAKSITSAYISI=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND E.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND E.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // The string "0" means every section. Any other value passes through KentString and
            // SayiListesi and becomes an IN list on E.BOLUMTIPI, so "1,2" keeps sections 1 and 2.
            if (gType.BolumTipi != "0")
            {
                vAndWheres = vAndWheres + " AND E.BOLUMTIPI IN(" + SayiListesi(ObjeDonustur.KentString(gType.BolumTipi)) + ")";
            }

            string vSql = "";
            // Detail shape. In ESKIBORC, ONCEKIANAPARA is summed TECILDETAYBORCTUTAR plus summed
            // TECILDETAYBORCKDV, and ONCEKITOPLAM also adds summed TECILDETAYBORCGECIKME. Amounts
            // of 800 and 144 with 56 of delay give 944 and 1000. YENIBORC uses correlated
            // subqueries per header: form 1 feeds YENIANAPARA, form 2 YENITEFEUFE and all forms
            // YENITOPLAM. KATSAYI scales YENITOPLAM into YENIBORC, and collections are then
            // subtracted to give YENIKALAN.
            if (gType.RaporTipi == 1)
            {
                // YENIBORC also groups by Y.KATSAYI. A header whose V_TECILYENIBORC rows carry two
                // different KATSAYI values therefore produces two YENIBORC rows and two output
                // rows, while a single value gives one row per header. WHERE E.TECILBASLIKID>0 is
                // a seed condition that lets each appended filter start with AND.
                vSql = @"WITH ESKIBORC AS(
                        SELECT T.TECILBASLIKID,T.BOLUMTIPI,T.SICILKODU,T.SICILADI||' '||T.SICILSOYADI ADSOYAD,T.SICILTCKIMLIKNO TC ,T.ISLEMNO,
                        T.BASVURUTARIHI,T.ACIKLAMA,T.ILKODEMETARIHI,T.TAKSITSAYISI,
                        SUM(E.TECILDETAYBORCTUTAR)+ SUM(E.TECILDETAYBORCKDV) ONCEKIANAPARA,
                        SUM(E.TECILDETAYBORCGECIKME) ONCEKIGECIKME,SUM(E.TECILDETAYBORCTUTAR)+SUM(E.TECILDETAYBORCKDV)+SUM(E.TECILDETAYBORCGECIKME) ONCEKITOPLAM
                        FROM V_TECIL T 
                        LEFT JOIN V_TECILESKIBORC E ON E.TECILBASLIKID=T.TECILBASLIKID
                        WHERE T.TECILTIPI=2
                        GROUP BY  T.TECILBASLIKID,T.BOLUMTIPI,T.SICILKODU,T.SICILADI,T.SICILSOYADI,T.SICILTCKIMLIKNO,T.ISLEMNO,T.BASVURUTARIHI,
                        T.ACIKLAMA,T.ILKODEMETARIHI,T.TAKSITSAYISI
                        ),
                        YENIBORC AS(
                        SELECT T.TECILBASLIKID,T.BOLUMTIPI, T.SICILKODU,T.SICILADI||' '||T.SICILSOYADI ADSOYAD ,T.SICILTCKIMLIKNO TC,T.ISLEMNO,T.BASVURUTARIHI,
                        T.ACIKLAMA,T.ILKODEMETARIHI,T.TAKSITSAYISI,Y.KATSAYI,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID AND YBORCTHKDETAYBORCSEKLI=1) YENIANAPARA,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID AND YBORCTHKDETAYBORCSEKLI=2) YENITEFEUFE,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID) YENITOPLAM,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID)*Y.KATSAYI YENIBORC,
                        (SELECT SUM(YBORCTHKDETAYTAHSILAT) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID) YENITAHSILAT,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID)*Y.KATSAYI -
                        (SELECT SUM(YBORCTHKDETAYTAHSILAT) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID) YENIKALAN
                        FROM V_TECIL T 
                        LEFT JOIN V_TECILYENIBORC Y ON Y.TECILBASLIKID=T.TECILBASLIKID
                        WHERE T.TECILTIPI=2
                        GROUP BY  T.TECILBASLIKID,T.BOLUMTIPI,T.SICILKODU,T.SICILADI,T.SICILSOYADI,T.SICILTCKIMLIKNO,T.ISLEMNO,T.BASVURUTARIHI,T.ACIKLAMA,
                        T.ILKODEMETARIHI,T.TAKSITSAYISI,Y.KATSAYI
                        )
                        SELECT E.SICILKODU,E.ADSOYAD,E.TC,E.BASVURUTARIHI,E.ACIKLAMA,E.ILKODEMETARIHI,E.TAKSITSAYISI,ONCEKIANAPARA,ONCEKIGECIKME,ONCEKITOPLAM,
                        YENIANAPARA,YENITEFEUFE,YENITOPLAM,YENIBORC,YENITAHSILAT,YENIKALAN,Y.KATSAYI 
                        FROM ESKIBORC E
                        LEFT JOIN YENIBORC Y ON Y.TECILBASLIKID=E.TECILBASLIKID
                        WHERE E.TECILBASLIKID>0" + vAndWheres;

                // Rows are ordered by sicil code only, so the order of several headers for one
                // sicil is left to the database.
                vSql += " ORDER BY E.SICILKODU";
            }
            // Totals shape. It reuses both CTEs, adds YENIFARK (scaled total minus plain total,
            // for example 1320 − 1200 = 120) to YENIBORC, and sums every money column into a
            // single row. Identity and name columns are still computed in the CTEs but are not
            // selected.
            if (gType.RaporTipi == 2)
            {
                // In this shape YENIBORC neither selects nor groups by BOLUMTIPI. The section
                // filter still works because it targets ESKIBORC through alias E.
                vSql = @"WITH ESKIBORC AS(
                        SELECT T.TECILBASLIKID,T.BOLUMTIPI,T.SICILKODU,T.SICILADI||' '||T.SICILSOYADI ADSOYAD,T.SICILTCKIMLIKNO TC,T.ISLEMNO ,T.BASVURUTARIHI,
                        T.ACIKLAMA,T.ILKODEMETARIHI,T.TAKSITSAYISI,
                        SUM(E.TECILDETAYBORCTUTAR)+ SUM(E.TECILDETAYBORCKDV) ONCEKIANAPARA,
                        SUM(E.TECILDETAYBORCGECIKME) ONCEKIGECIKME,SUM(E.TECILDETAYBORCTUTAR)+SUM(E.TECILDETAYBORCKDV)+SUM(E.TECILDETAYBORCGECIKME) ONCEKITOPLAM
                        FROM V_TECIL T 
                        LEFT JOIN V_TECILESKIBORC E ON E.TECILBASLIKID=T.TECILBASLIKID
                        WHERE T.TECILTIPI=2
                        GROUP BY  T.TECILBASLIKID,T.BOLUMTIPI,T.SICILKODU,T.SICILADI,T.SICILSOYADI,T.SICILTCKIMLIKNO,T.ISLEMNO,T.BASVURUTARIHI,T.ACIKLAMA,
                        T.ILKODEMETARIHI,T.TAKSITSAYISI
                        ),
                        YENIBORC AS(
                        SELECT T.TECILBASLIKID, T.SICILKODU,T.SICILADI||' '||T.SICILSOYADI ADSOYAD,T.SICILTCKIMLIKNO TC,T.ISLEMNO ,T.BASVURUTARIHI,
                        T.ACIKLAMA,T.ILKODEMETARIHI,T.TAKSITSAYISI,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID AND YBORCTHKDETAYBORCSEKLI=1) YENIANAPARA,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID AND YBORCTHKDETAYBORCSEKLI=2) YENITEFEUFE,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID) YENITOPLAM,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID)*Y.KATSAYI YENIBORC,
                        (SELECT SUM(YBORCTHKDETAYTAHSILAT) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID) YENITAHSILAT,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID)*Y.KATSAYI -
                        (SELECT SUM(YBORCTHKDETAYTAHSILAT) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID) YENIKALAN,
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID)*Y.KATSAYI-
                        (SELECT SUM(YBORCTHKDETAYTOPLAM) FROM V_TECILYENIBORC WHERE TECILBASLIKID=T.TECILBASLIKID) YENIFARK
                        FROM V_TECIL T 
                        LEFT JOIN V_TECILYENIBORC Y ON Y.TECILBASLIKID=T.TECILBASLIKID
                        WHERE T.TECILTIPI=2
                        GROUP BY  T.TECILBASLIKID,T.SICILKODU,T.SICILADI,T.SICILSOYADI,T.SICILTCKIMLIKNO,T.ISLEMNO,T.BASVURUTARIHI,T.ACIKLAMA,
                        T.ILKODEMETARIHI,T.TAKSITSAYISI,Y.KATSAYI
                        )
                        SELECT SUM(ONCEKIANAPARA) ONCEKIANAPARA,SUM(ONCEKIGECIKME) ONCEKIGECIKME,SUM(ONCEKITOPLAM) ONCEKITOPLAM,SUM(YENIANAPARA) YENIANAPARA,
                        SUM(YENITEFEUFE) YENITEFEUFE,SUM(YENITOPLAM) YENITOPLAM,SUM(YENIFARK) YENIFARK,SUM(YENIBORC) YENIBORC,SUM(YENITAHSILAT) YENITAHSILAT,
                        SUM(YENIKALAN) YENIKALAN
                        FROM ESKIBORC E
                        LEFT JOIN YENIBORC Y ON Y.TECILBASLIKID=E.TECILBASLIKID
                        WHERE E.TECILBASLIKID>0" + vAndWheres;

                vSql += " ORDER BY E.SICILKODU";
            }

            // Stored as DILEKCELISTESI, the same table name used by the plain application lists.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Application list for tecil type 1, built like the type-3 list. Detail rows scale the new
        /// total by KATSAYI for YENIBORC and YENIKALAN, and there is no cancellation switch. The
        /// only change in the SQL is TO_CHAR around TCKIMLIKNO, which makes both branches of the TC
        /// CASE return text.
        /// </summary>
        public TecilRaporlarType Tecil6183DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // Same filters as the type-3 list: a sicil range on S.KODU, and instalment and
            // application-date ranges on TB, each skipped when zero or null.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Worked detail row: with KATSAYI 1.2, a header with 1000 of item 90, 200 of items
                // 91 and 92 and 300 collected shows YENITOPLAM 1200, YENIBORC 1440 and YENIKALAN
                // 1140.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN TO_CHAR(S.TCKIMLIKNO)
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=1" + vAndWheres;
                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // Totals shape: a single row of sums over all type-1 headers that pass the
                // filters. KATSAYI enters YENIFARK, YENIBORC and YENIKALAN.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE)) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=1 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Packaged like the other lists, as DILEKCELISTESI in the new result's Data set.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Matches the type-1 list in columns, joins and filters. Only the fixed tecil type
        /// differs, set to 10 in both shapes, so detail rows again scale YENIBORC and YENIKALAN by
        /// KATSAYI. Cancelled applications are always included.
        /// </summary>
        public TecilRaporlarType Tecil6183YeniDilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // The six filter fragments match the type-1 list and target S and TB. Zero bounds and
            // null dates leave that side open.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Detail shape. TO_CHAR makes both branches of the TC CASE return text, and
                // YENIBORC and YENIKALAN include KATSAYI.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN TO_CHAR(S.TCKIMLIKNO)
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=10 " + vAndWheres;
                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // Totals shape: one row of sums, where YENIFARK is the extra amount KATSAYI adds
                // over the plain new total.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE)) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=10 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Packaged as DILEKCELISTESI, like the type-1 list it mirrors.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Analyses the tahakkuk rows that went into tecil headers of the requested TecilTipi. Each
        /// header (TB) joins its detail rows (TD), each detail joins its row in V_BVKTAHAKKUKDETAY
        /// (V), and the header joins its sicil (S). INNER JOINs drop any detail without a matching
        /// V or S row. RaporTipi sets the grouping key: 1 and 2 use VERGIKODU, 3 and 4 BUTCEKODU,
        /// and 5 and 6 BOLUMTIPI. Odd values give rows per sicil and even values give rows across
        /// all sicils.
        /// </summary>
        public TecilRaporlarType TecilTumTahakkukAnaliz(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            // Unlike the application lists, vAndWheres here begins with WHERE and always limits
            // rows to the requested type and to headers with BASVURUIPTAL 0, so cancelled
            // applications never enter these totals.
            string vAndWheres = " WHERE TB.TECILTIPI=" + SqlVtIslem.SqlKolonEkle(gType.TecilTipi);
            vAndWheres += " AND TB.BASVURUIPTAL=0 ";
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            // Tax-code bounds compare V.VERGIKODU and are inclusive. Each bound is skipped when it
            // is 0 or less.
            if (gType.BslVergiKalemi > 0) vAndWheres = vAndWheres + " AND V.VERGIKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslVergiKalemi);
            if (gType.BtsVergiKalemi > 0) vAndWheres = vAndWheres + " AND V.VERGIKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsVergiKalemi);
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // BeyanTipi must be non-null, since its Length is read. A value such as "1,3" keeps
            // tahakkuk rows with BEYANTIPI 1 or 3, and an empty string keeps all.
            if (gType.BeyanTipi.Length > 0) vAndWheres = vAndWheres + " AND V.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Per sicil and tax code. TCKIMLIKNO shows the identity number when it is positive
                // and the tax number otherwise, and NVL(...,0) makes a null identity number count
                // as 0. TUTARTOPLAM, KDVTOPLAM and TAHAKKUKTOPLAM sum BORCTUTAR, BORCKDV and
                // TD.BORCTOPLAM over all matching details.
                vSql = @"SELECT S.KODU SICILKODU,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,V.VERGIKODU KODU,V.VERGIADI ADI,
                        SUM(BORCTUTAR) TUTARTOPLAM,SUM(BORCKDV) KDVTOPLAM ,SUM(TD.BORCTOPLAM) TAHAKKUKTOPLAM 
                        FROM BVKTAHAKKUKTECILBASLIK TB
                        INNER JOIN BVKTAHAKKUKTECILDETAY TD ON TB.ID=TD.BVKTAHAKKUKTECILBASLIKID
                        INNER JOIN V_BVKTAHAKKUKDETAY V ON TD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                        INNER JOIN BVKSICIL S ON S.ID=TB.BVKSICILID    " + vAndWheres;
                // S.ID is in GROUP BY because FN_BVKSICILADRES(S.ID) is selected, and S.TCKIMLIKNO
                // and S.VERGINO are there because the CASE reads them. Removing any of them makes
                // the select list invalid for this grouping.
                vSql += @"   GROUP BY S.ID,S.KODU, S.TCKIMLIKNO,S.VERGINO,S.ADI,S.SOYADI,V.VERGIKODU ,V.VERGIADI 
                             ORDER BY S.KODU, V.VERGIKODU   ";
            }
            if (gType.RaporTipi == 2)
            {
                // Tax-code summary across all sicils. No sicil columns are selected, so the sicil
                // join here only serves the S.KODU filters and drops details whose sicil row is
                // missing.
                vSql = @"SELECT V.VERGIKODU KODU,V.VERGIADI ADI,
                        SUM(BORCTUTAR) TUTARTOPLAM,SUM(BORCKDV) KDVTOPLAM ,SUM(TD.BORCTOPLAM) TAHAKKUKTOPLAM 
                        FROM BVKTAHAKKUKTECILBASLIK TB
                        INNER JOIN BVKTAHAKKUKTECILDETAY TD ON TB.ID=TD.BVKTAHAKKUKTECILBASLIKID
                        INNER JOIN V_BVKTAHAKKUKDETAY V ON TD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                        INNER JOIN BVKSICIL S ON S.ID=TB.BVKSICILID   " + vAndWheres;
                vSql += " GROUP BY V.VERGIKODU ,V.VERGIADI ORDER BY V.VERGIKODU  ";
            }
            if (gType.RaporTipi == 3)
            {
                // Same as RaporTipi 1 but keyed on V.BUTCEKODU and BUTCEADI. The output keeps the
                // generic KODU and ADI column names, so all six shapes share names for the code
                // and its label.
                vSql = @"SELECT S.KODU SICILKODU,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN  TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,V.BUTCEKODU KODU,V.BUTCEADI ADI,
                        SUM(BORCTUTAR) TUTARTOPLAM,SUM(BORCKDV) KDVTOPLAM ,SUM(TD.BORCTOPLAM) TAHAKKUKTOPLAM 
                        FROM BVKTAHAKKUKTECILBASLIK TB
                        INNER JOIN BVKTAHAKKUKTECILDETAY TD ON TB.ID=TD.BVKTAHAKKUKTECILBASLIKID
                        INNER JOIN V_BVKTAHAKKUKDETAY V ON TD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                        INNER JOIN BVKSICIL S ON S.ID=TB.BVKSICILID    " + vAndWheres;
                vSql += @"   GROUP BY S.ID,S.KODU, S.TCKIMLIKNO,S.VERGINO,S.ADI,S.SOYADI,V.BUTCEKODU ,V.BUTCEADI 
                             ORDER BY S.KODU, V.BUTCEKODU   ";
            }
            if (gType.RaporTipi == 4)
            {
                // Budget-code summary across sicils, grouped and ordered by V.BUTCEKODU.
                vSql = @"SELECT V.BUTCEKODU KODU,V.BUTCEADI ADI,
                            SUM(BORCTUTAR) TUTARTOPLAM,SUM(BORCKDV) KDVTOPLAM ,SUM(TD.BORCTOPLAM) TAHAKKUKTOPLAM FROM BVKTAHAKKUKTECILBASLIK TB
                            INNER JOIN BVKTAHAKKUKTECILDETAY TD ON TB.ID=TD.BVKTAHAKKUKTECILBASLIKID
                            INNER JOIN V_BVKTAHAKKUKDETAY V ON TD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                            INNER JOIN BVKSICIL S ON S.ID=TB.BVKSICILID  " + vAndWheres;
                vSql += " GROUP BY V.BUTCEKODU,V.BUTCEADI ORDER BY V.BUTCEKODU ";
            }
            if (gType.RaporTipi == 5)
            {
                // Per sicil and section. DECODE turns BOLUMTIPI 1 through 10 into fixed labels.
                // Any other value gives a null ADI, while KODU still shows the number.
                vSql = @"SELECT S.KODU SICILKODU,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN  TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,V.BOLUMTIPI KODU,
                        DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as ADI,
                        SUM(BORCTUTAR) TUTARTOPLAM,SUM(BORCKDV) KDVTOPLAM ,SUM(TD.BORCTOPLAM) TAHAKKUKTOPLAM 
                        FROM BVKTAHAKKUKTECILBASLIK TB
                        INNER JOIN BVKTAHAKKUKTECILDETAY TD ON TB.ID=TD.BVKTAHAKKUKTECILBASLIKID
                        INNER JOIN V_BVKTAHAKKUKDETAY V ON TD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                        INNER JOIN BVKSICIL S ON S.ID=TB.BVKSICILID    " + vAndWheres;
                vSql += @"    GROUP BY S.ID,S.KODU, S.TCKIMLIKNO,S.VERGINO,S.ADI,S.SOYADI,V.BOLUMTIPI 
                        ORDER BY S.KODU, V.BOLUMTIPI   ";
            }
            if (gType.RaporTipi == 6)
            {
                // Section summary across sicils with the same DECODE labels. Grouping is on the
                // number, so each section gives one row and the label follows it.
                vSql = @"SELECT V.BOLUMTIPI KODU,
DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as ADI,
                        SUM(BORCTUTAR) TUTARTOPLAM,SUM(BORCKDV) KDVTOPLAM ,SUM(TD.BORCTOPLAM) TAHAKKUKTOPLAM FROM BVKTAHAKKUKTECILBASLIK TB
                        INNER JOIN BVKTAHAKKUKTECILDETAY TD ON TB.ID=TD.BVKTAHAKKUKTECILBASLIKID
                        INNER JOIN V_BVKTAHAKKUKDETAY V ON TD.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                        INNER JOIN BVKSICIL S ON S.ID=TB.BVKSICILID " + vAndWheres;
                vSql += " GROUP BY V.BOLUMTIPI ORDER BY V.BOLUMTIPI ";
            }

            // The table is named DILEKCELISTESI, the same name the application lists use, even
            // though these rows are tahakkuk totals.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Splits the debt tied to tecil headers into two sources and combines them with UNION ALL.
        /// The first half starts from V_BVKBORC rows of item 90 and, through
        /// BVKTAHAKKUKTECILTAKSITDETAY, sums TTD.TOPLAM under the code of the old tahakkuk row (T)
        /// each instalment points to. The second half sums BORCTOPLAM of item 91 and 92 rows under
        /// their own code. Both halves link V_BVKBORC to the header on BVKBEYANID.
        /// </summary>
        public TecilRaporlarType TecilTumBorcAnaliz(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // TecilTipi 0 means every type here, unlike TecilTumTahakkukAnaliz where the type is
            // always applied. There is no BASVURUIPTAL condition, so cancelled headers are
            // counted.
            if (gType.TecilTipi > 0) vAndWheres = vAndWheres + " AND TB.TECILTIPI=" + SqlVtIslem.SqlKolonEkle(gType.TecilTipi);
            // vAndWheres is pasted into both halves of each UNION, so it may use only aliases that
            // both halves define: B (V_BVKBORC) and TB (the header). A condition on T or TTD would
            // fail in the second half.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Per sicil and tax code. CTE TABLO collects rows per sicil and code, and the
                // outer query joins BVKSICIL on code to add identity, name and address. The outer
                // select does not sum again, so a sicil whose code appears in both halves gets two
                // rows, one per source. RaporTipi 5 re-sums and gives one.
                vSql = @"WITH TABLO AS ( 
                        SELECT B.SICILKODU,T.VERGIKODU KODU,T.VERGIADI TURADI, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                // BeyanTipi targets T in the first half and B in the second, because only the
                // first half joins the old tahakkuk row.
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @" GROUP BY B.SICILKODU, T.VERGIKODU  ,T.VERGIADI
                        UNION ALL
                        SELECT B.SICILKODU, B.VERGIKODU,B.VERGIADI, SUM(B.BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @"  GROUP BY B.SICILKODU, B.VERGIKODU  ,B.VERGIADI)
                         SELECT SICILKODU ,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,TABLO.KODU,TURADI, TOPLAM FROM TABLO
                         INNER JOIN BVKSICIL S ON TABLO.SICILKODU=S.KODU
                         ORDER BY SICILKODU,TABLO.KODU";
            }
            if (gType.RaporTipi == 2)
            {
                // Tax-code totals across sicils. The two grouped halves are joined without summing
                // again, and ORDER BY KODU works because the union takes its column names from the
                // first half.
                vSql = @"SELECT T.VERGIKODU KODU,T.VERGIADI ADI, SUM(TTD.TOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                         WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"  GROUP BY T.VERGIKODU  ,T.VERGIADI
                        UNION ALL
                        SELECT B.VERGIKODU,B.VERGIADI, SUM(B.BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @"  GROUP BY B.VERGIKODU  ,B.VERGIADI
                        ORDER BY KODU ";
            }
            if (gType.RaporTipi == 3)
            {
                // Budget-code version of RaporTipi 1. The outer select returns S.TCKIMLIKNO as
                // stored instead of choosing between identity and tax number.
                vSql = @"WITH TABLO AS ( 
                        SELECT B.SICILKODU,T.BUTCEKODU KODU,T.BUTCEADI TURADI, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                                WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @" GROUP BY B.SICILKODU, T.BUTCEKODU  ,T.BUTCEADI
                        UNION ALL
                        SELECT B.SICILKODU, B.BUTCEKODU,B.BUTCEADI, SUM(B.BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @"  GROUP BY B.SICILKODU, B.BUTCEKODU  ,B.BUTCEADI)
                         SELECT SICILKODU ,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,TABLO.KODU,TURADI, TOPLAM FROM TABLO
                         INNER JOIN BVKSICIL S ON TABLO.SICILKODU=S.KODU
                         ORDER BY SICILKODU,TABLO.KODU";
            }
            if (gType.RaporTipi == 4)
            {
                // Budget-code totals across sicils, combined without a final re-sum, like
                // RaporTipi 2.
                vSql = @"SELECT T.BUTCEKODU KODU,T.BUTCEADI ADI, SUM(TTD.TOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"   GROUP BY T.BUTCEKODU  ,T.BUTCEADI
                        UNION ALL
                        SELECT B.BUTCEKODU,B.BUTCEADI, SUM(B.BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                                  WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @" GROUP BY B.BUTCEKODU  ,B.BUTCEADI
                        ORDER BY KODU";
            }
            if (gType.RaporTipi == 5)
            {
                // Section version. TABLO keeps only numeric sections, and the outer query adds the
                // DECODE label and sums TOPLAM again per sicil and section. The two sources
                // therefore merge: 300 from instalments and 50 direct for section 2 become one row
                // of 350.
                vSql = @"WITH TABLO AS ( 
                        SELECT B.SICILKODU,T.BOLUMTIPI KODU, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"  GROUP BY B.SICILKODU, T.BOLUMTIPI
                        UNION ALL
                        SELECT B.SICILKODU, B.BOLUMTIPI, SUM(B.BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @" GROUP BY B.SICILKODU, B.BOLUMTIPI) 
                         SELECT SICILKODU ,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN  TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,TABLO.KODU,
                         DECODE(TABLO.KODU,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS TURADI, SUM(TOPLAM)TOPLAM FROM TABLO
                         INNER JOIN BVKSICIL S ON TABLO.SICILKODU=S.KODU
                         GROUP BY SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI,S.SOYADI,S.ID ,TABLO.KODU
                         ORDER BY SICILKODU,TABLO.KODU";
            }
            if (gType.RaporTipi == 6)
            {
                // Section totals across sicils. Both halves compute the label and the sum, and the
                // outer query groups on KODU and ADI to merge the two sources into one row per
                // section.
                vSql = @"WITH TABLO AS ( 
                          SELECT T.BOLUMTIPI KODU,
                         DECODE(T.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS ADI,
                        SUM(TTD.TOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                         WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"   GROUP BY T.BOLUMTIPI
                        UNION ALL
                        SELECT B.BOLUMTIPI KODU,
                        DECODE(B.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS ADI, SUM(B.BORCTOPLAM) BORCTOPLAM FROM V_BVKBORC B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @" GROUP BY B.BOLUMTIPI                          ) 
                        SELECT KODU,ADI,SUM(BORCTOPLAM)BORCTOPLAM FROM TABLO
                        GROUP BY KODU,ADI
                        ORDER BY KODU";
            }

            // Named BORCLISTESI, which sets this table apart from the application and tahakkuk
            // reports.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "BORCLISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Collection version of TecilTumBorcAnaliz. It uses the same two-half UNION ALL, but
        /// starts from V_BVKTAHSILATMAKBUZDETAY receipt rows instead of V_BVKBORC. Item-90 receipts
        /// are traced through the instalment detail to the old tahakkuk code, and item 91 and 92
        /// receipts are summed under their own code. RaporTipi chooses the key and grouping as in
        /// the two other analysis methods.
        /// </summary>
        public TecilRaporlarType TecilTumTahsilatAnaliz(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // The same filter rules as the debt analysis apply: TecilTipi 0 means all types, no
            // BASVURUIPTAL condition is added, and only aliases B and TB may appear because the
            // fragment goes into both halves.
            if (gType.TecilTipi > 0) vAndWheres = vAndWheres + " AND TB.TECILTIPI=" + SqlVtIslem.SqlKolonEkle(gType.TecilTipi);
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // Receipt-date bounds filter B.MAKBUZTARIHI. Because they sit in vAndWheres, they
            // apply to both halves, and with both dates set only receipts inside the inclusive
            // range are summed.
            if (gType.BslTahsilatTarihi != null) vAndWheres = vAndWheres + " AND B.MAKBUZTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTahsilatTarihi);
            if (gType.BtsTahsilatTarihi != null) vAndWheres = vAndWheres + " AND B.MAKBUZTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTahsilatTarihi);
            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Per sicil and tax code. In the first half the summed value is TTD.TOPLAM of the
                // instalment line that the receipt's tahakkuk detail points to, not an amount
                // taken from the receipt row.
                vSql = @"WITH TABLO AS ( 
                        SELECT B.SICILKODU,T.VERGIKODU KODU ,T.VERGIADI TURADI, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                // BeyanTipi targets the old tahakkuk row T in the first half and the receipt row B
                // in the second, mirroring the debt analysis.
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"  GROUP BY B.SICILKODU,T.VERGIKODU  ,T.VERGIADI
                        UNION ALL
                        SELECT B.SICILKODU,B.VERGIKODU,B.VERGIADI, SUM(B.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @" GROUP BY B.SICILKODU,B.VERGIKODU  ,B.VERGIADI)
                         SELECT SICILKODU ,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN  TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,TABLO.KODU,TURADI, TOPLAM FROM TABLO
                         INNER JOIN BVKSICIL S ON TABLO.SICILKODU=S.KODU
                         ORDER BY SICILKODU,TABLO.KODU";
            }
            if (gType.RaporTipi == 2)
            {
                // Tax-code totals across sicils. The two halves are combined without a final
                // re-sum, ordered by the first half's KODU column.
                vSql = @"SELECT T.VERGIKODU KODU ,T.VERGIADI ADI, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"  GROUP BY T.VERGIKODU  ,T.VERGIADI
                        UNION ALL
                        SELECT B.VERGIKODU,B.VERGIADI, SUM(B.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @"  GROUP BY B.VERGIKODU  ,B.VERGIADI
                        ORDER BY KODU ";
            }
            if (gType.RaporTipi == 3)
            {
                // Budget-code version of RaporTipi 1. Unlike the debt analysis, its outer select
                // still chooses between identity and tax number.
                vSql = @"WITH TABLO AS ( 
                        SELECT B.SICILKODU,T.BUTCEKODU KODU ,T.BUTCEADI TURADI, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"  GROUP BY B.SICILKODU,T.BUTCEKODU  ,T.BUTCEADI
                        UNION ALL
                        SELECT B.SICILKODU,B.BUTCEKODU,B.BUTCEADI, SUM(B.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @" GROUP BY B.SICILKODU,B.BUTCEKODU  ,B.BUTCEADI)
                         SELECT SICILKODU ,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN  TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,TABLO.KODU,TURADI, TOPLAM FROM TABLO
                         INNER JOIN BVKSICIL S ON TABLO.SICILKODU=S.KODU
                         ORDER BY SICILKODU,TABLO.KODU";
            }
            if (gType.RaporTipi == 4)
            {
                // Budget-code totals across sicils, combined like RaporTipi 2.
                vSql = @"SELECT T.BUTCEKODU KODU,T.BUTCEADI ADI, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"   GROUP BY T.BUTCEKODU  ,T.BUTCEADI
                        UNION ALL
                        SELECT B.BUTCEKODU,B.BUTCEADI, SUM(B.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @" GROUP BY B.BUTCEKODU  ,B.BUTCEADI
                        ORDER BY KODU";
            }
            if (gType.RaporTipi == 5)
            {
                // Per sicil and section. The outer query adds the label and sums again, so both
                // sources merge into one row per section for each sicil.
                vSql = @"WITH TABLO AS ( 
                        SELECT B.SICILKODU,T.BOLUMTIPI KODU, SUM(TTD.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"  GROUP BY B.SICILKODU, T.BOLUMTIPI
                         UNION ALL
                        SELECT B.SICILKODU, B.BOLUMTIPI, SUM(B.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92) " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @"  GROUP BY B.SICILKODU, B.BOLUMTIPI) 
                         SELECT SICILKODU ,CASE WHEN NVL(S.TCKIMLIKNO,0)>0 THEN  TO_CHAR(S.TCKIMLIKNO) ELSE S.VERGINO END TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYADI,FN_BVKSICILADRES(S.ID) AS SICILADRES,TABLO.KODU,
                         DECODE(TABLO.KODU,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS TURADI, SUM(TOPLAM)TOPLAM FROM TABLO
                         INNER JOIN BVKSICIL S ON TABLO.SICILKODU=S.KODU
                         GROUP BY SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI,S.SOYADI,S.ID ,TABLO.KODU
                         ORDER BY SICILKODU,TABLO.KODU";
            }
            if (gType.RaporTipi == 6)
            {
                // Section totals. The second half names its label BOLUMTIPIADI, but a union takes
                // its column names from the first half (KODU, ADI, TOPLAM). Rows are not summed
                // again, so each half contributes its own row per section.
                vSql = @"SELECT T.BOLUMTIPI KODU,
                        DECODE(T.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS ADI, 
                        SUM(TTD.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        INNER JOIN BVKTAHAKKUKTECILTAKSITDETAY TTD ON B.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                        INNER JOIN V_BVKTAHAKKUKDETAY T ON TTD.BVKTAHAKKUKDETAYESKIBORCID=T.BVKTAHAKKUKDETAYID
                        WHERE B.SBTVERGIKALEMIID IN(90)" + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND T.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql = vSql + @"   GROUP BY T.BOLUMTIPI  
                        UNION ALL
                          SELECT B.BOLUMTIPI,DECODE(B.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  AS BOLUMTIPIADI,
                          SUM(B.TOPLAM) TOPLAM FROM V_BVKTAHSILATMAKBUZDETAY B
                        INNER JOIN BVKTAHAKKUKTECILBASLIK TB ON B.BVKBEYANID=TB.BVKBEYANID
                        WHERE B.SBTVERGIKALEMIID IN(91,92)  " + vAndWheres;
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND B.BEYANTIPI IN(" + SayiListesi(gType.BeyanTipi) + ")";
                vSql += @" GROUP BY B.BOLUMTIPI  
                        ORDER BY KODU";
            }

            // Named TAHSILATLISTESI.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "TAHSILATLISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Lists tahakkuk cancellations by joining cancellation headers (B) and details (D) to the
        /// tahakkuk view (V) with joins in the WHERE clause. It returns the DataTable itself
        /// instead of a TecilRaporlarType. RaporTipi 1 gives one row per cancelled detail, and any
        /// other value gives totals per section. Both branches append the same filter set, written
        /// out twice.
        /// </summary>
        public DataTable TahakkukIptalListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // ACIKLAMA joins vade year, instalment number and tax name in the form
                // VADEYILI/TAKSITNO VERGIADI. ISLEMYAPAN and ONAYLAYAN come from
                // FN_SERVISKULLANICIADI applied to the preparing and approving user IDs on the
                // cancellation header.
                vSql += @"SELECT B.IPTALTARIHI, B.IPTALACIKLAMA, B.ISLEMNO, V.SICILKODU, V.SICILADI ||' '|| V.SICILSOYADI AS ADISOYADI, 
                             V.SICILTCKIMLIKNO, V.SICILVERGINO,
                             V.TAHAKKUKTARIHI, V.VADETARIHI, D.BORCTOPLAM, D.IPTALTOPLAM, 
                             V.VADEYILI||'/'||V.TAKSITNO||' '|| V.VERGIADI AS ACIKLAMA,
                             FN_SERVISKULLANICIADI(B.DUZENLEYENKULLANICIID) ISLEMYAPAN,FN_SERVISKULLANICIADI(B.ONAYLAYANKULLANICIID) ONAYLAYAN
                     FROM V_BVKTAHAKKUKDETAY V, 
                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D
                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID
                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID  ";

                // Sicil bounds here use V.SICILKODU from the tahakkuk view, so no BVKSICIL join is
                // needed.
                if (gType.BslSicilKodu > 0) vSql = vSql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
                if (gType.BtsSicilKodu > 0) vSql = vSql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
                // BolgeId narrows the list to one region by V.SBTBOLGEID, and 0 means all regions.
                if (gType.BolgeId > 0) vSql = vSql + " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(gType.BolgeId);
                if (gType.BslVergiKalemi > 0) vSql = vSql + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(gType.BslVergiKalemi);
                if (gType.BtsVergiKalemi > 0) vSql = vSql + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(gType.BtsVergiKalemi);
                // These date bounds are applied only when KentIsDate accepts the value, instead of
                // the null checks used in the other methods.
                if (ObjeDonustur.KentIsDate(gType.BslIptalTarihi)) vSql = vSql + " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(gType.BslIptalTarihi);
                if (ObjeDonustur.KentIsDate(gType.BtsIptalTarihi)) vSql = vSql + " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(gType.BtsIptalTarihi);
                if (ObjeDonustur.KentIsDate(gType.BslTahakkukTarihi)) vSql = vSql + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(gType.BslTahakkukTarihi);
                if (ObjeDonustur.KentIsDate(gType.BtsTahakkukTarihi)) vSql = vSql + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(gType.BtsTahakkukTarihi);
                // IptalTipi selects on B.TOPLUIPTAL6736. Value 1 keeps 1, values 2 and 3 both keep
                // 2, and 4 keeps any positive value. Any other IptalTipi adds no condition.
                if (gType.IptalTipi == 1) vSql += "  AND B.TOPLUIPTAL6736 = 1";
                if (gType.IptalTipi == 2) vSql += " AND B.TOPLUIPTAL6736 = 2 ";
                if (gType.IptalTipi == 3) vSql += " AND B.TOPLUIPTAL6736 = 2 ";
                if (gType.IptalTipi == 4) vSql += " AND B.TOPLUIPTAL6736 >0 ";
                // BolumTipi and BeyanTipi are optional lists. An empty string means no filter, and
                // both must be non-null because Length is read.
                if (gType.BolumTipi.Length > 0) vSql = vSql + " AND V.BOLUMTIPI IN  (" + SayiListesi(gType.BolumTipi) + ")";
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND V.BEYANTIPI IN  (" + SayiListesi(gType.BeyanTipi) + ")";
                // Ordered by sicil code, then by cancellation date.
                vSql += " ORDER BY V.SICILKODU, B.IPTALTARIHI ";
            }
            else
            {
                // Summary branch. The BOLUMTIPI column returns the DECODE label, not the number,
                // while grouping and ordering use the number. NVL turns missing amounts into 0, so
                // a section with only null amounts sums to 0.
                vSql += @"SELECT DECODE(V.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet') as BOLUMTIPI,  
                             SUM(NVL(D.BORCTOPLAM,0)) BORCTOPLAM , SUM(NVL(D.IPTALTOPLAM,0))IPTALTOPLAM
                     FROM V_BVKTAHAKKUKDETAY V,  
                          BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D
                     WHERE V.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID
                           AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID  ";
                // Same filters as the detail branch. The two lists have to change together for the
                // summary to cover the same rows as the detail.
                if (gType.BslSicilKodu > 0) vSql = vSql + " AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
                if (gType.BtsSicilKodu > 0) vSql = vSql + " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
                if (gType.BolgeId > 0) vSql = vSql + " AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(gType.BolgeId);
                if (gType.BslVergiKalemi > 0) vSql = vSql + " AND V.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(gType.BslVergiKalemi);
                if (gType.BtsVergiKalemi > 0) vSql = vSql + " AND V.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(gType.BtsVergiKalemi);
                if (ObjeDonustur.KentIsDate(gType.BslIptalTarihi)) vSql = vSql + " AND B.IPTALTARIHI >= " + SqlVtIslem.SqlKolonEkle(gType.BslIptalTarihi);
                if (ObjeDonustur.KentIsDate(gType.BtsIptalTarihi)) vSql = vSql + " AND B.IPTALTARIHI <= " + SqlVtIslem.SqlKolonEkle(gType.BtsIptalTarihi);
                if (ObjeDonustur.KentIsDate(gType.BslTahakkukTarihi)) vSql = vSql + " AND V.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(gType.BslTahakkukTarihi);
                if (ObjeDonustur.KentIsDate(gType.BtsTahakkukTarihi)) vSql = vSql + " AND V.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(gType.BtsTahakkukTarihi);
                if (gType.IptalTipi == 1) vSql += "  AND B.TOPLUIPTAL6736 = 1";
                if (gType.IptalTipi == 2) vSql += " AND B.TOPLUIPTAL6736 = 2 ";
                if (gType.IptalTipi == 3) vSql += " AND B.TOPLUIPTAL6736 = 2 ";
                if (gType.IptalTipi == 4) vSql += " AND B.TOPLUIPTAL6736 >0 ";
                if (gType.BolumTipi.Length > 0) vSql = vSql + " AND V.BOLUMTIPI IN  (" + SayiListesi(gType.BolumTipi) + ")";
                if (gType.BeyanTipi.Length > 0) vSql = vSql + " AND V.BEYANTIPI IN  (" + SayiListesi(gType.BeyanTipi) + ")";
                // GROUP BY and ORDER BY must come after the last filter, so they are appended
                // last.
                vSql += " GROUP BY V.BOLUMTIPI ORDER BY V.BOLUMTIPI ";
            }


            DataTable dt = new DataTable("BvkTahakkukDetay");
            // The table returned by ExecuteReader replaces the one constructed just before, and it
            // is then given the name BvkTahakkukDetay.
            dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "BvkTahakkukDetay";

            return dt;

        }

        /// <summary>
        /// Runs one of nine consistency checks, chosen by RaporTipi 0 to 8, and returns the
        /// matching records as KONTROLTABLE. Except in case 7, each query returns the tecil type, a
        /// DECODE label, the sicil code, ISLEMNO and the name. vAndWheres limits header alias B by
        /// type and enters each query through the {0} placeholder of string.Format.
        /// </summary>
        public TecilRaporlarType TecilKontrolleri(TecilRaporlarType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vSql = "";
            // By default any positive type is kept, and a positive TecilTipi replaces this with an
            // equality, written through KentString. Because the SQL texts go through
            // string.Format, any brace added to them must be doubled as {{ or }}.
            string vAndWheres = " AND B.TECILTIPI>0";
            if (pType.TecilTipi > 0)
            {
                vAndWheres = " AND B.TECILTIPI=" + ObjeDonustur.KentString(pType.TecilTipi);
            }
            switch (pType.RaporTipi)
            {
                case 0:
                    // Case 0 calls FN_TECILTAKSIT_DETAYKONTROL for every header in the CTE and
                    // keeps non-cancelled headers where it returns 1. DECODE labels only types 1
                    // to 4, so headers of any other type get a null TECILTIPI, while SIRA keeps
                    // the number.
                    vSql = string.Format(@"WITH KONTROL AS (SELECT FN_TECILTAKSIT_DETAYKONTROL(ID) AS HATALIMI, ID FROM BVKTAHAKKUKTECILBASLIK)
                                            SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                            S.KODU AS SICILKODU, B.ISLEMNO, S.ADI || ' ' || S.SOYADI AS ADISOYADI
                                            FROM BVKTAHAKKUKTECILBASLIK B
                                            LEFT JOIN BVKSICIL S ON S.ID = B.BVKSICILID
                                            LEFT JOIN KONTROL K ON K.ID=B.ID
                                            WHERE B.BASVURUIPTAL=0 AND K.HATALIMI=1 {0}
                                            ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
                case 1:
                    // Case 1 uses the same frame as case 0, with FN_TECILTAKSITSIRAKONTROL
                    // deciding HATALIMI.
                    vSql = string.Format(@"WITH KONTROL AS (SELECT FN_TECILTAKSITSIRAKONTROL(ID) AS HATALIMI, ID FROM BVKTAHAKKUKTECILBASLIK)
                                            SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                            S.KODU AS SICILKODU, B.ISLEMNO, S.ADI || ' ' || S.SOYADI AS ADISOYADI
                                            FROM BVKTAHAKKUKTECILBASLIK B
                                            LEFT JOIN BVKSICIL S ON S.ID = B.BVKSICILID
                                            LEFT JOIN KONTROL K ON K.ID=B.ID
                                            WHERE B.BASVURUIPTAL=0 AND K.HATALIMI=1 {0}
                                            ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
                case 2:
                    // Case 2 uses the same frame, with FN_TECILPARCALIODEMEKONTROL deciding
                    // HATALIMI.
                    vSql = string.Format(@"WITH KONTROL AS (SELECT FN_TECILPARCALIODEMEKONTROL(ID) AS HATALIMI, ID FROM BVKTAHAKKUKTECILBASLIK)
                                            SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                            S.KODU AS SICILKODU, B.ISLEMNO, S.ADI || ' ' || S.SOYADI AS ADISOYADI
                                            FROM BVKTAHAKKUKTECILBASLIK B
                                            LEFT JOIN BVKSICIL S ON S.ID = B.BVKSICILID
                                            LEFT JOIN KONTROL K ON K.ID=B.ID
                                            WHERE B.BASVURUIPTAL=0 AND K.HATALIMI=1 {0}
                                            ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
                case 3:
                    // Case 3 lists headers whose summed BVKTAHAKKUKTECILDETAY.BORCTOPLAM differs
                    // from their summed BVKTAHAKKUKTECILTAKSITDETAY.TOPLAM, for example 1000
                    // against 999.99. A header missing from either side has a null sum, the <>
                    // test is then unknown, and the header is not listed. No BASVURUIPTAL
                    // condition applies, so cancelled headers are checked too.
                    vSql = string.Format(@"SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                S.KODU AS SICILKODU, B.ISLEMNO , S.ADI || ' ' || S.SOYADI AS ADISOYADI
                                FROM BVKTAHAKKUKTECILBASLIK B 
                                LEFT JOIN BVKSICIL S ON S.ID = B.BVKSICILID
                                LEFT JOIN (SELECT SUM(BORCTOPLAM) TOPLAM, BVKTAHAKKUKTECILBASLIKID 
                                        FROM BVKTAHAKKUKTECILDETAY GROUP BY BVKTAHAKKUKTECILBASLIKID ) TD ON B.ID = TD.BVKTAHAKKUKTECILBASLIKID
                                LEFT JOIN (SELECT SUM(TOPLAM) TOPLAM, BVKTAHAKKUKTECILBASLIKID 
                                        FROM BVKTAHAKKUKTECILTAKSITDETAY GROUP BY BVKTAHAKKUKTECILBASLIKID  ) TTD ON B.ID = TTD.BVKTAHAKKUKTECILBASLIKID
                                WHERE TD.TOPLAM<>TTD.TOPLAM {0}
                                ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
                case 4:
                    // Case 4 lists non-cancelled headers with an instalment line whose
                    // BVKTAHAKKUKDETAYID has no BVKTAHAKKUKDETAY row, found by LEFT JOIN and TD.ID
                    // IS NULL. DISTINCT collapses several such lines of one header into one row.
                    vSql = string.Format(@"WITH TABLO AS(SELECT DISTINCT(TTD.BVKTAHAKKUKTECILBASLIKID),BVKSICILID
                                FROM (SELECT DISTINCT(BVKTAHAKKUKDETAYID) AS BVKTAHAKKUKDETAYID,BVKTAHAKKUKTECILBASLIKID, Y.BVKSICILID
                                        FROM BVKTAHAKKUKTECILTAKSITDETAY X
                                        LEFT JOIN BVKTAHAKKUKTECILBASLIK Y ON X.BVKTAHAKKUKTECILBASLIKID=Y.ID 
                                        WHERE Y.BASVURUIPTAL=0) TTD
                                LEFT JOIN BVKTAHAKKUKDETAY TD ON TD.ID=TTD.BVKTAHAKKUKDETAYID
                                WHERE TD.ID IS NULL)
                                SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',
                                    3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                    B.ISLEMNO,S.KODU AS SICILKODU, S.ADI||' '||S.SOYADI AS ADISOYADI 
                                FROM TABLO T
                                LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON T.BVKTAHAKKUKTECILBASLIKID=B.ID
                                LEFT JOIN BVKSICIL S ON T.BVKSICILID=S.ID
                                WHERE B.ID>0 {0}
                                ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
                case 5:
                    // Case 5 lists non-cancelled headers with an old-debt id
                    // (BVKTAHAKKUKDETAYESKIBORCID) that has no cancellation detail under a
                    // cancellation header with ONAYDURUMU 1 and ONAYIPTALDURUMU null or 0.
                    vSql = string.Format(@"WITH TABLO AS (SELECT DISTINCT(BVKTAHAKKUKTECILBASLIKID), BVKSICILID
                                FROM (SELECT DISTINCT(BVKTAHAKKUKDETAYESKIBORCID) AS BVKTAHAKKUKDETAYID, BVKTAHAKKUKTECILBASLIKID, Y.BVKSICILID
                                        FROM BVKTAHAKKUKTECILTAKSITDETAY X
                                        LEFT JOIN BVKTAHAKKUKTECILBASLIK Y ON X.BVKTAHAKKUKTECILBASLIKID=Y.ID 
                                        WHERE Y.BASVURUIPTAL=0) TTD
                                LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID, D.ID
                                            FROM BVKTAHAKKUKIPTALDETAY D 
                                            LEFT JOIN BVKTAHAKKUKIPTALBASLIK B ON B.ID=D.BVKTAHAKKUKIPTALBASLIKID
                                            WHERE B.ONAYDURUMU=1 AND (B.ONAYIPTALDURUMU IS NULL OR B.ONAYIPTALDURUMU=0)) TID ON TID.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID 
                                WHERE TID.ID IS NULL)
                                SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',
                                    3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                    B.ISLEMNO,S.KODU AS SICILKODU, S.ADI||' '||S.SOYADI AS ADISOYADI 
                                FROM TABLO T
                                LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON T.BVKTAHAKKUKTECILBASLIKID=B.ID
                                LEFT JOIN BVKSICIL S ON T.BVKSICILID=S.ID
                                WHERE B.ID>0  {0}
                                ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
                case 6:
                    // Case 6 lists cancelled headers (BASVURUIPTAL 1) with an instalment tahakkuk
                    // detail that has no receipt under a receipt header with IPTALDURUMU 0 and no
                    // cancellation detail under a header with ONAYDURUMU 1.
                    vSql = string.Format(@"WITH TABLO AS (SELECT DISTINCT(TT.ID) AS BVKTAHAKKUKTECILBASLIKID,TT.BVKSICILID
                                FROM (SELECT DISTINCT(X.BVKTAHAKKUKDETAYID), Y.ID, Y.BVKSICILID
                                        FROM BVKTAHAKKUKTECILTAKSITDETAY X
                                        LEFT JOIN BVKTAHAKKUKTECILBASLIK Y ON X.BVKTAHAKKUKTECILBASLIKID = Y.ID
                                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                                        FROM BVKTAHSILATMAKBUZDETAY MD 
                                                        LEFT JOIN BVKTAHSILATMAKBUZBASLIK MB ON MB.ID = MD.BVKTAHSILATMAKBUZBASLIKID 
                                                        WHERE MB.IPTALDURUMU=0) M ON M.BVKTAHAKKUKDETAYID = X.BVKTAHAKKUKDETAYID
                                WHERE Y.BASVURUIPTAL=1 AND M.BVKTAHAKKUKDETAYID IS NULL) TT
                                LEFT JOIN (SELECT BVKTAHAKKUKDETAYID
                                            FROM BVKTAHAKKUKIPTALDETAY TID
                                            LEFT JOIN BVKTAHAKKUKIPTALBASLIK TIB ON TID.BVKTAHAKKUKIPTALBASLIKID = TIB.ID
                                            WHERE TIB.ONAYDURUMU=1 ) TI ON TT.BVKTAHAKKUKDETAYID = TI.BVKTAHAKKUKDETAYID
                                WHERE TI.BVKTAHAKKUKDETAYID IS NULL )
                                SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',
                                    3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                    B.ISLEMNO,S.KODU AS SICILKODU, S.ADI||' '||S.SOYADI AS ADISOYADI 
                                FROM TABLO T
                                LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON T.BVKTAHAKKUKTECILBASLIKID=B.ID
                                LEFT JOIN BVKSICIL S ON T.BVKSICILID=S.ID
                                WHERE B.ID>0 {0}
                                ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
                case 7:
                    // Case 7 looks at tahakkuk details, not headers. It lists item-90 details that
                    // no cancellation with ONAYDURUMU 1 and ONAYIPTALDURUMU 0 or null covers, that
                    // no instalment line uses, and whose declaration has BEYANTIPI other than 60.
                    // Rows are grouped by declaration-type name, sicil and SICILBEYANSIRA. The
                    // text has no {0}, so the TecilTipi fragment does not affect it.
                    vSql = string.Format(@"SELECT BEYANTIPIADI,SICILKODU,ADISOYADI,SICILBEYANSIRA
                                FROM BVKTAHAKKUKDETAY TD
                                LEFT JOIN (SELECT BVKTAHAKKUKDETAYID
                                FROM BVKTAHAKKUKIPTALDETAY TID
                                LEFT JOIN BVKTAHAKKUKIPTALBASLIK TIB ON TID.BVKTAHAKKUKIPTALBASLIKID = TIB.ID
                                WHERE TIB.ONAYDURUMU=1 AND (TIB.ONAYIPTALDURUMU=0 OR TIB.ONAYIPTALDURUMU IS NULL)) TI ON TI.BVKTAHAKKUKDETAYID=TD.ID
                                LEFT JOIN (SELECT DISTINCT(BVKTAHAKKUKDETAYID)
                                                FROM BVKTAHAKKUKTECILTAKSITDETAY TTD 
                                                LEFT JOIN BVKTAHAKKUKTECILBASLIK TTB ON TTB.ID = TTD.BVKTAHAKKUKTECILBASLIKID ) TT ON TD.ID=TT.BVKTAHAKKUKDETAYID 
                                LEFT JOIN (SELECT
                                                CASE 
                                                WHEN B.BEYANTIPI=60 
                                                    THEN (SELECT DECODE(TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',
                                                            3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI FROM BVKTAHAKKUKTECILBASLIK WHERE BVKBEYANID=B.ID)
                                                ELSE FN_BVKBEYANTIPIADI(B.BEYANTIPI)
                                                END BEYANTIPIADI
                                                , S.KODU AS SICILKODU, 
                                                S.ADI || ' ' || S.SOYADI AS ADISOYADI, TB.ID ,
                                                CASE 
                                                WHEN B.BEYANTIPI=60 
                                                    THEN (SELECT ISLEMNO FROM BVKTAHAKKUKTECILBASLIK WHERE BVKBEYANID=B.ID)
                                                ELSE B.SICILBEYANSIRA
                                                END SICILBEYANSIRA
                                                FROM BVKBEYAN B 
                                                LEFT JOIN BVKTAHAKKUKBASLIK TB ON TB.BVKBEYANID = B.ID
                                                LEFT JOIN BVKSICIL S ON B.BVKSICILID = S.ID WHERE B.BEYANTIPI<>60) TB ON TB.ID=TD.BVKTAHAKKUKBASLIKID
                                WHERE TD.SBTVERGIKALEMIID = 90 AND TI.BVKTAHAKKUKDETAYID IS NULL AND TT.BVKTAHAKKUKDETAYID IS NULL AND TB.ID IS NOT NULL
                                group by BEYANTIPIADI,SICILKODU,ADISOYADI,SICILBEYANSIRA
                                ORDER BY BEYANTIPIADI,SICILKODU,SICILBEYANSIRA");
                    break;
                case 8:
                    // Case 8 sums instalment TOPLAM per non-cancelled header and old-debt id, then
                    // compares it with that header's BVKTAHAKKUKTECILDETAY.BORCTOPLAM for the same
                    // tahakkuk detail. Headers with any mismatch are listed, for example
                    // instalments of 400 + 400 + 199 against 1000. A missing detail row gives a
                    // null BORCTOPLAM, and that pair is not listed.
                    vSql = string.Format(@"WITH TABLO AS (SELECT DISTINCT(TTD.BVKTAHAKKUKTECILBASLIKID),TTD.BVKSICILID
                                FROM (SELECT SUM(TTD.TOPLAM) AS TOPLAM, TTD.BVKTAHAKKUKDETAYESKIBORCID, TTD.BVKTAHAKKUKTECILBASLIKID, TTB.BVKSICILID
                                        FROM BVKTAHAKKUKTECILTAKSITDETAY TTD
                                        LEFT JOIN BVKTAHAKKUKTECILBASLIK TTB ON TTD.BVKTAHAKKUKTECILBASLIKID=TTB.ID 
                                        WHERE TTB.BASVURUIPTAL=0
                                        GROUP BY TTD.BVKTAHAKKUKDETAYESKIBORCID, TTD.BVKTAHAKKUKTECILBASLIKID, TTB.BVKSICILID) TTD
                                LEFT JOIN (SELECT TTD.BVKTAHAKKUKDETAYID,TTD.BORCTOPLAM, TTD.BVKTAHAKKUKTECILBASLIKID
                                                FROM BVKTAHAKKUKTECILDETAY TTD) TD ON TTD.BVKTAHAKKUKDETAYESKIBORCID=TD.BVKTAHAKKUKDETAYID AND TD.BVKTAHAKKUKTECILBASLIKID=TTD.BVKTAHAKKUKTECILBASLIKID
                                LEFT JOIN BVKTAHAKKUKDETAY THK ON THK.ID=TTD.BVKTAHAKKUKDETAYESKIBORCID
                                WHERE TTD.TOPLAM<>TD.BORCTOPLAM)
                                SELECT B.TECILTIPI AS SIRA, DECODE(B.TECILTIPI,1,'6183/48 Sayılı Kanun Yapılandırması',2,'6111 Sayılı Kanun Yapılandırması',
                                    3,'6552 Sayılı Kanun Yapılandırması',4,'6736 Sayılı Kanun Yapılandırması') AS TECILTIPI,
                                    B.ISLEMNO,S.KODU AS SICILKODU, S.ADI||' '||S.SOYADI AS ADISOYADI 
                                FROM TABLO T
                                LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON T.BVKTAHAKKUKTECILBASLIKID=B.ID
                                LEFT JOIN BVKSICIL S ON T.BVKSICILID=S.ID
                                WHERE B.ID>0 {0}
                                ORDER BY SIRA, SICILKODU, ISLEMNO", vAndWheres);
                    break;
            }
            // Every case's rows are stored under the table name KONTROLTABLE, whatever columns the
            // chosen query returns.
            var vDt = VtIslem.ExecuteReader(vSql);
            vDt.TableName = "KONTROLTABLE";
            vResult.Data.Tables.Add(vDt);
            return vResult;
        }

        /// <summary>
        /// Application list for tecil type 5, shaped like the type-4 list. It has a KULLANICIADI
        /// column, detail YENIBORC and YENIKALAN without KATSAYI, and the IptalEdilenlerGelsinMi
        /// switch.
        /// </summary>
        public TecilRaporlarType Tecil7020DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // Same six filters as the other application lists, on S.KODU and on TB. Zero bounds
            // and null dates leave that side open.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // Cancelled applications are left out unless the caller sets IptalEdilenlerGelsinMi.
            if (gType.IptalEdilenlerGelsinMi == false)
            {
                vAndWheres += " AND TB.BASVURUIPTAL=0";
            }

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Detail shape. TO_CHAR keeps both TC branches textual, and YENIKALAN is the
                // unscaled new total minus collections, so 1200 new and 500 collected give 700.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN  TO_CHAR(S.TCKIMLIKNO)
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE) YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN, (SELECT ADI FROM SERVISKULLANICI WHERE ID= TB.SONKAYITKULLANICIID) KULLANICIADI

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=5 " + vAndWheres;

                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // Totals shape. YENIFARK, YENIBORC and YENIKALAN all use KATSAYI, as in the type-4
                // totals.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE)) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=5 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Packaged as DILEKCELISTESI in the new result's Data set.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Application list for tecil type 6. It uses the same detail query and filters as the
        /// type-5 list, including KULLANICIADI and the cancellation switch. Only the totals formula
        /// for YENIKALAN differs.
        /// </summary>
        public TecilRaporlarType Tecil7143DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // Filter fragments match the type-5 list and target S and TB.
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            if (gType.BslTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI>=" + SqlVtIslem.SqlKolonEkle(gType.BslTaksitSayisi);
            if (gType.BtsTaksitSayisi > 0) vAndWheres = vAndWheres + " AND TB.TAKSITSAYISI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsTaksitSayisi);
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // Cancelled applications are excluded unless the caller asks for them.
            if (gType.IptalEdilenlerGelsinMi == false)
            {
                vAndWheres += " AND TB.BASVURUIPTAL=0";
            }

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Detail shape, identical to the type-5 list apart from the fixed type 6.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN  TO_CHAR(S.TCKIMLIKNO)
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE) YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN, (SELECT ADI FROM SERVISKULLANICI WHERE ID= TB.SONKAYITKULLANICIID) KULLANICIADI

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=6 " + vAndWheres;

                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // In this totals shape YENIKALAN is the summed new total minus the summed
                // collections, without KATSAYI, while YENIBORC and YENIFARK still apply it. With
                // 1200 new, KATSAYI 1.1 and 500 collected, YENIBORC is 1320 and YENIKALAN 700.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                           SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE)-SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=6 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Packaged as DILEKCELISTESI, like the other lists.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Application list for tecil type 7. It matches the type-6 list except for the instalment
        /// filter, which uses the TaksitSayisi list instead of a Bsl/Bts range.
        /// </summary>
        public TecilRaporlarType Tecil7256DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            // TaksitSayisi must be non-null, because Length is read. A value of "6,12" keeps
            // headers with 6 or 12 instalments, and an empty string keeps all.
            if (gType.TaksitSayisi.Length > 0) vAndWheres = vAndWheres + " AND  TB.TAKSITSAYISI IN  (" + SayiListesi(gType.TaksitSayisi) + ")";
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // Cancelled applications are excluded unless IptalEdilenlerGelsinMi is set.
            if (gType.IptalEdilenlerGelsinMi == false)
            {
                vAndWheres += " AND TB.BASVURUIPTAL=0";
            }

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Detail shape. YENIBORC and YENIKALAN leave KATSAYI out, as in the type-5 and
                // type-6 lists.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN  TO_CHAR(S.TCKIMLIKNO)
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE) YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN, (SELECT ADI FROM SERVISKULLANICI WHERE ID= TB.SONKAYITKULLANICIID) KULLANICIADI

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                            WHERE TB.TECILTIPI=7 " + vAndWheres;

                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // Totals shape. As in the type-6 totals, YENIKALAN subtracts summed collections
                // from the unscaled summed total, while YENIBORC and YENIFARK apply KATSAYI.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE)-SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENIKALAN


                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID
                       
                        WHERE TB.TECILTIPI=7 " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Packaged as DILEKCELISTESI.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Application list driven by the request's own TecilTipi. vAndWheres opens with WHERE
        /// TB.TECILTIPI, and the SQL ends at the sicil join, so the fragment supplies the whole
        /// WHERE clause. Columns, joins and formulas match the type-7 list.
        /// </summary>
        public TecilRaporlarType Tecil7326DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // TecilTipi is written with ToString, so 8 becomes WHERE TB.TECILTIPI=8. Because this
            // is the first condition, each later fragment can start with AND.
            vAndWheres = vAndWheres + " WHERE TB.TECILTIPI=" + gType.TecilTipi.ToString();
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            // The instalment filter is the TaksitSayisi IN list. TaksitSayisi must be non-null,
            // and an empty string keeps all counts.
            if (gType.TaksitSayisi.Length > 0) vAndWheres = vAndWheres + " AND  TB.TAKSITSAYISI IN  (" + SayiListesi(gType.TaksitSayisi) + ")";
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            // Cancelled applications are excluded unless IptalEdilenlerGelsinMi is set.
            if (gType.IptalEdilenlerGelsinMi == false)
            {
                vAndWheres += " AND TB.BASVURUIPTAL=0";
            }

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Detail shape. The query ends right after LEFT JOIN BVKSICIL, which is why
                // vAndWheres must begin with WHERE rather than AND.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN  TO_CHAR(S.TCKIMLIKNO)
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE) YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN, (SELECT ADI FROM SERVISKULLANICI WHERE ID= TB.SONKAYITKULLANICIID) KULLANICIADI

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID  " + vAndWheres;

                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // Totals shape, matching the type-7 totals. The appended fragment again supplies
                // the WHERE clause.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE)-SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Packaged as DILEKCELISTESI.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }

        /// <summary>
        /// Same SQL, filters and formulas as Tecil7326DilekceListesi, and likewise driven by
        /// gType.TecilTipi, so the same request gives the same rows from either method.
        /// </summary>
        public TecilRaporlarType Tecil7440DilekceListesi(TecilRaporlarType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            TecilRaporlarType vResult = new TecilRaporlarType();
            string vAndWheres = "";
            // The WHERE keyword and the type come from the request, as in the method above. Every
            // later fragment relies on this opening condition.
            vAndWheres = vAndWheres + " WHERE TB.TECILTIPI=" + gType.TecilTipi.ToString();
            if (gType.BslSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gType.BslSicilKodu);
            if (gType.BtsSicilKodu > 0) vAndWheres = vAndWheres + " AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gType.BtsSicilKodu);
            // TaksitSayisi must be non-null, and a list such as "6,12" keeps exactly those
            // instalment counts.
            if (gType.TaksitSayisi.Length > 0) vAndWheres = vAndWheres + " AND  TB.TAKSITSAYISI IN  (" + SayiListesi(gType.TaksitSayisi) + ")";
            if (gType.BslDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BslDilekceTarihi);
            if (gType.BtsDilekceTarihi != null) vAndWheres = vAndWheres + " AND TB.BASVURUTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BtsDilekceTarihi);
            if (gType.IptalEdilenlerGelsinMi == false)
            {
                vAndWheres += " AND TB.BASVURUIPTAL=0";
            }

            string vSql = "";
            if (gType.RaporTipi == 1)
            {
                // Detail shape. KATSAYI is returned as a column but not applied to YENIBORC or
                // YENIKALAN. KULLANICIADI is null when no user row matches.
                vSql = @"SELECT S.KODU SICILKODU,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN S.ADI||' '||S.SOYADI 
                            ELSE S.ADI
                            END ADSOYAD,
                            CASE S.MUKELLEFTIPI 
                            WHEN 1 THEN TO_CHAR(S.TCKIMLIKNO)
                            ELSE S.VERGINO
                            END TC,TB.BASVURUTARIHI,TB.ACIKLAMA,TB.ILKODEMETARIHI,TB.TAKSITSAYISI,E.BORCTOPLAM ONCEKIANAPARA,E.GECIKME ONCEKIGECIKME,
                            E.SONUCTOPLAM ONCEKITOPLAM,Y.TUTARANAPARA YENIANAPARA,Y.TUTARTEFEUFE YENITEFEUFE,Y.TUTARANAPARA + Y.TUTARTEFEUFE YENITOPLAM,
                            TB.KATSAYI,(Y.TUTARANAPARA + Y.TUTARTEFEUFE) YENIBORC,Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE YENITAHSILAT,
                            (Y.TUTARANAPARA + Y.TUTARTEFEUFE)-(Y.TAHSILATTOPLAM + Y.TAHSILATTEFEUFE) YENIKALAN, (SELECT ADI FROM SERVISKULLANICI WHERE ID= TB.SONKAYITKULLANICIID) KULLANICIADI

                            FROM BVKTAHAKKUKTECILBASLIK TB

                            LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,
                                        SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                        FROM BVKTAHAKKUKTECILDETAY

                                        GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                            LEFT JOIN (SELECT * 

                                            FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                            SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                            FROM BVKTAHAKKUKTECILBASLIK TTD
                                            LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                            GROUP BY TTD.ID) AP
                       
                                            LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                        SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                        FROM BVKTAHAKKUKTECILBASLIK TTD
                                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                        GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                            LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID  " + vAndWheres;

                vSql += " ORDER BY S.KODU,TB.ID";
            }
            if (gType.RaporTipi == 2)
            {
                // Totals shape. KATSAYI applies to YENIFARK and YENIBORC but not to YENIKALAN.
                vSql = @"SELECT SUM(E.BORCTOPLAM) AS ONCEKIANAPARA,SUM(E.GECIKME) AS ONCEKIGECIKME,SUM(E.SONUCTOPLAM) AS ONCEKITOPLAM,
                            SUM(Y.TUTARANAPARA) AS YENIANAPARA,SUM(Y.TUTARTEFEUFE) AS YENITEFEUFE,SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE) AS YENITOPLAM,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI-(Y.TUTARANAPARA + Y.TUTARTEFEUFE)) AS YENIFARK,
                            SUM((Y.TUTARANAPARA + Y.TUTARTEFEUFE)*TB.KATSAYI) AS YENIBORC,SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENITAHSILAT,
                            SUM(Y.TUTARANAPARA + Y.TUTARTEFEUFE)-SUM(Y.TAHSILATTOPLAM+Y.TAHSILATTEFEUFE) AS YENIKALAN

                        FROM BVKTAHAKKUKTECILBASLIK TB

                        LEFT JOIN (SELECT BVKTAHAKKUKTECILBASLIKID,SUM(BORCTOPLAM) BORCTOPLAM,SUM(BORCGECIKME) GECIKME,SUM(BORCTOPLAM+BORCGECIKME) SONUCTOPLAM

                                    FROM BVKTAHAKKUKTECILDETAY

                                    GROUP BY BVKTAHAKKUKTECILBASLIKID) E ON E.BVKTAHAKKUKTECILBASLIKID=TB.ID

                        LEFT JOIN (SELECT * 

                                        FROM (SELECT TTD.ID BVKTAHAKKUKTECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARANAPARA,
                                                SUM(V.TAHSILATTOPLAM) TAHSILATTOPLAM
 
                                                FROM BVKTAHAKKUKTECILBASLIK TTD
                                                LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID=90
                       
                                                GROUP BY TTD.ID) AP
                       
                                        LEFT JOIN (SELECT TTD.ID TECILBASLIKID,SUM(V.TOPLAM - V.IPTALTOPLAM) AS TUTARTEFEUFE,
                                                    SUM(V.TAHSILATTOPLAM) TAHSILATTEFEUFE
 
                                                    FROM BVKTAHAKKUKTECILBASLIK TTD
                                                    LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY V ON TTD.BVKBEYANID=V.BVKBEYANID AND V.SBTVERGIKALEMIID IN (91,92)
                       
                                                    GROUP BY TTD.ID) TUP ON TUP.TECILBASLIKID=AP.BVKTAHAKKUKTECILBASLIKID ) Y ON Y.BVKTAHAKKUKTECILBASLIKID=TB.ID
                       
                        LEFT JOIN BVKSICIL S ON S.ID=TB.BVKSICILID " + vAndWheres;
                vSql += " ORDER BY E.BVKTAHAKKUKTECILBASLIKID";
            }

            // Packaged as DILEKCELISTESI in the new result's Data set.
            DataTable dt = VtIslem.ExecuteReader(vSql);
            dt.TableName = "DILEKCELISTESI";
            vResult.Data.Tables.Add(dt);
            return vResult;
        }
    }
}
