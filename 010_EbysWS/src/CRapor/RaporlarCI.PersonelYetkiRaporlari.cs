/*
 * Builds Oracle SQL text for a set of reports, runs it, and returns each result as a DataSet
 * holding one named table. The council-ledger and staff reports follow the same pattern. Each
 * optional criterion that is set adds an " AND ..." fragment to a base WHERE clause, and the query
 * runs through VtIslem.ExecuteReader. The e-signature archive report fills its table through an
 * OracleDataAdapter instead. The four authorization reports share one filter block and return a
 * two-level list: staff rows with TUR 1, each followed by assignment rows with TUR 2 whose
 * PARENTID holds the staff ID. Comma-separated ID lists from the criteria go through IdListesi
 * before being placed inside IN(...); the methods are static and share no state.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;
using Oracle.DataAccess.Client;
using System.Data;
using System.Text;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Returns numbered documents from EBYSEVRAK of the document type given by RaporTipi,
        /// narrowed by the optional session, sitting, term, classification, date, number and
        /// creator criteria, in a table named GELEN_ARSIV.
        /// </summary>
        public static DataSet EncumenDefterRapor(EbysEncumenMeclisSorguKriteri gelenDegiskenler)
        {
            DataSet dsEncumenDefterRapor = new DataSet();
            string strSQL = "";

            #region SORGU ALANI
            // Collects the optional conditions. A numeric criterion of zero or less, or an empty
            // term, adds nothing, so a criteria object left at its defaults filters only on
            // document type.
            string strSorgulama = "";
            if (gelenDegiskenler.Oturum > 0)
                strSorgulama += " AND E.OTURUM=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Oturum);
            if (gelenDegiskenler.Birlesim > 0)
                strSorgulama += " AND E.BIRLESIM=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Birlesim);
            // Only the empty string skips the term filter; any other value, whitespace included,
            // becomes an equality condition on DONEM.
            if (gelenDegiskenler.Donem != "")
                strSorgulama += " AND E.DONEM=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Donem);
            if (gelenDegiskenler.GizlilikID > 0)
                strSorgulama += " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);
            // Dates are compared as an inclusive range on SAYITARIHI, from the start and end
            // transaction dates; a null leaves that side of the range open.
            if (gelenDegiskenler.BslIslemTarihi != null)
                strSorgulama += " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            if (gelenDegiskenler.BtsIslemTarihi != null)
                strSorgulama += " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            // BslSayi is matched exactly against SAYI; no upper bound on the number is applied
            // anywhere in this method.
            if (gelenDegiskenler.BslSayi > 0)
                strSorgulama += " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            if (gelenDegiskenler.KayitYapanID > 0)
                strSorgulama += " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);

            #endregion SORGU ALANI

            #region YAPILACAK SQL
            // EBYSSDP is outer-joined with (+), so documents without a file-plan row are kept.
            // Their SDP column is built from nulls, which Oracle concatenation treats as empty,
            // giving " () ". EBYSBIRIM is an inner join, so a document whose unit row is missing
            // drops out. A DECODE code outside its listed values yields NULL for that label
            // column. OLUSTURAN keeps the line breaks and indentation written inside the SQL
            // literals, so the name, date and time appear on separate lines. E.SAYI>0 keeps only
            // documents that have been given a number.
            strSQL = " SELECT E.*,\r\n                        DECODE(E.IMZATUR,1,'Islak',2,'Elektronik') AS IMZATURU,\r\n                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,\r\n                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,\r\n                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,\r\n                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' \r\n                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' \r\n                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,P.TAMKODU||' ('||P.ADI||') ' AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI\r\n                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,DECODE(E.GONDERIMTIPI,1,'Kurum İçi',2,'Kurum Dışı') AS GONDERIMTIPIADI\r\n                        FROM EBYSEVRAK E,EBYSSDP P,EBYSBIRIM B\r\n                        WHERE E.EBYSSDPID=P.ID(+) AND E.EBYSBIRIMID=B.ID AND E.SAYI>0 ";
            // The base WHERE clause ends in a complete condition, which is why every fragment in
            // strSorgulama starts with " AND ".
            strSQL += strSorgulama;
            // Unlike the optional filters, the document-type condition is always added, whatever
            // the other criteria hold.
            strSQL += " AND E.EVRAKTIPI=" + gelenDegiskenler.RaporTipi.ToString();
            // Newest year first, and within a year the highest number first; for example 2 of one
            // year comes before 15 of the year before.
            strSQL += " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";
            DataTable dtPersonelTablosu = new DataTable("GELEN_ARSIV");
            // ExecuteReader returns its own table, which replaces the one created on the previous
            // line; the name therefore has to be set again on the returned table.
            dtPersonelTablosu = VtIslem.ExecuteReader(strSQL);
            dtPersonelTablosu.TableName = "GELEN_ARSIV";
            dsEncumenDefterRapor.Tables.Add(dtPersonelTablosu);

            #endregion YAPILACAK SQL

            return dsEncumenDefterRapor;
        }

        /// <summary>
        /// Lists outgoing documents (EVRAKTIPI 2) whose cover-letter file carries signed content
        /// and is not yet marked as archived, in a table named EIMZA_ARSIV. EvrakTurID chooses
        /// between rows with no archive result yet and rows that already have one.
        /// </summary>
        public static DataSet EimzaArsivRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dsEimzaArsivRapor = new DataSet();
            // The connection is opened here and closed after Fill. The adapter below is built from
            // the connection string, so it does not use this connection object.
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            string strSQL = "";

            // The adapter starts with an empty command; its SelectCommand text is filled in once
            // the SQL is complete.
            OracleDataAdapter adapter = new OracleDataAdapter("", vtBaglan.ConnetionString);

            // The join to DORLEZADOC.EBYSDOSYALAR keeps only the cover-letter file of each
            // document (USTYAZI=1). NVL treats a missing EIMZAARSIV flag as 0, so files whose flag
            // is still NULL also count as not archived. The constant SEC column is the text '0' on
            // every row.
            strSQL = " SELECT E.*,\r\n                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,\r\n                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,\r\n                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,\r\n                         (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' \r\n                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' \r\n                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,\r\n                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,P.TAMKODU||' ('||P.ADI||') ' AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI\r\n                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,D.IMZAICERIK,'0' as SEC,D.IMZAARSIVSONUC,D.BELGEID,D.ID AS ARSIVID\r\n                        FROM EBYSEVRAK E,EBYSSDP P,EBYSBIRIM B,DORLEZADOC.EBYSDOSYALAR D\r\n                        WHERE E.EBYSSDPID=P.ID(+) \r\n                        AND E.ID=D.BELGEID\r\n                        AND D.USTYAZI=1\r\n                        AND E.EBYSBIRIMID=B.ID \r\n                        AND E.EVRAKTIPI=2\r\n                        AND IMZAICERIK IS NOT NULL\r\n                        AND NVL(D.EIMZAARSIV,0)=0 ";
            // EvrakTurID works here only as a switch: 0 lists files with no recorded archive
            // result, and any other value, negative ones included, lists files that have a result.
            if (gelenDegiskenler.EvrakTurID == 0)
            {
                strSQL += " AND D.IMZAARSIVSONUC IS NULL";
            }
            else
            {
                strSQL += " AND D.IMZAARSIVSONUC IS NOT NULL";
            }
            // Ordered by document number alone, ascending, with no year in the sort key.
            strSQL += " ORDER BY E.SAYI";
            vtBaglan.CmdIslem.CommandText = strSQL;
            adapter.SelectCommand.CommandText = strSQL;
            // Fill creates the EIMZA_ARSIV table in the DataSet and loads the rows. Its exceptions
            // are not caught here and propagate to the caller.
            adapter.Fill(dsEimzaArsivRapor, "EIMZA_ARSIV");
            vtBaglan.Close();

            return dsEimzaArsivRapor;
        }

        /// <summary>
        /// A flat staff list. Its filters treat "0" as "no filter", and unlike the authorization
        /// reports it does not check its type and status values for null.
        /// </summary>
        public static DataSet PersonelRapor(EbysPersonelKriteri gelenDegiskenler)
        {
            DataSet dsPersonelRapor = new DataSet();
            string strSQL = "";

            #region SORGU ALANI
            string strSorgulama = "";
            // PersonelTuru is compared with its string value; "0" skips the filter, and any other
            // value becomes an equality condition on PERSONELTUR.
            if (gelenDegiskenler.PersonelTuru != "0")
                strSorgulama += " AND A.PERSONELTUR=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelTuru);
            // Durumu "1" keeps active staff only, and "2" keeps staff whose AKTIF is 0 or NULL,
            // since NVL maps NULL to 0. Any other value besides "0", such as "3", adds no
            // condition at all.
            if (gelenDegiskenler.Durumu != "0")
            {
                if (gelenDegiskenler.Durumu == "1")
                    strSorgulama += " AND A.AKTIF=1";
                if (gelenDegiskenler.Durumu == "2")
                    strSorgulama += " AND NVL(A.AKTIF,0)=0";
            }
            #endregion SORGU ALANI

            #region YAPILACAK SQL
            // A.ID>0 gives the WHERE clause a first condition for the " AND " fragments to follow.
            // AKTIF is shown as text: a NULL flag reads as Pasif, and values other than 0 or 1
            // give NULL.
            strSQL = "SELECT  A.ID,\r\n" +
                                    "        A.TCKIMLIKNO,\r\n" +
                                    "        A.ADI,\r\n" +
                                    "        A.SOYADI,\r\n" +
                                    "        A.UNVANI,\r\n" +
                                    "        A.PARAFUNVANI,\r\n" +
                                    "        DECODE(NVL(A.AKTIF,0),1,'Aktif',0,'Pasif') AS AKTIF,\r\n" +
                                    "        DECODE(A.PERSONELTUR,1,'Yönetici',2,'Çalışan') AS PERSONELTURU,\r\n" +
                                    "        A.ADI||' '||A.SOYADI AS PERSONELADI,\r\n" +
                                    "        A.GECERLILIKTARIHI\r\n" +
                                    "        FROM EBYSPERSONEL A WHERE A.ID>0 ";
            strSQL += strSorgulama;
            // Each ID-list filter adds nothing when the list is null or empty. Otherwise the
            // cleaned list becomes an IN subquery, so a staff member needs at least one matching
            // unit, group or classification row to pass. When several lists are given, all
            // conditions must hold.
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
                strSQL += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBIRIM WHERE EBYSBIRIMID IN(" + IdListesi(gelenDegiskenler.BirimIDler) + "))";
            if (gelenDegiskenler.GrupIDler != "" && gelenDegiskenler.GrupIDler != null)
                strSQL += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELGRUP WHERE EBYSKULLANICIGRUPID IN(" + IdListesi(gelenDegiskenler.GrupIDler) + "))";
            if (gelenDegiskenler.BelgeErisimIDler != "" && gelenDegiskenler.BelgeErisimIDler != null)
                strSQL += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBELGEERISIM WHERE GIZLILIK IN(" + IdListesi(gelenDegiskenler.BelgeErisimIDler) + "))";
            if (gelenDegiskenler.UnvanIDler != "" && gelenDegiskenler.UnvanIDler != null)
                strSQL += " AND A.EBYSUNVANID IN(" + IdListesi(gelenDegiskenler.UnvanIDler) + ")";
            // Sorted by first name and then by surname, not by the combined PERSONELADI column.
            strSQL += " ORDER BY A.ADI,A.SOYADI";
            DataTable dtPersonelTablosu = new DataTable("EBYSPERSONEL");
            dtPersonelTablosu = VtIslem.ExecuteReader(strSQL);
            dtPersonelTablosu.TableName = "EBYSPERSONEL";
            dsPersonelRapor.Tables.Add(dtPersonelTablosu);

            #endregion YAPILACAK SQL

            return dsPersonelRapor;
        }

        /// <summary>
        /// Lists staff with their unit assignments. Each staff row (TUR 1) carries in SAYISI the
        /// number of EBYSPERSONELBIRIM rows it has, and each assignment follows as a TUR 2 row
        /// named after its unit, with PARENTID pointing back to the staff ID. Result table
        /// EBYSPERSONELYETKI.
        /// </summary>
        public static DataSet PersonelBirimYetkiRapor(EbysPersonelKriteri gelenDegiskenler)
        {
            DataSet dsPersonelRapor = new DataSet();
            string strSQL = "";

            #region SORGU ALANI
            // These fragments use the raw EBYSPERSONEL columns through alias A. They are appended
            // only where A is the base table: inside the ID subquery and in the assignment branch,
            // never against the AAA columns.
            string strSorgulama = "";
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBIRIM WHERE EBYSBIRIMID IN(" + IdListesi(gelenDegiskenler.BirimIDler) + "))";
            if (gelenDegiskenler.GrupIDler != "" && gelenDegiskenler.GrupIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELGRUP WHERE EBYSKULLANICIGRUPID IN(" + IdListesi(gelenDegiskenler.GrupIDler) + "))";
            if (gelenDegiskenler.BelgeErisimIDler != "" && gelenDegiskenler.BelgeErisimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBELGEERISIM WHERE GIZLILIK IN(" + IdListesi(gelenDegiskenler.BelgeErisimIDler) + "))";
            if (gelenDegiskenler.UnvanIDler != "" && gelenDegiskenler.UnvanIDler != null)
                strSorgulama += " AND A.EBYSUNVANID IN(" + IdListesi(gelenDegiskenler.UnvanIDler) + ")";
            // Here, unlike PersonelRapor, a null type or status skips the filter in the same way
            // "0" does.
            if (gelenDegiskenler.PersonelTuru != "0" && gelenDegiskenler.PersonelTuru != null)
                strSorgulama += " AND A.PERSONELTUR=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelTuru);
            if (gelenDegiskenler.Durumu != "0" && gelenDegiskenler.Durumu != null)
            {
                if (gelenDegiskenler.Durumu == "1")
                    strSorgulama += " AND A.AKTIF=1";
                if (gelenDegiskenler.Durumu == "2")
                    strSorgulama += " AND NVL(A.AKTIF,0)=0";
            }
            #endregion SORGU ALANI

            #region YAPILACAK SQL

            // AAA holds one row per staff member with ID above 0. In it AKTIF and PERSONELTUR are
            // already decoded to text, PARENTID is NULL and TUR is 1. SAYISI counts that person's
            // unit assignments through a correlated subquery.
            strSQL = "SELECT * FROM(WITH  AAA AS(SELECT A.ID,\r\n" +
                                        "        A.TCKIMLIKNO,\r\n" +
                                        "        A.ADI||' '||A.SOYADI AS ADSOYAD,\r\n" +
                                        "        A.UNVANI,\r\n" +
                                        "        A.PARAFUNVANI,\r\n" +
                                        "        A.EBYSUNVANID,\r\n" +
                                        "        DECODE(NVL(A.AKTIF,0),1,'Aktif',0,'Pasif') AS AKTIF,\r\n" +
                                        "        DECODE(A.PERSONELTUR,1,'Ynetici',2,'alışan') AS PERSONELTUR,\r\n" +
                                        "        A.GECERLILIKTARIHI,NULL AS PARENTID,1 AS TUR,\r\n" +
                                        "        (SELECT COUNT(*) FROM EBYSPERSONELBIRIM T WHERE T.EBYSPERSONELID=A.ID ) AS SAYISI\r\n" +
                                        "        FROM EBYSPERSONEL A WHERE A.ID>0)SELECT * FROM AAA A WHERE A.ID>0";

            // YetkiDurumu 1 keeps staff with at least one assignment and 2 keeps staff with none;
            // any other value applies no filter on SAYISI.
            if (gelenDegiskenler.YetkiDurumu == 1)
                strSQL += " AND  SAYISI>0 ";
            if (gelenDegiskenler.YetkiDurumu == 2)
                strSQL += " AND SAYISI=0 ";
            // The criteria cannot run against AAA directly, because its AKTIF and PERSONELTUR
            // columns hold text; they are applied to EBYSPERSONEL in this subquery, and AAA rows
            // are kept by ID.
            strSQL += " AND A.ID IN(SELECT A.ID FROM EBYSPERSONEL A WHERE A.ID>0" + strSorgulama + ")";
            // With YetkiDurumu 2, only staff without any assignment are listed, so there are no
            // child rows to add for them and the branch is left out.
            if (gelenDegiskenler.YetkiDurumu != 2)
            {
                strSQL += " UNION ALL ";
                // ROWNUM numbers this branch's rows from 1, so child IDs run 9001, 9002 and so on,
                // apart from the staff IDs in the first branch. The output column names come from
                // the first branch of the UNION ALL, so this branch's PERSONELTURU label does not
                // rename anything. What must match is the count and order of the twelve columns.
                strSQL += " SELECT ROWNUM+9000 AS ID,\r\n" +
                                            "        NULL AS TCKIMLIKNO,\r\n" +
                                            "        (SELECT ADI FROM EBYSBIRIM WHERE ID=Y.EBYSBIRIMID) AS ADSOYAD,\r\n" +
                                            "        NULL AS UNVANI,\r\n" +
                                            "        NULL AS PARAFUNVANI,\r\n" +
                                            "        NULL AS EBYSUNVANID,\r\n" +
                                            "        NULL AS AKTIF,\r\n" +
                                            "        NULL AS PERSONELTURU ,\r\n" +
                                            "        NULL AS GECERLILIKTARIHI, Y.EBYSPERSONELID AS PARENTID,2 AS TUR,0 AS SAYISI\r\n" +
                                            "        FROM EBYSPERSONELBIRIM Y,EBYSPERSONEL A WHERE Y.EBYSPERSONELID=A.ID";
            }
            // The same filter text is appended again here. When the UNION ALL branch was added it
            // filters that branch through its alias A, and when YetkiDurumu is 2 it is left out,
            // since the staff part is already filtered. The closing ")A" ends the
            // outer SELECT * FROM( wrapper opened at the start.
            strSQL += (gelenDegiskenler.YetkiDurumu != 2 ? strSorgulama : "") + ")A";
            DataTable dtPersonelTablosu = new DataTable("EBYSPERSONELYETKI");
            dtPersonelTablosu = VtIslem.ExecuteReader(strSQL);
            dtPersonelTablosu.TableName = "EBYSPERSONELYETKI";
            dsPersonelRapor.Tables.Add(dtPersonelTablosu);

            #endregion YAPILACAK SQL

            return dsPersonelRapor;
        }

        /// <summary>
        /// Same two-level shape as the unit report, but for user-group memberships from
        /// EBYSPERSONELGRUP; each child row carries the group's name from EBYSKULLANICIGRUP.
        /// </summary>
        public static DataSet PersonelGrupYetkiRapor(EbysPersonelKriteri gelenDegiskenler)
        {
            DataSet dsPersonelRapor = new DataSet();
            string strSQL = "";

            #region SORGU ALANI
            string strSorgulama = "";
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBIRIM WHERE EBYSBIRIMID IN(" + IdListesi(gelenDegiskenler.BirimIDler) + "))";
            if (gelenDegiskenler.GrupIDler != "" && gelenDegiskenler.GrupIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELGRUP WHERE EBYSKULLANICIGRUPID IN(" + IdListesi(gelenDegiskenler.GrupIDler) + "))";
            if (gelenDegiskenler.BelgeErisimIDler != "" && gelenDegiskenler.BelgeErisimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBELGEERISIM WHERE GIZLILIK IN(" + IdListesi(gelenDegiskenler.BelgeErisimIDler) + "))";
            if (gelenDegiskenler.UnvanIDler != "" && gelenDegiskenler.UnvanIDler != null)
                strSorgulama += " AND A.EBYSUNVANID IN(" + IdListesi(gelenDegiskenler.UnvanIDler) + ")";
            if (gelenDegiskenler.PersonelTuru != "0" && gelenDegiskenler.PersonelTuru != null)
                strSorgulama += " AND A.PERSONELTUR=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelTuru);
            if (gelenDegiskenler.Durumu != "0" && gelenDegiskenler.Durumu != null)
            {
                if (gelenDegiskenler.Durumu == "1")
                    strSorgulama += " AND A.AKTIF=1";
                if (gelenDegiskenler.Durumu == "2")
                    strSorgulama += " AND NVL(A.AKTIF,0)=0";
            }
            #endregion SORGU ALANI

            #region YAPILACAK SQL

            // SAYISI here counts the person's group memberships, so YetkiDurumu 1 and 2 split
            // staff by whether they belong to any group.
            strSQL = "SELECT * FROM(WITH  AAA AS(SELECT A.ID,\r\n" +
                  "        A.TCKIMLIKNO,\r\n" +
                  "        A.ADI||' '||A.SOYADI AS ADSOYAD,\r\n" +
                  "        A.UNVANI,\r\n" +
                  "        A.PARAFUNVANI,\r\n" +
                  "        A.EBYSUNVANID,\r\n" +
                  "        DECODE(NVL(A.AKTIF,0),1,'Aktif',0,'Pasif') AS AKTIF,\r\n" +
                  "        DECODE(A.PERSONELTUR,1,'Ynetici',2,'alışan') AS PERSONELTUR,\r\n" +
                  "        A.GECERLILIKTARIHI,NULL AS PARENTID,1 AS TUR,\r\n" +
                  "        (SELECT COUNT(*) FROM EBYSPERSONELGRUP T WHERE T.EBYSPERSONELID=A.ID ) AS SAYISI\r\n" +
                  "        FROM EBYSPERSONEL A WHERE A.ID>0)SELECT * FROM AAA A WHERE A.ID>0";

            if (gelenDegiskenler.YetkiDurumu == 1)
                strSQL += " AND  SAYISI>0 ";
            if (gelenDegiskenler.YetkiDurumu == 2)
                strSQL += " AND SAYISI=0 ";
            strSQL += " AND A.ID IN(SELECT A.ID FROM EBYSPERSONEL A WHERE A.ID>0" + strSorgulama + ")";
            if (gelenDegiskenler.YetkiDurumu != 2)
            {
                strSQL += " UNION ALL ";
                // Child rows are built from EBYSPERSONELGRUP joined to staff, so a person with
                // three groups gets three TUR 2 rows, numbered 9001, 9002 and 9003 if they come
                // first.
                strSQL += " SELECT ROWNUM+9000 AS ID,\r\n" +
                                            "        NULL AS TCKIMLIKNO,\r\n" +
                                            "        (SELECT ADI FROM EBYSKULLANICIGRUP WHERE ID=Y.EBYSKULLANICIGRUPID) AS ADSOYAD,\r\n" +
                                            "        NULL AS UNVANI,\r\n" +
                                            "        NULL AS PARAFUNVANI,\r\n" +
                                            "        NULL AS EBYSUNVANID,\r\n" +
                                            "        NULL AS AKTIF,\r\n" +
                                            "        NULL AS PERSONELTURU ,\r\n" +
                                            "        NULL AS GECERLILIKTARIHI, Y.EBYSPERSONELID AS PARENTID,2 AS TUR,0 AS SAYISI\r\n" +
                                            "        FROM EBYSPERSONELGRUP Y,EBYSPERSONEL A WHERE Y.EBYSPERSONELID=A.ID";
            }
            // After the group branch, the criteria fragments restrict which staff's memberships
            // appear, which keeps the child rows consistent with the filtered staff rows.
            strSQL += (gelenDegiskenler.YetkiDurumu != 2 ? strSorgulama : "") + ")A";
            DataTable dtPersonelTablosu = new DataTable("EBYSPERSONELYETKI");
            dtPersonelTablosu = VtIslem.ExecuteReader(strSQL);
            dtPersonelTablosu.TableName = "EBYSPERSONELYETKI";
            dsPersonelRapor.Tables.Add(dtPersonelTablosu);

            #endregion YAPILACAK SQL

            return dsPersonelRapor;
        }

        /// <summary>
        /// Two-level role report: plain role assignments and parametric role assignments both
        /// appear as TUR 2 child rows of the staff row they belong to.
        /// </summary>
        public static DataSet PersonelRolYetkiRapor(EbysPersonelKriteri gelenDegiskenler)
        {
            DataSet dsPersonelRapor = new DataSet();
            string strSQL = "";

            #region SORGU ALANI
            string strSorgulama = "";
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBIRIM WHERE EBYSBIRIMID IN(" + IdListesi(gelenDegiskenler.BirimIDler) + "))";
            if (gelenDegiskenler.GrupIDler != "" && gelenDegiskenler.GrupIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELGRUP WHERE EBYSKULLANICIGRUPID IN(" + IdListesi(gelenDegiskenler.GrupIDler) + "))";
            if (gelenDegiskenler.BelgeErisimIDler != "" && gelenDegiskenler.BelgeErisimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBELGEERISIM WHERE GIZLILIK IN(" + IdListesi(gelenDegiskenler.BelgeErisimIDler) + "))";
            if (gelenDegiskenler.UnvanIDler != "" && gelenDegiskenler.UnvanIDler != null)
                strSorgulama += " AND A.EBYSUNVANID IN(" + IdListesi(gelenDegiskenler.UnvanIDler) + ")";
            if (gelenDegiskenler.PersonelTuru != "0" && gelenDegiskenler.PersonelTuru != null)
                strSorgulama += " AND A.PERSONELTUR=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelTuru);
            if (gelenDegiskenler.Durumu != "0" && gelenDegiskenler.Durumu != null)
            {
                if (gelenDegiskenler.Durumu == "1")
                    strSorgulama += " AND A.AKTIF=1";
                if (gelenDegiskenler.Durumu == "2")
                    strSorgulama += " AND NVL(A.AKTIF,0)=0";
            }
            #endregion SORGU ALANI

            #region YAPILACAK SQL

            // SAYISI counts only EBYSPERSONELROL rows. Parametric roles are not included, so with
            // YetkiDurumu 2 a person holding only parametric roles is still listed, with no child
            // rows.
            strSQL = "SELECT * FROM(WITH  AAA AS(SELECT A.ID,\r\n" +
                  "        A.TCKIMLIKNO,\r\n" +
                  "        A.ADI||' '||A.SOYADI AS ADSOYAD,\r\n" +
                  "        A.UNVANI,\r\n" +
                  "        A.PARAFUNVANI,\r\n" +
                  "        A.EBYSUNVANID,\r\n" +
                  "        DECODE(NVL(A.AKTIF,0),1,'Aktif',0,'Pasif') AS AKTIF,\r\n" +
                  "        DECODE(A.PERSONELTUR,1,'Ynetici',2,'alışan') AS PERSONELTUR,\r\n" +
                  "        A.GECERLILIKTARIHI,NULL AS PARENTID,1 AS TUR,\r\n" +
                  "        (SELECT COUNT(*) FROM EBYSPERSONELROL T WHERE T.EBYSPERSONELID=A.ID ) AS SAYISI\r\n" +
                  "        FROM EBYSPERSONEL A WHERE A.ID>0)SELECT * FROM AAA A WHERE A.ID>0";

            if (gelenDegiskenler.YetkiDurumu == 1)
                strSQL += " AND  SAYISI>0 ";
            if (gelenDegiskenler.YetkiDurumu == 2)
                strSQL += " AND SAYISI=0 ";
            strSQL += " AND A.ID IN(SELECT A.ID FROM EBYSPERSONEL A WHERE A.ID>0" + strSorgulama + ")";
            if (gelenDegiskenler.YetkiDurumu != 2)
            {
                strSQL += " UNION ALL ";
                strSQL += " SELECT ROWNUM+9000 AS ID,\r\n" +
                                            "        NULL AS TCKIMLIKNO,\r\n" +
                                            "        (SELECT ADI FROM EBYSKULLANICIROL WHERE ID=Y.EBYSKULLANICIROLID) AS ADSOYAD,\r\n" +
                                            "        NULL AS UNVANI,\r\n" +
                                            "        NULL AS PARAFUNVANI,\r\n" +
                                            "        NULL AS EBYSUNVANID,\r\n" +
                                            "        NULL AS AKTIF,\r\n" +
                                            "        NULL AS PERSONELTURU ,\r\n" +
                                            "        NULL AS GECERLILIKTARIHI, Y.EBYSPERSONELID AS PARENTID,2 AS TUR,0 AS SAYISI\r\n" +
                                            "        FROM EBYSPERSONELROL Y,EBYSPERSONEL A WHERE Y.EBYSPERSONELID=A.ID";
                // Filters the plain-role branch before the next UNION ALL begins; without it, the
                // criteria would reach only the last branch.
                strSQL += strSorgulama;
                strSQL += " UNION ALL ";
                // Parametric role rows are numbered from 10000001, keeping them apart from the
                // plain-role rows, which start at 9001. Their names come from
                // EBYSKULLANICIROLPARAMETRE.
                strSQL += " SELECT ROWNUM+10000000 AS ID,\r\n" +
                                            "        NULL AS TCKIMLIKNO,\r\n" +
                                            "        (SELECT ADI FROM EBYSKULLANICIROLPARAMETRE WHERE ID=Y.EBYSKULLANICIROLPARAMETREID) AS ADSOYAD,\r\n" +
                                            "        NULL AS UNVANI,\r\n" +
                                            "        NULL AS PARAFUNVANI,\r\n" +
                                            "        NULL AS EBYSUNVANID,\r\n" +
                                            "        NULL AS AKTIF,\r\n" +
                                            "        NULL AS PERSONELTURU ,\r\n" +
                                            "        NULL AS GECERLILIKTARIHI, Y.EBYSPERSONELID AS PARENTID,2 AS TUR,0 AS SAYISI\r\n" +
                                            "        FROM EBYSPERSONELPARAMETRIKROL Y,EBYSPERSONEL A WHERE Y.EBYSPERSONELID=A.ID";
            }
            // When the branches were added, this final copy of the criteria filters the
            // parametric-role branch.
            strSQL += (gelenDegiskenler.YetkiDurumu != 2 ? strSorgulama : "") + ")A";
            DataTable dtPersonelTablosu = new DataTable("EBYSPERSONELYETKI");
            dtPersonelTablosu = VtIslem.ExecuteReader(strSQL);
            dtPersonelTablosu.TableName = "EBYSPERSONELYETKI";
            dsPersonelRapor.Tables.Add(dtPersonelTablosu);

            #endregion YAPILACAK SQL

            return dsPersonelRapor;
        }

        /// <summary>
        /// Two-level document-access report: each staff row is followed by one TUR 2 row per
        /// EBYSPERSONELBELGEERISIM entry, with SAYISI counting those entries.
        /// </summary>
        public static DataSet PersonelBelgeErisimYetkiRapor(EbysPersonelKriteri gelenDegiskenler)
        {
            DataSet dsPersonelRapor = new DataSet();
            string strSQL = "";

            #region SORGU ALANI
            string strSorgulama = "";
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBIRIM WHERE EBYSBIRIMID IN(" + IdListesi(gelenDegiskenler.BirimIDler) + "))";
            if (gelenDegiskenler.GrupIDler != "" && gelenDegiskenler.GrupIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELGRUP WHERE EBYSKULLANICIGRUPID IN(" + IdListesi(gelenDegiskenler.GrupIDler) + "))";
            if (gelenDegiskenler.BelgeErisimIDler != "" && gelenDegiskenler.BelgeErisimIDler != null)
                strSorgulama += " AND A.ID IN(SELECT EBYSPERSONELID FROM EBYSPERSONELBELGEERISIM WHERE GIZLILIK IN(" + IdListesi(gelenDegiskenler.BelgeErisimIDler) + "))";
            if (gelenDegiskenler.UnvanIDler != "" && gelenDegiskenler.UnvanIDler != null)
                strSorgulama += " AND A.EBYSUNVANID IN(" + IdListesi(gelenDegiskenler.UnvanIDler) + ")";
            if (gelenDegiskenler.PersonelTuru != "0" && gelenDegiskenler.PersonelTuru != null)
                strSorgulama += " AND A.PERSONELTUR=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelTuru);
            if (gelenDegiskenler.Durumu != "0" && gelenDegiskenler.Durumu != null)
            {
                if (gelenDegiskenler.Durumu == "1")
                    strSorgulama += " AND A.AKTIF=1";
                if (gelenDegiskenler.Durumu == "2")
                    strSorgulama += " AND NVL(A.AKTIF,0)=0";
            }
            #endregion SORGU ALANI

            #region YAPILACAK SQL

            strSQL = "SELECT * FROM(WITH  AAA AS(SELECT A.ID,\r\n" +
                  "        A.TCKIMLIKNO,\r\n" +
                  "        A.ADI||' '||A.SOYADI AS ADSOYAD,\r\n" +
                  "        A.UNVANI,\r\n" +
                  "        A.PARAFUNVANI,\r\n" +
                  "        A.EBYSUNVANID,\r\n" +
                  "        DECODE(NVL(A.AKTIF,0),1,'Aktif',0,'Pasif') AS AKTIF,\r\n" +
                  "        DECODE(A.PERSONELTUR,1,'Ynetici',2,'alışan') AS PERSONELTUR,\r\n" +
                  "        A.GECERLILIKTARIHI,NULL AS PARENTID,1 AS TUR,\r\n" +
                  "        (SELECT COUNT(*) FROM EBYSPERSONELBELGEERISIM T WHERE T.EBYSPERSONELID=A.ID ) AS SAYISI\r\n" +
                  "        FROM EBYSPERSONEL A WHERE A.ID>0)SELECT * FROM AAA A WHERE A.ID>0";

            if (gelenDegiskenler.YetkiDurumu == 1)
                strSQL += " AND  SAYISI>0 ";
            if (gelenDegiskenler.YetkiDurumu == 2)
                strSQL += " AND SAYISI=0 ";
            strSQL += " AND A.ID IN(SELECT A.ID FROM EBYSPERSONEL A WHERE A.ID>0" + strSorgulama + ")";
            if (gelenDegiskenler.YetkiDurumu != 2)
            {
                strSQL += " UNION ALL ";
                // The child label is the classification level decoded from GIZLILIK, using the
                // same labels as the council-ledger report. A level outside 1 to 6 gives a NULL
                // name.
                strSQL += " SELECT ROWNUM+9000 AS ID,\r\n" +
                                            "        NULL AS TCKIMLIKNO,\r\n" +
                                            "        DECODE(Y.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS ADSOYAD,\r\n" +
                                            "        NULL AS UNVANI,\r\n" +
                                            "        NULL AS PARAFUNVANI,\r\n" +
                                            "         NULL AS EBYSUNVANID,\r\n" +
                                            "        NULL AS AKTIF,\r\n" +
                                            "        NULL AS PERSONELTURU ,\r\n" +
                                            "        NULL AS GECERLILIKTARIHI, Y.EBYSPERSONELID AS PARENTID,2 AS TUR,0 AS SAYISI\r\n" +
                                            "        FROM EBYSPERSONELBELGEERISIM Y,EBYSPERSONEL A WHERE Y.EBYSPERSONELID=A.ID";
            }
            strSQL += (gelenDegiskenler.YetkiDurumu != 2 ? strSorgulama : "") + ")A";
            DataTable dtPersonelTablosu = new DataTable("EBYSPERSONELYETKI");
            dtPersonelTablosu = VtIslem.ExecuteReader(strSQL);
            dtPersonelTablosu.TableName = "EBYSPERSONELYETKI";
            dsPersonelRapor.Tables.Add(dtPersonelTablosu);

            #endregion YAPILACAK SQL

            return dsPersonelRapor;
        }

        /// <summary>
        /// Strips a comma-separated ID list down to digits, commas and spaces before it is placed
        /// inside an IN(...) list. Callers in this class check for null and empty first.
        /// </summary>
        private static string IdListesi(string idler)
        {
            // Null and empty input are returned unchanged, with no StringBuilder created.
            if (string.IsNullOrEmpty(idler))
                return idler;
            StringBuilder temizListe = new StringBuilder();
            foreach (char karakter in idler)
            {
                // Any other character is dropped without a separator. For example, "3, 5;7x"
                // becomes "3, 57": the semicolon and the x vanish and 5 and 7 merge. Input with
                // none of the kept characters yields an empty string.
                if ((karakter >= '0' && karakter <= '9') || karakter == ',' || karakter == ' ')
                    temizListe.Append(karakter);
            }
            return temizListe.ToString();
        }
    }
}
