/*
 * Serves each fixed reference table (titles, duties, professions, tax items, construction cost
 * tables, late-payment rates and so on) to callers as an ADO.NET DataTable, with each static
 * method running one Oracle SELECT through VtIslem.ExecuteReader and returning its result
 * directly. The methods share no state, so they can be called in any order and each call hits the
 * database again. A few read fields of their request object (year, declaration type code, region
 * id) to narrow the query, either through an Oracle bind parameter or by appending clauses to the
 * SQL text. Coded numeric columns are often turned into display labels by a SQL CASE inside the
 * query rather than in C#.
 */
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CInterface;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.WS.CRapor
{
    public class Raporlar
    {
        #region Unvan
        /// <summary>
        /// Sets the shape most methods here follow: KODU and ADI from one table, ordered by KODU so
        /// callers get a stable list in code order.
        /// </summary>
        internal static DataTable UnvanListesi(UnvanListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTUNVAN ORDER BY KODU");
        }
        #endregion

        #region Gorev
        internal static DataTable GorevListesi(GorevListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTGOREV ORDER BY KODU");
        }
        #endregion

        #region GorevYeri
        internal static DataTable GorevYeriListesi(GorevYeriListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTGOREVYERI ORDER BY KODU");
        }
        #endregion

        #region GorevSinifi
        internal static DataTable GorevSinifListesi(GorevSinifListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTGOREVSINIFI ORDER BY KODU");
        }
        #endregion

        #region FaaliyetTuru
        internal static DataTable FaaliyetTuruListesi(FaaliyetTuruListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTFAALIYETTURU ORDER BY KODU");
        }
        #endregion

        #region Meslek
        internal static DataTable MeslekListesi(MeslekListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTMESLEK ORDER BY KODU");
        }
        #endregion

        #region SicilGrup
        internal static DataTable SicilGrupListesi(SicilGrupListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTSICILGRUP ORDER BY KODU");
        }
        #endregion

        #region SikayetTuru
        internal static DataTable SikayetTuruListesi(SikayetTuruListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTSIKAYETTURU ORDER BY KODU");
        }
        #endregion

        #region Uyruk
        internal static DataTable UyrukListesi(UyrukListesiType gType)
        {
            // Unlike the plain code lists, this one also returns UYRUKADI and KPSKODU, so callers
            // binding by column name get four columns here.
            return VtIslem.ExecuteReader("SELECT KODU,ADI,UYRUKADI,KPSKODU FROM SBTUYRUK ORDER BY KODU");
        }
        #endregion

        #region CezaMaddesi
        internal static DataTable CezaMaddesiListesi(CezaMaddesiListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTCEZAMADDESI ORDER BY KODU");
        }
        #endregion

        #region KabahatlerMaddesi
        internal static DataTable KabahatlerMaddesiListesi(KabahatlerMaddesiListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTKABAHATLERMADDESI ORDER BY KODU");
        }
        #endregion

        #region AracMarka
        internal static DataTable AracMarkaListesi(AracMarkaListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTARACMARKA ORDER BY KODU");
        }
        #endregion

        #region MeslekOda
        internal static DataTable MeslekOdaListesi(MeslekOdaListesiType gType)
        {
            // Adds KISAADI as a third column beside KODU and ADI.
            return VtIslem.ExecuteReader("SELECT KODU,ADI,KISAADI FROM SBTMESLEKODA ORDER BY KODU");
        }
        #endregion

        #region ResmiTatil
        internal static DataTable ResmiTatilListesi(ResmiTatilListesiType gType)
        {
            // A year of zero or below means no year filter, so every holiday row is returned.
            if (gType.Yil <= 0)
            {
                // Both dates are formatted as DD.MM.YYYY text in SQL, so callers receive strings
                // rather than DateTime values; ordering still uses the underlying BSLTARIH date,
                // so the list stays in true date order.
                return VtIslem.ExecuteReader("SELECT TO_CHAR(BSLTARIH, 'DD.MM.YYYY') AS BASLANGIC_TARIH," +
                                                "TO_CHAR(BTSTARIH, 'DD.MM.YYYY') AS BITIS_TARIH,ACIKLAMA FROM SBTTATIL " +
                                                "ORDER BY BSLTARIH " +
                                                "");
            }
            else
            {
                // The year is passed as the bind parameter :YIL and compared with the year of the
                // start date only, so a holiday that starts in one year and ends in the next
                // appears only under its starting year.
                return VtIslem.ExecuteReader("SELECT TO_CHAR(BSLTARIH, 'DD.MM.YYYY') AS BASLANGIC_TARIH," +
                                                "TO_CHAR(BTSTARIH, 'DD.MM.YYYY') AS BITIS_TARIH,ACIKLAMA FROM SBTTATIL " +
                                                "WHERE EXTRACT(YEAR FROM BSLTARIH) = :YIL " +
                                                "ORDER BY BSLTARIH " +
                                                "", new List<OracleParameter> { new OracleParameter("YIL", gType.Yil) });
            }

        }
        #endregion

        #region Bolge
        internal static DataTable BolgeListesi(BolgeListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTBOLGE ORDER BY KODU");
        }
        #endregion

        #region Banka
        internal static DataTable BankaListesi(BankaListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTBANKA ORDER BY KODU");
        }
        #endregion

        #region FiyatGrubu
        /// <summary>
        /// Lists price groups with the name of their region through a left join, so a group with no
        /// matching region is still returned with a null BOLGEADI; Oracle sorts those nulls after
        /// the named regions in this ascending order.
        /// </summary>
        internal static DataTable FiyatGrubuListesi(FiyatGrubuListesiType gType)
        {
            DataTable dt = new DataTable();

            dt = VtIslem.ExecuteReader(@"SELECT
                                                B.ADI AS BOLGEADI,
                                                A.KODU,A.ADI
                                                FROM SBTFIYATGRUBU A
                                                LEFT JOIN SBTBOLGE B ON A.SBTBOLGEID = B.ID
                                                ORDER BY B.ADI,A.KODU");

            // Names the returned table after its source table; the other methods here that build a
            // local table do the same, while the one-line methods return whatever ExecuteReader
            // gives.
            dt.TableName = "SBTFIYATGRUBU";
            return dt;
        }
        #endregion

        #region VergiKalemi
        internal static DataTable VergiKalemiListesi(VergiKalemiListesiType gType)
        {
            // VERGITURU codes 0 to 8 are mapped to Turkish type labels in VERGITURUADI, and any
            // other value shows as ???. The query has no ORDER BY, so the row order is whatever
            // the database returns.
            return VtIslem.ExecuteReader(@"SELECT KODU,ADI,VERGITURU,GECIKMEALINIRMI,GECIKMETIPI,GECIKMEHESAPSEKLI,YENIYILAARTISIYAPILIRMI,TAHAKKUKLUMU,CARPAN,BOLEN,AYLIKGECIKMEORANI,KDVDURUMU,KDVORANI,BEYANANAGELIRIMI,TAKSITSAYISI,THKTARIHINEGUNEKLE,VADETARIHIAYINSONISGUNU,VADETARIHIAYINSONISGUNU,CASE WHEN VERGITURU = 0 THEN 'Seçiniz' WHEN VERGITURU = 1 THEN 'Vergi' WHEN VERGITURU = 2 THEN 'Ceza' WHEN VERGITURU = 3 THEN 'Avans' WHEN VERGITURU = 4 THEN 'Emanet' WHEN VERGITURU = 5 THEN 'Cari Geliri' WHEN VERGITURU = 6 THEN 'Kişi Borcu' WHEN VERGITURU = 7 THEN 'Ücret' WHEN VERGITURU = 8 THEN 'Harç' ELSE '???' END AS VERGITURUADI FROM SBTVERGIKALEMI");

        }

        /// <summary>
        /// Lists tax items grouped under their declaration types, with the budget code fetched per
        /// row by a scalar subquery on SBTBUTCEKODU.
        /// </summary>
        internal static DataTable BeyanTipiVergiKalemiListesi(BeyanTipiType gType)
        {
            string sqlCumlecik = "";
            // The WHERE on C.BOLUM sits on a left-joined table, so a link row with no matching
            // SBTDEGERLER row has a null BOLUM and is left out, just as if the join were inner.
            sqlCumlecik = @"SELECT
                        C.ADI AS BEYANADI,
                        B.KODU,
                        (SELECT KODU FROM SBTBUTCEKODU WHERE ID=B.SBTBUTCEKODUID) BUTCEKODU,
                        B.ADI,
                        A.BEYANTIPI
                        FROM SBTBEYANTIPIVERGIKALEMI A
                        LEFT JOIN SBTVERGIKALEMI B ON A.SBTVERGIKALEMIID = B.ID
                        LEFT JOIN SBTDEGERLER C ON A.BEYANTIPI = C.KODU
                        WHERE C.BOLUM = 1";
            // A positive BeyanTipKodu narrows the list to that one declaration type; because the
            // base query already has a WHERE, the filter is added with AND. Zero or a negative
            // value leaves all types in.
            if (gType.BeyanTipKodu > 0)
            {
                sqlCumlecik += " AND C.KODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.BeyanTipKodu);
            }

            // ORDER BY has to be appended after every optional filter, since anything added after
            // it would fall outside the WHERE clause.
            sqlCumlecik += " ORDER BY A.BEYANTIPI,B.KODU,B.SBTBUTCEKODUID";
            DataTable dt = new DataTable();

            dt = VtIslem.ExecuteReader(sqlCumlecik);

            dt.TableName = "SBTBEYANTIPIVERGIKALEMI";
            return dt;
        }
        #endregion

        #region InsaatTuruSabitleri
        internal static DataTable InsaatTuruSabitleriListesi(InsaatTuruSabitleriListesiType gType)
        {
            // ASINMAGRUPKODU values 1 to 4 are turned into descriptive group names; there is no
            // ELSE, so any other value gives a null ASINMAGRUP.
            return VtIslem.ExecuteReader("SELECT KODU,ADI,CASE WHEN ASINMAGRUPKODU = 1 THEN 'Çelik Karkas, Betonarme Karkas Binalar' WHEN ASINMAGRUPKODU = 2 THEN 'Yığma Kagir, Yığma Yarı Kagir Binalar' WHEN ASINMAGRUPKODU = 3 THEN 'Ahşap Taş Duvarlı ( Çamur Harçlı ) Gecekondu Tarz ve Vasfında Binalar' WHEN ASINMAGRUPKODU = 4 THEN 'Kerpiç ve Diğer Basit Binalar' END AS ASINMAGRUP FROM SBTINSAATTURU ORDER BY KODU");
        }
        #endregion

        #region InsaatSinifiSabitleri
        internal static DataTable InsaatSinifiSabitleriListesi(InsaatSinifiSabitleriListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTINSAATSINIFI ORDER BY KODU");
        }
        #endregion

        #region KullanimTuruSabitleri
        internal static DataTable KullanimTuruSabitleriListesi(KullanimTuruSabitleriListesiType gType)
        {
            // KULLANIMSEKLI is returned both raw and as a label, 1 as Mesken and 2 as İşyeri, with
            // any other value giving a null KULLANIMSEKLIADI.
            return VtIslem.ExecuteReader("SELECT KODU,ADI,KULLANIMSEKLI, CASE WHEN KULLANIMSEKLI = 1 THEN 'Mesken' WHEN KULLANIMSEKLI = 2 THEN 'İşyeri' END AS KULLANIMSEKLIADI FROM SBTKULLANIMTURU ORDER BY KODU");
        }
        #endregion

        #region AsinmaPayiCetveliSabitleri
        internal static DataTable AsinmaPayiCetveliSabitleriListesi(AsinmaPayiCetveliSabitleriListesiType gType)
        {
            // Returns one row per code with the age-band columns exactly as stored, so callers
            // read the value for an age by picking the matching column.
            return VtIslem.ExecuteReader("SELECT KODU,YAS0003,YAS0405,YAS0610,YAS1115,YAS1620,YAS2130,YAS3140,YAS4150,YAS5175,YAS76 FROM SBTASINMAPAYICETVELI ORDER BY KODU");
        }
        #endregion

        #region AraziTipiSabitleri
        internal static DataTable AraziTipiSabitleriListesi(AraziTipiSabitleriListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTARAZITIPI ORDER BY KODU");
        }
        #endregion

        #region YapiSinifiSabitleri
        internal static DataTable YapiSinifiSabitleriListesi(YapiSinifiSabitleriListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTYAPISINIFI ORDER BY KODU");
        }
        #endregion

        #region YapiGrubuSabitleri
        internal static DataTable YapiGrubuSabitleriListesi(YapiGrubuSabitleriListesiType gType)
        {
            return VtIslem.ExecuteReader("SELECT KODU,ADI FROM SBTYAPIGRUBU ORDER BY KODU");
        }
        #endregion

        #region InsaatMaliyetBedelleri
        internal static DataTable InsaatMaliyetBedelleriListesi(InsaatMaliyetBedelleriListesiType gType)
        {
            // Joins construction class, usage type and construction type names onto each cost row;
            // the left joins keep a cost row even when one of those ids has no match, leaving that
            // name null.
            string sqlCumlecik = @"SELECT
                                                A.YILI,
                                                A.ORTALAMABEDELI,
                                                A.ASGARIBEDELI,
                                                A.AZAMIBEDELI,
                                                A.SBTINSAATSINIFIID,
                                                B.ADI AS SBTINSAATSINIFIADI,
                                                A.SBTKULLANIMTURUID,
                                                D.ADI AS SBTKULLANIMTURUADI,
                                                A.SBTINSAATTURUID,
                                                C.ADI AS SBTINSAATTURUADI
                                                FROM SBTKULTURUINSMALIYETI A
                                                LEFT JOIN SBTINSAATSINIFI B ON A.SBTINSAATSINIFIID = B.ID
                                                LEFT JOIN SBTINSAATTURU C ON A.SBTINSAATTURUID = C.ID
                                                LEFT JOIN SBTKULLANIMTURU D ON A.SBTKULLANIMTURUID = D.ID";

            // A positive year adds the only WHERE clause, so the text begins with WHERE here; for
            // example Yili 5 gives "WHERE  A.YILI=5". A year of zero or below returns every year.
            if (gType.Yili > 0)
                sqlCumlecik += " WHERE  A.YILI=" + gType.Yili.ToString();

            // Orders by year first, then by the three ids, so all rows of one year stay together.
            sqlCumlecik += " ORDER BY YILI,SBTINSAATSINIFIID,SBTKULLANIMTURUID,SBTINSAATTURUID";
            DataTable dt = new DataTable();

            dt = VtIslem.ExecuteReader(sqlCumlecik);

            dt.TableName = "SBTKULTURUINSMALIYETI";
            return dt;
        }
        #endregion

        #region YapiSinifiGrubuFiyat
        internal static DataTable YapiSinifiGrubuFiyatListesi(YapiSinifiGrubuFiyatListesiType gType)
        {
            DataTable dt = new DataTable();

            // Returns yearly prices for each structure class and group pair, with both names and
            // codes joined in for display; the order is by year and then by ids, not by code.
            dt = VtIslem.ExecuteReader(@"SELECT
                                            YILI,
                                            SBTYAPISINIFIID,
                                            SBTYAPIGRUBUID,
                                            FIYATI,
                                            B.ADI AS SBTYAPISINIFIADI,
                                            B.KODU AS SBTYAPISINIFIKODU,
                                            C.ADI AS SBTYAPIGRUBUADI,
                                            C.KODU AS SBTYAPIGRUBUKODU
                                            FROM SBTYAPISINIFIGRUBUFIYATLARI A
                                            LEFT JOIN SBTYAPISINIFI B ON A.SBTYAPISINIFIID = B.ID
                                            LEFT JOIN SBTYAPIGRUBU C ON A.SBTYAPIGRUBUID = C.ID
                                            ORDER BY YILI,SBTYAPISINIFIID,SBTYAPIGRUBUID");

            dt.TableName = "SBTYAPISINIFIGRUBUFIYATLARI";
            return dt;
        }
        #endregion

        #region GecikmeOranlari
        internal static DataTable GecikmeOranlariListesi(GecikmeOranlariListesiType gType)
        {
            // Two CASE mappings add labels: GECIKMETIPI 1 to 3 becomes the law reference, and
            // AYLIKGUNLUK 1 or 2 becomes monthly or daily. Ordering by type and then TARIH keeps
            // each type's rates in date order.
            return VtIslem.ExecuteReader("SELECT GECIKMETIPI,TARIH,TARIHSONRAKI,ORAN,AYLIKGUNLUK,CASE WHEN GECIKMETIPI = 1 THEN '6183 Amme Alacak' WHEN GECIKMETIPI = 2 THEN '6183/48 Temerrüt' WHEN GECIKMETIPI = 3 THEN '3095 Borçlar Kanunu' END AS GECIKMETIPIADI, CASE WHEN AYLIKGUNLUK = 1 THEN 'Aylık' WHEN AYLIKGUNLUK = 2 THEN 'Gunluk' END AS AYLIKGUNLUKADI FROM SBTGECIKMEORANLARI ORDER BY GECIKMETIPI,TARIH");
        }
        #endregion

        #region VergiKalemiFiyatlari
        internal static DataTable VergiKalemiFiyatlariListesi(BeyanTipiType gType)
        {
            string sqlCumlecik = "";
            // Because SBTBEYANTIPIVERGIKALEMI is joined on the tax item id alone, a price row
            // whose item is linked to several declaration types comes back once for each link. The
            // base condition A.ID>0 gives the optional filters below a WHERE to follow with AND,
            // and it also drops any row whose id is zero or below.
            sqlCumlecik = @"SELECT A.YILI,(SELECT ADI FROM SBTBOLGE WHERE ID=B.SBTBOLGEID ) AS BOLGEADI,
                            B.ADI AS FIYATGRUBUADI,D.KODU AS VERGIKODU,
                            D.ADI AS VERGIADI,D.TAKSITSAYISI AS VERGITAKSITSAYISI,A.VERGIFIYATI
                            FROM SBTVERGIKALEMIFIYATLARI A
                            LEFT JOIN SBTBEYANTIPIVERGIKALEMI V ON A.SBTVERGIKALEMIID=V.SBTVERGIKALEMIID
                            LEFT JOIN SBTFIYATGRUBU B ON A.SBTFIYATGRUBUID = B.ID
                            LEFT JOIN SBTVERGIKALEMI D ON A.SBTVERGIKALEMIID = D.ID
                            WHERE A.ID>0";
            // Each filter is applied only when its value is positive, and the filters combine with
            // AND; for example BeyanTipKodu 2 and Yil 0 narrows by declaration type only, across
            // all years.
            if (gType.BeyanTipKodu > 0)
            {
                sqlCumlecik += " AND V.BEYANTIPI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.BeyanTipKodu);
            }
            if (gType.Yil > 0)
            {
                sqlCumlecik += " AND A.YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.Yil);
            }
            // Filters on the region id of the price group, so price rows whose group is missing
            // have a null B.SBTBOLGEID and drop out once this filter is set.
            if (gType.BolgeId > 0)
            {
                sqlCumlecik += " AND B.SBTBOLGEID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.BolgeId);
            }
            // BOLGEADI here is the alias of the region subquery, so the sort is by region name
            // within each year.
            sqlCumlecik += " ORDER BY A.YILI,BOLGEADI,B.ADI,D.KODU ";
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlCumlecik);
            dt.TableName = "SBTVERGIKALEMIFIYATLARI";
            return dt;
        }
        #endregion

        #region SBTVERGIKALEMIODEMEPLANI
        internal static DataTable VergiKalemiOdemePlaniListesi(VergiKalemiOdemePlaniListesiType gType)
        {
            DataTable dt = new DataTable();

            // Due dates for up to four instalments are returned as DD.MM.YYYY text, with a null
            // where an instalment date is empty. The filter on D.BOLUM also drops plan rows whose
            // tax item has no declaration type link, and an item linked to several declaration
            // types repeats once per link.
            dt = VtIslem.ExecuteReader(@"SELECT
                                            A.YILI,
                                            D.ADI AS BEYANTIPIADI,
                                            B.KODU AS VERGIKODU,
                                            B.ADI AS VERKALEMIADI,
                                            B.TAKSITSAYISI,
                                            TO_CHAR (A.TAKSIT1VADETARIHI, 'DD.MM.YYYY') TAKSIT1VADETARIHI,
                                            TO_CHAR (A.TAKSIT2VADETARIHI, 'DD.MM.YYYY') TAKSIT2VADETARIHI,
                                            TO_CHAR (A.TAKSIT3VADETARIHI, 'DD.MM.YYYY') TAKSIT3VADETARIHI,
                                            TO_CHAR (A.TAKSIT4VADETARIHI, 'DD.MM.YYYY') TAKSIT4VADETARIHI,
                                            D.KODU AS BEYANTIPIID
                                            FROM SBTVERGIKALEMIODEMEPLANI A
                                            LEFT JOIN SBTVERGIKALEMI B ON A.SBTVERGIKALEMIID = B.ID
                                            LEFT JOIN SBTBEYANTIPIVERGIKALEMI C ON A.SBTVERGIKALEMIID = C.SBTVERGIKALEMIID
                                            LEFT JOIN SBTDEGERLER D ON C.BEYANTIPI = D.KODU
                                            WHERE D.BOLUM = 1
                                            ORDER BY YILI,D.KODU,B.KODU");

            dt.TableName = "SBTVERGIKALEMIODEMEPLANI";
            return dt;
        }
        #endregion

        #region SBTYILLIKORANLAR
        internal static DataTable YillikOranListesi(YillikOranListesiType gType)
        {
            DataTable dt = new DataTable();

            // Returns every yearly rate row as stored, one per YILI, in ascending year order.
            dt = VtIslem.ExecuteReader(@"SELECT
                                            YILI,EMLAKVERGIMESKENORANI,EMLAKVERGIBINAORANI,EMLAKVERGIARSAORANI,
                                            EMLAKVERGIARAZIORANI,EMLAKARTISORANI,YENIDENDEGERLENDIRMEORANI,KALORIFERORANI,ASANSORORANI
                                            FROM SBTYILLIKORANLAR
                                            ORDER BY YILI");

            dt.TableName = "SBTYILLIKORANLAR";
            return dt;
        }
        #endregion
    }
}
