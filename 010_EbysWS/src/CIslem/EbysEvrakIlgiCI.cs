/*
 * Reads, saves and deletes the relation records that tie one document to other documents or files,
 * using Oracle SQL over EBYSEVRAKILGI and related tables. Each read method builds its SQL text,
 * runs it through VtIslem.ExecuteReader and returns the resulting table inside a new DataSet under
 * a fixed table name. The OkuId overloads copy rows into an EbysEvrakIlgiBean through
 * SetDegisenler. Kayit creates a row with VtIslem.VtDorlezaId when none exists and then writes the
 * bean with GetUpdate. Iptal stamps the row with the cancelling user and time, logs it and deletes
 * it. The static IlgiDoldur builds a filtered, permission-limited document search, and SayiListesi
 * reduces comma lists to numbers for its IN clauses.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Kent.Common;
namespace Ebys.WS.CIslem
{   
    /// <summary>
    /// Holds no fields, so each call builds its own SQL text and its own result; nothing is shared
    /// between calls.
    /// </summary>
    public class EbysEvrakIlgiCI 
    {
        /// <summary>
        /// Returns one table made of two sources joined by UNION ALL: the document's own
        /// EBYSEVRAKILGI rows, and the EBYSDOSYALAR files that have ILGI=1 and a BELGEID equal to
        /// the same document id.
        /// </summary>
        public DataSet EvrakIlgiDoldur(long paramAramaEvrakID,long paramAramaBirimID, string paramAdi)
        {
            DataSet dst = new DataSet();

            // Both halves of the UNION ALL must give the same columns in the same order, so this
            // half fills ICERIK and UZANTI with null. NVL turns a null EKLEMETUR into 0, which
            // DECODE labels 'Metin'; any value other than 0, 1 or 2 gets a null label. Each half
            // sits in its own SELECT * FROM (...) so that it can keep its own ORDER BY, and the
            // combined result has no outer ORDER BY.
            string sqlText1 = "SELECT * FROM (SELECT I.ID,I.ILGIACIKLAMA,EKLEMETUR,EVRAKREFERANSID,EBYSEVRAKID,DECODE(NVL(EKLEMETUR,0),0,'Metin',1,'Referans',2,'Ebys Ort.') EKLEMETURACIKLAMA,null as ICERIK,null as UZANTI FROM EBYSEVRAKILGI I WHERE  I.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            sqlText1 = sqlText1 + " ORDER BY I.ID)";
            sqlText1 = sqlText1 + " UNION ALL";
            // File rows get the fixed EKLEMETUR 3, the label 'Harici' and EVRAKREFERANSID 0, and
            // their EBYSEVRAKID column holds the file's own ID rather than the document id.
            sqlText1 = sqlText1 + " SELECT * FROM (SELECT ID,ACIKLAMA,3 AS EKLEMETUR,0 AS EVRAKREFERANSID,ID AS EBYSEVRAKID,'Harici' AS EKLEMETURACIKLAMA,ICERIK,UZANTI FROM DORLEZADOC.EBYSDOSYALAR WHERE ILGI=1 AND BELGEID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            sqlText1 = sqlText1 + " ORDER BY ID)";
            DataTable dtbl = new DataTable("EBYSEVRAKILGI");
            dtbl = VtIslem.ExecuteReader(sqlText1);
            // The table built on the line before the query is replaced by the one ExecuteReader
            // returns, so setting the name here is what lets callers find the table as
            // "EBYSEVRAKILGI".
            dtbl.TableName = "EBYSEVRAKILGI";
            dst.Tables.Add(dtbl);
            return dst;
        }
        /// <summary>
        /// Lists the documents whose EBYSEVRAKHAVALEBIRIMID points at any routing row of the given
        /// document. Each one is shaped like a 'Referans' relation row, with EKLEMETUR 1 and its
        /// own ID repeated as EVRAKREFERANSID and EBYSEVRAKID. The rows use the column names and
        /// table name of EvrakIlgiDoldur.
        /// </summary>
        public DataSet GelenReferansGidenIlgiDoldur(long paramAramaEvrakID)
        {
            DataSet dst = new DataSet();

            // If the given document has no EBYSEVRAKHAVALEBIRIM rows, the IN subquery is empty and
            // the table comes back with zero rows.
            string sqlText1 = " SELECT I.ID,'Giden Evrak Bilgisi ' AS ILGIACIKLAMA,1 AS EKLEMETUR,I.ID AS EVRAKREFERANSID,I.ID AS EBYSEVRAKID,'Referans' AS EKLEMETURACIKLAMA,null as ICERIK,null as UZANTI FROM EBYSEVRAK I WHERE I.EBYSEVRAKHAVALEBIRIMID IN(SELECT ID FROM EBYSEVRAKHAVALEBIRIM Z WHERE Z.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID) + ")";

            DataTable dtbl = new DataTable("EBYSEVRAKILGI");
            dtbl = VtIslem.ExecuteReader(sqlText1);
            dtbl.TableName = "EBYSEVRAKILGI";
            dst.Tables.Add(dtbl);
            return dst;
        }
        /// <summary>
        /// Builds two ready-made texts for one document from its date (DD.MM.YYYY), its EVRAKNO and
        /// a fixed wording. For example, EVRAKNO 123 with EBYSBELGETURID 2 gives GELENILGIACIKLAMA
        /// '&lt;date&gt; tarihli 123  sayılı dilekçeniz.' and GIDENILGIACIKLAMA ending 'sayılı
        /// yazınız.'.
        /// </summary>
        public DataSet IlgiAl(long paramAramaEvrakID, long paramAramaBirimID, string paramAdi) 
        {
            DataSet dst = new DataSet();

            // For EBYSBELGETURID values other than 1 or 2, DECODE yields null, and Oracle's ||
            // treats null as empty, so GELENILGIACIKLAMA ends after 'sayılı '. SAYI>0 limits the
            // query to numbered documents, so an unnumbered id returns an empty table.
            string sqlText1 = "SELECT E.ID AS EVRAKID,TO_CHAR(E.EVRAKTARIHI,'DD.MM.YYYY')||' tarihli '||E.EVRAKNO||'  sayılı '||DECODE(E.EBYSBELGETURID,1,'yazınız.',2,'dilekçeniz.') AS GELENILGIACIKLAMA,TO_CHAR(E.EVRAKTARIHI,'DD.MM.YYYY')||' tarihli '||E.EVRAKNO||'  sayılı yazınız.' AS GIDENILGIACIKLAMA  \r\n            FROM EBYSEVRAK E\r\n            WHERE   E.SAYI>0";
            sqlText1 = sqlText1 + " AND E.ID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
         
            DataTable dtbl = new DataTable("EBYSEVRAKILGI");
            dtbl = VtIslem.ExecuteReader(sqlText1);
            dtbl.TableName = "EBYSEVRAKILGI";
            dst.Tables.Add(dtbl);
            return dst;
        }


        /// <summary>
        /// Builds a search over numbered EBYSEVRAK rows in three stages: optional field filters
        /// collected in sWhere, then a visibility clause chosen by GidenGonderimTipi and the
        /// caller's rights, then a confidentiality clause. Each criterion is applied only when it
        /// is set: a non-null date, a positive id, or a non-empty text.
        /// </summary>
        public static DataSet IlgiDoldur(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dst = new DataSet();

            string s = "";
            string sWhere = "";
            // The start and end date criteria use >= and <=, so both ends of a range are
            // inclusive, and either end may be given alone to leave that side open.
            if (gelenDegiskenler.BslIslemTarihi != null)
            {
                sWhere = sWhere + " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            }
            if (gelenDegiskenler.BtsIslemTarihi != null)
            {
                sWhere = sWhere + " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            }

            if (gelenDegiskenler.KurumTipi > 0)
            {
                sWhere = sWhere + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            }
            if (gelenDegiskenler.SdpID > 0)
            {
                sWhere = sWhere + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            }
            if (gelenDegiskenler.KurumID > 0)
            {
                sWhere = sWhere + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            }
            if (gelenDegiskenler.KurumIcerik != "")
            {
                // This is a substring match. The criterion is upper-cased in .NET and has each
                // single quote doubled so that it stays inside the literal, while the column is
                // upper-cased with Oracle's Turkish rules. For example, the input ab'c becomes
                // LIKE '%AB''C%'.
                sWhere = sWhere + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.KurumIcerik.ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.Konusu != "")
            {
                sWhere = sWhere + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + gelenDegiskenler.Konusu.ToUpper().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.GelenEvrakTarihi != null)
            {
                sWhere = sWhere + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            }
            if (gelenDegiskenler.GelenEvrakNo != "")
            {
                // The document number is compared for exact equality, with the value formatted by
                // SqlKolonEkle like the numeric filters.
                sWhere = sWhere + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            }
            if (gelenDegiskenler.EvrakTurID > 0)
            {
                sWhere = sWhere + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            }
            if (gelenDegiskenler.GelisTipiID > 0)
            {
                sWhere = sWhere + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            }

            if (gelenDegiskenler.AciliyetID > 0)
            {
                sWhere = sWhere + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            }
            if (gelenDegiskenler.GizlilikID > 0)
            {
                sWhere = sWhere + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);
            }
            // The year must match SAYIYILI exactly, as in the reports.
            if (gelenDegiskenler.SayiYili > 0)
            {
                sWhere = sWhere + " AND E.SAYIYILI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SayiYili);
            }
            if (gelenDegiskenler.BslNumaratajTarihi != null)
            {
                sWhere = sWhere + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            }
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
            {
                sWhere = sWhere + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);
            }

            if (gelenDegiskenler.BslSayi > 0)
            {
                // BslSayi filters by exact equality on SAYI.
                sWhere = sWhere + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            }
            if (gelenDegiskenler.KayitYapanID > 0)
            {
                sWhere = sWhere + " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);
            }

            // The inner join with EBYSBIRIM drops any document whose EBYSBIRIMID has no matching
            // unit. The DECODE columns give a null label for codes outside their lists. OLUSTURAN
            // and SAYIBILGISI join the user name, date and time with the line breaks embedded in
            // the literals. EVRAKTIPIADI is the constant 'Gelen Evrak', while EVRAKTURU carries
            // the label for the type.
            s = " SELECT E.*,\r\n                        DECODE(E.EVRAKTIPI,1,'Gelen',2,'Giden') AS EVRAKTURU,\r\n                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Posta',4,'E-Posta',5,'Faks') AS GELISTIPIADI,\r\n                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,\r\n                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,\r\n                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' \r\n                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' \r\n                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,\r\n                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)||' \r\n                        Tarih:'||TO_CHAR(E.SAYITARIHI,'DD.MM.YYYY')||' \r\n                        Saat :'||E.SAYISAATI AS SAYIBILGISI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,NULL AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI\r\n                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,DECODE(E.GONDERIMTIPI,1,'Kurum İçi',2,'Kurum Dışı') AS GONDERIMTIPIADI\r\n                        FROM EBYSEVRAK E,EBYSBIRIM B\r\n                        WHERE  E.EBYSBIRIMID=B.ID AND E.SAYI>0";

            //Kaydın Gönderim Tipi İle göre sorgulanması yapılır
            s = s + sWhere;
            //Evrak gönderilen Tarafından ve Yöneticiyse
            if (gelenDegiskenler.GidenGonderimTipi == 1)
            {
                // Under GidenGonderimTipi 1 no EVRAKTIPI condition is added. Managers, like units
                // with HavaleYetkisiVar equal to 1, need an active (DURUMU=1) routing row to one
                // of the listed units. Any GidenGonderimTipi other than 1 or 2 adds no visibility
                // clause at all.
                if (gelenDegiskenler.YoneticiMi == 1)
                {
                    // For GidenGonderimTipi 1 the BirimIDler value goes into an IN list, as for
                    // type 2.
                    s = s + " AND  EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM T WHERE T.EBYSEVRAKID=E.ID AND T.DURUMU=1 AND T.EBYSBIRIMID IN(" + SayiListesi(gelenDegiskenler.BirimIDler) + ") )";
                }
                else
                {
                    //Birimin Evrak havale yetkisi varsa sadece birimde hangi evrak varsa o evraklar görünür
                    if (gelenDegiskenler.HavaleYetkisiVar == 1)
                    {
                        s = s + " AND  EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM T WHERE T.EBYSEVRAKID=E.ID AND T.DURUMU=1 AND T.EBYSBIRIMID IN(" + SayiListesi(gelenDegiskenler.BirimIDler) + ") )";
                    }
                    else
                    {    //Birimin Evrak havale yetkisi yoksa sadece gelen evrak kendisine açılmışsa hangi evrak varsa o evraklar görünür
                        // The EXISTS clause ties the active assignment to this document through
                        // T.EBYSEVRAKID=E.ID and to the caller through PersonelID.
                        s = s + " AND  EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T WHERE T.EBYSEVRAKID=E.ID AND T.DURUMU=1 AND T.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID) + ")";
                    }
                }
            }
            // Type 2 also pins E.EVRAKTIPI to 2, the value of GidenGonderimTipi itself. Managers,
            // and non-managers with GidenEvrakYetkisiVar equal to 1, see documents owned by any
            // listed unit. Everyone else sees only documents whose EBYSPERSONELID is their own.
            if (gelenDegiskenler.GidenGonderimTipi == 2)
            {
                s = s + " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GidenGonderimTipi);
                if (gelenDegiskenler.YoneticiMi == 1)
                {
                    // If BirimIDler holds no usable number, SayiListesi returns NULL. IN(NULL)
                    // matches no row, so the search returns nothing instead of failing on an empty
                    // IN().
                    s = s + " AND E.EBYSBIRIMID IN(" + SayiListesi(gelenDegiskenler.BirimIDler) + ")";
                }
                else
                {
                    if (gelenDegiskenler.GidenEvrakYetkisiVar == 1)
                    {
                        s = s + " AND E.EBYSBIRIMID IN(" + SayiListesi(gelenDegiskenler.BirimIDler) + ")";
                    }
                    else
                    {
                        s = s + " AND E.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
                    }
                }

            }
            // This separate query runs on every call, before the main search. If the caller has
            // any EBYSPERSONELBELGEERISIM row, results are limited to documents whose GIZLILIK
            // equals one of that caller's rows. If the caller has none, no confidentiality clause
            // is added.
            if (VtIslem.ExecuteReader("SELECT * FROM EBYSPERSONELBELGEERISIM T  WHERE T.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID)).Rows.Count > 0)
            {
                s = s + " AND  EXISTS(SELECT * FROM EBYSPERSONELBELGEERISIM T  WHERE T.GIZLILIK=E.GIZLILIK AND  T.EBYSPERSONELID IN(" + gelenDegiskenler.PersonelID.ToString() + "))";
            }


            // Results are sorted with the highest SAYIYILI first and, within a year, the highest
            // SAYI first. This ORDER BY must stay last, after every appended condition.
            s = s + " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";

            DataTable dtbl = new DataTable("GELEN_ARSIV");
            dtbl = VtIslem.ExecuteReader(s);
            dtbl.TableName = "GELEN_ARSIV";
            dst.Tables.Add(dtbl);
            return dst;
        }

        /// <summary>
        /// Turns any value into a comma list of integers for SQL. The value's ToString text is
        /// split on commas and each part is trimmed. Only the parts that parse as long are kept, so
        /// empty, non-numeric and overflowing parts are dropped, while duplicates and negatives
        /// remain. For example, "12, 5,,abc,-3" becomes "12,5,-3". A null value, or one with no
        /// usable part, gives "NULL".
        /// </summary>
        private static string SayiListesi(object deger)
        {
            List<string> liste = new List<string>();
            string metin = deger == null ? "" : deger.ToString();
            foreach (string parca in metin.Split(','))
            {
                long sayi;
                // Writing back the parsed number instead of the raw part means only digits and an
                // optional sign reach the SQL text. NumberStyles.Integer allows surrounding spaces
                // and a leading sign but no group separators, so "1,000" splits into "1" and "000"
                // and gives "1,0".
                if (long.TryParse(parca.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out sayi))
                {
                    liste.Add(sayi.ToString(CultureInfo.InvariantCulture));
                }
            }
            return liste.Count > 0 ? string.Join(",", liste) : "NULL";
        }

        /// <summary>
        /// Lists documents for one search type (paramAramaTuru 1 or 2) and one scope
        /// (paramPersonelTur 1 or 2). Every variant pins EVRAKTIPI to paramAramaTuru and sorts
        /// ascending by year and number. The outer join (+) on SERVISKULLANICI keeps documents
        /// whose first recorder has no user row, with a null EVRAGIOLUSTURAN.
        /// </summary>
        public DataSet IlgiDoldur1(int paramAramaTuru,long paramPersonelID,int paramPersonelTur,long paramAramaBirimID)
        {
            string sqlText = "";
            DataSet dst = new DataSet();

            if (paramAramaTuru == 1)
            {
                //GELEN EVRAK
                if (paramPersonelTur == 1)
                {
                    // Keeps documents with an active routing row made by paramAramaBirimID whose
                    // GEREGIBILGI, with null read as 0, is below 3. The join gives one result row
                    // per matching routing row, so a document routed twice by that unit appears
                    // twice.
                    sqlText = sqlText + "SELECT  E.*,E.ID AS EVRAKID,DECODE(E.EVRAKTIPI,1,'Gelen',2,'Giden') AS EVRAKTIPIADI,E.SAYIYILI AS NUMARATAJYILI,E.SAYI AS NUMARATAJNO,K.ADI AS EVRAGIOLUSTURAN,E.SAYITARIHI AS NUMARATAJTARIHI \r\n                ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS EVRAKOLUSTURANBIRIMI\r\n                FROM EBYSEVRAK E,SERVISKULLANICI K,EBYSEVRAKHAVALEBIRIM H\r\n                WHERE  E.ILKKAYITKULLANICIID=K.ID(+) AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1 AND NVL(H.GEREGIBILGI,0)<3 AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramAramaBirimID);
                    sqlText = sqlText + " AND E.EVRAKTIPI="+ SqlVtIslem.SqlKolonEkle(paramAramaTuru);
                    sqlText = sqlText + " ORDER BY E.SAYIYILI,E.SAYI";
                }
                if (paramPersonelTur == 2)
                {
                    // Counts a routing only when it has an active EBYSEVRAKZIMMETPERSONEL
                    // assignment (Z.EBYSHAVALEID=H.ID) to paramPersonelID, whichever unit made the
                    // routing.
                    sqlText = sqlText + "SELECT  E.*,E.ID AS EVRAKID,DECODE(E.EVRAKTIPI,1,'Gelen',2,'Giden') AS EVRAKTIPIADI,E.SAYIYILI AS NUMARATAJYILI,E.SAYI AS NUMARATAJNO,K.ADI AS EVRAGIOLUSTURAN,E.SAYITARIHI AS NUMARATAJTARIHI \r\n                ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS EVRAKOLUSTURANBIRIMI\r\n                FROM EBYSEVRAK E,SERVISKULLANICI K,EBYSEVRAKHAVALEBIRIM H,EBYSEVRAKZIMMETPERSONEL Z\r\n                WHERE  E.ILKKAYITKULLANICIID=K.ID(+) AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=1 AND Z.EBYSHAVALEID=H.ID AND NVL(H.GEREGIBILGI,0)<3  AND NVL(Z.DURUMU,0)=1 AND Z.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);
                    sqlText = sqlText + " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
                    sqlText = sqlText + " ORDER BY E.SAYIYILI,E.SAYI";
                }

            }
            if (paramAramaTuru == 2)
            {
                //GİDEN EVRAK
                if (paramPersonelTur == 1)
                {
                    // This branch has no routing join. It keeps numbered documents owned by
                    // paramAramaBirimID, and the next branch keeps those owned by paramPersonelID.
                    sqlText = sqlText + "SELECT  E.*,E.ID AS EVRAKID,DECODE(E.EVRAKTIPI,1,'Gelen',2,'Giden') AS EVRAKTIPIADI,E.SAYIYILI AS NUMARATAJYILI,E.SAYI AS NUMARATAJNO,K.ADI AS EVRAGIOLUSTURAN,E.SAYITARIHI AS NUMARATAJTARIHI \r\n                ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS EVRAKOLUSTURANBIRIMI\r\n                FROM EBYSEVRAK E,SERVISKULLANICI K\r\n                WHERE  E.ILKKAYITKULLANICIID=K.ID(+)  AND E.SAYI>0 AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramAramaBirimID);
                    sqlText = sqlText + " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
                    sqlText = sqlText + " ORDER BY E.SAYIYILI,E.SAYI";
                }
                if (paramPersonelTur == 2)
                {
                    sqlText = sqlText + "SELECT  E.*,E.ID AS EVRAKID,DECODE(E.EVRAKTIPI,1,'Gelen',2,'Giden') AS EVRAKTIPIADI,E.SAYIYILI AS NUMARATAJYILI,E.SAYI AS NUMARATAJNO,K.ADI AS EVRAGIOLUSTURAN,E.SAYITARIHI AS NUMARATAJTARIHI \r\n                ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS EVRAKOLUSTURANBIRIMI\r\n                FROM EBYSEVRAK E,SERVISKULLANICI K\r\n                WHERE  E.ILKKAYITKULLANICIID=K.ID(+)  AND E.SAYI>0 AND E.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);
                    sqlText = sqlText + " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
                    sqlText = sqlText + " ORDER BY E.SAYIYILI,E.SAYI";
                }
            }
       
            // If neither pair of values matched, sqlText is still empty when it is passed to
            // ExecuteReader.
            DataTable dtbl = new DataTable("EBYSEVRAKILGI");
            dtbl = VtIslem.ExecuteReader(sqlText);
            dtbl.TableName = "EBYSEVRAKILGI";
            dst.Tables.Add(dtbl);
            return dst;
        }
        public EbysEvrakIlgiBean OkuId(long id,long birimNumaratajID)
        {
            EbysEvrakIlgiBean bn = new EbysEvrakIlgiBean();
            
            // This overload matches on EBYSEVRAKID, the document id, not on the relation's own ID.
            // The loop overwrites the bean with each row in turn, so with several relation rows
            // the bean ends holding the last row returned, and the query has no ORDER BY to fix
            // which row that is. With no rows, a fresh bean is returned with KayitVarmi untouched.
            string sqlText1 = "SELECT * FROM EBYSEVRAKILGI  WHERE ID>0  AND EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dtbl = null;

            dtbl = VtIslem.ExecuteReader(sqlText1);
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    bn.KayitVarmi = true;
                    // The assignment sets the property first, and its value is then passed to
                    // SetDegisenler. Unlike the one-argument overload, this reader also copies
                    // EKLEMETUR.
                    bn.SetDegisenler(bn.Id =ObjeDonustur.KentDbLong(dtbl.Rows[i]["ID"]));
                    bn.SetDegisenler(bn.EbysEvrakId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["EBYSEVRAKID"]));
                    bn.SetDegisenler(bn.EvrakReferansId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["EVRAKREFERANSID"]));
                    bn.SetDegisenler(bn.IlgiAciklamasi = ObjeDonustur.KentDbString(dtbl.Rows[i]["ILGIACIKLAMA"]));
                    bn.SetDegisenler(bn.EklemeTur = ObjeDonustur.KentDbLong(dtbl.Rows[i]["EKLEMETUR"]));                    
                    bn.SetDegisenler(bn.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    bn.SetDegisenler(bn.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]));
                    bn.SetDegisenler(bn.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["ILKKAYITTARIHI"]));
                    bn.SetDegisenler(bn.SonKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["SONKAYITTARIHI"]));
                    bn.SetDegisenler(bn.LinkId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["LINKID"]));


                }
            }
            return bn;
        }
        /// Bilgileri çekilmiş nesneden okumalar yapılıyor
        /// <param name="evrakid"></param>
        /// <returns></returns>
        public EbysEvrakIlgiBean OkuId(long evrakid)
        {
            EbysEvrakIlgiBean bn = new EbysEvrakIlgiBean();
            // This overload matches on the relation's own ID, copies the same columns as the other
            // overload except EKLEMETUR, and returns an unmarked fresh bean when nothing matches.
            string sqlText1 = "SELECT * FROM EBYSEVRAKILGI  WHERE ID>0  AND ID= " + SqlVtIslem.SqlKolonEkle(evrakid);

            DataTable dtbl = null;

            dtbl = VtIslem.ExecuteReader(sqlText1);
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    bn.KayitVarmi = true;
                    bn.SetDegisenler(bn.Id = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ID"]));
                    bn.SetDegisenler(bn.EbysEvrakId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["EBYSEVRAKID"]));
                    bn.SetDegisenler(bn.EvrakReferansId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["EVRAKREFERANSID"]));
                    bn.SetDegisenler(bn.IlgiAciklamasi = ObjeDonustur.KentDbString(dtbl.Rows[i]["ILGIACIKLAMA"]));
                    bn.SetDegisenler(bn.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    bn.SetDegisenler(bn.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]));
                    bn.SetDegisenler(bn.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["ILKKAYITTARIHI"]));
                    bn.SetDegisenler(bn.SonKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["SONKAYITTARIHI"]));
                    bn.SetDegisenler(bn.LinkId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["LINKID"]));
                }
            }
            return bn;
        }
        /// Benzersiz Kodu olan kayıtlarda ; Bilgi çekmek için kullanılabilir.
        /// <returns></returns>
        public EbysEvrakIlgiBean OkuKey(long kodu)
        {
            EbysEvrakIlgiBean bn = new EbysEvrakIlgiBean();

            // Each matching row's ID is fed back into OkuId(long), so every row costs a second
            // query. The bean returned is the full read of the last row, or a fresh bean when
            // nothing matches.
            string sqlText = "SELECT * FROM EBYSEVRAKILGI WHERE ID>0 AND EVRAKNO>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dtbl = null;

            dtbl = VtIslem.ExecuteReader(sqlText);
            if (dtbl.Rows.Count > 0)
            {
                //Bulunulan EvrakNo'daki kayıtı okur
                //Aynı evrak no'dan ikinci bir defa var olmaması gerekiyor
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    bn=OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["ID"]));

                }
            }
            return bn;

        }
        /// <summary>
        ///  Yanına Gidiş Parametreleri girilmiş ise Kaydeder
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysEvrakIlgiBean Kayit(EbysEvrakIlgiBean paramDefter, ServisIstek paramIstek)
        {

            string sqlText = "";
            string sLogOncesi = "";
            string sLogSonrasi = "";

            EbysEvrakIlgiBean bns = new EbysEvrakIlgiBean();


            int nLogTur = 2;

            // Only when the caller marks the record as existing and gives a positive Id is the
            // current database state read back, so that its log text is taken before any change.
            if (paramDefter.KayitVarmi)
            {
                if (paramDefter.Id > 0)
                {
                    bns = OkuId(paramDefter.Id);
                    sLogOncesi = bns.GetLog();
                }

            }
            //Bu alanlara Kaydetme yapıyor
            bns = paramDefter;
            // On every save, the link, the last user and the last time are stamped from the
            // request. The first-record columns are then passed to SetDegisenlerBosalt, and on the
            // insert path they are written by VtDorlezaId instead.
            bns.SetDegisenler(bns.LinkId = paramIstek.LinkNo);
            bns.SetDegisenler(bns.SonKayitKullaniciId = paramIstek.KullaniciId);

            bns.SetDegisenler(bns.SonKayitTarihi = paramIstek.SistemTarih);
            bns.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            bns.SetDegisenlerBosalt("ILKKAYITTARIHI");


            bns.KayitEdildimi = false;

            VtBaglan vt = new VtBaglan();
            vt.Open();


            //Kayıt Olmadığında insert atar;

            if (bns.KayitVarmi == false && ObjeDonustur.KentLong(bns.Id) == 0)
            {
                KentIdReturn lpIdRv = new KentIdReturn();
                lpIdRv = VtIslem.VtDorlezaId("EBYSEVRAKILGI"
                    , new KentColumn() { ColAd = "ID", ColValue = 0 }
                    , KentIdIslemTuru.IdArttirKeySabit
                    , new List<KentColumn>()
                    {
             new KentColumn() { ColAd = "EBYSEVRAKID", ColValue = bns.EbysEvrakId }  ,
             new KentColumn() { ColAd = "EVRAKREFERANSID", ColValue = bns.EvrakReferansId } ,
                    }
                               , new List<KentColumn>()
                               {
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }  ,
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih } ,
                               }
                               );

                bns.SetDegisenler(bns.Id = lpIdRv.PkValue);

                nLogTur = 1;
            }

            // This update runs on both paths. It must come after the insert block, because on the
            // insert path that block is where the bean gets the Id the update relies on.
            sqlText = bns.GetUpdate();

            vt.CmdIslem.CommandText = sqlText;
            vt.CmdIslem.ExecuteNonQuery();


            // The log entry is written only after the update command has returned, and it uses the
            // Id the row now has.
            EbysLogCI.Kayit(1,
                300,
                bns.Id
                , "EBYSEVRAKILGI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak İlgi", paramIstek.KullaniciId, paramIstek.LinkNo);



            sLogSonrasi = bns.GetLog();


            // KayitEdildimi was cleared before the connection opened and is set only here, after
            // the update and the log entry have both returned.
            bns.KayitEdildimi = true;

            vt.Close();
            return bns;

        }
        /// <summary>
        /// For a positive Id, this reads the row, stamps it with the cancelling user and time,
        /// writes a log entry and deletes the row. Any other Id returns an empty bean with nothing
        /// done.
        /// </summary>
        public EbysEvrakIlgiBean Iptal(EbysEvrakIlgiBean paramDefter, ServisIstek paramIstek)
        {
            string sqlText = "";
            string sLogOncesi = "";

            EbysEvrakIlgiBean bns = new EbysEvrakIlgiBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                bns = OkuId(paramDefter.Id);
                if (bns.KayitVarmi == true)
                {
                    sLogOncesi = bns.GetLog();
                }

                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {

                    // The two placeholders receive the formatted user and time, while the row id
                    // is joined into the format text itself. This stamp runs through VtIslem
                    // rather than the opened connection, before the log entry and the delete.
                    sqlText = string.Format(@"UPDATE EBYSEVRAKILGI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = "
                                     + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                                     , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                     , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sqlText);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    // If the stamp update fails, the caller's own bean comes back carrying the
                    // Oracle message, and neither the log entry nor the delete is attempted.
                    return paramDefter;
                }
                //işlem başarılı ise Log Kaydı yapıyor
                try
                {
                    EbysLogCI.Kayit(2, 300, paramDefter.Id
                        , "EBYSEVRAKILGI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Evrak İlgi", paramIstek.KullaniciId, paramIstek.LinkNo);

                    sqlText = "DELETE FROM EBYSEVRAKILGI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sqlText;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to a message. When it returns
                    // null, the fixed text is used. The reread bean is returned with that message.
                    bns.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vt.Close();

                    return bns;
                }
                // On success the caller receives a brand-new bean whose only set flag is
                // IptalEdildimi, not the fields of the deleted row.
                bns = new EbysEvrakIlgiBean();
                bns.IptalEdildimi = true;
                vt.Close();
            }

            return bns;

        }

    }
}
