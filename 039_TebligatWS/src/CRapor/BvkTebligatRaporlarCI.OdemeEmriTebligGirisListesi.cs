/*
 * Builds the serving list for the BVKTEBODEME tables in the same pattern as
 * HacizVarakasiTebligGirisListesi, but compares TebligatDurumu to the numbers 1 and 2. State 1
 * adds a header table and a detail table for notices without a serving date. State 2 does the same
 * for notices with one and also applies the serving date range. Text criteria have their quotes
 * doubled inline instead of through a helper. Both tables get the names BVKTEBLIGATBASLIK and
 * BVKTEBLIGATDETAY, the same as in the seizure list.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Data;
using System.Runtime.Remoting;
using Tebligat.Lib.CInterface;
using Tebligat.WS.CRapor;

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
                /// <summary>
        /// Odeme emri teblig giris listesi
        /// </summary>
        /// <param name="gelenDegiskenler"></param>
        /// <returns></returns>
        public static DataSet OdemeEmriTebligGirisListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            // Any TebligatDurumu other than 1 or 2 returns this DataSet with no tables.
            DataSet ds = new DataSet();

            // State 1 header: one row per non-cancelled notice, with BORCTUTAR, BORCGECIKME and
            // BORCTOPLAM summed over its detail lines. Here the sicil code column comes from
            // S.KODU, while state 2 takes B.SICILKODU.
            if (gelenDegiskenler.TebligatDurumu == 1)
            {
                //teblig edilmemisler                
                string SQL = @"SELECT B.ID,B.TEBLIGATNO,S.KODU AS SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI
            FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBODEMEBASLIKID AND B.BVKSICILID=S.ID  AND B.IPTALDURUMU=0";
                // Keeps only notices that have no serving date.
                if (gelenDegiskenler.TebligatDurumu == 1) SQL += "  AND TEBLIGTARIHI IS NULL";

                // A zero bound adds no clause, and both ends are inclusive, so SicilKodu1 = 5 with
                // SicilKodu2 = 0 keeps every code from 5 up.
                if (gelenDegiskenler.SicilKodu1 != 0) SQL += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0) SQL += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0) SQL += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                // Quotes are doubled before the value goes into the LIKE literal, so Ada'li
                // becomes Ada''li and matches as a substring. Length is read first, so a null
                // criterion throws.
                if (gelenDegiskenler.Adi.Length != 0) SQL += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0) SQL += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                // Null date bounds are skipped, and present ones compare inclusively through
                // SqlKolonEkle.
                if (gelenDegiskenler.BslBelgeTarihi != null) SQL += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null) SQL += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null) SQL += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null) SQL += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                // Notice number and year filters apply only when nonzero.
                if (gelenDegiskenler.BslBelgeNo != 0) SQL += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0) SQL += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0) SQL += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                // GROUP BY uses S.KODU, the source of the SICILKODU alias, and repeats the name
                // concatenation so every non-aggregate select expression is a group key.
                SQL += " GROUP BY B.ID,B.TEBLIGATNO,S.KODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";
                SQL += "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,S.KODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";
                // Renamed so the DataSet exposes the header rows as BVKTEBLIGATBASLIK.
                DataTable dt = VtIslem.ExecuteReader(SQL);
                dt.TableName = "BVKTEBLIGATBASLIK";
                ds.Tables.Add(dt);

                // Detail query: all columns of the joined rows, unaggregated and unordered, under
                // the same filters as the header, so both tables cover the same notices.
                string SQL2 = @"SELECT * 
            FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBODEMEBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0";
                if (gelenDegiskenler.TebligatDurumu == 1) SQL2 += "  AND TEBLIGTARIHI IS NULL";
                if (gelenDegiskenler.SicilKodu1 != 0) SQL2 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0) SQL2 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0) SQL2 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0) SQL2 += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0) SQL2 += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL2 += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL2 += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL2 += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null) SQL2 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null) SQL2 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null) SQL2 += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null) SQL2 += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BslBelgeNo != 0) SQL2 += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0) SQL2 += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0) SQL2 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                // Added after the header, so the DataSet order is header then detail.
                DataTable dtDetay = VtIslem.ExecuteReader(SQL2);
                dtDetay.TableName = "BVKTEBLIGATDETAY";
                ds.Tables.Add(dtDetay);
            }

            // State 2: notices that have a serving date, with an optional inclusive serving date
            // range on top of the shared filters.
            if (gelenDegiskenler.TebligatDurumu == 2)
            {
                //teblig edilmisler                   
                string SQL = @"SELECT B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,'0' AS DEGISTI
            FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBODEMEBASLIKID AND B.BVKSICILID=S.ID  AND B.IPTALDURUMU=0";
                SQL += "  AND TEBLIGTARIHI IS NOT NULL";
                // The serving date bounds are used only in this branch; state 1 ignores them.
                if (gelenDegiskenler.BslTebligTarihi != null) SQL += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                if (gelenDegiskenler.BtsTebligTarihi != null) SQL += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);
                if (gelenDegiskenler.SicilKodu1 != 0) SQL += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0) SQL += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0) SQL += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0) SQL += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0) SQL += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null) SQL += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null) SQL += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null) SQL += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null) SQL += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BslBelgeNo != 0) SQL += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0) SQL += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0) SQL += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);


                // Groups and orders on B.SICILKODU, matching this branch's select list, which
                // reads the code from the header.
                SQL += " GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN";
                SQL += "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";
                // Uses the same table name as state 1, so the DataSet shape does not depend on the
                // state.
                DataTable dt = VtIslem.ExecuteReader(SQL);
                dt.TableName = "BVKTEBLIGATBASLIK";
                ds.Tables.Add(dt);

                // Detail rows for state 2 repeat every header filter, including the serving date
                // range, so both tables describe the same notices.
                string SQL2 = @"SELECT * 
            FROM BVKTEBODEMEBASLIK B,BVKTEBODEMEDETAY D,BVKSICIL S
            WHERE B.ID=D.BVKTEBODEMEBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0 ";
                SQL2 += "  AND TEBLIGTARIHI IS NOT NULL";
                if (gelenDegiskenler.BslTebligTarihi != null) SQL2 += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
                if (gelenDegiskenler.BtsTebligTarihi != null) SQL2 += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);
                if (gelenDegiskenler.SicilKodu1 != 0) SQL2 += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
                if (gelenDegiskenler.SicilKodu2 != 0) SQL2 += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
                if (gelenDegiskenler.VergiNo != 0) SQL2 += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
                if (gelenDegiskenler.Adi.Length != 0) SQL2 += "  AND S.ADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Adi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Soyadi.Length != 0) SQL2 += "  AND S.SOYADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Soyadi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.Yetkilisi.Length != 0) SQL2 += "  AND S.YETKILISI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.Yetkilisi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.AnaAdi.Length != 0) SQL2 += "  AND S.ANAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.AnaAdi).Replace("'", "''") + "%'";
                if (gelenDegiskenler.BabaAdi.Length != 0) SQL2 += "  AND S.BABAADI LIKE '%" + ObjeDonustur.KentString(gelenDegiskenler.BabaAdi).Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi != null) SQL2 += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi != null) SQL2 += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi != null) SQL2 += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi != null) SQL2 += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BslBelgeNo != 0) SQL2 += "  AND B.TEBLIGATNO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeNo);
                if (gelenDegiskenler.BtsBelgeNo != 0) SQL2 += "  AND B.TEBLIGATNO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeNo);
                if (gelenDegiskenler.BelgeYili != 0) SQL2 += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
                DataTable dtDetay = VtIslem.ExecuteReader(SQL2);
                dtDetay.TableName = "BVKTEBLIGATDETAY";
                ds.Tables.Add(dtDetay);
            }

            // Holds either no tables or the header table followed by the detail table.
            return ds;
        }


    }
}
