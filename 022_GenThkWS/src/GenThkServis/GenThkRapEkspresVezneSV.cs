/*
 * Serves report and lookup requests over receipts and accruals, all filtered to the declaration
 * type given by GelirBeyanTipleri.BeyanTipi_EksprezVezne. Every method calls
 * ServisIstekIslemCI.IstekKontrol on the incoming ServisKontrol before running any query, and
 * builds a new GenThkEkspresVezneThkTahsilatSorguKriteri for the reply. The reply carries either a
 * looked-up record or named DataTables in its Data set, which callers find by table name. Queries
 * start from a fixed SELECT, and an AND clause is appended only for each criterion that is set: a
 * positive number, a non-empty string, or a value ObjeDonustur.KentIsDate accepts. Values are
 * formatted through SqlVtIslem.SqlKolonEkle, and no state is kept between calls.
 */
using GenThk.Lib.CInterface;
using BelmeRo.WS.CIslem;

using System.Data;
using BelmeRo.WS.Vt;
using SabitTanitimlar.WS.CIslem;

using Kent.Common;
using System;

using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;

namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// GenThkRapEkspresVezneSV SINIFI
    /// </summary>
    public class GenThkRapEkspresVezneSV : IGenThkRapEkspresVezneSV
    {
        /// <summary>
        /// Returns two lookup tables in one reply: the region list from SbtBolgeCI.BolgeListe,
        /// under whatever name that call gives it, and the TAHSVEZNE rows under "VEZNELER".
        /// DataSet.Tables.Add throws if a table with the same name is already in the set, so the
        /// region table must not also be named "VEZNELER".
        /// </summary>
        public GenThkEkspresVezneThkTahsilatSorguKriteri SabitYukleme(GenThkEkspresVezneThkTahsilatSorguKriteri pType)
        {
            GenThkEkspresVezneThkTahsilatSorguKriteri GenThkYukleme = new GenThkEkspresVezneThkTahsilatSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dt1 = new SbtBolgeCI().BolgeListe(1, 0L, "");
            // Only rows with positive ID and KODU are returned, sorted by ADI.
            string Sql = "Select * FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ORDER BY ADI";
            DataTable İller = VtIslem.ExecuteReader(Sql);
            // The reader's table is renamed so the client can find these rows by the fixed name
            // "VEZNELER", whatever name ExecuteReader gave it.
            İller.TableName = "VEZNELER";
            GenThkYukleme.Data.Tables.Add(dt1);
            GenThkYukleme.Data.Tables.Add(İller);
            return GenThkYukleme;
        }

        /// <summary>
        /// Looks up a single record by ParamType.VergiKodu through SbtVergiKalemiCI.OkuKey and
        /// returns it in the VergiKalemi field of a new reply. Nothing is added to Data here, so
        /// callers read only VergiKalemi.
        /// </summary>
        public GenThkEkspresVezneThkTahsilatSorguKriteri VergiKalemiOkuKey(GenThkEkspresVezneThkTahsilatSorguKriteri ParamType)
        {

            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            GenThkEkspresVezneThkTahsilatSorguKriteri GenThkCevap = new GenThkEkspresVezneThkTahsilatSorguKriteri();
            GenThkCevap.VergiKalemi = new SbtVergiKalemiCI().OkuKey((ParamType.VergiKodu));
            return GenThkCevap;

        }

        /// <summary>
        /// Lists receipt lines for this declaration type, with the person's details, accrual date
        /// and amount, and receipt series and number. Both joins are inner joins, so a declaration
        /// appears only if it has a receipt line that links to an accrual detail. It appears once
        /// for each such line, so a declaration paid on three receipt lines gives three rows.
        /// </summary>
        public GenThkEkspresVezneThkTahsilatSorguKriteri EkspresVezneDetayListesi(GenThkEkspresVezneThkTahsilatSorguKriteri kriter)
        {
            GenThkEkspresVezneThkTahsilatSorguKriteri pCevap = new GenThkEkspresVezneThkTahsilatSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            int xBeyanTipId = gelirBeyanTipleri.BeyanTipi_EksprezVezne;

            // MAKBUZSERI and MAKBUZNO are joined with a hyphen into one MAKBUZNO column; for
            // example, series "A" and number 123 give "A-123". T.TOPLAM is aliased TAHSILAT so it
            // does not clash with TD.TOPLAM.
            string Sql = @"SELECT V.BVKBEYANID, T.SICILBEYANSIRA AS BEYANSIRA, TD.TAHAKKUKTARIHI TARIH, V.TCKIMLIKNO, V.VERGINO, V.ADI, V.SOYADI, V.ADRES, V.ACIKLAMA ,T.VERGIADI ,TD.TOPLAM,T.MAKBUZSERI||'-'|| T.MAKBUZNO MAKBUZNO,T.MAKBUZTARIHI,T.VEZNEADI,T.TOPLAM TAHSILAT                 
                        FROM BVKBEYANDETAYEKSPRESVEZNE V
                        INNER JOIN   V_BVKTAHSILATMAKBUZDETAY T ON T.BVKBEYANID=V.BVKBEYANID
                        INNER JOIN  V_BVKTAHAKKUKDETAY TD ON T.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID
                        WHERE T.BVKBEYANID IS NOT NULL 
                        AND T.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(xBeyanTipId);

            // Adi and Soyadi are read through .Length directly, so both must be non-null; an empty
            // string means no name filter.
            if (kriter.Adi.Length > 0)
            {
                // This is a prefix match on the upper-cased input; for example, "ay" becomes "AY%"
                // and matches every ADI starting with AY. ToUpper() uses the current culture, so
                // the letters produced depend on the server's culture setting.
                Sql = Sql + " " + "AND V.ADI LIKE " + SqlVtIslem.SqlKolonEkle(kriter.Adi.ToString().ToUpper() + "%") + " ";
            }

            if (kriter.Soyadi.Length > 0)
            {
                Sql = Sql + " " + "AND V.SOYADI LIKE " + SqlVtIslem.SqlKolonEkle(kriter.Soyadi.ToString().ToUpper() + "%") + " ";
            }
            // A zero or negative TcKimkNo means no identity-number filter.
            if (kriter.TcKimkNo > 0)
            {
                Sql = Sql + " " + "AND V.TCKIMLIKNO = " + SqlVtIslem.SqlKolonEkle(kriter.TcKimkNo);
            }
            // The length test is > 1, so a one-character VergiNo is ignored just like an empty
            // one.
            if (kriter.VergiNo.Length > 1)
            {
                Sql = Sql + " " + "AND V.VERGINO = " + SqlVtIslem.SqlKolonEkle(kriter.VergiNo);
            }

            // Each date bound is checked and added on its own, so a range can be open at either
            // end; both bounds are inclusive.
            if (ObjeDonustur.KentIsDate(kriter.BslTahakkukTarihi))
            {
                Sql = Sql + " " + "AND TD.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahakkukTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsTahakkukTarihi))
            {
                Sql = Sql + " " + "AND TD.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahakkukTarihi);
            }

            // The collection-date range is applied to T.MAKBUZTARIHI, the receipt date, not to the
            // accrual date.
            if (ObjeDonustur.KentIsDate(kriter.BslTahsilatTarihi))
            {
                Sql = Sql + " " + "AND T.MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(kriter.BslTahsilatTarihi);
            }

            if (ObjeDonustur.KentIsDate(kriter.BtsTahsilatTarihi))
            {
                Sql = Sql + " " + "AND T.MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(kriter.BtsTahsilatTarihi);
            }
            // A VergiKodu of zero or less means no tax-code filter.
            if (kriter.VergiKodu > 0)
            {
                Sql = Sql + " " + "AND T.VERGIKODU = " + SqlVtIslem.SqlKolonEkle(kriter.VergiKodu);
            }

            // ORDER BY is appended after every optional filter, because the AND clauses must come
            // before it in the statement.
            Sql += " ORDER BY V.ADI, V.SOYADI, TD.TAHAKKUKTARIHI";
            DataTable dt = new DataTable("VezneDetay");
            dt = VtIslem.ExecuteReader(Sql);
            // The result is renamed to "EKSPRESVEZNEDETAYRAPOR", the name the caller uses to find
            // it in Data.
            dt.TableName = "EKSPRESVEZNEDETAYRAPOR";
            pCevap.Data.Tables.Add(dt);
            return pCevap;
        }


        /// <summary>
        /// Builds one of five report queries chosen by pType.RaporTipi and returns its rows as
        /// "EKSPRESVEZNETAHAKKUKTAHSILATRAPOR". For any other RaporTipi, sqlSorgu stays "" and that
        /// string is what is passed to ExecuteReader. Types 1 to 4 work per accrual detail and
        /// compute TAHSILAT through FN_BVKTAHSILATTOPLAMIEX over a date window. Type 5 aggregates
        /// receipt lines directly.
        /// </summary>
        public GenThkEkspresVezneThkTahsilatSorguKriteri EkspresVezneTahakkukTahsilatRapor(GenThkEkspresVezneThkTahsilatSorguKriteri pType)
        {
            GenThkEkspresVezneThkTahsilatSorguKriteri pCevap = new GenThkEkspresVezneThkTahsilatSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            int xBeyanTipId = gelirBeyanTipleri.BeyanTipi_EksprezVezne;
            var sqlSorgu = "";

            var datesql = "";

            // The collection window is used only when both bounds are valid dates. If just one is
            // set, for example only BslTahsilatTarihi, both are dropped and the default below
            // applies. The dates are passed as quoted KentDateString text, not through
            // SqlKolonEkle.
            if (ObjeDonustur.KentIsDate(pType.BslTahsilatTarihi) && ObjeDonustur.KentIsDate(pType.BtsTahsilatTarihi))
            {
                datesql = "'" + ObjeDonustur.KentDateString(pType.BslTahsilatTarihi) + "'," + "'" + ObjeDonustur.KentDateString(pType.BtsTahsilatTarihi) + "'";
            }
            // With no usable window, datesql falls back to a fixed, very wide date range, so
            // TAHSILAT covers effectively every payment.
            if (datesql == "")
            {
                datesql = "'01.01.1980'," + "'31.12.2050'";
            }
            // Type 1 produces one row per tax code. TOPLAM is the accrued amount minus
            // cancellations, TAHSILAT is the function's collected sum, and BAKIYE is their
            // difference. For example, accrued 500, cancelled 100 and collected 150 give TOPLAM
            // 400 and BAKIYE 250. ADET is a subquery tied only to the tax code, so it counts all
            // accrual details of that code and ignores the filters below.
            if (pType.RaporTipi == 1)
            {
                // WHERE TH.BEYANTIPI compares against a column of the left-joined view, so
                // declaration rows with no accrual detail fail the test and drop out. The LEFT
                // JOIN therefore acts like an inner join here.
                sqlSorgu = @"SELECT TH.VERGIKODU,TH.VERGIADI,
                                    (Select count(*) from V_bvktahakkukdetay a where A.BEYANTIPI =" + SqlVtIslem.SqlKolonEkle(xBeyanTipId) + @" AND A.VERGIKODU=TH.VERGIKODU ) AS ADET, 
                                    " +

                            @"SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )  TOPLAM,
                                    SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS TAHSILAT ,
                                    SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )-SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS BAKIYE
                                    FROM V_BVKBEYAN B 
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON TH.BVKBEYANID=B.BVKBEYANID 
                                    WHERE TH.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(xBeyanTipId);

                // The application-number range is applied to B.SICILBEYANSIRA; each bound is
                // inclusive and is used only when positive.
                if (pType.BslMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.BslMuracaatNo);
                }
                if (pType.BtsMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.BtsMuracaatNo);
                }
                if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                }
                // The due-date bounds filter TH.VADETARIHI and work independently of the
                // accrual-date bounds above.
                if (ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
                }
                // The tax-code range uses >= and <=, so setting both bounds to the same code
                // selects just that code.
                if (pType.BslVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKodu);
                }
                if (pType.BtsVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKodu);
                }
                // GROUP BY lists exactly the non-aggregated select columns. ADET's subquery may
                // refer to TH.VERGIKODU only because that column is grouped.
                sqlSorgu = sqlSorgu + @" GROUP BY TH.VERGIKODU,TH.VERGIADI
                        ORDER BY TH.VERGIKODU";
            }
            // Type 2 produces one row per application number, person and tax code, with no ADET
            // column. The name comes from the left-joined BVKBEYANDETAYEKSPRESVEZNE as ADI and
            // SOYADI joined by a space.
            if (pType.RaporTipi == 2)
            {
                sqlSorgu = @"SELECT B.SICILBEYANSIRA BEYANSIRA,(EKS.ADI || ' ' || EKS.SOYADI) ADI,TH.VERGIKODU,TH.VERGIADI,
                                    " +
                            @"SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )  TOPLAM,
                                    SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS TAHSILAT ,
                                    SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )-SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS BAKIYE
                                    FROM V_BVKBEYAN B 
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON TH.BVKBEYANID=B.BVKBEYANID 
                                    LEFT JOIN BVKBEYANDETAYEKSPRESVEZNE EKS ON EKS.BVKBEYANID=B.BVKBEYANID 
                                    WHERE TH.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(xBeyanTipId);

                if (pType.BslMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.BslMuracaatNo);
                }
                if (pType.BtsMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.BtsMuracaatNo);
                }
                if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
                }
                if (pType.BslVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKodu);
                }
                if (pType.BtsVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKodu);
                }
                // The name expression is repeated in full in GROUP BY and ORDER BY rather than
                // using the ADI alias, and rows are ordered by that name.
                sqlSorgu = sqlSorgu + @" GROUP BY B.SICILBEYANSIRA,(EKS.ADI || ' ' || EKS.SOYADI),TH.VERGIKODU,TH.VERGIADI
                        ORDER BY (EKS.ADI || ' ' || EKS.SOYADI)";
            }
            // Type 3 adds TH.TAHAKKUKTARIHI to the grouping. ADET here is tied to both tax code
            // and accrual date, so it counts accrual details with that code on that day, again
            // ignoring the WHERE filters.
            if (pType.RaporTipi == 3)
            {
                sqlSorgu = @"SELECT (EKS.ADI || ' ' || EKS.SOYADI) ADI,TH.VERGIKODU,TH.VERGIADI,TH.TAHAKKUKTARIHI,
                                    " +
                            @"(Select count(*) from V_bvktahakkukdetay a where A.BEYANTIPI =" + SqlVtIslem.SqlKolonEkle(xBeyanTipId) + @" AND A.VERGIKODU=TH.VERGIKODU AND A.TAHAKKUKTARIHI=TH.TAHAKKUKTARIHI ) AS ADET, 
                                    " +
                            @"SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )  TOPLAM,
                                    SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS TAHSILAT ,
                                    SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )-SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS BAKIYE
                                    FROM V_BVKBEYAN B 
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON TH.BVKBEYANID=B.BVKBEYANID 
                                    LEFT JOIN BVKBEYANDETAYEKSPRESVEZNE EKS ON EKS.BVKBEYANID=B.BVKBEYANID 
                                    WHERE TH.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(xBeyanTipId);

                if (pType.BslMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.BslMuracaatNo);
                }
                if (pType.BtsMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.BtsMuracaatNo);
                }
                if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
                }
                if (pType.BslVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKodu);
                }
                if (pType.BtsVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKodu);
                }
                // The accrual date is both selected and grouped, so each person gets a separate
                // row for every accrual day of a tax code.
                sqlSorgu = sqlSorgu + @" GROUP BY (EKS.ADI || ' ' || EKS.SOYADI),TH.VERGIKODU,TH.VERGIADI,TH.TAHAKKUKTARIHI 
                        ORDER BY (EKS.ADI || ' ' || EKS.SOYADI)";
            }
            // Type 4 groups by person and tax code. ADET is tied only to the tax code, so every
            // person row with the same code shows the same ADET.
            if (pType.RaporTipi == 4)
            {
                sqlSorgu = @"SELECT (EKS.ADI || ' ' || EKS.SOYADI) ADI,TH.VERGIKODU,TH.VERGIADI,
                                    " +
                            @"(Select count(*) from V_bvktahakkukdetay a where A.BEYANTIPI =" + SqlVtIslem.SqlKolonEkle(xBeyanTipId) + @" AND A.VERGIKODU=TH.VERGIKODU ) AS ADET, 
                                    " +
                            @"SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )  TOPLAM,
                                    SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS TAHSILAT ,
                                    SUM(TH.TOPLAM)-SUM(TH.IPTALTOPLAM )-SUM( FN_BVKTAHSILATTOPLAMIEX( TH.BVKTAHAKKUKDETAYID," + datesql + @", 0 ) ) AS BAKIYE
                                    FROM V_BVKBEYAN B 
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON TH.BVKBEYANID=B.BVKBEYANID 
                                    LEFT JOIN BVKBEYANDETAYEKSPRESVEZNE EKS ON EKS.BVKBEYANID=B.BVKBEYANID 
                                    WHERE TH.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(xBeyanTipId);

                if (pType.BslMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.BslMuracaatNo);
                }
                if (pType.BtsMuracaatNo > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND B.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.BtsMuracaatNo);
                }
                if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
                }
                if (pType.BslVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKodu);
                }
                if (pType.BtsVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND TH.VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKodu);
                }
                sqlSorgu = sqlSorgu + @" GROUP BY (EKS.ADI || ' ' || EKS.SOYADI),TH.VERGIKODU,TH.VERGIADI
                        ORDER BY (EKS.ADI || ' ' || EKS.SOYADI)";
            }
            // Type 5 first sums receipt lines in the XTAHSILAT subquery, per VEZNEADI and accrual
            // detail, then left-joins the accrual detail for the accrued net amount. Only lines
            // with IPTALDURUMU=0 and the BVKSICILID value written here are included. This type
            // does not use datesql or the application-number bounds.
            if (pType.RaporTipi == 5)
            {
                sqlSorgu =
    @"SELECT XTAHSILAT.VEZNEADI, T.BVKTAHAKKUKDETAYID, T.TOPLAM-T.IPTALTOPLAM TAHAKKUK, XTAHSILAT.TOPLAM AS TAHSILAT, XTAHSILAT.GECIKME,
                            T.TOPLAM-T.IPTALTOPLAM-XTAHSILAT.TOPLAM BAKIYE,T.VERGIADI,T.VERGIKODU

                            FROM (
                                    SELECT VEZNEADI,BVKTAHAKKUKDETAYID, sum(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME
                                    FROM V_BVKTAHSILATMAKBUZDETAY
                                    WHERE BVKSICILID = 1
                                    AND IPTALDURUMU=0
                                    AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(xBeyanTipId) + " ";

                // These filters go inside the subquery before its GROUP BY. Their unqualified
                // columns therefore refer to V_BVKTAHSILATMAKBUZDETAY, and the collection dates
                // here filter ODEMETARIHI.
                if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                }

                if (ObjeDonustur.KentIsDate(pType.BslTahsilatTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahsilatTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTahsilatTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahsilatTarihi);
                }

                if (ObjeDonustur.KentIsDate(pType.BslVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND VADETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslVadeTarihi);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsVadeTarihi))
                {
                    sqlSorgu = sqlSorgu + " " + "AND VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVadeTarihi);
                }

                if (pType.BslVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKodu);
                }
                if (pType.BtsVergiKodu > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKodu);
                }
                // VezneId narrows the rows to one collection point; this filter appears in report
                // type 5 and EkspresVezneTahsilatBilgileri only.
                if (pType.VezneId > 0)
                {
                    sqlSorgu = sqlSorgu + " " + "AND VEZNEID = " + SqlVtIslem.SqlKolonEkle(pType.VezneId);
                }
                // BAKIYE is worked out per collection point. If a detail with net 400 was paid 100
                // at one point and 150 at another, it yields two rows with BAKIYE 300 and 250,
                // each subtracting only its own collections.
                sqlSorgu += @" GROUP BY VEZNEADI,BVKTAHAKKUKDETAYID
                                ) XTAHSILAT
                            LEFT JOIN V_BVKTAHAKKUKDETAY T ON XTAHSILAT.BVKTAHAKKUKDETAYID = T.BVKTAHAKKUKDETAYID
                            
                            ORDER BY T.TAHAKKUKTARIHI";
            }


            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlSorgu);
            // The same table name is used for every RaporTipi, so the client cannot tell the
            // report type from the name and must know which type it asked for.
            dt.TableName = "EKSPRESVEZNETAHAKKUKTAHSILATRAPOR";
            pCevap.Data.Tables.Add(dt);
            return pCevap;
        }

        /// <summary>
        /// Runs the same two-level query as report type 5 and returns it as
        /// "EKSPRESVEZNETAHSILATBILGILERI". It adds a region filter and has no accrual-date or
        /// due-date filters.
        /// </summary>
        public GenThkEkspresVezneThkTahsilatSorguKriteri EkspresVezneTahsilatBilgileri(GenThkEkspresVezneThkTahsilatSorguKriteri pType)
        {
            GenThkEkspresVezneThkTahsilatSorguKriteri pCevap = new GenThkEkspresVezneThkTahsilatSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            int xBeyanTipId = gelirBeyanTipleri.BeyanTipi_EksprezVezne;
            var sqlSorgu = "";

            sqlSorgu =
    @"SELECT XTAHSILAT.VEZNEADI, T.BVKTAHAKKUKDETAYID, T.TOPLAM-T.IPTALTOPLAM TAHAKKUK, XTAHSILAT.TOPLAM AS TAHSILAT, XTAHSILAT.GECIKME,
                            T.TOPLAM-T.IPTALTOPLAM-XTAHSILAT.TOPLAM BAKIYE,T.VERGIADI,T.VERGIKODU

                            FROM (
                                    SELECT VEZNEADI,BVKTAHAKKUKDETAYID, sum(TOPLAM) AS TOPLAM, SUM(GECIKME) AS GECIKME
                                    FROM V_BVKTAHSILATMAKBUZDETAY
                                    WHERE BVKSICILID = 1
                                    AND IPTALDURUMU=0
                                    AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(xBeyanTipId) + " ";
            // BolgeID filters the receipt lines by SBTBOLGEID inside the subquery; zero or less
            // means all regions.
            if (pType.BolgeID > 0)
            {
                sqlSorgu = sqlSorgu + " " + "AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeID);
            }

            // The collection-date bounds apply to ODEMETARIHI of each receipt line before
            // grouping, so TAHSILAT and GECIKME sum only payments inside the range.
            if (ObjeDonustur.KentIsDate(pType.BslTahsilatTarihi))
            {
                sqlSorgu = sqlSorgu + " " + "AND ODEMETARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahsilatTarihi);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTahsilatTarihi))
            {
                sqlSorgu = sqlSorgu + " " + "AND ODEMETARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahsilatTarihi);
            }
            if (pType.BslVergiKodu > 0)
            {
                sqlSorgu = sqlSorgu + " " + "AND VERGIKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVergiKodu);
            }
            if (pType.BtsVergiKodu > 0)
            {
                sqlSorgu = sqlSorgu + " " + "AND VERGIKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVergiKodu);
            }
            if (pType.VezneId > 0)
            {
                sqlSorgu = sqlSorgu + " " + "AND VEZNEID = " + SqlVtIslem.SqlKolonEkle(pType.VezneId);
            }

            // The outer join keeps every grouped collection row. If no accrual detail matches, the
            // T columns are null, so the TAHAKKUK and BAKIYE expressions come out null as well.
            sqlSorgu += @" GROUP BY VEZNEADI,BVKTAHAKKUKDETAYID
                                ) XTAHSILAT
                            LEFT JOIN V_BVKTAHAKKUKDETAY T ON XTAHSILAT.BVKTAHAKKUKDETAYID = T.BVKTAHAKKUKDETAYID
                            
                            ORDER BY T.TAHAKKUKTARIHI";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "EKSPRESVEZNETAHSILATBILGILERI";
            pCevap.Data.Tables.Add(dt);
            return pCevap;
        }
    }
}
