/*
 * Builds SQL text against the NUMBINA building table and its linked address tables, runs it
 * through VtIslem, and turns the results into DataTables or NumBinaCL objects. The list methods
 * start from a fixed SELECT, append an AND clause only for each filter that is filled in, and
 * finish with an ORDER BY. OkuId is the one method that fills a NumBinaCL column by column; OkuKey
 * and OkuBinaNo only find the ID and hand it to OkuId. To detect an existing row, Kayit reads
 * through OkuId and KpsKayit through OkuKey; both copy audit data from the ServisIstek onto the
 * incoming object, insert a bare row through VtDorlezaId when it has no ID, and then write all
 * fields with the statement from GetUpdate. The class keeps no fields, so calls share no state
 * beyond the database.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.Lib;
using Numarataj.Lib.CLib;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Transactions;


namespace Numarataj.WS.CIslem
{
    public class NumBinaCI
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside the '...' literal it is pasted
        /// into; for example O'NEIL becomes O''NEIL. A null value is returned unchanged.
        /// </summary>
        private static string SqlMetinKacis(string deger)
        {
            return deger == null ? deger : deger.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and whitespace from a comma-separated ID list before it is
        /// placed inside IN(...); for example "12, 34;x" becomes "12, 34". A null value is returned
        /// unchanged.
        /// </summary>
        private static string SqlIdListesi(string deger)
        {
            if (deger == null) return deger;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in deger)
            {
                if (char.IsDigit(ch) || ch == ',' || char.IsWhiteSpace(ch)) sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns buildings with the names from NUMCSBM, NUMMAHALLE, NUMKOY, NUMBUCAK, NUMILCE and
        /// NUMIL, filtered by the fields of raporDegisken. Text filters apply when they are not
        /// equal to "", numeric ones when they are greater than zero, and every applied filter is
        /// ANDed with the rest.
        /// </summary>
        public DataTable BinaListesi(Numarataj.Lib.CLib.RaporNumType gelenDegiskenler)
        {
            // The (+) marks are Oracle outer joins, so a missing NUMMAHALLE, NUMKOY, NUMBUCAK,
            // NUMILCE or NUMIL row leaves those name columns null instead of dropping the
            // building. A.ID=BN.NUMCSBMID has no (+), so only NUMCSBM rows that have buildings
            // appear. DECODE turns TIPI codes 1 to 6 into the labels written in the query, and any
            // other code gives null.
            string SqlText = @"SELECT A.*,DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS CSBMTIPADI,A.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI,IL.ADI AS ILADI,BN.DISKAPINO,BN.ADA,BN.PARSEL,BN.PAFTA,BN.ID AS BINAID,BN.SITEADI,BN.BLOKADI,
            BN.KPSKODU AS BINAKPSKODU,BN.BINANO,FN_NUMBINADURUMU(BN.BINADURUMU) AS BINADURUMU1,FN_NUMBINAYAPITIPI(BN.BINAYAPITIPI) AS BINAYAPITIPI1,FN_NUMBINAYAPITIPI(BN.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1
            FROM NUMCSBM A,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I,NUMIL IL,NUMBINA BN
            WHERE  A.NUMMAHALLEID=M.ID(+)
            AND M.NUMKOYID=K.ID(+) 
            AND K.NUMBUCAKID=B.ID(+)
            AND I.NUMILID=IL.ID(+)
            AND B.NUMILCEID=I.ID(+)
            AND A.ID=BN.NUMCSBMID";

            // Each name filter is a contains match: the escaped value is wrapped as '%value%', so
            // an IlAdi of "AB" matches any NUMIL name with AB anywhere inside it.
            if (gelenDegiskenler.raporDegisken.IlAdi != "")
            {
                SqlText = SqlText + " AND IL.ADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.IlAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.IlceAdi != "")
            {
                SqlText = SqlText + " AND I.ADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.IlceAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.BucakAdi != "")
            {
                SqlText = SqlText + " AND B.ADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.BucakAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.KoyAdi != "")
            {
                SqlText = SqlText + " AND K.ADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.KoyAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.MahalleAdi != "")
            {
                SqlText = SqlText + " AND M.ADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.MahalleAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.CsbmAdi != "")
            {
                SqlText = SqlText + " AND A.ADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.CsbmAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.SiteAdi != "")
            {
                SqlText = SqlText + " AND BN.SITEADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.SiteAdi.ToString()) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.BlokAdi != "")
            {
                SqlText = SqlText + " AND BN.BLOKADI LIKE '%" + SqlMetinKacis(gelenDegiskenler.raporDegisken.BlokAdi.ToString()) + "%'";
            }
            // DiskapiNo is matched exactly rather than with LIKE, so a value of "12" does not
            // match a stored "12A".
            if (gelenDegiskenler.raporDegisken.DiskapiNo != "")
            {
                SqlText = SqlText + " AND BN.DISKAPINO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DiskapiNo);
            }
            // Ada, Payda and BinaNo apply only when they are greater than zero. Ada and Payda are
            // compared with the KPSADA and KPSPAFTA columns, while the select list returns ADA and
            // PAFTA.
            if (gelenDegiskenler.raporDegisken.Ada > 0)
            {
                SqlText = SqlText + " AND BN.KPSADA=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Ada);
            }
            // Parsel is read through Length, so it must not be null here. An empty string adds no
            // filter; otherwise the value is a contains match on KPSPARSEL.
            if (gelenDegiskenler.raporDegisken.Parsel.Length > 0)
            {
                SqlText = SqlText + " AND BN.KPSPARSEL LIKE '%" + SqlMetinKacis(ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Parsel)) + "%'";
            }
            if (gelenDegiskenler.raporDegisken.Payda > 0)
            {
                SqlText = SqlText + " AND BN.KPSPAFTA=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Payda);
            }
            if (gelenDegiskenler.raporDegisken.BinaNo > 0)
            {
                SqlText = SqlText + " AND BN.BINANO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.BinaNo);
            }


            // The result is ordered by BINANO only, so rows with equal numbers come back in no
            // fixed order among themselves.
            SqlText = SqlText + " ORDER BY BN.BINANO";

            DataTable Dt = VtIslem.ExecuteReader(SqlText);
            // Every list method in this class names its result table NUMBINA, whatever columns it
            // selects.
            Dt.TableName = "NUMBINA";
            return Dt;
        }
        /// <summary>
        /// Lists buildings with their address names and a count of NUMBAGIMSIZBOLUM rows per
        /// building. Each parameter adds a clause only when it is greater than zero or non-empty.
        /// paramAdi must not be null, because its Length is read directly.
        /// </summary>
        public DataTable UavtAktarimBinaDoldur(long paramKpsKodu, string paramAdi, long paramCsbmId, string paramMahalleIdler, int paramBeyanTipi, int paraTur)
        {
            int adLength = 0;


            // Inner joins run from NUMILCE down to NUMBINA, so, unlike BinaListesi, a building
            // with any missing link in that chain is left out. The derived table BB counts
            // NUMBAGIMSIZBOLUM rows once per building, and NVL turns the missing count of a
            // building that has none into 0. GELEN is a numeric 0, while SEC and TAMAM are the
            // text '0', in every row.
            string SqlText = @"SELECT '0' AS SEC,'0' AS TAMAM,TO_NUMBER('0','999999') AS GELEN,DECODE(C.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS TIPADI,C.ADI AS CSBMADI,
                      M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI,nvl(BN.DISKAPINO,0)DISKAPINO,BN.ADA,BN.PARSEL,BN.PAFTA,BN.ID AS BINAID,
                    BN.KPSKODU AS BINAKPSKODU,BN.BINANO,BN.SITEADI,BN.BLOKADI,FN_NUMBINADURUMU(BN.BINADURUMU) AS BINADURUMU1,FN_NUMBINAYAPITIPI(BN.BINAYAPITIPI) AS BINAYAPITIPI1,
            FN_NUMBINAYAPITIPI(BN.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1 ,DECODE(BN.EMLAKTURU,1,'BİNA',2,'ARSA',3,'ARAZİ') AS EMLAKTURADI,NVL(BB.BAGIMSIZSAYI,0) BAGIMSIZSAYI
            ,nvl(BN.ARSAALANI,0)ARSAALANI
            FROM NUMILCE I 
            INNER JOIN NUMBUCAK B ON I.ID=B.NUMILCEID
            INNER JOIN NUMKOY K ON B.ID=K.NUMBUCAKID
            INNER JOIN NUMMAHALLE M ON K.ID=M.NUMKOYID
            INNER JOIN NUMCSBM C ON M.ID=C.NUMMAHALLEID
            INNER JOIN NUMBINA BN ON C.ID=BN.NUMCSBMID
            LEFT JOIN (SELECT NUMBINAID,COUNT(*)BAGIMSIZSAYI  FROM NUMBAGIMSIZBOLUM GROUP BY NUMBINAID ) BB ON BN.ID=BB.NUMBINAID
            WHERE   BN.ID>0  ";

            // When paraTur is positive, only buildings whose KPSKODU is shorter than 12 characters
            // are kept. LENGTH counts the digits of the number's text form, so 12345678901 (11
            // digits) passes and 123456789012 does not.
            if (paraTur > 0)
            {
                SqlText = SqlText + " AND LENGTH(BN.KPSKODU) <12";
            }

            if (paramCsbmId > 0)
            {
                SqlText = SqlText + " AND BN.NUMCSBMID= " + SqlVtIslem.SqlKolonEkle(paramCsbmId);
            }
            if (paramKpsKodu > 0)
            {
                // This compares the KPSKODU of the NUMCSBM row (C), not the building's own
                // KPSKODU.
                SqlText = SqlText + " AND C.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramBeyanTipi > 0)
            {
                SqlText = SqlText + " AND BN.EMLAKTURU=" + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            }
            // Oracle treats a SubStr start of 0 as 1, so this compares the first N characters of
            // C.ADI with the upper-cased input followed by %. For paramAdi "ata", N is 3 and the
            // clause becomes SubStr(C.ADI,0,3) LIKE 'ATA%'. Only the input is upper-cased, so
            // stored names must already be upper case to match.
            if (paramAdi.Length > 0)
            {
                adLength = paramAdi.Length;
                SqlText = SqlText + " AND SubStr ( C.ADI, 0, " + SqlVtIslem.SqlKolonEkle(adLength) + ") LIKE '" + SqlMetinKacis(paramAdi.ToString().ToUpper()) + "%' ";
            }

            // The ID list passes through SqlIdListesi and goes straight into IN(...); "5,7" keeps
            // only NUMCSBM rows whose NUMMAHALLEID is 5 or 7.
            if (paramMahalleIdler != "")
            {
                SqlText = SqlText + " AND C.NUMMAHALLEID IN(" + SqlIdListesi(ObjeDonustur.KentString(paramMahalleIdler)) + ")";
            }

            // Sorts on DISKAPINO left-padded with the letter O to ten characters, since RPAD('O',
            // n, 'O') yields n letters: '7' becomes 'OOOOOOOOO7' and '12' becomes 'OOOOOOOO12'.
            SqlText = SqlText + " ORDER BY RPAD('O',(10-LENGTH(BN.DISKAPINO)) ,'O')||BN.DISKAPINO";

            DataTable Dt = VtIslem.ExecuteReader(SqlText);
            Dt.TableName = "NUMBINA";
            return Dt;

        }
        /// <summary>
        /// Returns the same kind of building rows without the NUMIL name, and with the KPSADA,
        /// KPSPARSEL and KPSPAFTA columns. The filters are a single NUMCSBM id, the NUMCSBM
        /// KPSKODU, a name prefix, or a list of NUMCSBM ids; paramAdi must not be null.
        /// </summary>
        public DataTable BinaDoldur(long paramKpsKodu, string paramAdi, long paramCsbmId, string paramCsbmIdLer)
        {
            int adLength = 0;


            // A.ID=BN.NUMCSBMID(+) is an outer join, but for a NUMCSBM row with no building BN.ID
            // is null. BN.ID>0 is then not true, so such rows are filtered out and only rows with
            // a positive building ID remain. GELEN here is the number 0.
            string SqlText = @"SELECT A.*,'0' AS SEC,'0' AS TAMAM,0 AS GELEN,DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS  CSBMTIPADI,A.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI,BN.DISKAPINO,BN.KPSADA,BN.KPSPARSEL,BN.KPSPAFTA,BN.ID AS BINAID,
            BN.KPSKODU AS BINAKPSKODU,BN.SITEADI,BN.BLOKADI,FN_NUMBINADURUMU(BN.BINADURUMU) AS BINADURUMU1,FN_NUMBINAYAPITIPI(BN.BINAYAPITIPI) AS BINAYAPITIPI1,FN_NUMBINAYAPITIPI(BN.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1
            FROM NUMCSBM A,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I,NUMBINA BN
            WHERE  A.NUMMAHALLEID=M.ID(+)
            AND M.NUMKOYID=K.ID(+) 
            AND K.NUMBUCAKID=B.ID(+)
            AND B.NUMILCEID=I.ID(+)
            AND A.ID=BN.NUMCSBMID(+)
            AND BN.ID>0 ";

            if (paramCsbmId > 0)
            {
                SqlText = SqlText + " AND BN.NUMCSBMID= " + SqlVtIslem.SqlKolonEkle(paramCsbmId);
            }
            if (paramKpsKodu > 0)
            {
                SqlText = SqlText + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramAdi.Length > 0)
            {
                adLength = paramAdi.Length;
                SqlText = SqlText + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(adLength) + ") LIKE '" + SqlMetinKacis(paramAdi.ToString().ToUpper()) + "%' ";
            }

            // Narrows the result to buildings whose NUMCSBMID is in the list, so "3,9" gives
            // IN(3,9). Combined with paramCsbmId, both conditions must hold.
            if (paramCsbmIdLer != "")
            {
                SqlText = SqlText + " AND BN.NUMCSBMID IN(" + SqlIdListesi(ObjeDonustur.KentString(paramCsbmIdLer)) + ")";
            }

            // Rows are ordered by the building's KPSKODU.
            SqlText = SqlText + " ORDER BY BN.KPSKODU";

            DataTable Dt = VtIslem.ExecuteReader(SqlText);
            Dt.TableName = "NUMBINA";
            return Dt;

        }
        /// <summary>
        /// Returns only ID and a one-line ADI label for each building, optionally for a single
        /// NUMCSBM. With paramCsbmId at 0 or less, every building with a positive ID is returned.
        /// </summary>
        public DataTable MobilBinaDoldur(long paramCsbmId)
        {

            // Each CASE drops a part whose value is null or a single space, because NVL maps null
            // to ' ', and otherwise appends the part with its suffix. For DISKAPINO 5, SITEADI
            // 'Gül' and BLOKADI 'A', the label starts 'Diş Kapı:5 Gül Sitesi A Blok'. The joining
            // spaces are added even for dropped parts, so blank parts leave extra spaces.
            string SqlText = @"SELECT  BN. ID,	'Diş Kapı:' || BN.DISKAPINO || ' ' || (
	                              	CASE		WHEN NVL (BN.SITEADI, ' ') = ' ' THEN	''		ELSE			BN.SITEADI || ' Sitesi'		END	) || ' ' || (
		CASE		WHEN NVL (BN.BLOKADI, ' ') = ' ' THEN			''		ELSE			BN.BLOKADI || ' Blok'		END	) || ' ' || (
		CASE		WHEN NVL (			FN_NUMBINAYAPITIPI (BN.BINAYAPITIPI),			' '		) = ' ' THEN			''		ELSE			FN_NUMBINAYAPITIPI (BN.BINAYAPITIPI) || ' '		END	) || ' ' || (
		CASE		WHEN NVL (			FN_NUMBINAYAPITIPI (BN.BINANUMARATAJTIPI),			' '		) = ' ' THEN			''		ELSE			FN_NUMBINAYAPITIPI (BN.BINANUMARATAJTIPI)		END
	) ADI  FROM NUMBINA BN WHERE BN.ID>0 ";

            if (paramCsbmId > 0)
            {
                SqlText = SqlText + " AND BN.NUMCSBMID= " + SqlVtIslem.SqlKolonEkle(paramCsbmId);
            }


            // Ordered by DISKAPINO directly, without the padding used in UavtAktarimBinaDoldur.
            SqlText = SqlText + " ORDER BY BN.DISKAPINO";

            DataTable Dt = VtIslem.ExecuteReader(SqlText);
            Dt.TableName = "NUMBINA";
            return Dt;

        }
        /// <summary>
        /// Works like BinaDoldur but returns only buildings that have no NUMBAGIMSIZBOLUM rows. Its
        /// list filter is a NUMMAHALLE id list on A.NUMMAHALLEID rather than a NUMCSBM list;
        /// paramAdi must not be null.
        /// </summary>
        public DataTable BinaBagimsizBolumuOlmayanlariDoldur(long paramKpsKodu, string paramAdi, long paramCsbmId, string paramMahalleIdler)
        {
            int adLength = 0;


            // The correlated COUNT(*) in WHERE keeps a building only when no NUMBAGIMSIZBOLUM row
            // points at it, so the same unaliased count in the select list is 0 in every returned
            // row. HATA and GELEN are '', which Oracle stores as null. As in BinaDoldur, BN.ID>0
            // removes NUMCSBM rows that have no building.
            string SqlText = @"SELECT A.*,'0' AS SEC,'0' AS TAMAM,'' AS GELEN,DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS  CSBMTIPADI,A.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI,BN.DISKAPINO,BN.KPSADA,BN.KPSPARSEL,BN.KPSPAFTA,BN.ID AS BINAID,BN.SITEADI,BN.BLOKADI,
            BN.KPSKODU AS BINAKPSKODU,'' AS HATA,( SELECT COUNT(*) FROM NUMBAGIMSIZBOLUM WHERE NUMBINAID=BN.ID),FN_NUMBINADURUMU(BN.BINADURUMU) AS BINADURUMU1,FN_NUMBINAYAPITIPI(BN.BINAYAPITIPI) AS BINAYAPITIPI1,FN_NUMBINAYAPITIPI(BN.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1
            FROM NUMCSBM A,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I,NUMBINA BN
            WHERE  A.NUMMAHALLEID=M.ID(+)
            AND M.NUMKOYID=K.ID(+) 
            AND K.NUMBUCAKID=B.ID(+)
            AND B.NUMILCEID=I.ID(+)
            AND A.ID=BN.NUMCSBMID(+)
            AND ( SELECT COUNT(*) FROM NUMBAGIMSIZBOLUM WHERE NUMBINAID=BN.ID)=0
            AND BN.ID>0 ";

            if (paramCsbmId > 0)
            {
                SqlText = SqlText + " AND BN.NUMCSBMID= " + SqlVtIslem.SqlKolonEkle(paramCsbmId);
            }
            if (paramKpsKodu > 0)
            {
                SqlText = SqlText + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramAdi.Length > 0)
            {
                adLength = paramAdi.Length;
                SqlText = SqlText + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(adLength) + ") LIKE '" + SqlMetinKacis(paramAdi.ToString().ToUpper()) + "%' ";
            }

            if (paramMahalleIdler != "")
            {
                SqlText = SqlText + " AND A.NUMMAHALLEID IN(" + SqlIdListesi(ObjeDonustur.KentString(paramMahalleIdler)) + ")";
            }

            // Rows are ordered by the NUMCSBM KPSKODU, so buildings of the same NUMCSBM sit next
            // to each other, in no fixed order among themselves.
            SqlText = SqlText + " ORDER BY A.KPSKODU";

            DataTable Dt = VtIslem.ExecuteReader(SqlText);
            Dt.TableName = "NUMBINA";
            return Dt;

        }
        /// <summary>
        /// BINA NUMARATAJI BINADA SILERKEN EGER BINAYA BAGLI BAGIMSIZ BOLUM BEYAN VARSA SILINEMEYECEKTIR O NEDENLE BAGIMSIZ ICIN BEYAN SAYISINA BAKILMAKTADIR
        /// </summary>
        public int BeyanSayisi(long paramBinaId)
        {
            int BeyanSayisi = 0;

            // Counts V_BVKBEYAN rows belonging to any NUMBAGIMSIZBOLUM of the building whose
            // BEYANTIPI is one of 1 to 6. A building with no matching rows gives 0, because
            // COUNT(*) over no rows returns 0 rather than null.
            string SqlText = "SELECT COUNT(*) AS BEYANSAYISI FROM V_BVKBEYAN WHERE NUMBAGIMSIZBOLUMID IN(SELECT ID FROM NUMBAGIMSIZBOLUM WHERE NUMBINAID=" + SqlVtIslem.SqlKolonEkle(paramBinaId) + ")";
            SqlText = SqlText + " AND BEYANTIPI IN(1,2,3,4,5,6) ";

            BeyanSayisi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(SqlText));

            return BeyanSayisi;
        }
        /// <summary>
        /// Loads one building into a NumBinaCL, passing every column through SetDegisenler and
        /// loading the linked NUMCSBM records and Sbt lookup objects with their own OkuId calls. If
        /// no row has ID &gt; 0, KPSKODU &gt; 0 and the given id, the fresh object is returned with
        /// KayitVarmi never set to true and Log not filled.
        /// </summary>
        public NumBinaCL OkuId(long id)
        {
            NumBinaCL num_Cl = new NumBinaCL();
            // DURUMU and EMLAKTURUADI are computed labels. NVL makes a null PASIFMI count as 0
            // ('Açık'), and a null EMLAKTURU counts as 0, which DECODE maps to null.
            string SqlText = "Select A.*,DECODE(NVL(A.PASIFMI,0),1,'Kapalı',0,'Açık') AS DURUMU,DECODE(NVL(A.EMLAKTURU,0),1,'Bina',2,'Arsa',3,'Arazi') AS EMLAKTURUADI FROM NUMBINA A WHERE ID > 0 AND KPSKODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(id));
            DataTable Dt = VtIslem.ExecuteReader(SqlText);
            if (Dt.Rows.Count > 0)
            {
                // Every row writes into the same object, so if several rows came back the last
                // row's values would stand.
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    // Each SetDegisenler call receives the value of the assignment written inside
                    // it, so the property is set and that same value is handed on in one step.
                    num_Cl.KayitVarmi = true;
                    num_Cl.SetDegisenler(num_Cl.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"])); //KAYIT OLDUGUNDA DEGISEN ALANLARI SAKLAR
                    num_Cl.SetDegisenler(num_Cl.NumCsbmid = ObjeDonustur.KentLong(Dt.Rows[i]["NUMCSBMID"]));
                    num_Cl.SetDegisenler(num_Cl.CsbmBilgi = new NumCsbmCI().OkuId(ObjeDonustur.KentDbLong(Dt.Rows[i]["NUMCSBMID"])));
                    // A null NUMCSBM lookup is replaced by an empty NumCsbmCL, assigned directly
                    // rather than through SetDegisenler; EmlakCsbmBilgi below follows the same
                    // rule.
                    if (num_Cl.CsbmBilgi == null)
                    {
                        num_Cl.CsbmBilgi = new NumCsbmCL();
                    }
                    num_Cl.SetDegisenler(num_Cl.BinaNumaratajTipi = ObjeDonustur.KentLong(Dt.Rows[i]["BINANUMARATAJTIPI"]));
                    num_Cl.SetDegisenler(num_Cl.BinaYapiTipi = ObjeDonustur.KentInt(Dt.Rows[i]["BINAYAPITIPI"]));
                    num_Cl.SetDegisenler(num_Cl.KpsKodu = ObjeDonustur.KentLong(Dt.Rows[i]["KPSKODU"]));
                    num_Cl.SetDegisenler(num_Cl.BinaNo = ObjeDonustur.KentLong(Dt.Rows[i]["BINANO"]));
                    num_Cl.SetDegisenler(num_Cl.EsBinaNo = ObjeDonustur.KentLong(Dt.Rows[i]["ESBINANO"]));
                    num_Cl.SetDegisenler(num_Cl.EsBinaKimlikNo = ObjeDonustur.KentLong(Dt.Rows[i]["ESBINAKIMLIKNO"]));
                    num_Cl.SetDegisenler(num_Cl.PostaKodu = ObjeDonustur.KentString(Dt.Rows[i]["POSTAKODU"]));
                    num_Cl.SetDegisenler(num_Cl.BlokAdi = ObjeDonustur.KentString(Dt.Rows[i]["BLOKADI"]));
                    num_Cl.SetDegisenler(num_Cl.SiteAdi = ObjeDonustur.KentString(Dt.Rows[i]["SITEADI"]));
                    num_Cl.SetDegisenler(num_Cl.DiskapiNo = ObjeDonustur.KentString(Dt.Rows[i]["DISKAPINO"]));
                    num_Cl.SetDegisenler(num_Cl.KpsAda = ObjeDonustur.KentString(Dt.Rows[i]["KPSADA"]));
                    num_Cl.SetDegisenler(num_Cl.KpsParsel = ObjeDonustur.KentString(Dt.Rows[i]["KPSPARSEL"]));
                    num_Cl.SetDegisenler(num_Cl.KpsPafta = ObjeDonustur.KentString(Dt.Rows[i]["KPSPAFTA"]));
                    num_Cl.SetDegisenler(num_Cl.Nitelik = ObjeDonustur.KentLong(Dt.Rows[i]["NITELIK"]));
                    num_Cl.SetDegisenler(num_Cl.TanitimSekli = ObjeDonustur.KentLong(Dt.Rows[i]["TANITIMSEKLI"]));
                    num_Cl.SetDegisenler(num_Cl.NumEmlakFiyatCSBMID = ObjeDonustur.KentLong(Dt.Rows[i]["EMLAKFIYATCSBMID"]));
                    num_Cl.SetDegisenler(num_Cl.EmlakCsbmBilgi = new NumCsbmCI().OkuId(ObjeDonustur.KentDbLong(Dt.Rows[i]["EMLAKFIYATCSBMID"])));
                    if (num_Cl.EmlakCsbmBilgi == null)
                    {
                        num_Cl.EmlakCsbmBilgi = new NumCsbmCL();
                    }
                    num_Cl.SetDegisenler(num_Cl.EmlakTuru = ObjeDonustur.KentDbInt(Dt.Rows[i]["EMLAKTURU"]));
                    num_Cl.SetDegisenler(num_Cl.EmlakTuruAdi = ObjeDonustur.KentString(Dt.Rows[i]["EMLAKTURUADI"]));
                    num_Cl.SetDegisenler(num_Cl.Ada = ObjeDonustur.KentDbLong(Dt.Rows[i]["ADA"]));
                    num_Cl.SetDegisenler(num_Cl.Parsel = ObjeDonustur.KentDbString(Dt.Rows[i]["PARSEL"]));
                    num_Cl.SetDegisenler(num_Cl.Pafta = ObjeDonustur.KentDbString(Dt.Rows[i]["PAFTA"]));
                    num_Cl.SetDegisenler(num_Cl.ArsaAlani = ObjeDonustur.KentDbDecimal(Dt.Rows[i]["ARSAALANI"]));
                    num_Cl.SetDegisenler(num_Cl.BinaPayi = ObjeDonustur.KentDbLong(Dt.Rows[i]["BINAPAY"]));
                    num_Cl.SetDegisenler(num_Cl.BinaPaydasi = ObjeDonustur.KentDbLong(Dt.Rows[i]["BINAPAYDA"]));
                    num_Cl.SetDegisenler(num_Cl.BinaArsaAlani = ObjeDonustur.KentDecimal(Dt.Rows[i]["BINAARSAALANI"]));
                    num_Cl.SetDegisenler(num_Cl.BinaBitisTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["BINABITISTARIHI"]));
                    num_Cl.SetDegisenler(num_Cl.BinaMuafBitisTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["BINAMUAFBITISTARIHI"]));
                    num_Cl.SetDegisenler(num_Cl.BinaKaloroferVarmi = ObjeDonustur.KentDbLong(Dt.Rows[i]["BINAKALORIFERVARMI"]));
                    num_Cl.SetDegisenler(num_Cl.BinaAsansorVarmi = ObjeDonustur.KentDbLong(Dt.Rows[i]["BINAASANSORVARMI"]));
                    num_Cl.SetDegisenler(num_Cl.BinaMerkeziIsitmaVarmi = ObjeDonustur.KentDbInt(Dt.Rows[i]["BINAMERKEZIISITMAVARMI"]));
                    num_Cl.SetDegisenler(num_Cl.KisitlilikBaslangicTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["KISITLILIKBASLANGICTARIHI"]));
                    num_Cl.SetDegisenler(num_Cl.KisitlilikBitisTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["KISITLILIKBITISTARIHI"]));
                    num_Cl.SetDegisenler(num_Cl.KisitlilikOran = ObjeDonustur.KentDecimal(Dt.Rows[i]["KISITLILIKORAN"]));

                    // Each Sbt lookup runs only for an id above zero. For an id of 0 or less, an
                    // empty object is assigned directly without going through SetDegisenler.
                    if (ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTKULLANIMTURUID"]) > 0)
                    {
                        num_Cl.SetDegisenler(num_Cl.KullanimTuruBilgi = new SbtKullanimTuruCI().OkuId(ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTKULLANIMTURUID"])));
                    }
                    else
                    {
                        num_Cl.KullanimTuruBilgi = new SbtKullanimTuruCL();
                    }
                    if (ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTINSAATTURUID"]) > 0)
                    {
                        num_Cl.SetDegisenler(num_Cl.InsaatTuruBilgi = new SbtInsaatTuruCI().OkuId(ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTINSAATTURUID"])));
                    }
                    else
                    {
                        num_Cl.InsaatTuruBilgi = new SbtInsaatTuruCL();

                    }
                    if (ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTINSAATSINIFIID"]) > 0)
                    {
                        num_Cl.SetDegisenler(num_Cl.InsaatSinifiBilgi = new SbtInsaatSinifiCI().OkuId(ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTINSAATSINIFIID"])));
                    }
                    else
                    {
                        num_Cl.InsaatSinifiBilgi = new SbtInsaatSinifiCL();

                    }
                    // The raw Sbt ids are stored after their lookup objects. SBTARAZITIPIID is
                    // stored with KentDbInt but tested with KentDbLong below.
                    num_Cl.SetDegisenler(num_Cl.SbtKullanimTuruId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTKULLANIMTURUID"]));
                    num_Cl.SetDegisenler(num_Cl.SbtInsaatTuruId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTINSAATTURUID"]));
                    num_Cl.SetDegisenler(num_Cl.SbtInsaatSinifiId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTINSAATSINIFIID"]));
                    num_Cl.SetDegisenler(num_Cl.SbtAraziTipiId = ObjeDonustur.KentDbInt(Dt.Rows[i]["SBTARAZITIPIID"]));

                    if (ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTARAZITIPIID"]) > 0)
                    {
                        num_Cl.SetDegisenler(num_Cl.AraziTipiBilgi = new SbtAraziTipiCI().OkuId(ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTARAZITIPIID"])));
                    }
                    else
                    {
                        num_Cl.AraziTipiBilgi = new SbtAraziTipiCL();
                    }
                    num_Cl.SetDegisenler(num_Cl.Mevki = ObjeDonustur.KentString(Dt.Rows[i]["MEVKI"]));
                    num_Cl.SetDegisenler(num_Cl.HaritaEnlem = ObjeDonustur.KentDecimal(Dt.Rows[i]["HARITAENLEM"]));
                    num_Cl.SetDegisenler(num_Cl.HaritaBoylam = ObjeDonustur.KentDecimal(Dt.Rows[i]["HARITABOYLAM"]));

                    num_Cl.SetDegisenler(num_Cl.YapiRuhsatıVarmı = ObjeDonustur.KentDbInt(Dt.Rows[i]["YAPIRUHSATIVARMI"]));
                    num_Cl.SetDegisenler(num_Cl.ToplamKatSayisi = ObjeDonustur.KentDbInt(Dt.Rows[i]["TOPLAMKATSAYISI"]));
                    num_Cl.SetDegisenler(num_Cl.BagimsizBolumSayisi = ObjeDonustur.KentDbInt(Dt.Rows[i]["BBSAYISI"]));
                    num_Cl.SetDegisenler(num_Cl.AsmaKatSayisi = ObjeDonustur.KentDbInt(Dt.Rows[i]["ASMAKATSAYISI"]));
                    num_Cl.SetDegisenler(num_Cl.BodrumZeminUstSayisi = ObjeDonustur.KentDbInt(Dt.Rows[i]["BODRUMZEMINUST"]));
                    num_Cl.SetDegisenler(num_Cl.BodrumZeminAltSayisi = ObjeDonustur.KentDbInt(Dt.Rows[i]["BODRUMZEMINALT"]));
                    num_Cl.SetDegisenler(num_Cl.GarajVarMi = ObjeDonustur.KentDbInt(Dt.Rows[i]["GARAJVARMI"]));
                    num_Cl.SetDegisenler(num_Cl.HavuzVarMi = ObjeDonustur.KentDbInt(Dt.Rows[i]["HAVUZVARMI"]));
                    num_Cl.SetDegisenler(num_Cl.KapiciDairesiVarMi = ObjeDonustur.KentDbInt(Dt.Rows[i]["KAPICIDAIRESIVARMI"]));
                    num_Cl.SetDegisenler(num_Cl.PasifMi = ObjeDonustur.KentDbLong(Dt.Rows[i]["PASIFMI"]));
                    num_Cl.SetDegisenler(num_Cl.PasiflestirmeTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["PASIFLESMETARIHI"]));
                    num_Cl.SetDegisenler(num_Cl.PasiflestirmeNedeni = ObjeDonustur.KentDbLong(Dt.Rows[i]["PASIFLESMENEDENI"]));
                    num_Cl.SetDegisenler(num_Cl.PasiflestirmeNedeniDiger = ObjeDonustur.KentDbString(Dt.Rows[i]["PASIFLESMENEDENIDIGERACK"]));
                    num_Cl.SetDegisenler(num_Cl.HazineArazisiMi = ObjeDonustur.KentDbInt(Dt.Rows[i]["HAZINEARAZISIMI"]));
                    num_Cl.SetDegisenler(num_Cl.ArsaTipi = ObjeDonustur.KentDbInt(Dt.Rows[i]["ARSATIPI"]));
                    // BeyanSayisi runs a second query for the building just read, so each load
                    // costs one extra database call on top of the lookup calls.
                    num_Cl.SetDegisenler(num_Cl.BeyanSayisi = BeyanSayisi(num_Cl.Id));

                    num_Cl.SetDegisenler(num_Cl.LogIslemNo = ObjeDonustur.KentDbString(Dt.Rows[i]["LOGISLEMNO"]));
                    num_Cl.SetDegisenler(num_Cl.IlkKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    num_Cl.SetDegisenler(num_Cl.SonKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                    num_Cl.SetDegisenler(num_Cl.IlkKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    num_Cl.SetDegisenler(num_Cl.SonKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                    num_Cl.SetDegisenler(num_Cl.LinkId = ObjeDonustur.KentLong(Dt.Rows[i]["LINKID"]));

                }
                // GetLog runs once, after all fields are set, and only when a row was found.
                num_Cl.Log = num_Cl.GetLog();
            }
            return num_Cl;
        }
        /// <summary>
        /// Finds building rows with the given KPSKODU and reloads each one through OkuId, so the
        /// returned object is always filled by OkuId. With several matches the last ID read wins;
        /// with none, a fresh NumBinaCL is returned.
        /// </summary>
        public NumBinaCL OkuKey(long kpsNo)
        {
            NumBinaCL num_Cl = new NumBinaCL();
            string SqlText = "Select * FROM NUMBINA WHERE ID > 0 AND KPSKODU > 0 AND KPSKODU = " + SqlVtIslem.SqlKolonEkle(kpsNo);
            DataTable Dt = VtIslem.ExecuteReader(SqlText);
            if (Dt.Rows.Count > 0)
            {
                // OkuId applies its own ID > 0 and KPSKODU > 0 filters again, so the reloaded
                // object carries the same rules.
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    long kayitId = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]);
                    num_Cl = OkuId(kayitId);
                }
            }
            return num_Cl;
        }
        /// <summary>
        /// Follows the same pattern as OkuKey but matches BINANO, which must be greater than zero
        /// for any row to be found.
        /// </summary>
        public NumBinaCL OkuBinaNo(long BinaNo)
        {
            NumBinaCL num_Cl = new NumBinaCL();
            string SqlText = "Select * FROM NUMBINA WHERE ID > 0 AND BINANO > 0 AND BINANO = " + SqlVtIslem.SqlKolonEkle(BinaNo);
            DataTable Dt = null;

            Dt = VtIslem.ExecuteReader(SqlText);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    num_Cl = OkuId(ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                }
            }
            return num_Cl;
        }
        /// <summary>
        /// Returns the highest positive KPSKODU plus one; a highest code of 1500 gives 1501. The
        /// method only reads the table.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKodu = 0;
            string SqlText = "Select MAX(KPSKODU)+1 AS SONKODU FROM NUMBINA WHERE ID > 0 AND KPSKODU > 0";
            sonKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SqlText));
            return sonKodu;
        }

        /// <summary>
        /// Saves a building entered through this service. New objects get a row inserted first, and
        /// then every path writes the fields with GetUpdate. It returns the same instance passed in
        /// as paramBina, with KayitEdildimi set to true once the update has run.
        /// </summary>
        public NumBinaCL Kayit(NumBinaCL paramBina, ServisIstek paramIstek)
        {
            string SqlText = "";
            NumBinaCL num_cl = new NumBinaCL();
            bool kayitVarmi = false;
            long gelenyedekId = paramBina.Id;

            if (gelenyedekId > 0)
            {
                num_cl = OkuId(gelenyedekId);
                kayitVarmi = num_cl.KayitVarmi;
            }
            // num_cl now refers to paramBina itself, so every change below is also visible on the
            // caller's object, and the record read by OkuId is dropped.
            num_cl = paramBina;
            // LogIslemNo is assigned to its own value so that it passes through SetDegisenler. The
            // request's link, user and system date become the last-record fields.
            num_cl.SetDegisenler(num_cl.LogIslemNo = paramBina.LogIslemNo);
            num_cl.SetDegisenler(num_cl.LinkId = paramIstek.LinkNo);
            num_cl.SetDegisenler(num_cl.SonKayitKullaniciId = paramIstek.KullaniciId);
            num_cl.SetDegisenler(num_cl.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            num_cl.SetDegisenler(num_cl.LinkId = paramIstek.LinkNo);
            // SetDegisenlerBosalt is called with these column names before GetUpdate builds the
            // statement; the first-record user and date are written only through the insert below.
            // The three Sbt columns are cleared by name only when their id is 0.
            num_cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            num_cl.SetDegisenlerBosalt("ILKKAYITTARIHI");
            if (num_cl.SbtKullanimTuruId == 0) num_cl.SetDegisenlerBosalt("SBTKULLANIMTURUID");
            if (num_cl.SbtInsaatTuruId == 0) num_cl.SetDegisenlerBosalt("SBTINSAATTURUID");
            if (num_cl.SbtInsaatSinifiId == 0) num_cl.SetDegisenlerBosalt("SBTINSAATSINIFIID");
            // KayitEdildimi stays false if anything below throws, because it is set to true only
            // after ExecuteNonQuery returns.
            num_cl.KayitEdildimi = false;

            // The insert path runs only when the object reports no stored record and its Id is 0.
            // An object with a positive Id goes straight to the update.
            if (!paramBina.KayitVarmi && ObjeDonustur.KentLong(paramBina.Id) == 0)
            {
                long kpsKodu = num_cl.KpsKodu;
                SqlText = "SELECT KPSKODU FROM NUMBINA WHERE KPSKODU=" + SqlVtIslem.SqlKolonEkle(kpsKodu);
                DataTable Dt = VtIslem.ExecuteReader(SqlText);
                // If the KPSKODU is already taken, the new code is the table's highest KPSKODU
                // plus one, and it is used for both KpsKodu and BinaNo; with a highest code of
                // 2040, both become 2041.
                if (Dt.Rows.Count != 0)
                {
                    SqlText = "SELECT max(KPSKODU) FROM NUMBINA";
                    DataTable Dr = VtIslem.ExecuteReader(SqlText);
                    kpsKodu = ObjeDonustur.KentLong(Dr.Rows[0][0]) + 1;
                    num_cl.SetDegisenler(num_cl.KpsKodu = kpsKodu);
                    num_cl.SetDegisenler(num_cl.BinaNo = kpsKodu);
                }
                KentIdReturn idReturn = new KentIdReturn();
                // VtDorlezaId is given ID 0 with mode IdArttirKeyArttir. KPSKODU goes in the first
                // list, and BINANO, NUMCSBMID, EMLAKFIYATCSBMID, TANITIMSEKLI and the audit
                // columns go in the second. Its PkValue and UiValue are read back below.
                idReturn = VtIslem.VtDorlezaId(
                 "NUMBINA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir
                 , new List<KentColumn> {
                 new KentColumn{ColAd="KPSKODU", ColValue = num_cl.KpsKodu}
                 }
                 , new List<KentColumn> 
                 {
                 new KentColumn{ColAd="BINANO", ColValue = num_cl.BinaNo }
                 ,new KentColumn{ColAd="NUMCSBMID", ColValue = num_cl.NumCsbmid }
                 ,new KentColumn{ColAd="EMLAKFIYATCSBMID", ColValue = num_cl.NumEmlakFiyatCSBMID }
                 ,new KentColumn{ColAd="TANITIMSEKLI", ColValue = 2 } //kent tarafından kayıt edilen ADRES alanlarıdır             
                 ,new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                 ,new KentColumn{ColAd="ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                 ,new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                 ,new KentColumn{ColAd="SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                 ,new KentColumn{ColAd="LOGISLEMNO", ColValue = num_cl.LogIslemNo }

                });
                // Id comes from PkValue. BinaNo is then overwritten with UiValue, so the BinaNo
                // that reaches GetUpdate is the one VtDorlezaId returned, not the one set above.
                num_cl.SetDegisenler(num_cl.Id = idReturn.PkValue);//ID

                num_cl.SetDegisenler(num_cl.BinaNo = ObjeDonustur.KentLong(idReturn.UiValue));
            }

            // The update runs for both new and existing records, so all remaining fields of the
            // object reach the row only here.
            SqlText = num_cl.GetUpdate();

            VtIslem.ExecuteNonQuery(SqlText);
            num_cl.KayitEdildimi = true;
            return num_cl;

        }
        /// <summary>
        /// Saves a building keyed by KPSKODU. The stored ID is looked up by KPSKODU instead of
        /// being taken from paramBina.Id, blank fields are filled from the stored record, and a new
        /// row is inserted when no row has that code. It returns the paramBina instance with
        /// KayitEdildimi set to true once the update has run.
        /// </summary>
        public NumBinaCL KpsKayit(NumBinaCL paramBina, ServisIstek paramIstek)
        {
            NumBinaCL num_cl = new NumBinaCL();
            NumBinaCL degerlerCl = new NumBinaCL();
            string SqlText = "";
            long kayitId = 0;
            // With KpsKodu at 0 or less no lookup runs, and kayitId stays 0.
            if (paramBina.KpsKodu > 0)
            {
                degerlerCl = OkuKey(paramBina.KpsKodu);
                kayitId = degerlerCl.Id;
            }
            num_cl = paramBina;
            // The incoming Id is always overwritten. With kayitId 0, the object takes the insert
            // path below if KayitVarmi is also false.
            num_cl.SetDegisenler(num_cl.Id = kayitId);
            if (kayitId > 0)
            {
                // Ada, Pafta, Parsel, SiteAdi and BlokAdi keep their incoming values unless those
                // are 0 or empty, in which case the stored values are copied in. This path
                // therefore does not replace stored values with blanks.
                if (ObjeDonustur.KentLong(num_cl.Ada) == 0) num_cl.SetDegisenler(num_cl.Ada = degerlerCl.Ada);
                if (ObjeDonustur.KentString(num_cl.Pafta).Length == 0) num_cl.SetDegisenler(num_cl.Pafta = degerlerCl.Pafta);
                if (ObjeDonustur.KentString(num_cl.Parsel).Length == 0) num_cl.SetDegisenler(num_cl.Parsel = degerlerCl.Parsel);
                if (ObjeDonustur.KentString(num_cl.SiteAdi).Length == 0) num_cl.SetDegisenler(num_cl.SiteAdi = degerlerCl.SiteAdi);
                if (ObjeDonustur.KentString(num_cl.BlokAdi).Length == 0) num_cl.SetDegisenler(num_cl.BlokAdi = degerlerCl.BlokAdi);
            }
            // A zero NumEmlakFiyatCSBMID defaults to the building's own NumCsbmid; a NumCsbmid of
            // 88 with no price id gives 88 for both.
            if (num_cl.NumEmlakFiyatCSBMID == 0) num_cl.SetDegisenler(num_cl.NumEmlakFiyatCSBMID = paramBina.NumCsbmid);
            num_cl.SetDegisenler(num_cl.LogIslemNo = paramBina.LogIslemNo);
            num_cl.SetDegisenler(num_cl.LinkId = paramIstek.LinkNo);
            num_cl.SetDegisenler(num_cl.SonKayitKullaniciId = paramIstek.KullaniciId);
            num_cl.SetDegisenler(num_cl.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            num_cl.SetDegisenler(num_cl.LinkId = paramIstek.LinkNo);
            num_cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            num_cl.SetDegisenlerBosalt("ILKKAYITTARIHI");
            if (num_cl.SbtKullanimTuruId == 0) num_cl.SetDegisenlerBosalt("SBTKULLANIMTURUID");
            if (num_cl.SbtInsaatTuruId == 0) num_cl.SetDegisenlerBosalt("SBTINSAATTURUID");
            if (num_cl.SbtInsaatSinifiId == 0) num_cl.SetDegisenlerBosalt("SBTINSAATSINIFIID");
            num_cl.KayitEdildimi = false;

            // Unlike Kayit, this insert uses IdArttirKeyYok with a null key list, and KPSKODU goes
            // in as received. When KpsKodu is positive, the OkuKey lookup above has already found
            // no row with that code.
            if (!num_cl.KayitVarmi && ObjeDonustur.KentLong(num_cl.Id) == 0)
            {
                KentIdReturn idReturn = new KentIdReturn();
                idReturn = VtIslem.VtDorlezaId(
                 "NUMBINA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok
                 , null
                 , new List<KentColumn> 
                 {
                  new KentColumn{ColAd="KPSKODU", ColValue = num_cl.KpsKodu }
                 ,new KentColumn{ColAd="BINANO", ColValue = num_cl.BinaNo}
                 ,new KentColumn{ColAd="TANITIMSEKLI", ColValue = 1 }  //KPS tarafından kayıt edilen ADRES alanlarıdır
                 ,new KentColumn{ColAd="NUMCSBMID", ColValue = num_cl.NumCsbmid}
                 ,new KentColumn{ColAd="EMLAKFIYATCSBMID", ColValue = num_cl.NumEmlakFiyatCSBMID }
                 ,new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                 ,new KentColumn{ColAd="ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                 ,new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                 ,new KentColumn{ColAd="SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                 ,new KentColumn{ColAd="LOGISLEMNO", ColValue = paramBina.LogIslemNo }
                });

                num_cl.SetDegisenler(num_cl.Id = idReturn.PkValue);//ID

                // As in Kayit, BinaNo is replaced by the UiValue returned from the insert before
                // the update is built.
                num_cl.SetDegisenler(num_cl.BinaNo = ObjeDonustur.KentLong(idReturn.UiValue));
            }

            // The update runs for both new and existing records, writing all tracked fields of the
            // object.
            SqlText = num_cl.GetUpdate();

            VtIslem.ExecuteNonQuery(SqlText);
            num_cl.KayitEdildimi = true;
            return num_cl;



        }
        /// <summary>
        /// Deletes a building inside one TransactionScope, after first stamping it with the
        /// request's log number, user and date. On an OracleException the scope is disposed without
        /// Complete, which aborts it, and the record read beforehand is returned with SonucAciklama
        /// set. On success it returns a fresh NumBinaCL with IptalEdildimi set to true; an Id of 0
        /// or less returns an empty object without any database call.
        /// </summary>
        public NumBinaCL Iptal(NumBinaCL paramBina, ServisIstek paramIstek)
        {
            string SqlText = "";
            NumBinaCL num_Cl = new NumBinaCL();
            if (ObjeDonustur.KentLong(paramBina.Id) > 0)
            {
                // The record is read before the scope opens, so both failure paths have the stored
                // values to return.
                num_Cl = OkuId(paramBina.Id);
                using (var transaction = new TransactionScope())
                {
                    try
                    {

                        // LOGISLEMNO, SONKAYITKULLANICIID and SONKAYITTARIHI are written before
                        // the delete within the same scope, so a failing delete also undoes this
                        // update.
                        SqlText = string.Format(@"UPDATE NUMBINA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramBina.Id)
                                      , SqlVtIslem.SqlKolonEkle(paramBina.LogIslemNo)
                                      , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                      , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        );
                        VtIslem.ExecuteNonQuery(SqlText);

                    }
                    catch (OracleException ex)
                    {
                        // A failure of the first statement reports the Oracle message unchanged.
                        num_Cl.SonucAciklama = ex.Message;
                        transaction.Dispose();
                        return num_Cl;
                    }
                    try
                    {
                        SqlText = "Delete FROM NUMBINA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramBina.Id);
                        VtIslem.ExecuteNonQuery(SqlText);
                    }
                    catch (OracleException ex)
                    {
                        // A failure of the delete is mapped through KentHata.GetHata by Oracle
                        // error number, falling back to the fixed text when that gives null.
                        num_Cl.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        transaction.Dispose();
                        return num_Cl;
                    }
                    // Complete is reached only after both statements succeed; leaving the using
                    // block then commits the scope.
                    transaction.Complete();
                }

                // The returned object is a new, empty NumBinaCL rather than the record read above,
                // and only IptalEdildimi marks the success.
                num_Cl = new NumBinaCL();
                num_Cl.IptalEdildimi = true;

            }
            return num_Cl;

        }
        /// <summary>
        /// Returns an object holding only a KPSKODU chosen by paramIslemTuru. KAYITILK gives the
        /// smallest positive code, KAYITONCEKI the largest below paramKodu, KAYITSONRAKI the
        /// smallest above it, and KAYITSON the largest. With codes 10, 20 and 30 and paramKodu 20,
        /// KAYITONCEKI gives 10 and KAYITSONRAKI gives 30.
        /// </summary>
        public NumBinaCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            NumBinaCL defaultCl = new NumBinaCL();
            string SqlText = "";
            if (paramIslemTuru == "KAYITILK") SqlText = "Select MIN(KPSKODU) AS KPSKODU FROM NUMBINA WHERE ID > 0 AND KPSKODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") SqlText = "Select MAX(KPSKODU) AS KPSKODU FROM NUMBINA WHERE ID > 0 AND KPSKODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") SqlText = "Select MIN(KPSKODU) AS KPSKODU FROM NUMBINA WHERE ID > 0 AND KPSKODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") SqlText = "Select MAX(KPSKODU) AS KPSKODU FROM NUMBINA WHERE ID > 0 AND KPSKODU > 0 ";

            defaultCl.KpsKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SqlText));
            // KayitVarmi is set only for a positive code. The object carries no other columns;
            // those can be loaded from the code with OkuKey.
            if (defaultCl.KpsKodu > 0) defaultCl.KayitVarmi = true;

            return defaultCl;

        }
    }
}
