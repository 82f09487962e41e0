/*
 * Reads, searches, numbers, saves and deletes rows of the EVLENDIRME table, building Oracle SQL as
 * concatenated strings. The search and print paths (EvlenmeLis, formDoldur) return DataSets from
 * VtIslem.ExecuteReader. OkuId maps one row, column by column, into an EvlendirmeBean, and OkuKey
 * and Liste reuse it for every row they find. The numbering helpers take MAX or MIN over KODU or
 * SIRANO within one year, then add one or step between codes. Kayit and Iptal write through a
 * VtBaglan connection and record before and after images with Log; the before image always comes
 * from OkuId.
 */
using System;
using System.Collections.Generic;
using BelmeRo.WS.Vt;
using Evlendirme.WS.CLib;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.CIslem;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using Evlendirme.Lib.CInterface;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CIslem
{
    /// <summary>
    /// Holds no fields. Every method builds its own SQL and opens its own VtBaglan or goes through
    /// the static VtIslem, so an instance carries no state between calls and the methods can be
    /// called in any order.
    /// </summary>
    public class EvlendirmeCI
    {
        ///DATASETLER
        /// <summary>
        /// Raporların hazırlandığı dataset gelir.
        /// </summary>
        /// <param name="gelenDegiskenler">Parametreler gelir.</param>
        /// <returns>Dataset döner.</returns>
        public DataSet EvlenmeLis(EvlendirmeRaporType gelenDegiskenler)
        {
            // The returned DataSet always holds exactly one table, named EVLENDIRME, whatever
            // filters are applied.
            DataSet DsRapor = new DataSet();


            // The fixed ID>0 AND KODU>0 condition lets each optional filter below be appended as a
            // plain AND clause. It also hides rows whose ID or KODU is zero or negative from every
            // report. Only the columns listed here reach the result, even when a filter tests
            // another column such as KBABAADI or KYASI.
            string strAccountName = "SELECT  YILI, ID,KODU,ETCKIMLIK,EADI,ESOYADI,EDOGUMTARIHI,EVLENMETARIH,KTCKIMLIK,KADI,KSOYADI,KDOGUMTARIHI,SIRANO,DEFTER "
                + " FROM EVLENDIRME WHERE ID>0 AND KODU>0";

            // All numeric filters follow one rule: a value of zero or below means no filter, so a
            // caller cannot search for a literal zero. Each value is rendered by SqlKolonEkle
            // before it is appended.
            if (gelenDegiskenler.raporDegisken.Yil > 0)
            {
                strAccountName = strAccountName + " AND YILI =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Yil);
            }

            if (gelenDegiskenler.raporDegisken.Kodu > 0)
            {
                strAccountName = strAccountName + " AND KODU =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Kodu);
            }

            if (gelenDegiskenler.raporDegisken.KadintckimlikNo > 0)
            {
                strAccountName = strAccountName + " AND KTCKIMLIK =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.KadintckimlikNo);
            }



            // All text filters follow one pattern. An empty string means no filter, but a null
            // string is not treated as empty: it passes the test and ToString on it throws
            // NullReferenceException. The search text is upper-cased, its single quotes are
            // doubled so the literal stays closed, and it is wrapped in % on both sides so it
            // matches anywhere in the column. For KadinAdi "ay" the clause is AND
            // NLS_UPPER(KADI,'NLS_SORT = XTURKISH') LIKE '%AY%'.
            if (gelenDegiskenler.raporDegisken.KadinAdi != "")
            {
                // The column is upper-cased by Oracle with Turkish rules, while the search text
                // goes through .NET ToUpper, which follows the current thread culture. The two
                // agree on dotted and dotless i only under a Turkish culture. Under another
                // culture a search for "ali" becomes ALI and does not match a stored name that
                // Oracle upper-cases to ALİ.
                strAccountName = strAccountName + " AND NLS_UPPER(KADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.KadinAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            }

            if (gelenDegiskenler.raporDegisken.KadinSoyadi != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(KSOYADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.KadinSoyadi.ToString().ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.KadinBabaAdi != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(KBABAADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.KadinBabaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            }

            if (gelenDegiskenler.raporDegisken.KadinAnaAdi != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(KANAADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.KadinAnaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.KadindogumYeri != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(KDOGUMYERI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.KadindogumYeri.ToString().ToUpper().Replace("'", "''") + "%'";
            }



            // Date filters are applied whenever the value is not null and test equality against
            // the value as SqlKolonEkle renders it.
            if (gelenDegiskenler.raporDegisken.KadinDogumTarih != null)
            {
                strAccountName = strAccountName + " AND KDOGUMTARIHI =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.KadinDogumTarih);
            }

            if (gelenDegiskenler.raporDegisken.KadinYas > 0)
            {
                strAccountName = strAccountName + " AND KYASI =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.KadinYas);
            }

            // KSBTUYRUKID is the same id that OkuId uses to load the woman's nationality details.
            if (gelenDegiskenler.raporDegisken.KadinUyrukId > 0)
            {
                strAccountName = strAccountName + " AND KSBTUYRUKID=" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.KadinUyrukId);
            }

            // The man's filters mirror the woman's above, column for column, with the E prefix in
            // place of K.
            if (gelenDegiskenler.raporDegisken.ErkektckimlikNo > 0)
            {
                strAccountName = strAccountName + " AND ETCKIMLIK =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.ErkektckimlikNo);
            }

            if (gelenDegiskenler.raporDegisken.ErkekAdi != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(EADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.ErkekAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            }

            if (gelenDegiskenler.raporDegisken.ErkekSoyadi != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(ESOYADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.ErkekSoyadi.ToString().ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.ErkekBabaAdi != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(EBABAADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.ErkekBabaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.ErkekAnaAdi != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(EANAADI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.ErkekAnaAdi.ToString().ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.ErkekdogumYeri != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(EDOGUMYERI,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.ErkekdogumYeri.ToString().ToUpper().Replace("'", "''") + "%'";
            }


            if (gelenDegiskenler.raporDegisken.ErkekDogumTarih != null)
            {
                strAccountName = strAccountName + " AND EDOGUMTARIHI =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.ErkekDogumTarih);
            }

            if (gelenDegiskenler.raporDegisken.ErkekYas > 0)
            {
                strAccountName = strAccountName + " AND EYASI =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.ErkekYas);
            }

            if (gelenDegiskenler.raporDegisken.ErkekUyrukId > 0)
            {
                strAccountName = strAccountName + " AND ESBTUYRUKID=" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.ErkekUyrukId);
            }


            // EvlenmeTarih1 and EvlenmeTarih2 form an inclusive range on EVLENMETARIH. Either can
            // be set alone for an open-ended range, and a start later than the end yields no rows.
            if (gelenDegiskenler.raporDegisken.EvlenmeTarih1 != null)
            {
                strAccountName = strAccountName + " AND EVLENMETARIH >=" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.EvlenmeTarih1);
            }
            if (gelenDegiskenler.raporDegisken.EvlenmeTarih2 != null)
            {
                strAccountName = strAccountName + " AND EVLENMETARIH <=" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.EvlenmeTarih2);
            }

            // DEFTER is matched here as text with LIKE '%...%', so a filter of "1" also matches 10
            // or 21. OkuId reads the same column as a number.
            if (gelenDegiskenler.raporDegisken.Defter != "")
            {
                strAccountName = strAccountName + " AND NLS_UPPER(DEFTER,'NLS_SORT = XTURKISH') " +
                 "LIKE '%" + gelenDegiskenler.raporDegisken.Defter.ToString().ToUpper().Replace("'", "''") + "%'";
            }

            if (gelenDegiskenler.raporDegisken.DefterSiraNo > 0)
            {
                strAccountName = strAccountName + " AND SIRANO =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DefterSiraNo);
            }

            // Any positive DefterSiraNoVerilmeyenler keeps only rows whose SIRANO is NULL or 0.
            // Combined with a positive DefterSiraNo, the two conditions cannot both hold, so the
            // result is empty.
            if (gelenDegiskenler.raporDegisken.DefterSiraNoVerilmeyenler > 0)
            {
                strAccountName = strAccountName + " AND NVL(SIRANO,0)=0";
            }
            #region izinbelgesi
            // IzinBelgesiIstek is compared with EVLENDIRMEIZIN, the column that formDoldur turns
            // into the EVLENMEIZINBELGESIEVET and EVLENMEIZINBELGESIHAYIR marks.
            if (gelenDegiskenler.raporDegisken.IzinBelgesiIstek > 0)
            {
                strAccountName = strAccountName + " AND EVLENDIRMEIZIN =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.IzinBelgesiIstek);
            }

            // Only the values 1, 2 and 3 add a condition on EVLENMEIZINBELGESIGETIREN, each
            // written as a literal. Any other positive value passes this block without filtering.
            if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren > 0)
            {
                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 1)
                {
                    strAccountName = strAccountName + " AND EVLENMEIZINBELGESIGETIREN =1";
                }
                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 2)
                {
                    strAccountName = strAccountName + " AND EVLENMEIZINBELGESIGETIREN =2";
                }
                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 3)
                {
                    strAccountName = strAccountName + " AND EVLENMEIZINBELGESIGETIREN =3";
                }
            }
            #endregion
            // EvlenmeTuru and EvlenmeYeri filter the coded EVLILIKTURU and YERTURU columns, the
            // same codes that formDoldur turns into text labels.
            if (gelenDegiskenler.raporDegisken.EvlenmeTuru > 0)
            {
                strAccountName = strAccountName + " AND EVLILIKTURU =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.EvlenmeTuru);
            }
            if (gelenDegiskenler.raporDegisken.EvlenmeYeri > 0)
            {
                strAccountName = strAccountName + " AND YERTURU =" +
               BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.EvlenmeYeri);
            }

            // The table created here is replaced by the one ExecuteReader returns, so the
            // EVLENDIRME name has to be set again on the returned table before it goes into the
            // DataSet.
            DataTable DtRapor = new DataTable("EVLENDIRME");
            DtRapor = VtIslem.ExecuteReader(strAccountName);
            DtRapor.TableName = "EVLENDIRME";
            DsRapor.Tables.Add(DtRapor);
            return DsRapor;
        }

        /// <summary>
        /// Returns one DataSet table, FORMLAR, with every column of the EVLENDIRME row whose ID
        /// equals paramKodu plus derived print columns. Only paramKodu shapes the query, and an ID
        /// with no row gives an empty table. The citizenship marks test NVL(KVATANDASLIK,0), so
        /// NULL or 0 marks HAYIR, 1 marks EVET, and any other value marks neither. The il and ilçe
        /// names take a NUMIL or NUMILCE lookup for 0 and the stored text for 1. They are NULL
        /// otherwise, including for NULL, because that DECODE has no NVL.
        /// </summary>
        public DataSet formDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {



            // Sets NLS_LANGUAGE through VtIslem before the report query runs. In Oracle this
            // setting governs language-dependent output, such as month and day names and message
            // language, for the session it applies to.
            DataTable DtTurkceUret = VtIslem.ExecuteReader("ALTER session set NLS_LANGUAGE='AMERICAN'");


            DataSet DsRapor = new DataSet();

            int paramAramaTuruCC = paramAramaTuru;
            long paramKoduCC = paramKodu;
            string paramAdiCC = paramAdi;
            int fAdiUzunlugu = 0;

            // Everything is computed per row inside the WITH block, so the outer SELECT can refer
            // to derived columns by name. Identity, volume, family, sequence and series numbers
            // are split into one column per character. An 11-character ETCKIMLIK fills ETC1 to
            // ETC11, and positions past the end of a shorter value come back NULL from SUBSTR. A
            // DECODE without a default gives NULL for any code outside its list, so KMEDENIHALI 7
            // yields a NULL KADINMEDENIHALI. Each scalar subquery must find at most one row, or
            // Oracle fails the whole statement.
            string strAccountName = " WITH xXx AS (SELECT A.*,"
                + @"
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
            DECODE(KMEDENIHALI,1,'BEKAR',2,'EVLİ',3,'BOŞANMIŞ',4,'DUL',5,'EVLİLİĞİN FESHİ',6,'EVLİLİĞİN İPTALİ') AS KADINMEDENIHALI,
            DECODE(EMEDENIHALI,1,'BEKAR',2,'EVLİ',3,'BOŞANMIŞ',4,'DUL',5,'EVLİLİĞİN FESHİ',6,'EVLİLİĞİN İPTALİ') AS ERKEKMEDENIHALI ,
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
            DECODE(KVATANDASLIK,0,(SELECT ADI FROM NUMIL WHERE ID=KNUMILID),1,KKAYITLIOLDUGUIL) AS KADINILADI,
            (SELECT KPSKODU FROM NUMIL WHERE ID=KNUMILID) AS KADINILKODU,
            DECODE(EVATANDASLIK,0,(SELECT ADI FROM NUMIL WHERE ID=ENUMILID),1,EKAYITLIOLDUGUIL) AS ERKEKILADI, 
            (SELECT KPSKODU FROM NUMIL WHERE ID=ENUMILID) AS ERKEKILKODU,
            DECODE(KVATANDASLIK,0,(SELECT ADI FROM NUMILCE WHERE ID=KNUMILCEID),1,KKAYITLIOLDUGUILCE) AS KADINILCEADI,
            (SELECT KPSKODU FROM NUMILCE WHERE ID=KNUMILCEID) AS KADINILCEKODU,
            DECODE(EVATANDASLIK,0,(SELECT ADI FROM NUMILCE WHERE ID=ENUMILCEID),1,EKAYITLIOLDUGUILCE) AS ERKEKILCEADI, 
            (SELECT KPSKODU FROM NUMILCE WHERE ID=ENUMILCEID) AS ERKEKILCEKODU,
            DECODE(EVLILIKTURU,1,'NORMAL EVLİLİK',2,'AF YASASINA GÖRE EVLİLİK',3,'YABANCI KADIN İLE EVLİLİK',4,'YABANCI ERKEK İLE EVLİLİK',5,'DİĞER EVLİLİK',6,'YABANCILARIN EVLİLİĞİ' ) AS EVLILIKTURU1,
            DECODE(YERTURU,1,'KIRSAL',2,'KENTSEL',3,'YURT DIŞI' ) AS YERTUR,
            (SELECT ADI FROM NUMILCE WHERE ID=MUSTEREKNUMILCEID) AS MUSTEREKILCEADI, 
            (SELECT KPSKODU FROM NUMILCE WHERE ID=MUSTEREKNUMILCEID) AS MUSTEREKILCEKODU,
            DECODE(MAHKEMETURU,1,'AĞIR CEZA MAHKEMESİ',2,'ASLİYE CEZA MAHKEMESİ',3,'SULH CEZA MAHKEMESİ',4,'ASLİYE HUKUK MAHKEMESİ',5,'ASLİYE TİCARET MAHKEMESİ',6,'SIKI YÖNETİM MAHKEMESİ',7,'SORGU HAKİMİ MAHKEMESİ',8,'SULH HUKUK MAHKEMESİ',9,'AİLE MAHKEMESİ',10,'DİGER BİLİNMEYEN') AS MAHKEMETURUADI,
            DECODE(NVL(KVATANDASLIK,0),1,'X') AS KVATANDASLIKEVET,
            DECODE(NVL(KVATANDASLIK,0),0,'X') AS KVATANDASLIKHAYIR,
            DECODE(NVL(EVATANDASLIK,0),1,'X') AS EVATANDASLIKEVET,
            DECODE(NVL(EVATANDASLIK,0),0,'X') AS EVATANDASLIKHAYIR,
            DECODE(NVL(EVLENDIRMEIZIN,0),1,'X') AS EVLENMEIZINBELGESIEVET,
            DECODE(NVL(EVLENDIRMEIZIN,0),0,'X') AS EVLENMEIZINBELGESIHAYIR,
            (SELECT ADI FROM EVLENDIRMESAGLIKOCAK WHERE ID=EVLENDIRMESAGLIKOCAKID) AS EVLENDIRMESAGLIKOCAK,
            (SELECT ADI FROM NUMIL WHERE ID=KNUMILIDADRES) AS KADINADRESILADI,
            (SELECT ADI FROM NUMILCE WHERE ID=KNUMILCEIDADRES) AS KADINADRESILCEADI,
            (SELECT ADI FROM NUMIL WHERE ID=ENUMILIDADRES) AS ERKEKADRESILADI,
            (SELECT ADI FROM NUMILCE WHERE ID=ENUMILCEIDADRES) AS ERKEKADRESILCEADI,
            DECODE(SOYADIISTEGI,1,'EVET',0,'HAYIR') AS  SOYADIISTEGITEXT,
            DECODE(ESOYADIISTEGI,1,'EVET',0,'HAYIR') AS  ESOYADIISTEGITEXT
            FROM EVLENDIRME A WHERE A.ID=" + paramKoduCC.ToString();
            // The outer SELECT puts the court district and number in front of the court type
            // label. For MAHKEMEILCE ILCE, MAHKEMENO 3 and MAHKEMETURU 9 it gives ILCE 2 AİLE
            // MAHKEMESİ; a MAHKEMENO of 0 drops the number and leaves two spaces. MAHKEMENO is
            // read as text by OkuId but is subtracted from here, so a non-numeric value makes the
            // query fail. Because A.* follows, the plain MAHKEMETURUADI from the WITH block is
            // present too, and the combined column with that name comes first.
            strAccountName = strAccountName + ") SELECT " +
            @" MAHKEMEILCE||' '||CASE  WHEN (MAHKEMENO-1)='-1' THEN NULL ELSE (MAHKEMENO-1) END||' '||MAHKEMETURUADI AS MAHKEMETURUADI,A.* FROM xXx A";

            DataTable DtRapor = new DataTable("FORMLAR");
            DtRapor = VtIslem.ExecuteReader(strAccountName);
            DtRapor.TableName = "FORMLAR";
            DsRapor.Tables.Add(DtRapor);

            return DsRapor;
        }
        //KAYIT KONUMLANDIR
        public EvlendirmeBean OkuId(long id)
        {
            // Returns a new bean filled from the row with this ID, provided ID and KODU are both
            // above zero. With no such row the bean comes back as constructed, and callers such as
            // Iptal tell the two cases apart through KayitVarmi. If several rows matched, each
            // pass would overwrite the fields, so the last row would win.
            EvlendirmeBean _Evlenme = new EvlendirmeBean();
            string strAccountName = "SELECT A.* FROM EVLENDIRME A "
                + " WHERE A.ID>0 AND A.KODU>0 AND A.ID= "
                + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable DtKayit = null;
            DtKayit = VtIslem.ExecuteReader(strAccountName);

            if (DtKayit.Rows.Count > 0)
            {
                for (int i = 0; i < DtKayit.Rows.Count; i++)
                {
                    _Evlenme.KayitVarmi = true;

                    // Each line assigns a property and passes the assigned value to SetDegisenler
                    // in the same expression. Every column name used in the indexer must exist in
                    // the SELECT A.* result, or DataRow throws ArgumentException and the whole
                    // load fails.
                    _Evlenme.SetDegisenler(_Evlenme.Id = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ID"]));
                    _Evlenme.SetDegisenler(_Evlenme.Kodu = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KODU"]));
                    _Evlenme.SetDegisenler(_Evlenme.IslemYili = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["YILI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DefterSiraNo = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["SIRANO"]));
                    _Evlenme.SetDegisenler(_Evlenme.Defter = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["DEFTER"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvlendirmeRandevuId = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVLENDIRMERANDEVUID"]));
                    _Evlenme.SetDegisenler(_Evlenme.IslemTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["ISLEMTARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.SeriErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ESERI"]));
                    _Evlenme.SetDegisenler(_Evlenme.SeriNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ESERINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.TcKimlikNoErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ETCKIMLIK"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.SoyadiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ESOYADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.BabaAdiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EBABAADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.AnaAdiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EANAADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.KanGrubuErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EKANGRUBU"]));
                    _Evlenme.SetDegisenler(_Evlenme.DogumYeriErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EDOGUMYERI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DogumYeriKoduErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EDOGUMYERIKODU"]));
                    _Evlenme.SetDegisenler(_Evlenme.DogumTarihiErkek = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["EDOGUMTARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.MedeniHaliErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EMEDENIHALI"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahalleErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EMAHALE"]));
                    _Evlenme.SetDegisenler(_Evlenme.NumIlIdErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ENUMILID"]));
                    _Evlenme.SetDegisenler(_Evlenme.NumIlceIdErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ENUMILCEID"]));
                    _Evlenme.SetDegisenler(_Evlenme.KayitliOlduguIlErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EKAYITLIOLDUGUIL"]));
                    _Evlenme.SetDegisenler(_Evlenme.KayitliOlduguIlceErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EKAYITLIOLDUGUILCE"]));
                    _Evlenme.SetDegisenler(_Evlenme.CiltNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ECILTNO"]));
                    _Evlenme.SetDegisenler(_Evlenme.AileSiraNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EAILESIRANO"]));
                    _Evlenme.SetDegisenler(_Evlenme.BireySiraNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ESIRANO"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerildigiYerIdErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVERILDIGIYERID"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerildigiYerKoduErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVERILDIGIYERKODU"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerildigiYerErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EVERILDIGIYER"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerilisNedeniErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVERILISNEDENIID"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerilisKayitNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EVERKAYITNO"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerilisKayitTarihiErkek = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["EKAYITTARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.YasiErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EYASI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DiniErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EDINI"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresNumIlIdErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ENUMILIDADRES"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresNumIlceIdErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ENUMILCEIDADRES"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresMahalleKoyErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EADRESMAHKOY"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresCaddeSokakErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EADRESCADDESOK"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresDiskapiNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EADRESDISKAPINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresIcKapiNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EADRESICKAPINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresSiteErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EADRESSITE"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresBlokErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EADRESBLOK"]));
                    _Evlenme.SetDegisenler(_Evlenme.VasiAdiSoyadiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EVASIADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.VatandaslikErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVATANDASLIK"]));
                    _Evlenme.SetDegisenler(_Evlenme.MeslekErkekErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EMESLEK"]));
                    _Evlenme.SetDegisenler(_Evlenme.SbtUyrukIdErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ESBTUYRUKID"]));
                    // Nationality details are loaded through ListeCI.OkuSbtUyrukId only for a
                    // positive ESBTUYRUKID, at the cost of one more query. For 0 or NULL,
                    // sbtErkekUyruk.sbtUyrukBean is left as the bean set it up.
                    if (ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ESBTUYRUKID"]) > 0)
                    {
                        _Evlenme.sbtErkekUyruk.sbtUyrukBean = new ListeCI().OkuSbtUyrukId(ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ESBTUYRUKID"]));
                    }
                    _Evlenme.SetDegisenler(_Evlenme.PostaKoduErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EPOSTAKODU"]));
                    _Evlenme.SetDegisenler(_Evlenme.SoyadiIstegiErkek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ESOYADIISTEGI"]));
                    _Evlenme.SetDegisenler(_Evlenme.OncekiSoyadiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EONCEKISOYADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGelenSayisiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EDILEKCEGELENSAYI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGelenTarihiErkek = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["EDILEKCEGELENTARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGidenSayisiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EDILEKCEGIDENSAYI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGidenTarihiErkek = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["EDILEKCEGIDENTARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.AcikAdresErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EACIKADRES"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvTelefonuErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EEVTEL"]));
                    _Evlenme.SetDegisenler(_Evlenme.IsTelefonuErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EISTEL"]));
                    _Evlenme.SetDegisenler(_Evlenme.IsDahiliNoErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EISTELDAHILINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.CepTelefonuErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ECEPTEL"]));
                    _Evlenme.SetDegisenler(_Evlenme.FaxErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EFAKS"]));
                    _Evlenme.SetDegisenler(_Evlenme.EPostaErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EEPOSTA"]));
                    _Evlenme.SetDegisenler(_Evlenme.WebAdresiErkek = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EWEBADRESI"]));
                    _Evlenme.SetDegisenler(_Evlenme.SeriKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KSERI"]));
                    _Evlenme.SetDegisenler(_Evlenme.SeriNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KSERINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.TcKimlikNoKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KTCKIMLIK"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.SoyadiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KSOYADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.BabaAdiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KBABAADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.AnaAdiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KANAADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.KanGrubuKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KKANGRUBU"]));
                    _Evlenme.SetDegisenler(_Evlenme.DogumYeriKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KDOGUMYERI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DogumYeriKoduKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KDOGUMYERIKODU"]));
                    _Evlenme.SetDegisenler(_Evlenme.DogumTarihiKadin = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["KDOGUMTARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.MedeniHaliKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KMEDENIHALI"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahalleKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KMAHALE"]));
                    _Evlenme.SetDegisenler(_Evlenme.NumIlIdKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KNUMILID"]));
                    _Evlenme.SetDegisenler(_Evlenme.NumIlceIdKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KNUMILCEID"]));
                    _Evlenme.SetDegisenler(_Evlenme.KayitliOlduguIlKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KKAYITLIOLDUGUIL"]));
                    _Evlenme.SetDegisenler(_Evlenme.KayitliOlduguIlceKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KKAYITLIOLDUGUILCE"]));
                    _Evlenme.SetDegisenler(_Evlenme.CiltNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KCILTNO"]));
                    _Evlenme.SetDegisenler(_Evlenme.AileSiraNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KAILESIRANO"]));
                    _Evlenme.SetDegisenler(_Evlenme.BireySiraNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KSIRANO"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerildigiYerIdKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KVERILDIGIYERID"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerildigiYerKoduKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KVERILDIGIYERKODU"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerildigiYerKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KVERILDIGIYER"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerilisNedeniKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KVERILISNEDENIID"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerilisKayitNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KVERKAYITNO"]));
                    _Evlenme.SetDegisenler(_Evlenme.VerilisKayitTarihiKadin = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["KKAYITTARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.YasiKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KYASI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DiniKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KDINI"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresNumIlIdKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KNUMILIDADRES"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresNumIlceIdKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KNUMILCEIDADRES"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresMahalleKoyKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADRESMAHKOY"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresCaddeSokakKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADRESCADDESOK"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresDiskapiNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADRESDISKAPINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresIcKapiNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADRESICKAPINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresSiteKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADRESSITE"]));
                    _Evlenme.SetDegisenler(_Evlenme.AdresBlokKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADRESBLOK"]));
                    _Evlenme.SetDegisenler(_Evlenme.VasiAdiSoyadiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KVASIADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.VatandaslikKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KVATANDASLIK"]));
                    _Evlenme.SetDegisenler(_Evlenme.MeslekKadinKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KMESLEK"]));
                    // The woman's nationality lookup runs before SbtUyrukIdKadin is set, the
                    // reverse of the man's order. Nothing in between reads that property, so the
                    // order has no effect on the result.
                    if (ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KSBTUYRUKID"]) > 0)
                    {
                        _Evlenme.sbtKadinUyruk.sbtUyrukBean = new ListeCI().OkuSbtUyrukId(ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KSBTUYRUKID"]));

                    }
                    _Evlenme.SetDegisenler(_Evlenme.SbtUyrukIdKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KSBTUYRUKID"]));
                    _Evlenme.SetDegisenler(_Evlenme.PostaKoduKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KPOSTAKODU"]));
                    // SoyadiIstegiKadin is read from SOYADIISTEGI, without the K prefix the other
                    // woman columns use, and OncekiSoyadiKadin from KADINKIZLIKSOYADI. formDoldur
                    // decodes SOYADIISTEGI and ESOYADIISTEGI into EVET or HAYIR.
                    _Evlenme.SetDegisenler(_Evlenme.SoyadiIstegiKadin = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["SOYADIISTEGI"]));
                    _Evlenme.SetDegisenler(_Evlenme.OncekiSoyadiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADINKIZLIKSOYADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGelenSayisiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KDILEKCEGELENSAYI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGelenTarihiKadin = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["KDILEKCEGELENTARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGidenSayisiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KDILEKCEGIDENSAYI"]));
                    _Evlenme.SetDegisenler(_Evlenme.DilekceGidenTarihiKadin = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["KDILEKCEGIDENTARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.AcikAdresKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KACIKADRES"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvTelefonuKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KEVTEL"]));
                    _Evlenme.SetDegisenler(_Evlenme.IsTelefonuKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KISTEL"]));
                    _Evlenme.SetDegisenler(_Evlenme.IsDahiliNoKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KISTELDAHILINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.CepTelefonuKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KCEPTEL"]));
                    _Evlenme.SetDegisenler(_Evlenme.FaxKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KFAKS"]));
                    _Evlenme.SetDegisenler(_Evlenme.EPostaKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KEPOSTA"]));
                    _Evlenme.SetDegisenler(_Evlenme.WebAdresiKadin = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KWEBADRESI"]));
                    // The remaining columns belong to the couple jointly: marriage date and its
                    // written form, place and type codes, court details, shared address,
                    // witnesses, divorce data and permit flags.
                    _Evlenme.SetDegisenler(_Evlenme.EvlendirmeTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["EVLENMETARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvlendirmeTarihiYaziyla = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EVLENMETARIHYAZI"]));
                    _Evlenme.SetDegisenler(_Evlenme.YerTuru = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["YERTURU"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvlilikCuzdanNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["EVLILIKCUZDANNO"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvlilikTuru = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVLILIKTURU"]));
                    _Evlenme.SetDegisenler(_Evlenme.OzelKutukSiraNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["OZELKUTUKSIRANO"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeIlAdi = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAHKEMEIL"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeAdi = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAHKEMEADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeIlceAdi = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAHKEMEILCE"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeEsas = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAHKEMEESAS"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeKarar = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAHKEMEKARAR"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAHKEMENO"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeTuru = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["MAHKEMETURU"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["MAHKEMETARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.MahkemeVgf = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["MAHKEMEVGF"]));
                    _Evlenme.SetDegisenler(_Evlenme.Dusunceler = ObjeDonustur.KentDbString(DtKayit.Rows[i]["DUSUNCELER"]));
                    _Evlenme.SetDegisenler(_Evlenme.MemurAdi = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MEMURADI"]));
                    _Evlenme.SetDegisenler(_Evlenme.BvkSicilIdDuzenleyen = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["BVKSICILIDDUZ"]));
                    _Evlenme.SetDegisenler(_Evlenme.BvkSicilIdOnaylayan = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["BVKSICILIDDUZONAY"]));
                    //EVLENMEYE YASAL TEMSİLCİ RIZASI
                    _Evlenme.SetDegisenler(_Evlenme.EvlenmeYasalTemsilciIzni = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVLENMEYASALTEMSILIZNI"]));
                    _Evlenme.SetDegisenler(_Evlenme.MalRejimi = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["MALREJIMI"]));
                    _Evlenme.SetDegisenler(_Evlenme.MustereNumIlId = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["MUSTEREKNUMILID"]));
                    _Evlenme.SetDegisenler(_Evlenme.MustereNumIlceId = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["MUSTEREKNUMILCEID"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekMahaleKoy = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKMAHKOY"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekCaddeSokak = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKCADDESOK"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekDiskapiNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKDISKAPINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekIckapiNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKICKAPINO"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekSite = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKSITE"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekBlok = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKBLOK"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekIkametTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["MUSTEREKIKAMETTARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekPostaKodu = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKPOSTAKOD"]));
                    _Evlenme.SetDegisenler(_Evlenme.MusterekAcikAdres = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MUSTEREKACIKADRES"]));
                    _Evlenme.SetDegisenler(_Evlenme.ErkeginOncekiEsi = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ERKEGINONCEKIESI"]));
                    _Evlenme.SetDegisenler(_Evlenme.ErkekSahitTcKimlikNo = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ERKEKSAHITTCKIMLIK"]));
                    _Evlenme.SetDegisenler(_Evlenme.ErkekSahit = ObjeDonustur.KentDbString(DtKayit.Rows[i]["ERKEKSAHIT"]));
                    _Evlenme.SetDegisenler(_Evlenme.KadininOncekiEsi = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADININONCEKIESI"]));
                    _Evlenme.SetDegisenler(_Evlenme.TescilTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["TESCILTARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.KadininBosanmaTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["KADINBOSANMATARIH"]));
                    _Evlenme.SetDegisenler(_Evlenme.KadinSahitTcKimlikNo = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KADINSAHITTCKIMLIK"]));
                    // KadinSahit is read from KADINISAHIT, whose name does not follow the
                    // KADINSAHIT pattern of the identity number column beside it.
                    _Evlenme.SetDegisenler(_Evlenme.KadinSahit = ObjeDonustur.KentDbString(DtKayit.Rows[i]["KADINISAHIT"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvlendirmeIzinBelgesi = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVLENDIRMEIZIN"]));
                    _Evlenme.SetDegisenler(_Evlenme.Cinsiyet = ObjeDonustur.KentDbString(DtKayit.Rows[i]["CINSIYET"]));
                    _Evlenme.SetDegisenler(_Evlenme.EvlendirmeSaglikOcagiId = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVLENDIRMESAGLIKOCAKID"]));
                    _Evlenme.SetDegisenler(_Evlenme.Bosandimi = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["BOSANDIMI"]));
                    _Evlenme.SetDegisenler(_Evlenme.BosanmaKararNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["BOSANMAKARARNO"]));
                    _Evlenme.SetDegisenler(_Evlenme.BosanmaTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["BOSANMATARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.KadinDogumYaptimi = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["KADINDOGUMYAPTIMI"]));
                    _Evlenme.SetDegisenler(_Evlenme.EhliyetBelgesiIstek = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EHLIYETBELGESIISTEK"]));
                    // EvlenmeIzinBelgesiIstegi is loaded from EVLENMEIZINBELGESIGETIREN, the
                    // column that EvlenmeLis filters with IzinBelgesiGetiren.
                    // EvlendirmeIzinBelgesi holds EVLENDIRMEIZIN.
                    _Evlenme.SetDegisenler(_Evlenme.EvlenmeIzinBelgesiIstegi = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["EVLENMEIZINBELGESIGETIREN"]));
                    //BVK VERİLERİ
                    _Evlenme.SetDegisenler(_Evlenme.MakbuzSeriNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAKBUZSERINO"]));
                    // Receipt and audit columns complete the mapping. Kayit and Iptal call GetLog
                    // on the bean returned here to record the state before their change.
                    _Evlenme.SetDegisenler(_Evlenme.MakbuzNo = ObjeDonustur.KentDbString(DtKayit.Rows[i]["MAKBUZNO"]));
                    _Evlenme.SetDegisenler(_Evlenme.MakbuzTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["MAKBUZTARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ILKKAYITKULLANICIID"]));
                    _Evlenme.SetDegisenler(_Evlenme.SonKayitKullaniciId = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["SONKAYITKULLANICIID"]));
                    _Evlenme.SetDegisenler(_Evlenme.IlkKayitTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["ILKKAYITTARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.SonKayitTarihi = ObjeDonustur.KentDbDate(DtKayit.Rows[i]["SONKAYITTARIHI"]));
                    _Evlenme.SetDegisenler(_Evlenme.LinkId = ObjeDonustur.KentDbLong(DtKayit.Rows[i]["LINKID"]));
                }

            }
            return _Evlenme;

        }
        //KEY İLE OKUMA
        public EvlendirmeBean OkuKey(long yil, long kodu)
        {
            // Finds a record by year and KODU, then reloads it by ID through OkuId, so the result
            // comes from the same mapping at the cost of two queries. A kodu of zero or below can
            // never match because of the KODU>0 condition, and no match returns a fresh bean. If
            // several rows share the year and code, the one read last is returned.
            EvlendirmeBean _Evlenme = new EvlendirmeBean();
            string strAccountName = "SELECT * FROM EVLENDIRME WHERE ID>0 AND KODU>0 " +
                " " + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil) + "AND KODU= " +
                BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            DataTable DtKayit = null;
            DtKayit = VtIslem.ExecuteReader(strAccountName);
            if (DtKayit.Rows.Count > 0)
            {
                for (int i = 0; i < DtKayit.Rows.Count; i++)
                {
                    _Evlenme = OkuId(ObjeDonustur.KentDbLong(DtKayit.Rows[i]["ID"]));
                }

            }

            return _Evlenme;
        }
        /// <summary>
        /// Proposes the next KODU for a year as MAX(KODU)+1. If the year's highest code is 41, Kodu
        /// becomes 42. Only "SONKOD" builds query text. MAX always returns one row, so HasRows
        /// holds even for an empty year, and the NULL maximum goes through KentDbLong before one is
        /// added.
        /// </summary>
        public EvlendirmeBean OkuSonKod(string paramIslemTuru, long yil)
        {
            EvlendirmeBean _Evlenme = new EvlendirmeBean();
            VtBaglan _Vt = new VtBaglan();
            _Vt.Open();
            string strAccountName = "";

            if (paramIslemTuru == "SONKOD") strAccountName = "Select MAX(KODU) AS KODU FROM EVLENDIRME " +
                    " WHERE ID > 0 AND KODU > 0 "
              + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil);

            _Vt.CmdIslem.CommandText = strAccountName;
            OracleDataReader okuRead = _Vt.CmdIslem.ExecuteReader();
            if (okuRead.HasRows)
            {
                if (okuRead.Read())
                {

                    // The value read is the year's highest code plus one. KayitVarmi here only
                    // signals that a positive proposal was produced, not that a record with that
                    // code exists.
                    _Evlenme.Kodu = ObjeDonustur.KentDbLong(okuRead["KODU"]) + 1;
                    if (_Evlenme.Kodu > 0) _Evlenme.KayitVarmi = true;

                }
            }
            okuRead.Dispose();
            okuRead.Close();
            _Vt.Close();
            return _Evlenme;
        }
        /// <summary>
        /// Returns the next SIRANO within one DEFTER and year as MAX(SIRANO)+1. If the book already
        /// holds 1 to 57, the result is 58. Rows with ID or KODU at or below zero are ignored. With
        /// no matching rows the aggregate is NULL, and the result is whatever KentDbLong makes of
        /// NULL, plus one.
        /// </summary>
        public long DefterSonKod(long yil, long defterNo)
        {
            long kodu = 0;
            VtBaglan _Vt = new VtBaglan();
            _Vt.Open();
            string strAccountName = "";

            strAccountName = "Select MAX(SIRANO) AS SIRANO FROM EVLENDIRME " +
                    " WHERE ID > 0 AND KODU > 0 AND DEFTER=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(defterNo) + " "
              + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil);


            _Vt.CmdIslem.CommandText = strAccountName;
            OracleDataReader okuRead = _Vt.CmdIslem.ExecuteReader();
            if (okuRead.HasRows)
            {
                if (okuRead.Read())
                {
                    kodu = ObjeDonustur.KentDbLong(okuRead["SIRANO"]) + 1;
                }
            }
            okuRead.Dispose();
            okuRead.Close();
            _Vt.Close();
            return kodu;
        }
        /// <summary>
        /// Reports whether sequence number defterSiraNo is already taken in the given book and year
        /// by a record other than _id. Filtering on SIRANO makes MAX return either that number or
        /// NULL, so the method returns true only when a match exists and the number is above zero.
        /// Checking 12 against a book that holds 12 gives true. Checking 0 can only find 0, which
        /// fails the greater-than-zero test.
        /// </summary>
        public bool DefterSonKodKontrol(long yil, long defter, long defterSiraNo, long _id)
        {
            bool kodu = false;
            VtBaglan _Vt = new VtBaglan();
            _Vt.Open();
            string strAccountName = "";

            strAccountName = "Select MAX(SIRANO) AS SIRANO FROM EVLENDIRME " +
                    " WHERE ID > 0 AND KODU > 0 AND DEFTER=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(defter) + " "
              + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil)
              + " AND SIRANO=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(defterSiraNo);
            // When editing, passing the record's own positive id keeps it from counting against
            // itself. With _id 0, every matching row counts.
            if (_id > 0)
            {
                strAccountName = strAccountName + " AND ID!=" + _id.ToString();
            }

            _Vt.CmdIslem.CommandText = strAccountName;
            OracleDataReader okuRead = _Vt.CmdIslem.ExecuteReader();
            if (okuRead.HasRows)
            {
                if (okuRead.Read())
                {
                    if (ObjeDonustur.KentDbLong(okuRead["SIRANO"]) > 0)
                    {
                        kodu = true;
                    }
                }
            }
            ServisMesajCI.MesajYaz(@"d:\evlendir.txt", strAccountName);
            okuRead.Dispose();
            okuRead.Close();
            _Vt.Close();
            return kodu;
        }
        /// <summary>
        /// Saves the bean as a new or existing EVLENDIRME row and logs the change, in this order:
        /// read the stored row for the before-image, prune zero-valued id columns, stamp link and
        /// last-change data, create the row through VtDorlezaId when it is new, run the bean's
        /// GetUpdate in both cases, then write the log. A new row is first created with ID, YILI,
        /// KODU and audit columns, then filled by the same update that edits use.
        /// </summary>
        public EvlendirmeBean Kayit(EvlendirmeBean paramDefter, ServisIstek paramIstek)
        {
            string strSQL = "";
            string LogOncekiKayit = "";
            string LogSonrakiKayit = "";

            EvlendirmeBean _Evlenme = new EvlendirmeBean();
            int islem = 2;
            // The before-image is taken only when the bean is marked as existing and has a
            // positive Id. A bean with KayitVarmi false but an Id above zero skips both the
            // before-image and the insert and is just updated.
            if (paramDefter.KayitVarmi == true && paramDefter.Id > 0)
            {
                _Evlenme = OkuId(paramDefter.Id);
                LogOncekiKayit = _Evlenme.GetLog();
            }

            // The bean read for the before-image is not used from here on. The rest of the method
            // writes the values held by paramDefter.
            _Evlenme = new EvlendirmeBean();
            _Evlenme = paramDefter;
            // The first-record user and date column names are passed to SetDegisenlerBosalt on
            // every save. For a new row, VtDorlezaId below supplies those columns from paramIstek.
            _Evlenme.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _Evlenme.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Each reference id that is 0 has its column name passed to SetDegisenlerBosalt. These
            // calls must stay before GetUpdate, which builds the statement from the bean
            // afterwards.
            if (_Evlenme.EvlendirmeRandevuId == 0)
            {
                _Evlenme.SetDegisenlerBosalt("EVLENDIRMERANDEVUID");
            }

            if (_Evlenme.NumIlIdErkek == 0)
            {
                _Evlenme.SetDegisenlerBosalt("ENUMILID");
            }
            if (_Evlenme.NumIlceIdErkek == 0)
            {
                _Evlenme.SetDegisenlerBosalt("ENUMILCEID");
            }
            if (_Evlenme.NumIlIdKadin == 0)
            {
                _Evlenme.SetDegisenlerBosalt("KNUMILID");
            }
            if (_Evlenme.NumIlceIdKadin == 0)
            {
                _Evlenme.SetDegisenlerBosalt("KNUMILCEID");
            }
            if (_Evlenme.SbtUyrukIdErkek == 0)
            {
                _Evlenme.SetDegisenlerBosalt("ESBTUYRUKID");
            }
            if (_Evlenme.SbtUyrukIdKadin == 0)
            {
                _Evlenme.SetDegisenlerBosalt("KSBTUYRUKID");
            }
            if (_Evlenme.BvkSicilIdDuzenleyen == 0)
            {
                _Evlenme.SetDegisenlerBosalt("BVKSICILIDDUZ");
            }
            if (_Evlenme.BvkSicilIdOnaylayan == 0)
            {
                _Evlenme.SetDegisenlerBosalt("BVKSICILIDDUZONAY");
            }
            if (_Evlenme.MustereNumIlId == 0)
            {
                _Evlenme.SetDegisenlerBosalt("MUSTEREKNUMILID");

            }
            if (_Evlenme.MustereNumIlceId == 0)
            {
                _Evlenme.SetDegisenlerBosalt("MUSTEREKNUMILCEID");
            }
            if (_Evlenme.EvlendirmeSaglikOcagiId == 0)
            {
                _Evlenme.SetDegisenlerBosalt("EVLENDIRMESAGLIKOCAKID");
            }
            // LinkId and the last-change user and date always come from the request, so any values
            // the caller put on the bean for these three are overwritten.
            _Evlenme.SetDegisenler(_Evlenme.LinkId = paramIstek.LinkNo);
            _Evlenme.SetDegisenler(_Evlenme.SonKayitKullaniciId = paramIstek.KullaniciId);
            _Evlenme.SetDegisenler(_Evlenme.SonKayitTarihi = paramIstek.SistemTarih);
            // KayitEdildimi stays false unless the update and the log write below both complete
            // without throwing.
            _Evlenme.KayitEdildimi = false;


            VtBaglan _Vt = new VtBaglan();
            _Vt.Open();
            Log _Log = new Log();
            _Log.KentNesneId = paramIstek.KentNesneId;
            _Log.LinkId = paramIstek.LinkNo;
            _Log.Tablo = _Evlenme.TabloAdi;

            // A row counts as new only when KayitVarmi is false and Id is 0. VtDorlezaId receives
            // the table, the ID column, the YILI and KODU key columns and the four audit columns.
            // It returns the primary key in PkValue and the code in UiValue, and these replace Id
            // and Kodu on the bean that is returned.
            if (_Evlenme.KayitVarmi == false && ObjeDonustur.KentLong(_Evlenme.Id) == 0)
            {
                KentIdReturn _KentIdReturn = new KentIdReturn();
                _KentIdReturn = VtIslem.VtDorlezaId("EVLENDIRME",
                    new KentColumn()
                    {
                        ColAd = "ID",
                        ColValue = 0,


                    },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>()
                    {
                        new KentColumn(){ColAd="YILI",ColValue=_Evlenme.IslemYili},
                        new KentColumn(){ColAd="KODU",ColValue=_Evlenme.Kodu}
                    },
                    new List<KentColumn>()
                    {
                        new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                        new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                    });

                _Evlenme.SetDegisenler(_Evlenme.Id = _KentIdReturn.PkValue);
                _Evlenme.SetDegisenler(_Evlenme.Kodu = ObjeDonustur.KentLong(_KentIdReturn.UiValue));
                // islem starts at 2 and becomes 1 only on this path. The number is cast to
                // VtIslemTur for the log entry.
                islem = 1;
            }

            // GetUpdate runs for new and existing rows alike, so a new row gets all its other
            // columns from this statement after VtDorlezaId has created it.
            strSQL = _Evlenme.GetUpdate();
            _Vt.CmdIslem.CommandText = strSQL;
            _Vt.CmdIslem.ExecuteNonQuery();

            // The after-image is taken once the update has run, so it carries the new Id, Kodu and
            // request stamps.
            LogSonrakiKayit = _Evlenme.GetLog();


            //LOG
            _Log.TabloKayitId = _Evlenme.Id;
            _Log.Islem = (VtIslemTur)islem;
            _Log.VeriOncekiKayit = LogOncekiKayit;
            _Log.VeriSonrakiKayit = LogSonrakiKayit;
            // The log pairs the before-image from OkuId, which is empty for a new row, with the
            // after-image of the saved bean.
            _Log.LogYaz();

            _Evlenme.KayitEdildimi = true;
            _Vt.Close();

            return _Evlenme;
        }
        /// <summary>
        /// Deletes the EVLENDIRME row with paramDefter's Id and logs the removal. A non-positive Id
        /// does nothing and returns a fresh bean. On success the result is a fresh bean with
        /// IptalEdildimi set. If the stamping update throws an OracleException, the caller's bean
        /// comes back unchanged and nothing is deleted or logged.
        /// </summary>
        public EvlendirmeBean Iptal(EvlendirmeBean paramDefter, ServisIstek paramIstek)
        {
            string strSQL = "";
            string LogOncekiKayit = "";
            EvlendirmeBean _Evlenme = new EvlendirmeBean();


            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // The stored row is read first so the log can hold its state. If it is already
                // gone, KayitVarmi is false, the before-image stays empty, and the DELETE below
                // still runs.
                _Evlenme = OkuId(paramDefter.Id);

                if (_Evlenme.KayitVarmi == true)
                    LogOncekiKayit = _Evlenme.GetLog();


                VtBaglan _Vt = new VtBaglan();
                _Vt.Open();
                try
                {
                    // Stamps the row with the requesting user and time right before it is deleted.
                    // The ID is concatenated into the format string before string.Format runs,
                    // while the user and the date fill {0} and {1}.
                    strSQL = string.Format(@"UPDATE EVLENDIRME
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );

                    VtIslem.ExecuteNonQuery(strSQL);
                }
                catch (OracleException)
                {
                    return paramDefter;
                }

                // Only the stamping update is inside the try. An error from this DELETE or from
                // the log write is not caught here and propagates to the caller.
                strSQL = "DELETE FROM EVLENDIRME WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id);


                _Vt.CmdIslem.CommandText = strSQL;
                _Vt.CmdIslem.ExecuteNonQuery();

                //LOG
                Log _Log = new Log();
                _Log.KentNesneId = paramIstek.KentNesneId;
                _Log.LinkId = paramIstek.LinkNo;
                _Log.Tablo = "EVLENDIRME";
                // TabloKayitId comes from the OkuId result, which equals paramDefter.Id whenever
                // the row was found.
                _Log.TabloKayitId = _Evlenme.Id;
                _Log.Islem = VtIslemTur.Delete;
                _Log.VeriOncekiKayit = LogOncekiKayit;
                _Log.VeriSonrakiKayit = "";
                _Log.LogYaz();


                // A new bean is returned instead of the deleted record, so only IptalEdildimi
                // carries information back.
                _Evlenme = new EvlendirmeBean();
                _Evlenme.IptalEdildimi = true;
                _Vt.Close();
            }
            return _Evlenme;

        }
        /// <summary>
        /// Steps through one year's records by KODU for first, previous, next and last, and returns
        /// a bean with only Kodu and KayitVarmi set; OkuKey can load the full record from that year
        /// and code. With codes 3, 7 and 9 and paramKodu 7, KAYITONCEKI returns 3 and KAYITSONRAKI
        /// returns 9. From 9, KAYITSONRAKI finds no row, and KayitVarmi is set only when the code
        /// read is above zero.
        /// </summary>
        public EvlendirmeBean KayitKonumlan(string paramIslemTuru, long yil, long paramKodu)
        {

            EvlendirmeBean _Evlenme = new EvlendirmeBean();
            VtBaglan _Vt = new VtBaglan();
            _Vt.Open();
            string strAccountName = "";
            if (paramIslemTuru == "KAYITILK") strAccountName = "Select MIN(KODU) AS KODU FROM EVLENDIRME " +
                    " WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil) +
                    " AND KODU > 0 ";

            // Unlike the other three, KAYITONCEKI has no KODU > 0 condition. From the lowest
            // positive code it can therefore return a zero or negative KODU, which leaves
            // KayitVarmi unset.
            if (paramIslemTuru == "KAYITONCEKI") strAccountName = "Select MAX(KODU) AS KODU FROM EVLENDIRME " +
                    " WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil) +
                    " AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI") strAccountName = "Select MIN(KODU) AS KODU FROM EVLENDIRME " +
                    " WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil) +
                    " AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON") strAccountName = "Select MAX(KODU) AS KODU FROM EVLENDIRME " +
                    " WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil) +
                    " AND KODU > 0 ";

            _Vt.CmdIslem.CommandText = strAccountName;
            OracleDataReader okuRead = _Vt.CmdIslem.ExecuteReader();
            if (okuRead.HasRows)
            {
                if (okuRead.Read())
                {

                    _Evlenme.Kodu = ObjeDonustur.KentDbLong(okuRead["KODU"]);
                    if (_Evlenme.Kodu > 0) _Evlenme.KayitVarmi = true;

                }
            }
            okuRead.Dispose();
            okuRead.Close();
            _Vt.Close();
            return _Evlenme;
        }
        /// <summary>
        /// Lists records as full beans, numbered 1, 2, 3 in the order read. Search type 2 with a
        /// non-empty paramAdi keeps rows whose ADI starts with the upper-cased text and sorts them
        /// by ADI. Any other type returns every row with ID and KODU above zero, in no set order.
        /// Each row is reloaded through OkuId, so n rows cost n extra queries.
        /// </summary>
        public List<EvlendirmeBean> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<EvlendirmeBean> _Evlenme = new List<EvlendirmeBean>();
            EvlendirmeBean _oEvlenme = new EvlendirmeBean();

            int paramAramaTuruCC = paramAramaTuru;
            long paramKoduCC = paramKodu;
            string paramAdiCC = paramAdi;
            int fAdiUzunlugu = 0;

            VtBaglan _Vt = new VtBaglan();
            _Vt.Open();
            string strAccountName = " SELECT (ROWNUM) AS SIRA,ID,KODU,ADI FROM EVLENDIRME WHERE ID>0 AND KODU>0 ";
            if (paramAramaTuruCC == 2)
            {
                // For search type 2, paramAdi must not be null, because Length is read before
                // anything else. An empty string skips the filter but still sorts by ADI.
                if (paramAdiCC.Length > 0)
                {
                    fAdiUzunlugu = paramAdiCC.Length;
                    // Oracle treats a SUBSTR start of 0 as 1, so for paramAdi "ab" the clause is
                    // SubStr(ADI, 0, 2) LIKE 'AB%'. Unlike EvlenmeLis, ADI is compared without
                    // NLS_UPPER, so names stored in lower case do not match.
                    strAccountName = strAccountName + " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(fAdiUzunlugu) + ") " +
                        "LIKE '" + paramAdiCC.ToString().ToUpper().Replace("'", "''") + "%' ";
                }

                strAccountName += "ORDER BY ADI";
            }

            _Vt.CmdIslem.CommandText = strAccountName;
            OracleDataReader okuRead = _Vt.CmdIslem.ExecuteReader();
            // SiraNo is counted in C# in read order, so it follows the ADI sort. The query's
            // ROWNUM-based SIRA column is assigned by Oracle before ORDER BY and need not follow
            // that order.
            int SiraNoSayisi = 1;
            if (okuRead.HasRows)
            {
                while (okuRead.Read())
                {
                    _oEvlenme = new EvlendirmeBean();
                    // OkuId repeats the ID>0 AND KODU>0 test, so every row found here normally
                    // yields a filled bean. A row deleted between the two reads gives an unfilled
                    // bean in the list.
                    _oEvlenme = OkuId(ObjeDonustur.KentDbLong(okuRead["ID"]));

                    _oEvlenme.SiraNo = (SiraNoSayisi++).ToString();
                    _Evlenme.Add(_oEvlenme);
                }
            }
            okuRead.Dispose();
            okuRead.Close();
            _Vt.Close();
            return _Evlenme;
        }

    }
}
