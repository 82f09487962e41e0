/*
 * Reads, lists, saves and deletes rows of the EVLENDIRMERANDEVU table in an Oracle database,
 * building every SQL statement as a string. formDoldur, gridDoldur and RandevuLis each return a
 * DataSet holding one named DataTable. OkuId maps a single row, column by column, into a
 * RandevuBean, and OkuKey and Liste find IDs and then call OkuId for each one. OkuSonKod and
 * KayitKonumlan return only a KODU within one YILI, which a caller can pass to OkuKey. Kayit saves
 * a bean and logs it with before and after images, Iptal deletes a row and logs that, and nothing
 * is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Evlendirme.WS.CLib;
using BelmeRo.WS;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using Kent.Common;
using static BelmeRo.Lib.Vt.SqlVtIslem;

namespace Evlendirme.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so any instance serves any call. Each method either goes through the static
    /// VtIslem helpers or opens a VtBaglan connection of its own and closes it before returning
    /// normally.
    /// </summary>
    public class RandevuCI
    {
        /// <summary>
        /// Returns a DataSet with one table named FORMLAR holding the EVLENDIRMERANDEVU row whose
        /// ID equals paramKodu, widened with split, decoded and looked-up columns; the table is
        /// empty when no row has that ID. The paired EVET and HAYIR columns put 'X' in at most one
        /// of each pair: NVL turns NULL into 0, so a flag of NULL or 0 marks HAYIR, a flag of 1
        /// marks EVET, and any other value leaves both NULL.
        /// </summary>
        public DataSet formDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {

            DataSet ds = new DataSet();
            int paramTip = paramAramaTuru;
            long paramKodu2 = paramKodu;
            string paramAdi2 = paramAdi;
            int sayac = 0;
            // The xXx subquery keeps every column of the row (A.*) and adds three kinds of column.
            // Each SUBSTR takes one character, so an ECILTNO of '0123' yields ECILTNO1 '0' through
            // ECILTNO4 '3', and a shorter value gives NULL for the positions it lacks. Each DECODE
            // maps a listed numeric code to its label and gives NULL for an unlisted code or a
            // NULL. Each scalar subquery fetches one name or code by ID: it gives NULL when
            // nothing matches, and Oracle raises an error if it matches more than one row.
            string sql = @"WITH xXx AS (SELECT A.*,
SUBSTR( ETCKIMLIK, 1, 1) AS ETC1,SUBSTR( ETCKIMLIK, 2, 1) AS ETC2,SUBSTR( ETCKIMLIK, 3, 1) AS ETC3,SUBSTR( ETCKIMLIK, 4, 1) AS ETC4,SUBSTR( ETCKIMLIK, 5, 1) AS ETC5,SUBSTR( ETCKIMLIK, 6, 1) AS ETC6,SUBSTR( ETCKIMLIK, 7, 1) AS ETC7,SUBSTR( ETCKIMLIK, 8, 1) AS ETC8,SUBSTR( ETCKIMLIK, 9, 1) AS ETC9,SUBSTR( ETCKIMLIK, 10, 1) AS ETC10,SUBSTR( ETCKIMLIK, 11, 1) AS ETC11,
SUBSTR( KTCKIMLIK, 1, 1) AS KTC1,SUBSTR( KTCKIMLIK, 2, 1) AS KTC2,SUBSTR( KTCKIMLIK, 3, 1) AS KTC3,SUBSTR( KTCKIMLIK, 4, 1) AS KTC4,SUBSTR( KTCKIMLIK, 5, 1) AS KTC5,SUBSTR( KTCKIMLIK, 6, 1) AS KTC6,SUBSTR( KTCKIMLIK, 7, 1) AS KTC7,SUBSTR( KTCKIMLIK, 8, 1) AS KTC8,SUBSTR( KTCKIMLIK, 9, 1) AS KTC9,SUBSTR( KTCKIMLIK, 10, 1) AS KTC10,SUBSTR( KTCKIMLIK, 11, 1) AS KTC11,
SUBSTR( ECILTNO, 1, 1) AS ECILTNO1,SUBSTR( ECILTNO, 2, 1) AS ECILTNO2,SUBSTR( ECILTNO, 3, 1) AS ECILTNO3,SUBSTR( ECILTNO, 4, 1) AS ECILTNO4,
SUBSTR( KCILTNO, 1, 1) AS KCILTNO1,SUBSTR( KCILTNO, 2, 1) AS KCILTNO2,SUBSTR( KCILTNO, 3, 1) AS KCILTNO3,SUBSTR( KCILTNO, 4, 1) AS KCILTNO4,
SUBSTR( KAILESIRANO, 1, 1) AS KAILESIRANO1,SUBSTR( KAILESIRANO, 2, 1) AS KAILESIRANO2,SUBSTR( KAILESIRANO, 3, 1) AS KAILESIRANO3,SUBSTR( KAILESIRANO, 4, 1) AS KAILESIRANO4,SUBSTR( KAILESIRANO, 5, 1) AS KAILESIRANO5,
SUBSTR( EAILESIRANO, 1, 1) AS EAILESIRANO1,SUBSTR( EAILESIRANO, 2, 1) AS EAILESIRANO2,SUBSTR( EAILESIRANO, 3, 1) AS EAILESIRANO3,SUBSTR( EAILESIRANO, 4, 1) AS EAILESIRANO4,SUBSTR( EAILESIRANO, 5, 1) AS EAILESIRANO5,
SUBSTR( ESIRANO, 1, 1) AS ESIRANO1,SUBSTR( ESIRANO, 2, 1) AS ESIRANO2,SUBSTR( ESIRANO, 3, 1) AS ESIRANO3,SUBSTR( ESIRANO, 4, 1) AS ESIRANO4,
SUBSTR( KSIRANO, 1, 1) AS KSIRANO1,SUBSTR( KSIRANO, 2, 1) AS KSIRANO2,SUBSTR( KSIRANO, 3, 1) AS KSIRANO3,SUBSTR( KSIRANO, 4, 1) AS KSIRANO4,
SUBSTR( ESERI, 1, 1) AS ESERI1,SUBSTR( ESERI, 2, 1) AS ESERI2,SUBSTR( ESERI, 3, 1) AS ESERI3,SUBSTR( ESERI, 4, 1) AS ESERI4,
SUBSTR( KSERI, 1, 1) AS KSERI1,SUBSTR( KSERI, 2, 1) AS KSERI2,SUBSTR( KSERI, 3, 1) AS KSERI3,SUBSTR( KSERI, 4, 1) AS KSERI4,
SUBSTR( KSERINO, 1, 1) AS KSERINO1,SUBSTR( KSERINO, 2, 1) AS KSERINO2,SUBSTR( KSERINO, 3, 1) AS KSERINO3,SUBSTR( KSERINO, 4, 1) AS KSERINO4,SUBSTR( KSERINO, 5, 1) AS KSERINO5,SUBSTR( KSERINO,6, 1) AS KSERINO6,
SUBSTR( ESERINO, 1, 1) AS ESERINO1,SUBSTR( ESERINO, 2, 1) AS ESERINO2,SUBSTR( ESERINO, 3, 1) AS ESERINO3,SUBSTR( ESERINO, 4, 1) AS ESERINO4,SUBSTR( ESERINO, 5, 1) AS ESERINO5,SUBSTR( ESERINO, 6, 1) AS ESERINO6,
DECODE(KMEDENIHALI,1,'BEKAR',2,'EVLİ',3,'BOŞANMIŞ',4,'DUL') AS KADINMEDENIHALI,
DECODE(EMEDENIHALI,1,'BEKAR',2,'EVLİ',3,'BOŞANMIŞ',4,'DUL') AS ERKEKMEDENIHALI ,
DECODE(KDINI,1,'İSLAM',2,'HRİSTİYAN',3,'MUSAVİ',4,'SURYANİ',5,'SURYANİKADİM',6,'BUDİST',7,'DİNSİZ',8,'DİĞER DİNLER',9,'BİLİNMEYEN DİN',10,'SEÇİLMEMİŞ' ) AS KADINDINI,
DECODE(EDINI,1,'İSLAM',2,'HRİSTİYAN',3,'MUSAVİ',4,'SURYANİ',5,'SURYANİKADİM',6,'BUDİST',7,'DİNSİZ',8,'DİĞER DİNLER',9,'BİLİNMEYEN DİN',10,'SEÇİLMEMİŞ' ) AS ERKEKDINI,
(SELECT TCKIMLIKNO FROM BVKSICIL WHERE ID=BVKSICILIDDUZONAY) AS ONAYLAYANTC,
(SELECT ADI FROM BVKSICIL WHERE ID=BVKSICILIDDUZONAY) AS ONAYLAYANADI,
(SELECT SOYADI FROM BVKSICIL WHERE ID=BVKSICILIDDUZONAY) AS ONAYLAYANSOYADI,
(SELECT UNVANI  FROM EVLENDIRMEPERSONEL WHERE BVKSICILID=BVKSICILIDDUZONAY) AS ONAYLAYANUNVAN,
(SELECT TCKIMLIKNO FROM BVKSICIL WHERE ID=BVKSICILIDDUZ) AS DUZENLEYENTC ,
(SELECT ADI FROM BVKSICIL WHERE ID=BVKSICILIDDUZ) AS DUZENLEYENADI ,
(SELECT SOYADI FROM BVKSICIL WHERE ID=BVKSICILIDDUZ) AS DUZENLEYENSOYADI ,
(SELECT UNVANI  FROM EVLENDIRMEPERSONEL WHERE BVKSICILID=BVKSICILIDDUZ) AS DUZENLEYENUNVAN,
(SELECT ADI FROM SBTUYRUK WHERE ID=KSBTUYRUKID) AS KADINUYRUKADI, 
(SELECT KODU FROM SBTUYRUK WHERE ID=KSBTUYRUKID) AS KADINUYRUKKODU,
(SELECT ADI FROM SBTUYRUK WHERE ID=ESBTUYRUKID) AS ERKEKUYRUKADI, 
(SELECT KODU FROM SBTUYRUK WHERE ID=ESBTUYRUKID) AS ERKEKUYRUKKODU,
(SELECT ADI FROM NUMIL WHERE ID=KNUMILID) AS KADINILADI, 
(SELECT KPSKODU FROM NUMIL WHERE ID=KNUMILID) AS KADINILKODU,
(SELECT ADI FROM NUMIL WHERE ID=ENUMILID) AS ERKEKILADI, 
(SELECT KPSKODU FROM NUMIL WHERE ID=ENUMILID) AS ERKEKILKODU,
(SELECT ADI FROM NUMILCE WHERE ID=KNUMILCEID) AS KADINILCEADI, 
(SELECT KPSKODU FROM NUMILCE WHERE ID=KNUMILCEID) AS KADINILCEKODU,
(SELECT ADI FROM NUMILCE WHERE ID=ENUMILCEID) AS ERKEKILCEADI, 
(SELECT KPSKODU FROM NUMILCE WHERE ID=ENUMILCEID) AS ERKEKILCEKODU,
DECODE(NVL(KVATANDASLIK,0),1,'X') AS KVATANDASLIKEVET,
DECODE(NVL(KVATANDASLIK,0),0,'X') AS KVATANDASLIKHAYIR,
DECODE(NVL(EVATANDASLIK,0),1,'X') AS EVATANDASLIKEVET,
DECODE(NVL(EVATANDASLIK,0),0,'X') AS EVATANDASLIKHAYIR,
DECODE(NVL(EVLENDIRMEIZIN,0),1,'X') AS EVLENMEIZINBELGESIEVET,
DECODE(NVL(EVLENDIRMEIZIN,0),0,'X') AS EVLENMEIZINBELGESIHAYIR,
(SELECT ADI FROM NUMIL WHERE ID=KNUMILIDADRES) AS KADINADRESILADI,
(SELECT ADI FROM NUMILCE WHERE ID=KNUMILCEIDADRES) AS KADINADRESILCEADI,
(SELECT ADI FROM NUMIL WHERE ID=ENUMILIDADRES) AS ERKEKADRESILADI,
(SELECT ADI FROM NUMILCE WHERE ID=ENUMILCEIDADRES) AS ERKEKADRESILCEADI,
 DECODE(MAHKEMETURU,1,'AĞIR CEZA MAHKEMESİ',2,'ASLİYE CEZA MAHKEMESİ',3,'SULH CEZA MAHKEMESİ',4,'ASLİYE HUKUK MAHKEMESİ',5,'ASLİYE TİCARET MAHKEMESİ',6,'SIKI YÖNETİM MAHKEMESİ',7,'SORGU HAKİMİ MAHKEMESİ',8,'SULH HUKUK MAHKEMESİ',9,'AİLE MAHKEMESİ',10,'DİGER BİLİNMEYEN') AS MAHKEMETURUADI

FROM EVLENDIRMERANDEVU A WHERE A.ID=" + paramKodu2;

            // Appends the outer query, which puts a rebuilt MAHKEMETURUADI in front of A.*. It
            // joins MAHKEMEILCE, a space, MAHKEMENO minus one, a space and the decoded label. For
            // MAHKEMENO 3 and MAHKEMETURU 9 the number part is 2. For MAHKEMENO 0 the CASE gives
            // NULL, and a NULL MAHKEMENO also reaches the ELSE branch as NULL. In both cases both
            // spaces remain, because Oracle's || treats NULL as empty text. A.* still carries the
            // plain label under the same column name after it.
            sql += ") SELECT  MAHKEMEILCE||' '||CASE  WHEN (MAHKEMENO-1)='-1' THEN NULL ELSE (MAHKEMENO-1) END||' '||MAHKEMETURUADI AS MAHKEMETURUADI,A.* FROM xXx A";

            DataTable dt = new DataTable("FORMLAR");
            // ExecuteReader returns its own DataTable, which replaces the one created above. The
            // name FORMLAR is therefore set again on the returned table, and callers find the
            // table by that name.
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "FORMLAR";
            ds.Tables.Add(dt);
            return (ds);
        }
 
        /// <summary>
        /// Returns the rows whose RANDEVUTARIH lies between the two dates, as table
        /// EVLENDIRMERANDEVU, ordered by date and then RANDEVUSAAT. evlenmeDurumu picks one of two
        /// disjoint sets: 1 keeps rows with no EVLENMETARIH, and every other value keeps rows that
        /// have one.
        /// </summary>
        public DataSet gridDoldur(DateTime randevutarih1, DateTime randevutarih2, long evlenmeDurumu)
        {
            DataSet ds = new DataSet();
            // The (+) outer-joins EVLENDIRME, so a row with no EVLENDIRME match still appears,
            // with E.SIRANO and E.EVLENMETARIH NULL. SURE is the day difference truncated toward
            // zero: a date 2.7 days ahead gives 2, and one 1.5 days past gives -1. GUN uses the
            // 'Day' format, which Oracle pads with blanks to the longest day name and writes in
            // the session's date language; ' Gün' is appended after that.
            string sql = @"SELECT R.ID,R.NIKAHYERI,(SELECT ADI||' '||SOYADI FROM BVKSICIL WHERE ID=R.NIKAHMEMURID) AS NIKAHMEMUR, R.KODU,E.SIRANO,R.RANDEVUTARIH,R.RANDEVUSAAT,R.EADI||' '||R.ESOYADI||' - '||R.KADI||' '||R.KSOYADI AS ADISOYADI,E.EVLENMETARIH,R.RANDEVUIPTAL,TRUNC(R.RANDEVUTARIH-SYSDATE) AS SURE,R.EVLILIKCUZDANNO,TO_CHAR(R.RANDEVUTARIH,'Day')||' Gün' AS GUN
FROM EVLENDIRMERANDEVU R,EVLENDIRME E
WHERE R.RANDEVUTARIH IS NOT NULL  AND R.ID=E.EVLENDIRMERANDEVUID(+)";
            DataTable dt;

            // Both bounds are inclusive. The values produced by SqlKolonEkle are compared directly
            // with the stored RANDEVUTARIH.
            sql += " AND R.RANDEVUTARIH >=" + SqlVtIslem.SqlKolonEkle(randevutarih1);
            sql += " AND R.RANDEVUTARIH <=" + SqlVtIslem.SqlKolonEkle(randevutarih2);

            // The two conditions are complementary, so exactly one filter is added; 0 and 2 both
            // keep only rows with an EVLENMETARIH. Because E comes from an outer join, IS NOT NULL
            // also drops rows with no EVLENDIRME match at all, while IS NULL keeps them.
            if (evlenmeDurumu != 1)
                sql += " AND E.EVLENMETARIH IS NOT NULL";

            if (evlenmeDurumu == 1)
                sql += " AND E.EVLENMETARIH IS NULL";

            sql += " ORDER BY R.RANDEVUTARIH,R.RANDEVUSAAT";
            // As in formDoldur, ExecuteReader replaces this table, so the name is set again
            // afterwards.
            dt = new DataTable("EVLENDIRMERANDEVU");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EVLENDIRMERANDEVU";
            ds.Tables.Add(dt);
            return (ds);
        }
        /// <summary>
        /// Builds a report query over the same outer join as gridDoldur and returns it as table
        /// RANDEVU. There is no ORDER BY, so the database decides the row order. Each field of
        /// raporDegisken adds one AND condition only when it is set: a number above 0, text other
        /// than the empty string, or a date other than null. Text fields must not be null, because
        /// each one is compared with "" and then has ToString called on it. With every field unset,
        /// the query returns all rows that have a RANDEVUTARIH.
        /// </summary>
        public DataSet RandevuLis(RandevuRaporType gelenDegiskenler)
        {
            DataSet ds = new DataSet();
            string sql = @" SELECT  R.YILI,R.ID,R.KODU,R.ETCKIMLIK,R.EADI,R.ESOYADI,R.EDOGUMTARIHI,R.KTCKIMLIK,R.KADI,R.KSOYADI,R.KDOGUMTARIHI,R.RANDEVUIPTAL,R.RANDEVUTARIH,R.RANDEVUSAAT,E.EVLENMETARIH
FROM EVLENDIRMERANDEVU R,EVLENDIRME E
WHERE R.RANDEVUTARIH IS NOT NULL  AND R.ID=E.EVLENDIRMERANDEVUID(+) ";
            if (gelenDegiskenler.raporDegisken.Yil > 0)
                sql += " AND R.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Yil);
            if (gelenDegiskenler.raporDegisken.Kodu > 0)
                sql += " AND R.KODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Kodu);
            if (gelenDegiskenler.raporDegisken.KadintckimlikNo > 0)
                sql += " AND R.KTCKIMLIK =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.KadintckimlikNo);
            // Text filters are substring matches. The input is upper-cased with the current thread
            // culture, its single quotes are doubled so the literal stays closed, and it is
            // wrapped in % on both sides. The column side uses NLS_UPPER with XTURKISH, so i
            // becomes İ and ı becomes I. Under a Turkish culture 'ali' becomes 'ALİ' and matches a
            // stored 'Ali'; under the invariant culture it becomes 'ALI' and does not. A % or _ in
            // the input is not escaped and acts as a LIKE wildcard.
            if (gelenDegiskenler.raporDegisken.KadinAdi != "")
                sql += " AND NLS_UPPER(R.KADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.KadinAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.KadinSoyadi != "")
                sql += " AND NLS_UPPER(R.KSOYADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.KadinSoyadi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.KadinBabaAdi != "")
                sql += " AND NLS_UPPER(R.KBABAADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.KadinBabaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.KadinAnaAdi != "")
                sql += " AND NLS_UPPER(R.KANAADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.KadinAnaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.KadindogumYeri != "")
                sql += " AND NLS_UPPER(R.KDOGUMYERI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.KadindogumYeri.ToString().ToUpper().Replace("'", "''") + "%'";
            // Birth date and age are exact matches, not ranges. The age filter compares the stored
            // KYASI column, not a value computed from the birth date.
            if (gelenDegiskenler.raporDegisken.KadinDogumTarih != null)
                sql += " AND R.KDOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.KadinDogumTarih);
            if (gelenDegiskenler.raporDegisken.KadinYas > 0)
                sql += " AND R.KYASI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.KadinYas);
            if (gelenDegiskenler.raporDegisken.ErkektckimlikNo > 0)
                sql += " AND R.ETCKIMLIK =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.ErkektckimlikNo);
            if (gelenDegiskenler.raporDegisken.ErkekAdi != "")
                sql += " AND NLS_UPPER(R.EADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.ErkekAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.ErkekSoyadi != "")
                sql += " AND NLS_UPPER(R.ESOYADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.ErkekSoyadi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.ErkekBabaAdi != "")
                sql += " AND NLS_UPPER(R.EBABAADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.ErkekBabaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.ErkekAnaAdi != "")
                sql += " AND NLS_UPPER(R.EANAADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.ErkekAnaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.ErkekdogumYeri != "")
                sql += " AND NLS_UPPER(R.EDOGUMYERI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.raporDegisken.ErkekdogumYeri.ToString().ToUpper().Replace("'", "''") + "%'";
            if (gelenDegiskenler.raporDegisken.ErkekDogumTarih != null)
                sql += " AND R.EDOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.ErkekDogumTarih);
            if (gelenDegiskenler.raporDegisken.ErkekYas > 0)
                sql += " AND R.EYASI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.ErkekYas);
            // RandevuTarih1 and RandevuTarih2 are independent inclusive bounds. Either one can be
            // left null to leave that end of the range open.
            if (gelenDegiskenler.raporDegisken.RandevuTarih1 != null)
                sql += " AND R.RANDEVUTARIH >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.RandevuTarih1);
            if (gelenDegiskenler.raporDegisken.RandevuTarih2 != null)
                sql += " AND R.RANDEVUTARIH <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.RandevuTarih2);
            // A positive RandevuIptal keeps only rows with RANDEVUIPTAL = 1, while 0 or less adds
            // no RANDEVUIPTAL condition at all. Likewise, a positive EvlendirmeIslemGerceklesenler
            // keeps only rows with an EVLENMETARIH, and this method has no filter for the opposite
            // case.
            if (gelenDegiskenler.raporDegisken.RandevuIptal > 0)
                sql += " AND R.RANDEVUIPTAL=1";
            if (gelenDegiskenler.raporDegisken.EvlendirmeIslemGerceklesenler > 0)
                sql += " AND E.EVLENMETARIH IS NOT NULL";

            DataTable dt = new DataTable("RANDEVU");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "RANDEVU";
            ds.Tables.Add(dt);
            return (ds);
        }
        /// <summary>
        /// Loads the row with the given ID into a new RandevuBean. The query also requires ID &gt;
        /// 0 and KODU &gt; 0, so an ID of 0, or a row with a non-positive KODU, returns no row. In
        /// that case the bean comes back as constructed, with KayitVarmi never set here, and
        /// callers test KayitVarmi to tell found from not found. Because of SELECT *, every column
        /// name read below must exist in the table, or the DataRow indexer throws
        /// ArgumentException.
        /// </summary>
        public RandevuBean OkuId(long id)
        {
            RandevuBean bean = new RandevuBean();
            string sql = "SELECT * FROM EVLENDIRMERANDEVU  WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                // ID is matched exactly, so at most one row is expected. If several came back,
                // each pass would write into the same bean and the last row's values would remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bean.KayitVarmi = true;
                    // Each line assigns a property and passes the assigned value to SetDegisenler
                    // in the same expression. The ObjeDonustur converters turn the raw database
                    // value into the property's type.
                    bean.SetDegisenler(bean.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    bean.SetDegisenler(bean.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    bean.SetDegisenler(bean.IslemYili = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));
                    bean.SetDegisenler(bean.RandevuTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["RANDEVUTARIH"]));
                    bean.SetDegisenler(bean.RandevuSaati = ObjeDonustur.KentString(dt.Rows[i]["RANDEVUSAAT"]));
                    bean.SetDegisenler(bean.RandevuIptal = ObjeDonustur.KentDbLong(dt.Rows[i]["RANDEVUIPTAL"]));
                    bean.SetDegisenler(bean.NikahMemuruId = ObjeDonustur.KentDbLong(dt.Rows[i]["NIKAHMEMURID"]));
                    bean.SetDegisenler(bean.NikahYeri = ObjeDonustur.KentString(dt.Rows[i]["NIKAHYERI"]));

                    // Columns prefixed E fill the Erkek properties and columns prefixed K fill the
                    // Kadin properties. The two blocks mirror each other column for column.
                    bean.SetDegisenler(bean.SeriErkek = ObjeDonustur.KentDbString(dt.Rows[i]["ESERI"]));
                    bean.SetDegisenler(bean.SeriNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["ESERINO"]));
                    bean.SetDegisenler(bean.TcKimlikNoErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["ETCKIMLIK"]));
                    bean.SetDegisenler(bean.AdiErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EADI"]));
                    bean.SetDegisenler(bean.SoyadiErkek = ObjeDonustur.KentDbString(dt.Rows[i]["ESOYADI"]));
                    bean.SetDegisenler(bean.BabaAdiErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EBABAADI"]));
                    bean.SetDegisenler(bean.AnaAdiErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EANAADI"]));
                    bean.SetDegisenler(bean.KanGrubuErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EKANGRUBU"]));
                    bean.SetDegisenler(bean.DogumYeriErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EDOGUMYERI"]));
                    bean.SetDegisenler(bean.DogumYeriKoduErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EDOGUMYERIKODU"]));
                    bean.SetDegisenler(bean.DogumTarihiErkek = ObjeDonustur.KentDbDate(dt.Rows[i]["EDOGUMTARIHI"]));
                    bean.SetDegisenler(bean.MedeniHaliErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EMEDENIHALI"]));
                    bean.SetDegisenler(bean.MahalleErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EMAHALE"]));
                    bean.SetDegisenler(bean.NumIlIdErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["ENUMILID"]));
                    bean.SetDegisenler(bean.NumIlceIdErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["ENUMILCEID"]));
                    bean.SetDegisenler(bean.CiltNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["ECILTNO"]));
                    bean.SetDegisenler(bean.AileSiraNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EAILESIRANO"]));
                    bean.SetDegisenler(bean.BireySiraNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["ESIRANO"]));
                    bean.SetDegisenler(bean.VerildigiYerIdErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EVERILDIGIYERID"]));
                    bean.SetDegisenler(bean.VerildigiYerKoduErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EVERILDIGIYERKODU"]));
                    bean.SetDegisenler(bean.VerildigiYerErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EVERILDIGIYER"]));
                    bean.SetDegisenler(bean.VerilisNedeniErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EVERILISNEDENIID"]));
                    bean.SetDegisenler(bean.VerilisKayitNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EVERKAYITNO"]));
                    bean.SetDegisenler(bean.VerilisKayitTarihiErkek = ObjeDonustur.KentDbDate(dt.Rows[i]["EKAYITTARIHI"]));
                    bean.SetDegisenler(bean.YasiErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EYASI"]));
                    bean.SetDegisenler(bean.DiniErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EDINI"]));
                    bean.SetDegisenler(bean.AdresNumIlIdErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["ENUMILIDADRES"]));
                    bean.SetDegisenler(bean.AdresNumIlceIdErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["ENUMILCEIDADRES"]));
                    bean.SetDegisenler(bean.AdresMahalleKoyErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EADRESMAHKOY"]));
                    bean.SetDegisenler(bean.AdresCaddeSokakErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EADRESCADDESOK"]));
                    bean.SetDegisenler(bean.AdresDiskapiNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EADRESDISKAPINO"]));
                    bean.SetDegisenler(bean.AdresIcKapiNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EADRESICKAPINO"]));
                    bean.SetDegisenler(bean.AdresSiteErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EADRESSITE"]));
                    bean.SetDegisenler(bean.AdresBlokErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EADRESBLOK"]));
                    bean.SetDegisenler(bean.MeslekErkekErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EMESLEK"]));
                    bean.SetDegisenler(bean.SbtUyrukIdErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["ESBTUYRUKID"]));
                    // The SBTUYRUK lookup runs only for a positive ESBTUYRUKID and issues a
                    // separate query through ListeCI. Otherwise sbtErkekUyruk keeps whatever the
                    // new bean holds.
                    if (ObjeDonustur.KentDbLong(dt.Rows[i]["ESBTUYRUKID"]) > 0)
                        bean.sbtErkekUyruk.sbtUyrukBean = new ListeCI().OkuSbtUyrukId(ObjeDonustur.KentDbLong(dt.Rows[i]["ESBTUYRUKID"]));
                    bean.SetDegisenler(bean.PostaKoduErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EPOSTAKODU"]));
                    bean.SetDegisenler(bean.AcikAdresErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EACIKADRES"]));
                    bean.SetDegisenler(bean.EvTelefonuErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EEVTEL"]));
                    bean.SetDegisenler(bean.IsTelefonuErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EISTEL"]));
                    bean.SetDegisenler(bean.IsDahiliNoErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EISTELDAHILINO"]));
                    bean.SetDegisenler(bean.CepTelefonuErkek = ObjeDonustur.KentDbString(dt.Rows[i]["ECEPTEL"]));
                    bean.SetDegisenler(bean.FaxErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EFAKS"]));
                    bean.SetDegisenler(bean.EPostaErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EEPOSTA"]));
                    bean.SetDegisenler(bean.WebAdresiErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EWEBADRESI"]));

                    bean.SetDegisenler(bean.SeriKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KSERI"]));
                    bean.SetDegisenler(bean.SeriNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KSERINO"]));
                    bean.SetDegisenler(bean.TcKimlikNoKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KTCKIMLIK"]));
                    bean.SetDegisenler(bean.AdiKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADI"]));
                    bean.SetDegisenler(bean.SoyadiKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KSOYADI"]));
                    bean.SetDegisenler(bean.BabaAdiKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KBABAADI"]));
                    bean.SetDegisenler(bean.AnaAdiKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KANAADI"]));
                    bean.SetDegisenler(bean.KanGrubuKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KKANGRUBU"]));
                    bean.SetDegisenler(bean.DogumYeriKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KDOGUMYERI"]));
                    bean.SetDegisenler(bean.DogumYeriKoduKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KDOGUMYERIKODU"]));
                    bean.SetDegisenler(bean.DogumTarihiKadin = ObjeDonustur.KentDbDate(dt.Rows[i]["KDOGUMTARIHI"]));
                    bean.SetDegisenler(bean.MedeniHaliKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KMEDENIHALI"]));
                    bean.SetDegisenler(bean.MahalleKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KMAHALE"]));
                    bean.SetDegisenler(bean.NumIlIdKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KNUMILID"]));
                    bean.SetDegisenler(bean.NumIlceIdKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KNUMILCEID"]));
                    bean.SetDegisenler(bean.CiltNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KCILTNO"]));
                    bean.SetDegisenler(bean.AileSiraNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KAILESIRANO"]));
                    bean.SetDegisenler(bean.BireySiraNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KSIRANO"]));
                    bean.SetDegisenler(bean.VerildigiYerIdKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KVERILDIGIYERID"]));
                    bean.SetDegisenler(bean.VerildigiYerKoduKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KVERILDIGIYERKODU"]));
                    bean.SetDegisenler(bean.VerildigiYerKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KVERILDIGIYER"]));
                    bean.SetDegisenler(bean.VerilisNedeniKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KVERILISNEDENIID"]));
                    bean.SetDegisenler(bean.VerilisKayitNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KVERKAYITNO"]));
                    bean.SetDegisenler(bean.VerilisKayitTarihiKadin = ObjeDonustur.KentDbDate(dt.Rows[i]["KKAYITTARIHI"]));
                    bean.SetDegisenler(bean.YasiKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KYASI"]));
                    bean.SetDegisenler(bean.DiniKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KDINI"]));
                    bean.SetDegisenler(bean.AdresNumIlIdKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KNUMILIDADRES"]));
                    bean.SetDegisenler(bean.AdresNumIlceIdKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KNUMILCEIDADRES"]));
                    bean.SetDegisenler(bean.AdresMahalleKoyKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADRESMAHKOY"]));
                    bean.SetDegisenler(bean.AdresCaddeSokakKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADRESCADDESOK"]));
                    bean.SetDegisenler(bean.AdresDiskapiNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADRESDISKAPINO"]));
                    bean.SetDegisenler(bean.AdresIcKapiNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADRESICKAPINO"]));
                    bean.SetDegisenler(bean.AdresSiteKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADRESSITE"]));
                    bean.SetDegisenler(bean.AdresBlokKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADRESBLOK"]));
                    bean.SetDegisenler(bean.MeslekKadinKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KMESLEK"]));
                    // This is the same lookup for the K side, done here before SbtUyrukIdKadin is
                    // assigned. The order does not matter, because both steps read the row value
                    // directly.
                    if (ObjeDonustur.KentDbLong(dt.Rows[i]["KSBTUYRUKID"]) > 0)
                        bean.sbtKadinUyruk.sbtUyrukBean = new ListeCI().OkuSbtUyrukId(ObjeDonustur.KentDbLong(dt.Rows[i]["KSBTUYRUKID"]));
                    bean.SetDegisenler(bean.SbtUyrukIdKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KSBTUYRUKID"]));
                    bean.SetDegisenler(bean.PostaKoduKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KPOSTAKODU"]));
                    bean.SetDegisenler(bean.AcikAdresKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KACIKADRES"]));
                    bean.SetDegisenler(bean.EvTelefonuKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KEVTEL"]));
                    bean.SetDegisenler(bean.IsTelefonuKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KISTEL"]));
                    bean.SetDegisenler(bean.IsDahiliNoKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KISTELDAHILINO"]));
                    bean.SetDegisenler(bean.CepTelefonuKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KCEPTEL"]));
                    bean.SetDegisenler(bean.FaxKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KFAKS"]));
                    bean.SetDegisenler(bean.EPostaKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KEPOSTA"]));
                    bean.SetDegisenler(bean.WebAdresiKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KWEBADRESI"]));

                    // VATANDASLIK and EVLENDIRMEIZIN are the numeric flags that formDoldur turns
                    // into paired 'X' columns; here they are kept as raw numbers.
                    bean.SetDegisenler(bean.VatandaslikKadin = ObjeDonustur.KentDbLong(dt.Rows[i]["KVATANDASLIK"]));
                    bean.SetDegisenler(bean.VatandaslikErkek = ObjeDonustur.KentDbLong(dt.Rows[i]["EVATANDASLIK"]));
                    bean.SetDegisenler(bean.BvkSicilIdDuzenleyen = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZ"]));
                    bean.SetDegisenler(bean.BvkSicilIdOnaylayan = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZONAY"]));
                    bean.SetDegisenler(bean.EvlendirmeIzinBelgesi = ObjeDonustur.KentDbLong(dt.Rows[i]["EVLENDIRMEIZIN"]));

                    // MAHKEMENO is read as text here, although formDoldur subtracts 1 from it in
                    // SQL. The bean keeps the stored value, not the adjusted one.
                    bean.SetDegisenler(bean.MahkemeAdi = ObjeDonustur.KentDbString(dt.Rows[i]["MAHKEMEADI"]));
                    bean.SetDegisenler(bean.MahkemeIlceAdi = ObjeDonustur.KentDbString(dt.Rows[i]["MAHKEMEILCE"]));
                    bean.SetDegisenler(bean.MahkemeEsas = ObjeDonustur.KentDbString(dt.Rows[i]["MAHKEMEESAS"]));
                    bean.SetDegisenler(bean.MahkemeKarar = ObjeDonustur.KentDbString(dt.Rows[i]["MAHKEMEKARAR"]));
                    bean.SetDegisenler(bean.MahkemeNo = ObjeDonustur.KentDbString(dt.Rows[i]["MAHKEMENO"]));
                    bean.SetDegisenler(bean.MahkemeTuru = ObjeDonustur.KentDbLong(dt.Rows[i]["MAHKEMETURU"]));
                    bean.SetDegisenler(bean.MahkemeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["MAHKEMETARIH"]));
                    bean.SetDegisenler(bean.MahkemeVgf = ObjeDonustur.KentDbLong(dt.Rows[i]["MAHKEMEVGF"]));
                    bean.SetDegisenler(bean.Dusunceler = ObjeDonustur.KentDbString(dt.Rows[i]["DUSUNCELER"]));
                    bean.SetDegisenler(bean.VasiAdiSoyadiKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KVASIADI"]));
                    bean.SetDegisenler(bean.VasiAdiSoyadiErkek = ObjeDonustur.KentDbString(dt.Rows[i]["EVASIADI"]));
                    bean.SetDegisenler(bean.EvlendirmeRandevuSaatId = ObjeDonustur.KentDbLong(dt.Rows[i]["EVLENDIRMERANDEVUSAATID"]));
                    // EvlendirmeRandevuSaatCI.OkuId is called for every row, even when
                    // EVLENDIRMERANDEVUSAATID is 0, so every load costs at least one more query.
                    // Whatever it returns is stored in RandevuSaatBilgisi.
                    bean.SetDegisenler(bean.RandevuSaatBilgisi = new EvlendirmeRandevuSaatCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["EVLENDIRMERANDEVUSAATID"])));
                    bean.SetDegisenler(bean.BosanmaKararNo = ObjeDonustur.KentDbString(dt.Rows[i]["BOSANMAKARARNO"]));
                    bean.SetDegisenler(bean.BosanmaTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BOSANMATARIHI"]));
                    bean.SetDegisenler(bean.OncekiSoyadiKadin = ObjeDonustur.KentDbString(dt.Rows[i]["KADINKIZLIKSOYADI"]));
                    // The first-entry and last-entry user and date columns are copied as stored.
                    // Kayit later overwrites SonKayitKullaniciId, SonKayitTarihi and LinkId from
                    // the request before saving.
                    bean.SetDegisenler(bean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    bean.SetDegisenler(bean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    bean.SetDegisenler(bean.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    bean.SetDegisenler(bean.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return bean;
        }
        /// <summary>
        /// Finds a row by its YILI and KODU pair and then reloads it with OkuId, so the row is
        /// fetched twice. With no match the empty bean is returned. With several matches each is
        /// loaded in turn and the last one is returned.
        /// </summary>
        public RandevuBean OkuKey(long yil, long kodu)
        {
            RandevuBean bean = new RandevuBean();
            string sql = "SELECT * FROM EVLENDIRMERANDEVU WHERE ID>0 AND KODU>0  AND YILI=" + SqlVtIslem.SqlKolonEkle(yil) + " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bean = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return bean;
        }
        /// <summary>
        /// Proposes the next KODU for a year as MAX(KODU) + 1; for example, existing codes 1 to 41
        /// give 42 with KayitVarmi true. Only the value SONKOD builds a query, and any other
        /// paramIslemTuru leaves CommandText empty. The value is only read, not reserved, so two
        /// callers that read before either one saves get the same number. For a new record, Kayit
        /// takes its KODU from the result of VtDorlezaId.
        /// </summary>
        public RandevuBean OkuSonKod(string paramIslemTuru,long yil)
        {
            RandevuBean bean = new RandevuBean();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string VtSorguSonId = "";
            if (paramIslemTuru == "SONKOD")
                VtSorguSonId = "Select MAX(KODU) AS KODU FROM EVLENDIRMERANDEVU WHERE ID > 0 AND KODU > 0  AND YILI=" + SqlVtIslem.SqlKolonEkle(yil);

            vt.CmdIslem.CommandText = VtSorguSonId;
            OracleDataReader VtRow = vt.CmdIslem.ExecuteReader();
            // MAX over a year with no rows still returns one row, with KODU NULL, so HasRows is
            // true. The outcome then depends on how KentDbLong converts DBNull, and KayitVarmi is
            // set only when the resulting code is positive.
            if (VtRow.HasRows)
                if (VtRow.Read())
                {
                    bean.Kodu = ObjeDonustur.KentDbLong(VtRow["KODU"]) + 1;
                    if (bean.Kodu > 0)
                        bean.KayitVarmi = true;
                }
            VtRow.Dispose();
            VtRow.Close();
            vt.Close();
            return bean;
        }
        /// <summary>
        /// Saves paramDefter and returns it marked KayitEdildimi. The stored version is read first
        /// only when the bean is marked as existing and has a positive Id; this captures the
        /// before-log, so a new record logs an empty before-image. A bean that is neither marked
        /// existing nor given an Id receives an ID and KODU from VtDorlezaId. Every bean then goes
        /// through GetUpdate, and a single log entry records the before and after images.
        /// </summary>
        public RandevuBean Kayit(RandevuBean paramDefter, ServisIstek paramIstek)
        {
            string LogOnceki = "";
            string LogSonraki = "";
            string sql = "";
            RandevuBean ebean = new RandevuBean();
            int islem = 2;

            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                ebean = OkuId(paramDefter.Id);
                LogOnceki = ebean.GetLog();
            }
            // ebean ends up referring to the caller's own object, not a copy. Every change below,
            // including the new Id and Kodu, is therefore visible in paramDefter too.
            ebean = new RandevuBean();
            ebean = paramDefter;
            // ILKKAYITKULLANICIID is passed to SetDegisenlerBosalt on every save. For new rows,
            // the request's user id is given to VtDorlezaId for that column below.
            ebean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            // Each of ENUMILID, ENUMILCEID, KNUMILID, KNUMILCEID, ESBTUYRUKID and KSBTUYRUKID is
            // passed to SetDegisenlerBosalt in the same way, but only when its property is 0.
            if (ebean.NumIlIdErkek == 0)
            {
                ebean.SetDegisenlerBosalt("ENUMILID");
            }
            if (ebean.NumIlceIdErkek == 0)
            {
                ebean.SetDegisenlerBosalt("ENUMILCEID");
            }
            if (ebean.NumIlIdKadin == 0)
            {
                ebean.SetDegisenlerBosalt("KNUMILID");
            }
            if (ebean.NumIlceIdKadin == 0)
            {
                ebean.SetDegisenlerBosalt("KNUMILCEID");
            }
            if (ebean.SbtUyrukIdErkek == 0)
            {
                ebean.SetDegisenlerBosalt("ESBTUYRUKID");
            }
            if (ebean.SbtUyrukIdKadin == 0)
            {
                ebean.SetDegisenlerBosalt("KSBTUYRUKID");
            }
            // LinkId, SonKayitKullaniciId and SonKayitTarihi are always taken from the request,
            // overwriting whatever the caller or the stored row held.
            ebean.SetDegisenler(ebean.LinkId = paramIstek.LinkNo);
            ebean.SetDegisenler(ebean.SonKayitKullaniciId = paramIstek.KullaniciId);
            ebean.SetDegisenler(ebean.SonKayitTarihi = paramIstek.SistemTarih);

            // KayitEdildimi stays false unless both the update and the log complete. An exception
            // from either leaves it false on the caller's object.
            ebean.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            BelmeRo.WS.Vt.Log log = new BelmeRo.WS.Vt.Log();
            log.KentNesneId = paramIstek.KentNesneId;
            log.LinkId = paramIstek.LinkNo;
            log.Tablo = ebean.TabloAdi;
            // Allocation happens only when KayitVarmi is false and Id is 0; a bean with KayitVarmi
            // false but a positive Id skips it and goes straight to the update. VtDorlezaId
            // receives the ID column, the YILI and KODU key values, and the first-entry and
            // last-entry stamps. Its PkValue and UiValue become the bean's Id and Kodu.
            if (!ebean.KayitVarmi && ObjeDonustur.KentLong(ebean.Id) == 0)
            {
                KentIdReturn kent_id_retu = new KentIdReturn();
                kent_id_retu = VtIslem.VtDorlezaId("EVLENDIRMERANDEVU", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>() {
                    new KentColumn(){ColAd ="YILI",ColValue = ebean.IslemYili},
                    new KentColumn(){ColAd ="KODU",ColValue = ebean.Kodu}},
                    new List<KentColumn>() {
                    new KentColumn(){ColAd ="ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ColAd ="ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                    new KentColumn(){ColAd ="SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn(){ColAd ="SONKAYITTARIHI",ColValue = paramIstek.SistemTarih}
                   }
                );
                ebean.SetDegisenler(ebean.Id = kent_id_retu.PkValue);
                ebean.SetDegisenler(ebean.Kodu = ObjeDonustur.KentLong(kent_id_retu.UiValue));
                // islem 1 marks this allocation path for the log. It stays 2 for every other save
                // and is cast to VtIslemTur below.
                islem = 1;
            }
            // GetUpdate builds the statement from the bean itself, so the same call serves a row
            // just allocated above and a row that already existed. The statement runs on this
            // method's own connection.
            sql = ebean.GetUpdate();
            vt.CmdIslem.CommandText = sql;
            vt.CmdIslem.ExecuteNonQuery();
            // The after-image is taken after the update, so it includes the Id, Kodu and request
            // stamps set above.
            LogSonraki = ebean.GetLog();
            log.TabloKayitId =ebean.Id;
            log.Islem = (VtIslemTur)islem;
            log.VeriOncekiKayit = LogOnceki;
            log.VeriSonrakiKayit = LogSonraki;
            log.LogYaz();
            ebean.KayitEdildimi = true;
            vt.Close();
            return ebean;
        }
        /// <summary>
        /// Deletes the row with paramDefter.Id and returns a fresh bean with IptalEdildimi true.
        /// With an Id of 0 or less nothing runs and a new, unflagged bean is returned. The stored
        /// row is read first for the before-log, which stays empty if the row is not found. The
        /// last-user and last-date columns are updated before the DELETE. If that update throws an
        /// OracleException, the caller's paramDefter is returned unchanged, and nothing is deleted
        /// or logged.
        /// </summary>
        public RandevuBean Iptal(RandevuBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string LogOnceki = "";
            RandevuBean ebean = new RandevuBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                ebean = OkuId(paramDefter.Id);
                if (ebean.KayitVarmi)
                    LogOnceki = ebean.GetLog();
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    // string.Format fills {0} with the user id and {1} with the system date. The
                    // WHERE value is joined into the format text before formatting takes place.
                    sql = string.Format(@"UPDATE EVLENDIRMERANDEVU
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException) {
                    return paramDefter;
                }
                // The DELETE runs on vt's command, while the stamp update above went through
                // VtIslem, so the two statements take separate paths. The log then records a
                // Delete with the before-image and an empty after-image.
                sql = "DELETE FROM EVLENDIRMERANDEVU WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id) ;
                vt.CmdIslem.CommandText = sql;
                vt.CmdIslem.ExecuteNonQuery();
                BelmeRo.WS.Vt.Log log = new BelmeRo.WS.Vt.Log();
                log.KentNesneId = paramIstek.KentNesneId;
                log.LinkId = paramIstek.LinkNo;
                log.Tablo = "EVLENDIRMERANDEVU";
                log.TabloKayitId = ebean.Id;
                log.Islem = VtIslemTur.Delete;
                log.VeriOncekiKayit = LogOnceki;
                log.VeriSonrakiKayit = "";
                log.LogYaz();
                // The returned bean is new, so none of the deleted row's values reach the caller;
                // only IptalEdildimi is set.
                ebean = new RandevuBean();
                ebean.IptalEdildimi = true;
                vt.Close();
            }
            return ebean;
        }
        /// <summary>
        /// Returns the KODU to move to within one YILI; the bean carries only Kodu and KayitVarmi,
        /// and OkuKey can load the full row. KAYITILK and KAYITSON take the smallest and largest
        /// positive code. KAYITONCEKI takes the largest code below paramKodu and KAYITSONRAKI the
        /// smallest above it. With codes 3, 7 and 12 and paramKodu 7, KAYITONCEKI gives 3 and
        /// KAYITSONRAKI gives 12. From 12, KAYITSONRAKI finds nothing, so MIN returns NULL. Any
        /// other paramIslemTuru leaves CommandText empty.
        /// </summary>
        public RandevuBean KayitKonumlan(string paramIslemTuru, long yil, long paramKodu)
        {
            RandevuBean bean = new RandevuBean();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string VtSorguSonId = "";
            if (paramIslemTuru == "KAYITILK")
                VtSorguSonId = "Select MIN(KODU) AS KODU FROM EVLENDIRMERANDEVU WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(yil) + " AND KODU > 0 ";
            // KAYITONCEKI has no KODU > 0 condition, so a code of 0 or below can come back.
            // KayitVarmi then stays unset, because the value is not positive.
            if (paramIslemTuru == "KAYITONCEKI")
                VtSorguSonId = "Select MAX(KODU) AS KODU FROM EVLENDIRMERANDEVU WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(yil) + " AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                VtSorguSonId = "Select MIN(KODU) AS KODU FROM EVLENDIRMERANDEVU WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(yil) + " AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                VtSorguSonId = "Select MAX(KODU) AS KODU FROM EVLENDIRMERANDEVU WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(yil) + " AND KODU > 0 ";
       

            vt.CmdIslem.CommandText = VtSorguSonId;
            OracleDataReader VtRow = vt.CmdIslem.ExecuteReader();
            if (VtRow.HasRows)
                if (VtRow.Read())
                {
                    // Unlike OkuSonKod, no 1 is added; the code found is returned as it stands.
                    bean.Kodu = ObjeDonustur.KentDbLong(VtRow["KODU"]);
                    if (bean.Kodu > 0)
                        bean.KayitVarmi = true;
                }
            VtRow.Dispose();
            VtRow.Close();
            vt.Close();
            return bean;
        }
        /// <summary>
        /// Returns full beans for the query's rows, each reloaded with OkuId, so N rows cost N more
        /// queries plus the lookups inside OkuId. Both queries use ID &gt; 0 and KODU &gt; 0, so
        /// OkuId finds every listed row. Only paramAramaTuru 2 adds the name filter and ORDER BY
        /// ADI; any other value lists every row in whatever order the database returns.
        /// </summary>
        public List<RandevuBean> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<RandevuBean> Liste = new List<RandevuBean>();
            RandevuBean bean = new RandevuBean();
            int paramTip = paramAramaTuru;
            long paramKodu2 = paramKodu;
            string paramAdi2 = paramAdi;
            int sayac = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string sql = @" SELECT (ROWNUM) AS SIRA,ID,KODU,ADI FROM EVLENDIRMERANDEVU WHERE ID>0 AND KODU>0 ";

            // For paramAramaTuru 2, paramAdi must not be null, since its Length is read. Oracle
            // treats a SUBSTR start of 0 as 1, so 'ay' gives SUBSTR(ADI, 0, 2) LIKE 'AY%', a
            // prefix match. Only the input is upper-cased, not ADI, so stored lower-case letters
            // do not match. An empty paramAdi adds no filter but still sorts.
            if (paramTip == 2)
            {
                if (paramAdi2.Length > 0)
                {
                    sayac = paramAdi2.Length;
                    sql += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(sayac) + ") LIKE '" + paramAdi2.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                sql += "ORDER BY ADI";
            }
            vt.CmdIslem.CommandText = sql;
            OracleDataReader Rows = vt.CmdIslem.ExecuteReader();
            // SiraNo comes from this counter, starting at 1 in read order, not from the SIRA
            // column. ROWNUM is assigned before ORDER BY, so SIRA would not follow the sorted
            // order.
            int sira = 1;
            if (Rows.HasRows)
            {
                while (Rows.Read())
                {
                    bean = new RandevuBean();
                    bean = OkuId(ObjeDonustur.KentDbLong(Rows["ID"]));
                    bean.SiraNo = (sira++).ToString();
                    Liste.Add(bean);
               }
            }
            Rows.Dispose();
            Rows.Close();
            vt.Close();
            return Liste;

        }
    }

}
