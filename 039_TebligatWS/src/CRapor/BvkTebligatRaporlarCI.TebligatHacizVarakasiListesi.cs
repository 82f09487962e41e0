/*
 * Reads either served payment notices with lines still open or seizure notices, picked by
 * TebligatDurumu, and returns a header list and a detail list in one DataSet. Each branch builds a
 * SQL text from the same joins and filters twice. The first text is grouped per notice with summed
 * debt columns and runs through VtIslem.ExecuteReader as table BVKTEBLIGATBASLIK. The second is
 * ungrouped and runs as table BVKTEBLIGATDETAY. Any other TebligatDurumu returns the DataSet with
 * no tables.
 */
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Tebligat.Lib.CInterface;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
        /// <summary>
        /// gelenDegiskenler must not be null, and neither may its Adi, Soyadi, Yetkilisi, AnaAdi
        /// and BabaAdi strings, because both branches read .Length on them. A zero number, an empty
        /// string or a null date leaves that filter out.
        /// </summary>
        public static DataSet TebligatHacizVarakasiListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // At most one branch fills the DataSet, so a caller gets either zero tables or the two
            // named tables.
            DataSet ds = new DataSet();
            // Branch 1 keeps payment notice headers that are not cancelled and have TEBLIGDURUMU
            // 1, and then keeps only the lines that pass the three tests below.
            if(gelenDegiskenler.TebligatDurumu==1)
            {
                // SEC and DEGISTI are constant columns, 0 and '0', on every row. The three sums
                // add up, per header, only the lines that survive the tests below. ADSOYAD joins
                // ADI and SOYADI with one space.
                string selSql = @"SELECT 0 AS SEC,B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,B.BELGETARIHI,B.TEBLIGTARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI,B.NUMBAGIMSIZBOLUMID
                        FROM BVKTEBODEMEBASLIK B
                        LEFT JOIN BVKTEBODEMEDETAY D ON B.ID=D.BVKTEBODEMEBASLIKID
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                        WHERE B.IPTALDURUMU=0
                        AND B.TEBLIGDURUMU = 1  ";

                // A line drops out as soon as any receipt detail names its accrual line. D is
                // left-joined, so a header with no lines has a null D.BVKTAHAKKUKDETAYID here. The
                // comparison with NULL finds no row, so that header passes this test.
                selSql += @"  AND NOT  EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)";
                // A line that already sits in a seizure notice that is not cancelled drops out. A
                // seizure detail whose seizure header is cancelled does not block the line,
                // because HB.IPTALDURUMU=0 fails for it.
                selSql +=@"  AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T 
                                                LEFT JOIN BVKTEBHACIZBASLIK HB ON HB.ID=T.BVKTEBHACIZBASLIKID 
                                                WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND HB.IPTALDURUMU=0) ";
                // Keeps a line only if its accrual line exists with TOPLAM above 0 and
                // FN_BVKTAHAKKUKIPTALTOPLAMI with argument 1 returns 0 for it. A null
                // D.BVKTAHAKKUKDETAYID matches no T.ID, so headers without lines never reach the
                // result even though they passed the two tests above.
                selSql += @"  AND   EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0 AND  FN_BVKTAHAKKUKIPTALTOPLAMI (D.BVKTAHAKKUKDETAYID, 1)=0)";



                // The two ends of the registry code range are independent. SicilKodu1 100 with
                // SicilKodu2 0 gives S.KODU>=100 and nothing more. Any filter on S also drops
                // notices whose registry join found no row, since a comparison with NULL is never
                // true.
                if (gelenDegiskenler.SicilKodu1 != 0)
                    selSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    selSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    selSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                // Name filters are contains matches. Single quotes in the value are doubled so the
                // text stays inside the SQL literal. Name, surname, representative, mother's and
                // father's name filters all combine with AND.
                if (gelenDegiskenler.Adi.Length != 0)
                    selSql += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    selSql += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    selSql += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    selSql += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    selSql += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";


                // A date bound is added only when its value is not null, so either end of the
                // document date range may be given alone.
                if (gelenDegiskenler.BslBelgeTarihi!=null)
                    selSql += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    selSql += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);


                // BelgeNo matches TEBLIGATNO exactly and BelgeYili matches YILI exactly. Zero in
                // either skips that test.
                if (gelenDegiskenler.BelgeNo != 0)
                    selSql += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    selSql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);


                // Every selected column that is not a sum must be listed here, including the
                // ADI||' '||SOYADI expression, or Oracle rejects the query. Having B.ID in the
                // list keeps one row per header.
                selSql += @" GROUP BY B.ID,B.TEBLIGATNO,S.KODU,B.BELGETARIHI,B.TEBLIGTARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,B.NUMBAGIMSIZBOLUMID";
                selSql += @"  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";
                // Both branches name their header table BVKTEBLIGATBASLIK, so a reader finds the
                // same table name whichever branch ran.
                DataTable TebligatListesi = VtIslem.ExecuteReader(selSql);
                TebligatListesi.TableName = "BVKTEBLIGATBASLIK";
                ds.Tables.Add(TebligatListesi);



                // The detail query repeats every WHERE condition of the header query, so its rows
                // belong to the headers listed above. A filter changed in one query must change in
                // the other too. SELECT * returns the columns of B, D and S for each surviving
                // line.
                string selSql1 = @"SELECT * 
                        FROM BVKTEBODEMEBASLIK B
                        LEFT JOIN BVKTEBODEMEDETAY D ON B.ID=D.BVKTEBODEMEBASLIKID
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                        WHERE B.IPTALDURUMU=0
                        AND B.TEBLIGDURUMU = 1  ";

                selSql1 += @"  AND NOT  EXISTS(SELECT * FROM BVKTAHSILATMAKBUZDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID)";
                selSql1 += @"  AND NOT EXISTS(SELECT * FROM BVKTEBHACIZDETAY T 
                                                LEFT JOIN BVKTEBHACIZBASLIK HB ON HB.ID=T.BVKTEBHACIZBASLIKID 
                                                WHERE D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID AND HB.IPTALDURUMU=0) ";
                selSql1 += " AND EXISTS(SELECT * FROM BVKTAHAKKUKDETAY T  WHERE D.BVKTAHAKKUKDETAYID=T.ID AND T.TOPLAM>0 AND  FN_BVKTAHAKKUKIPTALTOPLAMI (D.BVKTAHAKKUKDETAYID, 1)=0)";



                if (gelenDegiskenler.SicilKodu1 != 0)
                    selSql1 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    selSql1 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    selSql1 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    selSql1 += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    selSql1 += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    selSql1 += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    selSql1 += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    selSql1 += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";


                if (gelenDegiskenler.BslBelgeTarihi != null)
                    selSql1 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    selSql1 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);


                if (gelenDegiskenler.BelgeNo != 0)
                    selSql1 += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    selSql1 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);

                



                // There is no ORDER BY, so detail rows come back in whatever order the database
                // gives.
                DataTable TebligatDetayListesi = VtIslem.ExecuteReader(selSql1);
                TebligatDetayListesi.TableName = "BVKTEBLIGATDETAY";
                ds.Tables.Add(TebligatDetayListesi);



            }




            // Branch 2 lists seizure notices that are not cancelled, with no open-line tests. It
            // has no SEC or NUMBAGIMSIZBOLUMID column, and SICILKODU is read from B while the
            // registry range still filters on S.KODU.
            if (gelenDegiskenler.TebligatDurumu == 2)
            {

                //HACİZ
                string selSql = @"SELECT B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI
                        FROM BVKTEBHACIZBASLIK B
                        LEFT JOIN BVKTEBHACIZDETAY D ON B.ID=D.BVKTEBHACIZBASLIKID
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                        WHERE B.ID>0 AND B.IPTALDURUMU=0";

                if (gelenDegiskenler.SicilKodu1 != 0)
                    selSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    selSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    selSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    selSql += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    selSql += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    selSql += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    selSql += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    selSql += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";


                if (gelenDegiskenler.BslBelgeTarihi != null)
                    selSql += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    selSql += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
              

                if (gelenDegiskenler.BelgeNo != 0)
                    selSql += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    selSql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);


                // A seizure header with no lines still forms a group here, and its three sums come
                // out null because SUM over only NULL values gives NULL.
                selSql += @" GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,
                            S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";
                selSql += @" ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,S.TCKIMLIKNO,S.VERGINO,
                            S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";
                // The table name matches branch 1, so a reader handles both notice kinds through
                // one table name.
                DataTable TebligatListesi = VtIslem.ExecuteReader(selSql);
                TebligatListesi.TableName = "BVKTEBLIGATBASLIK";
                ds.Tables.Add(TebligatListesi);


                // Same filters as the seizure header query, without grouping. Each seizure line
                // becomes one row, and a header without lines appears once with null D columns.
                string selSql1 = @"SELECT *
                 FROM BVKTEBHACIZBASLIK B
                        LEFT JOIN BVKTEBHACIZDETAY D ON B.ID=D.BVKTEBHACIZBASLIKID
                        LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                        WHERE B.ID>0 AND B.IPTALDURUMU=0 ";

                if (gelenDegiskenler.SicilKodu1 != 0)
                    selSql1 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0)
                    selSql1 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0)
                    selSql1 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0)
                    selSql1 += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0)
                    selSql1 += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0)
                    selSql1 += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0)
                    selSql1 += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0)
                    selSql1+= "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null)
                    selSql1 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null)
                    selSql1 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)
                    selSql1 += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)
                    selSql1 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);





                DataTable TebligatDetayListesi = VtIslem.ExecuteReader(selSql1);
                TebligatDetayListesi.TableName = "BVKTEBLIGATDETAY";
                ds.Tables.Add(TebligatDetayListesi);

            }



            // When TebligatDurumu is neither 1 nor 2, the DataSet returned here holds no tables.
            return ds;
        }
    }
}
