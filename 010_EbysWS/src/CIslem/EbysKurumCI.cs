/*
 * Serves institution and person records (EBYSKURUM) to the web service from an Oracle database,
 * together with their DETSIS, place, type and favourite lookup tables. Reads build SQL text,
 * append the optional filters, run it through VtIslem.ExecuteReader and rename the returned
 * DataTable, then hand it back alone or inside a new DataSet; the Oku methods instead copy row
 * values into a bean and attach the table to it. The Kayit methods share one sequence: stamp the
 * bean with the request's link, user and time, take the first-record columns out of its change
 * set, insert a key row through VtIslem.VtDorlezaId when no existing record was found, then run
 * the bean's own GetUpdate SQL on a VtBaglan connection. The Iptal methods log through EbysLogCI,
 * delete by ID and put Oracle errors into SonucAciklama instead of throwing them. The class has no
 * fields, so calls share nothing but the database, and each write opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;
using System.Data.SqlClient;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using System.Transactions;
using BelmeRo.WS.CIslem;
using Kent.Common;
using BelmeRo.Lib.Vt;
 
 
namespace Ebys.WS.CIslem
{
    /// <summary>
    /// EbysWS için CIslem sınıfı
    /// </summary>
    public class EbysKurumCI
    {
        /// <summary>
        /// Büyük detsıs adına göre getirir
        /// </summary>
        /// <param name="yerKodu"></param>
        /// <returns></returns>
        public DataTable DetsisAdiKurumCagir(int yerKodu)
        {
            // The DataSet only holds the single table; the method returns that table, so the
            // returned DataTable's DataSet property points at this set.
            DataSet EbysKurumDS = new DataSet();



            // The join on EBYSKURUMYERID = YERKODU is an inner join, so a DETSIS row without a
            // matching place row is left out. ILILCE joins the province and place names with ' -
            // ', and SEC is the text '0' on every row. A row whose EBYSKURUMTIPIDETSISID2 is NULL
            // is also dropped, because NULL NOT IN (...) is unknown in SQL. The same excluded type
            // list appears in DetsisNoKurumCagir and KurumDetsis.
            string strSql = @"SELECT A.*,B.ILADI||' - '||B.YERADI AS ILILCE,'0' AS SEC FROM EBYSKURUMDETSIS A,EBYSKURUMYER B WHERE A.EBYSKURUMYERID=B.YERKODU 
                AND A.EBYSKURUMTIPIDETSISID2 NOT IN(48,193,54,238,45,55,102,273,185,295,71,58,186) ";
            // A yerKodu of 0 or below adds no place filter, so rows for every place are returned.
            if (yerKodu > 0)
            {
                // The place code is turned into text by ObjeDonustur.KentString and appended
                // straight into the WHERE clause.
                strSql = strSql + " AND B.YERKODU=" + ObjeDonustur.KentString(yerKodu);
            }
            strSql += " ORDER BY A.ADI";

            // The table created here is replaced by the one ExecuteReader returns, which is why
            // the name is assigned again afterwards.
            DataTable ebysKurumDetsisEkle = new DataTable("EBYSKURUMDETSIS");
            ebysKurumDetsisEkle = VtIslem.ExecuteReader(strSql);
            // Resets the name so the returned table is called EBYSKURUMDETSIS whatever name the
            // reader gave it.
            ebysKurumDetsisEkle.TableName = "EBYSKURUMDETSIS";
            EbysKurumDS.Tables.Add(ebysKurumDetsisEkle);
            return EbysKurumDS.Tables[0];


        }
        /// <summary>
        /// Alt detsıs noya göre getirir
        /// </summary>
        /// <param name="detsisNo"></param>
        /// <returns></returns>
        public DataTable DetsisNoKurumCagir(int detsisNo)
        {
            DataSet EbysKurumDS = new DataSet();



            // The first branch returns the parent of the requested unit: the row whose DETSISNO
            // equals the PARENTIDAREKIMLIKKODU of the row with detsisNo. The inner lookup is a
            // single-row subquery, so Oracle raises an error if more than one row shares that
            // DETSISNO. ILILCE comes from a correlated subquery here, so a unit without a place
            // row is kept with a NULL ILILCE. DetsisAdiKurumCagir drops such units through its
            // join.
            string strSql = @"SELECT * FROM(
                SELECT ID,DETSISNO,ADI,PARENTIDAREKIMLIKKODU,ANAKURUMKIMLIKKODU,EBYSKURUMTIPIDETSISID,EBYSKURUMTIPIDETSISID2,EBYSKURUMYERID,TIP,(SELECT ILADI||' - '||YERADI FROM EBYSKURUMYER WHERE YERKODU=EBYSKURUMYERID) AS ILILCE FROM EBYSKURUMDETSIS
                WHERE DETSISNO=(SELECT PARENTIDAREKIMLIKKODU FROM EBYSKURUMDETSIS WHERE DETSISNO=" + ObjeDonustur.KentString(detsisNo);
            // UNION ALL adds the requested unit itself, so the inner result holds at most the
            // parent row and the unit's own row.
            strSql += @" ) UNION ALL
                SELECT ID,DETSISNO,ADI,PARENTIDAREKIMLIKKODU,ANAKURUMKIMLIKKODU,EBYSKURUMTIPIDETSISID,EBYSKURUMTIPIDETSISID2,EBYSKURUMYERID,TIP,(SELECT ILADI||' - '||YERADI FROM EBYSKURUMYER 
                WHERE YERKODU=EBYSKURUMYERID)  AS ILILCE FROM EBYSKURUMDETSIS WHERE DETSISNO=" + ObjeDonustur.KentString(detsisNo);
            // The outer filter keeps a row only when its PARENTIDAREKIMLIKKODU differs from its
            // ANAKURUMKIMLIKKODU. For example, a parent with both codes equal to 100 is removed. A
            // row with either code NULL is removed as well, because != against NULL is unknown.
            strSql += @" )
                WHERE PARENTIDAREKIMLIKKODU!=ANAKURUMKIMLIKKODU AND EBYSKURUMTIPIDETSISID2 NOT IN(48,193,54,238,45,55,102,273,185,295,71,58,186) ";

            // Sorts the surviving parent and unit rows together by name.
            strSql += " ORDER BY ADI";

            DataTable ebysKurumDetsisEkle = new DataTable("EBYSKURUMDETSIS");
            ebysKurumDetsisEkle = VtIslem.ExecuteReader(strSql);
            ebysKurumDetsisEkle.TableName = "EBYSKURUMDETSIS";
            EbysKurumDS.Tables.Add(ebysKurumDetsisEkle);
            return EbysKurumDS.Tables[0];


        }
        /// <summary>
        /// Ag paylaşımı için gönderilecek kurumları doldurur
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet AltKurumDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            
            DataTable ebysKurumDT = new DataTable("KURUMALTBIRIM");

            DataSet ebysKurumDS = new DataSet();

            // Hierarchical query that starts at the row whose DETSISNO equals paramKodu (LEVEL 1).
            // It then adds every row whose ANAKURUMKIMLIKKODU equals the DETSISNO of a row already
            // found, at LEVEL 2, 3 and so on. NLS_INITCAP with the XTURKISH setting makes the
            // first letter of each word upper case and the rest lower case under Turkish rules,
            // and the result is wrapped in parentheses.
            string strSql = @"SELECT  '('||nls_INITCAP(ADI, 'NLS_SORT = XTURKISH')||')' AS KURUMALTBIRIM, ID, ANAKURUMKIMLIKKODU, LEVEL
                FROM EBYSKURUMDETSIS
                START WITH DETSISNO=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            // The plain ORDER BY sorts the whole tree by name, so rows of different depths are
            // interleaved and only the LEVEL column shows how deep each row is.
            strSql = strSql + "CONNECT BY PRIOR DETSISNO = ANAKURUMKIMLIKKODU ORDER BY ADI ";
            
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDT.TableName = "KURUMALTBIRIM";
            ebysKurumDS.Tables.Add(ebysKurumDT);
             
            // The DataSet holds one table, KURUMALTBIRIM; when paramKodu matches no DETSISNO, the
            // table is empty.
            return ebysKurumDS;


        }
        /// <summary>
        /// Grid doldur
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi, int paramAktif)
        {
            DataSet ebysKurumDS = new DataSet();
            string strSql = @"SELECT  A.ID,A.ADI||''||decode(substr(A.ADI,length(A.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS ADI,A.ADI AS KURUMADI,KURUMILILCE AS YERADIIL,A.DETSISNO,CASE WHEN LENGTH(A.DETSISNO) = 8 THEN '' ELSE A.ADRES END AS ADRES,'2' AS GEREGIBILGI,DECODE(nvl(AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,A.AKTIF
            FROM EBYSKURUM A
             WHERE A.TIP=1";
            // Leaves out institutions already linked to document paramKodu in
            // EBYSEVRAKHAVALEKURUM, so the grid lists only those that can still be added.
            strSql = strSql + "  AND A.ID NOT IN(SELECT EBYSKURUMID FROM EBYSEVRAKHAVALEKURUM T WHERE  T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu)+")";

            // Any paramAktif other than 1 returns passive rows as well as active ones.
            if (paramAktif == 1)
            {
                strSql += " AND  A.AKTIF=1";
            }
            // The name filter is added only when the text from ObjeDonustur.KentString has at
            // least one character.
            if (ObjeDonustur.KentString(paramAdi).Length > 0)
            {
                // Case-insensitive substring match. The search text is upper-cased in C# and its
                // single quotes are doubled, so "o'a" becomes LIKE '%O''A%'. The column side is
                // upper-cased by NLS_UPPER under Turkish rules. The % and _ characters in the
                // input keep their LIKE meaning.
                strSql = strSql + " AND NLS_UPPER(A.ADI,'NLS_SORT = XTURKISH')  LIKE '%" + paramAdi.ToUpper().Replace("'", "''") + "%'";
            }
            strSql += " ORDER BY A.ADI";
            DataTable ebysKurumDT = new DataTable("KURUM");
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDT.TableName = "KURUM";

            // The TIP = 2 (KISI) rows use the same column names as KURUM. Here YERADIIL carries
            // BABAADI, ADI has no suffix and ADRES is never emptied.
            string strSql2 = @"SELECT  A.ID,A.ADI,A.BABAADI AS YERADIIL,A.ADI AS KURUMADI,A.DETSISNO,A.ADRES,'2' AS GEREGIBILGI,DECODE(nvl(AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,A.AKTIF  
            FROM EBYSKURUM  A WHERE A.TIP=2 ";
            if (paramAktif == 1)
            {
                strSql2 += " AND  A.AKTIF=1";
            }
            if (ObjeDonustur.KentString(paramAdi).Length > 0)
            {
                strSql2 = strSql2 + " AND NLS_UPPER(A.ADI,'NLS_SORT = XTURKISH')  LIKE '%" + paramAdi.ToUpper().Replace("'", "''") + "%'";
            }

            strSql2 = strSql2 + "  AND A.ID NOT IN(SELECT EBYSKURUMID FROM EBYSEVRAKHAVALEKURUM T WHERE  T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";
            strSql2 += " ORDER BY A.ADI";
            DataTable ebysKisiDT = new DataTable("KISI");
            ebysKisiDT = VtIslem.ExecuteReader(strSql2);
            ebysKisiDT.TableName = "KISI";


            // The BIRIM rows come from EBYSBIRIM and include only IDs above 500000. The suffixed
            // name goes into KURUMADI rather than ADI, the reverse of the KURUM table. YERADIIL is
            // empty and there are no DURUMU or AKTIF columns. This query has no ORDER BY, so the
            // rows come in whatever order Oracle returns them.
            string strSql3 = @"SELECT  A.DETSISNO,A.ID,A.ADI,'' AS YERADIIL,A.ADI||''||decode(substr(A.ADI,length(A.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS KURUMADI,'2' AS GEREGIBILGI
            FROM EBYSBIRIM  A WHERE A.ID>0 AND A.ID>500000 ";
            // Leaves out units already in EBYSEVRAKHAVALEBIRIM for the same document, using the
            // unit-side table instead of the institution-side one.
            strSql3 = strSql3 + "  AND A.ID NOT IN(SELECT EBYSBIRIMID FROM EBYSEVRAKHAVALEBIRIM T WHERE  T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";
            if (paramAktif == 1)
            {
                strSql3 += " AND  A.AKTIF=1";
            }
            if (ObjeDonustur.KentString(paramAdi).Length > 0)
            {
                strSql3 = strSql3 + " AND NLS_UPPER(A.ADI,'NLS_SORT = XTURKISH')  LIKE '%" + paramAdi.ToUpper().Replace("'", "''") + "%'";
            }
            DataTable ebysBirimDT = new DataTable("BIRIM");
            ebysBirimDT = VtIslem.ExecuteReader(strSql3);
            ebysBirimDT.TableName = "BIRIM";

            // The tables are added in the order KURUM, KISI, BIRIM, which fixes their indexes at
            // 0, 1 and 2 in the returned DataSet.
            ebysKurumDS.Tables.Add(ebysKurumDT);
            ebysKurumDS.Tables.Add(ebysKisiDT);
            ebysKurumDS.Tables.Add(ebysBirimDT);

            return ebysKurumDS;


        }
        /// <summary>
        /// Log geçmişi doldurur
        /// </summary>
        /// <param name="paramTur"></param>
        /// <param name="paramID"></param>
        /// <param name="paramTarih1"></param>
        /// <param name="paramTarih2"></param>
        /// <param name="paramKullaniciID"></param>
        /// <returns></returns>
        public DataSet KurumLog(long paramTur, long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int strMesajKodu = 0;
            DataSet ebysKurumDS = new DataSet();

            // Reads the DORLEZALOG copy of EBYSKURUM. TUR maps LOGISLEMTURU 1, 2 and 3 to the
            // new-record, update and delete labels, and any other value gives NULL. KULLANICI is
            // looked up per row in SERVISKULLANICI and is NULL when no user matches. The TIP
            // filter is always applied, so paramTur must be the record type.
            string strSql = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU FROM DORLEZALOG.EBYSKURUM A WHERE A.ID>0 AND A.TIP=" + SqlVtIslem.SqlKolonEkle(paramTur);
            // The ID filter applies only for a positive paramID; 0 returns the log rows of every
            // record of that type.
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                strSql = strSql + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }
            // Both date bounds are inclusive. The stored timestamp is compared after TRUNC to
            // its day.
            if (ObjeDonustur.KentDate(paramTarih1).HasValue)
            {
                strSql = strSql + " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }
            if (ObjeDonustur.KentDate(paramTarih2).HasValue)
            {
                strSql = strSql + " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }

            // The user filter applies only for a positive paramKullaniciID.
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                strSql = strSql + " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }
            // The sort key is qualified with A., so it uses the stored timestamp column rather
            // than the DD-MM-YYYY text alias, which would sort by day before month.
            strSql += " ORDER BY A.LOGISLEMTARIHI";
            DataTable ebysKurumDT = new DataTable("LOG");
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDT.TableName = "LOG";
            ebysKurumDS.Tables.Add(ebysKurumDT);
            return ebysKurumDS;

        }
        /// <summary>
        /// Sik kullanilanlar doldurur
        /// </summary>
        /// <param name="paramEvrakID"></param>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKullaniciID"></param>
        /// <returns></returns>
        public DataSet KurumSikKulanilanlarDoldur(long paramEvrakID, int paramAramaTuru, long paramKullaniciID)
        {

            DataSet ebysKurumDS = new DataSet();
            // Joins each favourite row S to its institution. Only favourites with no distribution
            // template are kept, because NVL turns a NULL EBYSKURUMDAGITIMSABLOMID into 0. ADI
            // carries the same I/U → NA, İ/Ü → NE suffix as in gridDoldur. S.ID is returned as ID,
            // so callers get the favourite's key and the institution's key as KURUMID.
            string strSql = @"SELECT  S.ID,A.ID AS KURUMID,A.ADI||''||decode(substr(A.ADI,length(A.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS ADI,A.ADI AS KURUMADI,KURUMILILCE AS YERADIIL,A.DETSISNO,A.ADRES,S.HAVALEADRES,S.GEREGIBILGI 
            FROM EBYSKURUM A,EBYSKURUMSIKKULLANILANLAR S
            WHERE A.ID=S.EBYSKURUMID AND NVL(S.EBYSKURUMDAGITIMSABLOMID,0)=0";
            // Leaves out institutions already linked to the document.
            strSql = strSql + "  AND A.ID NOT IN(SELECT EBYSKURUMID FROM EBYSEVRAKHAVALEKURUM T WHERE  T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + ")";
            strSql = strSql + " AND  S.TUR=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
            // Restricts the list to favourites first saved by paramKullaniciID with the requested
            // TUR, so each user sees only their own entries.
            strSql = strSql + " AND  S.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            // Passive institutions are hidden even when they are among the user's favourites.
            strSql += " AND  A.AKTIF=1";
            strSql += " ORDER BY A.ADI";
            DataTable ebysKurumDT = new DataTable("KURUM");
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDT.TableName = "KURUM";

            ebysKurumDS.Tables.Add(ebysKurumDT);
            return ebysKurumDS;

        }
        /// <summary>
        /// Yer denti doldurr
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet KurumYerDetsis(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ebysKurumDS = new DataSet();

            // Lists every place as one text column, ILADI-YERADI, without an ID column. The table
            // is named EBYSKURUMDETSIS even though the rows come from EBYSKURUMYER.
            string strSql = "SELECT A.ILADI||'-'||A.YERADI AS ADI FROM EBYSKURUMYER A ORDER BY A.ILADI";
            DataTable ebysKurumDetsisDT = new DataTable("EBYSKURUMDETSIS");
            ebysKurumDetsisDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDetsisDT.TableName = "EBYSKURUMDETSIS";
            ebysKurumDS.Tables.Add(ebysKurumDetsisDT);
            return ebysKurumDS;

        }
        /// <summary>
        /// Kurum detsıs doldurur
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet KurumDetsis(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ebysKurumDS = new DataSet();

            // Same query as DetsisAdiKurumCagir, with paramKodu taking the place code. The table
            // is returned inside a DataSet instead of alone.
            string strSql = @"SELECT A.*,B.ILADI||' - '||B.YERADI AS ILILCE,'0' AS SEC FROM EBYSKURUMDETSIS A,EBYSKURUMYER B WHERE A.EBYSKURUMYERID=B.YERKODU AND A.EBYSKURUMTIPIDETSISID2 NOT IN(48,193,54,238,45,55,102,273,185,295,71,58,186) ";
            if (paramKodu > 0)
            {
                strSql = strSql + " AND B.YERKODU=" + ObjeDonustur.KentString(paramKodu);
            }
            strSql += " ORDER BY A.ADI";

            DataTable ebysKurumDetsisDT = new DataTable("EBYSKURUMDETSIS");
            ebysKurumDetsisDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDetsisDT.TableName = "EBYSKURUMDETSIS";
            ebysKurumDS.Tables.Add(ebysKurumDetsisDT);
            return ebysKurumDS;
        }
        /// <summary>
        /// Kurum tıpı doldurur
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet KurumTipiDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ebysKurumDS = new DataSet();

            // Returns every institution type row with a positive ID, sorted by KURUMTIPADI.
            string strSql = @"SELECT  * FROM EBYSKURUMTIPIDETSIS WHERE ID>0 ORDER BY KURUMTIPADI";

            DataTable ebysKurumDetsisDT = new DataTable("EBYSKURUMTIPIDETSIS");
            ebysKurumDetsisDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDetsisDT.TableName = "EBYSKURUMTIPIDETSIS";
            ebysKurumDS.Tables.Add(ebysKurumDetsisDT);
            return ebysKurumDS;

        }
        /// <summary>
        /// Kurum yer doldurur
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns></returns>
        public DataSet KurumYerDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ebysKurumDS = new DataSet();

            // The ID column returned here is YERKODU, while OkuKurumYerId looks up by the table's
            // own ID column, so one cannot be passed to the other unless the two columns hold the
            // same value.
            string strSql = "SELECT A.YERKODU AS ID,A.ILADI||'-'||A.YERADI AS ADI FROM EBYSKURUMYER A ORDER BY A.ILADI";
            DataTable ebysKurumDetsisDT = new DataTable("EBYSKURUMYER");
            ebysKurumDetsisDT = VtIslem.ExecuteReader(strSql);
            ebysKurumDetsisDT.TableName = "EBYSKURUMYER";
            ebysKurumDS.Tables.Add(ebysKurumDetsisDT);
            return ebysKurumDS;

        }
        /// <summary>
        /// Kurum bean verir
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EbysKurumBean OkuId(long id)
        {
            // When no row matches, this fresh bean is returned with KayitVarmi not set and no
            // DtEbysKurum table.
            EbysKurumBean ebysKurumBean = new EbysKurumBean();
            // TIPADI gives 'Kurum' for TIP 1 and 'Kişi' for TIP 2. The ID > 0 condition means an
            // id of 0 or below never finds a row.
            string strSql = "SELECT A.*,DECODE(A.TIP,1,'Kurum',2,'Kişi') AS TIPADI,DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU FROM EBYSKURUM  A WHERE A.ID>0 AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable ebysKurumDT = null;
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            if (ebysKurumDT.Rows.Count > 0)
            {
                // Each row overwrites the same bean, so if several rows matched, the last one's
                // values would remain.
                for (int i = 0; i < ebysKurumDT.Rows.Count; i++)
                {
                    ebysKurumBean.KayitVarmi = true;
                    // Each statement assigns the property and then passes the assigned value to
                    // SetDegisenler; the converters ObjeDonustur.KentDb* read the raw DataRow
                    // values.
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Id = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["ID"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Detsisno = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["DETSISNO"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Tip = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["TIP"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.TipAdi = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["TIPADI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Adi = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["ADI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.UstBaslik = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["USTBASLIK"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.KurumIlIlce = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["KURUMILILCE"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.BabaAdi = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["BABAADI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.AnaAdi = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["ANAADI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.DogumYeri = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["DOGUMYERI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.DogumTarihi = ObjeDonustur.KentDbDate(ebysKurumDT.Rows[i]["DOGUMTARIHI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.VergiNo = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["VERGINO"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Telefon1 = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["TELEFON1"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Telefon2 = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["TELEFON2"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Faxs = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["FAXS"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Eposta = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["EPOSTA"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Adres = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["ADRES"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Aktif = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["AKTIF"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.KepAdres1 = ObjeDonustur.KentDbString(ebysKurumDT.Rows[i]["KEPADRES1"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["ILKKAYITKULLANICIID"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["SONKAYITKULLANICIID"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(ebysKurumDT.Rows[i]["ILKKAYITTARIHI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.SonKayitTarihi = ObjeDonustur.KentDbDate(ebysKurumDT.Rows[i]["SONKAYITTARIHI"]));
                    ebysKurumBean.SetDegisenler(ebysKurumBean.LinkId = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["LINKID"]));
                }
                // The full result table is attached only when at least one row was read.
                ebysKurumBean.DtEbysKurum = ebysKurumDT;
            }
            return ebysKurumBean;
        }

        /// <summary>
        /// Kurum bean verir
        /// </summary>
        /// <param name="detsisNo"></param>
        /// <returns></returns>
        public EbysKurumBean OkuKurumId(long detsisNo)
        {
            EbysKurumBean ebysKurumBean = new EbysKurumBean();
            // Looks up by DETSISNO and copies only Id into the bean; KayitKurum uses that Id to
            // choose between insert and update.
            string strSql = "SELECT * FROM EBYSKURUM WHERE DETSISNO>0 AND DETSISNO= " + SqlVtIslem.SqlKolonEkle(detsisNo);
            DataTable ebysKurumDT = null;
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            if (ebysKurumDT.Rows.Count > 0)
            {
                for (int i = 0; i < ebysKurumDT.Rows.Count; i++)
                {
                    ebysKurumBean.KayitVarmi = true;
                    ebysKurumBean.SetDegisenler(ebysKurumBean.Id = ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["ID"]));
                }
                ebysKurumBean.DtEbysKurum = ebysKurumDT;
            }
            return ebysKurumBean;
        }
        /// <summary>
        /// Yer tip bean getirir
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EbysKurumYerTipiBean OkuKurumYerTipId(long id)
        {
            EbysKurumYerTipiBean ebysKurumYerTipiBean = new EbysKurumYerTipiBean();
            // Copies only Id; the rest of the row is available through DtEbysKurumYerTipi.
            string strSql = "SELECT * FROM EBYSKURUMYERTIPI  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable ebysKurumYerTipiDT = null;
            ebysKurumYerTipiDT = VtIslem.ExecuteReader(strSql);
            if (ebysKurumYerTipiDT.Rows.Count > 0)
            {
                for (int i = 0; i < ebysKurumYerTipiDT.Rows.Count; i++)
                {
                    ebysKurumYerTipiBean.KayitVarmi = true;
                    ebysKurumYerTipiBean.SetDegisenler(ebysKurumYerTipiBean.Id = ObjeDonustur.KentDbLong(ebysKurumYerTipiDT.Rows[i]["ID"]));
                }
                ebysKurumYerTipiBean.DtEbysKurumYerTipi = ebysKurumYerTipiDT;
            }
            return ebysKurumYerTipiBean;
        }
        /// <summary>
        /// Yer bean getirir
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EbysKurumYerBean OkuKurumYerId(long id)
        {
            EbysKurumYerBean ebysKurumYerBean = new EbysKurumYerBean();
            // Looks up by the ID column, not YERKODU; only Id is copied, and the row stays in
            // DtEbysKurumYer.
            string strSql = "SELECT * FROM EBYSKURUMYER WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable ebysKurumYerDT = null;
            ebysKurumYerDT = VtIslem.ExecuteReader(strSql);
            if (ebysKurumYerDT.Rows.Count > 0)
            {
                for (int i = 0; i < ebysKurumYerDT.Rows.Count; i++)
                {
                    ebysKurumYerBean.KayitVarmi = true;
                    ebysKurumYerBean.SetDegisenler(ebysKurumYerBean.Id = ObjeDonustur.KentDbLong(ebysKurumYerDT.Rows[i]["ID"]));
                }
                ebysKurumYerBean.DtEbysKurumYer = ebysKurumYerDT;
            }
            return ebysKurumYerBean;
        }
        /// <summary>
        /// Kurum bean getirir
        /// </summary>
        /// <param name="kodu"></param>
        /// <param name="aramaTurKurumKisi"></param>
        /// <returns></returns>
        public EbysKurumBean OkuKey(long kodu, long aramaTurKurumKisi)
        {
            EbysKurumBean ebysKurumBean = new EbysKurumBean();
            // Needs both a positive DETSISNO and a matching TIP, so the same DETSIS number can
            // exist once as an institution and once as a person.
            string strSql = "SELECT * FROM EBYSKURUM WHERE ID>0 AND DETSISNO>0 AND DETSISNO= " + SqlVtIslem.SqlKolonEkle(kodu);
            strSql = strSql+ " AND TIP=" + SqlVtIslem.SqlKolonEkle(aramaTurKurumKisi);
            DataTable ebysKurumDT = null;
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            if (ebysKurumDT.Rows.Count > 0)
            {
                for (int i = 0; i < ebysKurumDT.Rows.Count; i++)
                {
                    // Reloads the full bean by ID through OkuId, a second query per match; with
                    // several matches the last one wins, and with none the empty bean is returned.
                    ebysKurumBean = OkuId(ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["ID"]));

                }

            }
            return ebysKurumBean;
        }
        /// <summary>
        /// Kep adres bean getirir, Kurum soruşturmak için
        /// </summary>
        /// <param name="aramaKep"></param>
        /// <returns></returns>
        public EbysKurumBean OkuKurumKep(string aramaKep)
        {
            EbysKurumBean ebysKurumBean = new EbysKurumBean();
            // The KEP address must match KEPADRES1 exactly as stored.
            string strSql = "SELECT * FROM EBYSKURUM WHERE ID>0 ";
            strSql = strSql + " AND KEPADRES1=" + SqlVtIslem.SqlKolonEkle(aramaKep);

            DataTable ebysKurumDT = null;
            ebysKurumDT = VtIslem.ExecuteReader(strSql);
            // The bean is filled only for exactly one match; zero matches or a duplicate address
            // both return the empty bean, with KayitVarmi not set.
            if (ebysKurumDT.Rows.Count == 1)
            {
                for (int i = 0; i < ebysKurumDT.Rows.Count; i++)
                {
                    ebysKurumBean = OkuId(ObjeDonustur.KentDbLong(ebysKurumDT.Rows[i]["ID"]));
                }

            }
            return ebysKurumBean;
        }
        /// <summary>
        /// Yeni kurum için sıradaki detsıs noyu getirir
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <returns></returns>
        public EbysKurumBean OkuSonKod(string paramIslemTuru)
        {
            EbysKurumBean ebysKurumBean = new EbysKurumBean();
            long kodu = 0;
            // Opens a dedicated connection because the result is read with an OracleDataReader
            // instead of VtIslem.
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string strSql = "";
            // Proposes the next number as one above the highest DETSISNO greater than
            // 571000000000. For example, a current maximum of 571000000005 gives 571000000006. MAX
            // without a GROUP BY always returns one row, and it is NULL when no DETSISNO passes
            // the filter.
            strSql = "Select MAX(DETSISNO)+1 AS KODU FROM EBYSKURUM WHERE ID > 0 ";
            strSql += " AND DETSISNO>571000000000";
            
            vtBaglan.CmdIslem.CommandText = strSql;
            OracleDataReader veriDalKurum;
            veriDalKurum = vtBaglan.CmdIslem.ExecuteReader();

            if (veriDalKurum.HasRows)
            {
                if (veriDalKurum.Read())
                {
                    ebysKurumBean.Detsisno = ObjeDonustur.KentDbLong(veriDalKurum["KODU"]);
                    // KayitVarmi is set only for a positive result. The number is only computed
                    // here and not reserved, so it stays free only until a row with it is written.
                    if (ebysKurumBean.Detsisno > 0)
                        ebysKurumBean.KayitVarmi = true;
                }
            }
            veriDalKurum.Dispose();
            veriDalKurum.Close();
            vtBaglan.Close();


            return ebysKurumBean;

        }
        /// <summary>
        /// Kayıt Islemleri
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumBean Kayit(EbysKurumBean paramDefter, ServisIstek paramIstek)
        {
            
            String strSql = "";
            String strMesaj = "";
            String strMesajLog = "";
            EbysKurumBean defter = new EbysKurumBean();
            int strMesajKodu = 2;
            // Önce eski kayıt işlemleri yapılıyor
            if (paramDefter.KayitVarmi && paramDefter.Id>0)
            {
                // LOG için örnek ekleme
                defter = OkuId(paramDefter.Id);
                strMesajLog = defter.GetLog();
            }
            // Kayıt işlemleri
            defter = new EbysKurumBean();
            // From here on, defter is the caller's own object, so every change below shows up in
            // the caller's bean as well as in the return value.
            defter = paramDefter;

            // Every save stamps the request's link number, last user and last time on the bean
            // before GetUpdate builds its SQL.
            defter.SetDegisenler(defter.LinkId=paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            // Removes the first-record user and date columns by name. The insert below fills these
            // two columns from the request only when the record is new.
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi stays false if the update throws, because it is set to true only after
            // ExecuteNonQuery returns.
            defter.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            // A new record gets its ID generated (IdArttirKeyYok) together with the core columns.
            // GetUpdate then writes the remaining changed fields to that ID.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();
                kentIdReturn = VtIslem.VtDorlezaId("EBYSKURUM", new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok, null,
                new List<KentColumn> {
                    new KentColumn { ColAd = "DETSISNO",       ColValue = defter.Detsisno },
                    new KentColumn { ColAd = "TIP",            ColValue = defter.Tip },
                    new KentColumn { ColAd = "ADI",		     ColValue = defter.Adi },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID",   ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI",         ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID",    ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI",         ColValue = paramIstek.SistemTarih }});

                // Stores the generated key in the bean, so the GetUpdate that follows targets the
                // new row.
                defter.SetDegisenler(defter.Id = kentIdReturn.PkValue);
                // Log kayıt
               EbysLogCI.Kayit(1, 550, kentIdReturn.PkValue, "EBYSKURUM", paramIstek.KentNesneId,paramIstek.IpNo, paramIstek.MacId, "Kurum Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // Bean kayıt
            strSql = defter.GetUpdate();
            vtBaglan.CmdIslem.CommandText = strSql;
            vtBaglan.CmdIslem.ExecuteNonQuery();

            // Reached only when the update did not throw, so callers can check KayitEdildimi to
            // see whether the write completed.
            defter.KayitEdildimi = true;

            vtBaglan.Close();

            return defter;

        }
        /// <summary>
        /// Kayıt Islemleri
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumBean KayitKurum(EbysKurumBean paramDefter, ServisIstek paramIstek)
        {

            String strSql = "";
            String strMesaj = "";
            String strMesajLog = "";
            EbysKurumBean defter = new EbysKurumBean();
            int strMesajKodu = 2;
            EbysKurumBean ebysKurumBean = new EbysKurumBean();
            //önce eski kayıt işlemleri yapılıyor
            if (paramDefter.Id > 0)
            {
                // The existing row is looked up by Detsisno, not by Id, and the Id of that lookup
                // alone decides insert or update further on.
                ebysKurumBean = OkuKurumId(paramDefter.Detsisno);
                defter.Id = ebysKurumBean.Id;
            }
            // Kayıt işlemleri
            defter = paramDefter;

            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            // The insert path runs when the lookup found no row for this DETSISNO. It also runs
            // when the lookup was skipped because paramDefter.Id was not positive, in which case
            // the Id of the fresh bean is tested.
            if (ObjeDonustur.KentLong(ebysKurumBean.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();
                // Here the primary key is the DETSISNO itself (IdSabitKeyYok with that value), so ID and
                // DETSISNO are equal for rows created by this method.
                kentIdReturn = VtIslem.VtDorlezaId("EBYSKURUM", new KentColumn { ColAd = "ID", ColValue = defter.Detsisno },
                KentIdIslemTuru.IdSabitKeyYok, null,
                new List<KentColumn> {
                    new KentColumn { ColAd = "DETSISNO",       ColValue = defter.Detsisno },
                    new KentColumn { ColAd = "TIP",            ColValue = defter.Tip },
                    new KentColumn { ColAd = "ADI",		     ColValue = defter.Adi },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID",   ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI",         ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID",    ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI",         ColValue = paramIstek.SistemTarih }});

                // PkValue becomes the bean's Id, so GetUpdate afterwards writes to the row whose
                // ID equals the DETSISNO.
                defter.SetDegisenler(defter.Id = kentIdReturn.PkValue);
                // Log kayıt
                EbysLogCI.Kayit(1, 550, kentIdReturn.PkValue, "EBYSKURUM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kurum Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // Bean kayıt
            strSql = defter.GetUpdate();
            vtBaglan.CmdIslem.CommandText = strSql;
            vtBaglan.CmdIslem.ExecuteNonQuery();
            // GetLog is read after the update, so it reflects the bean as just written.
            strMesajLog = defter.GetLog();

            
            
            defter.KayitEdildimi = true;

            vtBaglan.Close();

            return defter;

        }
        /// <summary>
        /// Kayıt Islemleri
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumYerTipiBean KayitYerTip(EbysKurumYerTipiBean paramDefter, ServisIstek paramIstek)
        {

            String strSql = "";
            String strMesaj = "";
            String strMesajLog = "";
            EbysKurumYerTipiBean defter = new EbysKurumYerTipiBean();
            int strMesajKodu = 2;
            //önce eski kayıt işlemleri yapılıyor
            EbysKurumYerTipiBean ebysKurumYerTipiBean = new EbysKurumYerTipiBean();
            if (paramDefter.Id > 0)
            {
                // Looks up the existing row by Id; only the Id found there decides whether a key
                // row is inserted.
                ebysKurumYerTipiBean = OkuKurumYerTipId(paramDefter.Id);
                defter.Id = ebysKurumYerTipiBean.Id;
            }
            // Kayıt işlemleri
            defter = paramDefter;

            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            if (ObjeDonustur.KentLong(ebysKurumYerTipiBean.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();
                // The key value is whatever defter.Id already holds (IdSabitKeyYok), so the caller
                // chooses the ID, and KODU is written with it. Unlike the EBYSKURUM writers, no
                // EbysLogCI entry is written here.
                kentIdReturn = VtIslem.VtDorlezaId("EBYSKURUMYERTIPI", new KentColumn { ColAd = "ID", ColValue = defter.Id },
                KentIdIslemTuru.IdSabitKeyYok, null,
                new List<KentColumn> {
                    new KentColumn { ColAd = "KODU",       ColValue = defter.Kodu },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID",   ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI",         ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID",    ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI",         ColValue = paramIstek.SistemTarih }});

                defter.SetDegisenler(defter.Id = kentIdReturn.PkValue);
                strMesajKodu = 1;
            }
            // Bean kayıt
            strSql = defter.GetUpdate();
            vtBaglan.CmdIslem.CommandText = strSql;
            vtBaglan.CmdIslem.ExecuteNonQuery();
            strMesajLog = defter.GetLog();



            defter.KayitEdildimi = true;

            vtBaglan.Close();

            return defter;

        }
        /// <summary>
        /// Kayıt Islemleri
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumYerBean KayitKurumYer(EbysKurumYerBean paramDefter, ServisIstek paramIstek)
        {

            String strSql = "";
            String strMesaj = "";
            String strMesajLog = "";
            EbysKurumYerBean defter = new EbysKurumYerBean();
            int strMesajKodu = 2;
            //önce eski kayıt işlemleri yapılıyor
            EbysKurumYerBean ebysKurumYerBean = new EbysKurumYerBean();
            if (paramDefter.Id > 0)
            {
                // Same flow as KayitYerTip against EBYSKURUMYER: the lookup by Id decides the
                // insert, and the caller's Id becomes the key.
                ebysKurumYerBean = OkuKurumYerId(paramDefter.Id);
                defter.Id = ebysKurumYerBean.Id;
            }
            // Kayıt işlemleri
            defter = paramDefter;

            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            if (ObjeDonustur.KentLong(ebysKurumYerBean.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();
                // The key comes from defter.Id and is inserted together with KODU; no EbysLogCI
                // entry is written for place records.
                kentIdReturn = VtIslem.VtDorlezaId("EBYSKURUMYER", new KentColumn { ColAd = "ID", ColValue = defter.Id },
                KentIdIslemTuru.IdSabitKeyYok, null,
                new List<KentColumn> {
                    new KentColumn { ColAd = "KODU",       ColValue = defter.Kodu },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID",   ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI",         ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID",    ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI",         ColValue = paramIstek.SistemTarih }});

                defter.SetDegisenler(defter.Id = kentIdReturn.PkValue);
                strMesajKodu = 1;
            }
            // Bean kayıt
            strSql = defter.GetUpdate();
            vtBaglan.CmdIslem.CommandText = strSql;
            vtBaglan.CmdIslem.ExecuteNonQuery();
            strMesajLog = defter.GetLog();



            defter.KayitEdildimi = true;

            vtBaglan.Close();

            return defter;

        }
        /// <summary>
        /// İptal Islemleri
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumBean Iptal(EbysKurumBean paramDefter, ServisIstek paramIstek)
        {
            
            string strSql = "";
            string strMesaj = "";
            EbysKurumBean defter = new EbysKurumBean();
            // Kayıt var mı kontrolü
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();

                // Bean update
                strSql = string.Format(@"UPDATE EBYSKURUM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                                SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                try
                {
                    VtIslem.ExecuteNonQuery(strSql);

                }
                catch (OracleException ex)
                {
                    // When stamping fails, the caller's own bean is returned with the Oracle
                    // message, and IptalEdildimi is left as it was.
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }
                try
                {
                    // LOG Kayıt
                    EbysLogCI.Kayit(2, 550, paramDefter.Id, "EBYSKURUM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kurum Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
                    strSql = "DELETE FROM EBYSKURUM WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    // Bean iptal 
                    vtBaglan.CmdIslem.CommandText = strSql;
                    vtBaglan.CmdIslem.ExecuteNonQuery();

                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata turns the Oracle error number into a message, with the
                    // fixed text as the fallback when it returns null. This path returns a new
                    // bean rather than the caller's one, unlike the first catch.
                    defter.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vtBaglan.Close();
                    return defter;

                }
                // On success the caller gets a fresh bean in which only IptalEdildimi is set.
                defter = new EbysKurumBean();
                defter.IptalEdildimi = true;
                vtBaglan.Close();
            }


            return defter;

        }
        /// <summary>
        /// KAYIT ISLEMLERI
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumSikKullanimlaraBean SikKullanilanKayit(EbysKurumSikKullanimlaraBean paramDefter, ServisIstek paramIstek)
        {
            
            String strSql = "";
            EbysKurumSikKullanimlaraBean defter = new EbysKurumSikKullanimlaraBean();

            // Kayıt işlemleri
            defter = paramDefter;

            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            // A favourite counts as new when KayitVarmi is false and its Id is 0. The same bean
            // with a positive Id only goes through GetUpdate.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();

                // Unlike Kayit, the fourth argument here is a list holding EBYSKURUMID = KurumID,
                // and TUR is written together with the audit columns.
                kentIdReturn = VtIslem.VtDorlezaId("EBYSKURUMSIKKULLANILANLAR", new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok, new List<KentColumn> {
                    new KentColumn { ColAd = "EBYSKURUMID",       ColValue = defter.KurumID }},
               new List<KentColumn> {
                    new KentColumn { ColAd = "TUR",       ColValue = defter.Tur },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID",   ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI",         ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID",    ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI",         ColValue = paramIstek.SistemTarih }});

                defter.SetDegisenler(defter.Id = kentIdReturn.PkValue);
                // Log kayıt
                EbysLogCI.Kayit(1, 580, kentIdReturn.PkValue, "EBYSKURUMSIKKULLANILANLAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kurum Sık Kullanılanlar", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // Bean kayıt
            strSql = defter.GetUpdate();
            vtBaglan.CmdIslem.CommandText = strSql;
            vtBaglan.CmdIslem.ExecuteNonQuery();

            defter.KayitEdildimi = true;

            vtBaglan.Close();

            return defter;

        }
        /// <summary>
        ///İPTAL ISLEMLERI
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysKurumSikKullanimlaraBean SikKullanilanIptal(EbysKurumSikKullanimlaraBean paramDefter, ServisIstek paramIstek)
        {
            
            string strSql = "";
            string strMesaj = "";
            EbysKurumSikKullanimlaraBean defter = new EbysKurumSikKullanimlaraBean();
            // Kayıt var mı kontrolü
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();
                
                try
                {
                    // LOG Kayıt
                    EbysLogCI.Kayit(2, 580, paramDefter.Id, "EBYSKURUMSIKKULLANILANLAR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kurum Sık Kullanılanlar", paramIstek.KullaniciId, paramIstek.LinkNo);
                    strSql = "DELETE FROM EBYSKURUMSIKKULLANILANLAR WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    // Bean iptal 
                    vtBaglan.CmdIslem.CommandText = strSql;
                    vtBaglan.CmdIslem.ExecuteNonQuery();

                }
                catch (OracleException ex)
                {
                    // The error number is mapped as in Iptal, and the returned bean is a new one,
                    // not the caller's.
                    defter.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vtBaglan.Close();
                    return defter;

                }
                defter = new EbysKurumSikKullanimlaraBean();
                defter.IptalEdildimi = true;
                vtBaglan.Close();
            }


            return defter;

        }
        /// <summary>
        /// İlk, önceki, sonraki ya da son kaydın detsıs nosunu getirir
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="aramaTurKurumKisi"></param>
        /// <returns></returns>
        public EbysKurumBean KayitKonumlan(string paramIslemTuru, long paramKodu, long aramaTurKurumKisi)
        {
            EbysKurumBean ebysKurumBean = new EbysKurumBean();
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string strSql = "";
            // The mode strings are compared exactly, including case. KAYITILK and KAYITSON return
            // the smallest and largest positive DETSISNO of the given TIP.
            if (paramIslemTuru == "KAYITILK")
                strSql = "Select MIN(DETSISNO) AS KODU FROM EBYSKURUM WHERE ID > 0 AND DETSISNO > 0  AND TIP=" + SqlVtIslem.SqlKolonEkle(aramaTurKurumKisi);
            // KAYITONCEKI returns the largest DETSISNO below paramKodu. It has no DETSISNO > 0
            // bound, so it is the only mode that can reach a zero or negative number. For example,
            // paramKodu 1000 with numbers 990 and 1010 present gives 990.
            if (paramIslemTuru == "KAYITONCEKI")
                strSql = "Select MAX(DETSISNO) AS KODU FROM EBYSKURUM WHERE ID > 0 AND DETSISNO < " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND TIP=" + SqlVtIslem.SqlKolonEkle(aramaTurKurumKisi);
            // KAYITSONRAKI returns the smallest DETSISNO above paramKodu with the same TIP; with
            // 990 and 1010 present and paramKodu 1000, it gives 1010.
            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = "Select MIN(DETSISNO) AS KODU FROM EBYSKURUM WHERE ID > 0 AND DETSISNO > " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND TIP=" + SqlVtIslem.SqlKolonEkle(aramaTurKurumKisi);
            if (paramIslemTuru == "KAYITSON")
                strSql = "Select MAX(DETSISNO) AS KODU FROM EBYSKURUM WHERE ID > 0 AND DETSISNO > 0 AND TIP=" + SqlVtIslem.SqlKolonEkle(aramaTurKurumKisi);

            vtBaglan.CmdIslem.CommandText = strSql;
            OracleDataReader veriDalKurum;
            veriDalKurum = vtBaglan.CmdIslem.ExecuteReader();

            // The aggregate always yields one row, and it is NULL when there is no earlier or
            // later record.
            if (veriDalKurum.HasRows && veriDalKurum.Read())
            {
                ebysKurumBean.Detsisno = ObjeDonustur.KentDbLong(veriDalKurum["KODU"]);
                // KayitVarmi is set only for a positive number, which lets a caller tell when it
                // has reached either end.
                if (ebysKurumBean.Detsisno > 0)
                    ebysKurumBean.KayitVarmi = true;
            }
            veriDalKurum.Dispose();
            veriDalKurum.Close();
            vtBaglan.Close();

            return ebysKurumBean;
        }
    }
}
