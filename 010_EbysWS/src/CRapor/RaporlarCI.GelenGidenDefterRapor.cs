/*
 * Builds and runs one Oracle query that lists numbered documents from V_EBYSEVRAK for a
 * ledger-style report and returns the rows in a DataSet. GelenGidenDefterRapor first gathers the
 * common document filters into one string. It then chooses the extra columns and the joined H
 * table by RaporNo, adds the join and report-specific conditions, appends the common filters, and
 * finally adds the confidentiality and metadata EXISTS clauses. The four private helpers shape
 * caller text before it is pasted into the SQL: quote doubling, id-list character filtering, and
 * regex checks for column names and TO_DATE expressions.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Kent.Common;
using System.Web.Configuration;
using Ebys.Lib.CInterface;
using BelmeRo.Lib;
using BelmeRo.WS;
namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null is returned as null.
        /// </summary>
        private static string TirnakKacir(string deger)
        {
            return deger == null ? deger : deger.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas, spaces and hyphens, so "12, 7x;" becomes "12, 7". The result
        /// is pasted straight into IN(...). Null and empty input are returned unchanged, and every
        /// caller checks for non-empty text first.
        /// </summary>
        private static string IdListesiTemizle(string idler)
        {
            if (string.IsNullOrEmpty(idler))
                return idler;
            return new string(idler.Where(k => char.IsDigit(k) || k == ',' || k == ' ' || k == '-').ToArray());
        }

        /// <summary>
        /// Accepts a name that starts with a letter and continues with letters, digits, _, $ or #,
        /// with at most one dot-qualified part, so "T.KONU" passes. Anything else, including null,
        /// throws ArgumentException, which aborts the whole report.
        /// </summary>
        private static string KolonAdiDogrula(string ad)
        {
            if (ad == null || !Regex.IsMatch(ad, @"^[A-Za-z][A-Za-z0-9_$#]*(\.[A-Za-z][A-Za-z0-9_$#]*)?$"))
                throw new ArgumentException("Geçersiz kolon adı: " + ad);
            return ad;
        }

        /// <summary>
        /// Accepts only a single TO_DATE call with one to three quoted literals, where a quote
        /// inside a literal is doubled. For example, TO_DATE('x','y') passes. A trailing expression
        /// or any other function throws ArgumentException.
        /// </summary>
        private static string TarihIfadesiDogrula(string ifade)
        {
            if (ifade == null || !Regex.IsMatch(ifade, @"^\s*TO_DATE\s*\(\s*'(?:[^']|'')*'\s*(,\s*'(?:[^']|'')*'\s*){0,2}\)\s*$"))
                throw new ArgumentException("Geçersiz tarih ifadesi: " + ifade);
            return ifade;
        }

        /// <summary>
        /// Returns a DataSet that holds one table, GELEN_ARSIV. The columns depend on RaporNo, and
        /// the rows depend on which filter properties of the criteria object are set.
        /// </summary>
        public static System.Data.DataSet GelenGidenDefterRapor(Ebys.Lib.CInterface.EbysSorguKriteri gelenDegiskenler)
        {
          
            DataSet ds = new DataSet();
            string sql = "";
            // Collects the filters that apply to every report and refer only to E. They are
            // appended later, after the report-specific join conditions.
            string sql1 = "";

            // The date bounds are each optional and inclusive at both ends, so giving only the
            // start date leaves the range open-ended.
            if (gelenDegiskenler.BslIslemTarihi != null)
                sql1 += " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            if (gelenDegiskenler.BtsIslemTarihi != null)
                sql1 += " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);

            if (gelenDegiskenler.KurumTipi > 0)
                sql1 += " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);

            if (gelenDegiskenler.SdpID > 0)
                sql1 += " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);

            if (gelenDegiskenler.KurumID > 0)
                sql1 += " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);

            // This is a case-insensitive contains match. The column is upper-cased with Turkish
            // sorting rules and the value with ToUpper, so "ankara" becomes LIKE '%ANKARA%'.
            if (gelenDegiskenler.KurumIcerik != "")
                sql1 += " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";

            if (gelenDegiskenler.GelenEvrakTarihi != null)
                sql1 += " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);

            if (gelenDegiskenler.GelenEvrakNo != "")
                sql1 += " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);

            if (gelenDegiskenler.Konusu != "")
                sql1 += " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Konusu.ToUpper()) + "%'";

            if (gelenDegiskenler.Ozet != "")
                sql1 += " AND NLS_UPPER(E.OZET,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ozet.ToUpper()) + "%'";

            if (gelenDegiskenler.EvrakTurID > 0)
                sql1 += " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);

            // GelisTipiID is read differently by EvrakTipi. For type 1 it matches E.GELISTIPI, and
            // for type 2 it matches any postal detail row's POSTATUR. For any other EvrakTipi the
            // value adds no condition.
            if (gelenDegiskenler.GelisTipiID > 0)
            {
                if (gelenDegiskenler.EvrakTipi == 1)
                    sql1 += " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
                if (gelenDegiskenler.EvrakTipi == 2)
                    sql1 += " AND  EXISTS(SELECT * FROM EBYSEVRAKPOSTADETAY T  WHERE T.EBYSEVRAKID=E.ID AND T.POSTATUR=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID) + ")";
            }
            if (gelenDegiskenler.AciliyetID > 0)
                sql1 += " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);

            if (gelenDegiskenler.GizlilikID > 0)
                sql1 += " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);
            if (gelenDegiskenler.SayiYili > 0)
                sql1 += " AND E.SAYIYILI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SayiYili);

            if (gelenDegiskenler.BslNumaratajTarihi != null)
                sql1 += " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
                sql1 += " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);

            if (gelenDegiskenler.BslSayi > 0)
                sql1 += " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);

            if (gelenDegiskenler.KayitYapanID > 0)
                sql1 += " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);

            // Searches the raw bytes of the ICERIK LOB for the exact, case-sensitive text. The
            // Length > 1 test means a single-character search adds no filter.
            if (gelenDegiskenler.Icerik.Length > 1)
                sql1 += " AND dbms_lob.instr (E.ICERIK,utl_raw.cast_to_raw ('" + TirnakKacir(gelenDegiskenler.Icerik) + "'),1,1) > 0";

            // A document matches when any of its OCR rows contains the upper-cased text.
            if (gelenDegiskenler.Ocr.Length > 1)
                sql1 += " AND  EXISTS(SELECT * FROM DORLEZADOC.EBYSOCR T  WHERE T.EBYSEVRAKID=E.ID AND NLS_UPPER(T.OCRICERIK,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(gelenDegiskenler.Ocr.ToUpper()) + "%')";
            string sql2 = "";

            // RaporNo 1 adds a function column without joining H. The other branches below set
            // disjoint RaporNo groups, so at most one of them assigns sql2.
            if (gelenDegiskenler.RaporNo == 1)
                sql2 = ",TRIM(FN_EBYSGELENHAVALEEDILENBIRIM(E.ID)) AS HAVALEEDILENBIRIMLER";

            // The verbatim literals contain real line breaks inside the SQL string literals. The
            // resulting cells therefore read as "user", then "Tarih:...", then "Saat :..." on
            // separate lines.
            if (gelenDegiskenler.RaporNo == 3 || gelenDegiskenler.RaporNo == 9 || gelenDegiskenler.RaporNo == 10)
                sql2 = @",DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS GEREGIBILGI,(SELECT ADI FROM EBYSBIRIM WHERE ID=H.HAVALEEDENBIRIMID) AS HAVALEEDENNBIRIM,(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID) AS HAVALEEDILEN,H.EBYSBIRIMID AS HAVALEEDILENBIRIMID,H.ID AS HAVALEID,(SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = H.ILKKAYITKULLANICIID)
          || ' 
Tarih:'
          || TO_CHAR (H.HAVALETARIHI, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.HAVALESAAT
             AS HAVALETARIHISAAT,(SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = H.DURUMUKULLANICIID)
          || ' 
Tarih:'
          || TO_CHAR (H.DURUMTARIH, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.DURUMSAAT
             AS DURUMTARIHISAAT";
            // Reports 7 and 8 use the assignment table, so HAVALEEDILEN is a person's full name
            // and the time comes from ZIMMETTARIHI and ZIMMETSAAT.
            if (gelenDegiskenler.RaporNo == 7 || gelenDegiskenler.RaporNo == 8)
                sql2 = @",DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA') AS GEREGIBILGI,(SELECT ADI FROM EBYSBIRIM WHERE ID=H.HAVALEEDENBIRIMID) AS HAVALEEDENNBIRIM,(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID) AS HAVALEEDILEN,H.ID AS HAVALEID,(SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = H.ILKKAYITKULLANICIID)
          || ' 
Tarih:'
          || TO_CHAR (H.ZIMMETTARIHI, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.ZIMMETSAAT
             AS HAVALETARIHISAAT,(SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = H.DURUMUKULLANICIID)
          || ' 
Tarih:'
          || TO_CHAR (H.DURUMTARIH, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.DURUMSAAT
             AS DURUMTARIHISAAT";
            // DECODE maps H.TUR values 1 to 4 to signature kinds; any other value gives null.
            if (gelenDegiskenler.RaporNo == 5 || gelenDegiskenler.RaporNo == 6)
                sql2 = @",DECODE(H.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR') AS IMZA,(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID)||' 
Tarih:'
          || TO_CHAR (H.DURUMTARIH, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.DURUMSAAT
             AS IMZADURUMTARIHISAAT,' 
Tarih:'
          || TO_CHAR (H.HAVALETARIHI, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.HAVALESAAT
             AS IMZAHAVALETARIHISAAT";

            // NVL turns a missing KONTROLKABUL into 0, which DECODE maps to null. Oracle treats
            // null as empty when concatenating, so "Durumu :" is then followed by nothing.
            if (gelenDegiskenler.RaporNo == 17 || gelenDegiskenler.RaporNo == 18)
                sql2 = @",(SELECT ADI||' '||SOYADI
                FROM EBYSPERSONEL
               WHERE ID = H.EBYSPERSONELID)
          || ' 
Tarih:'
          || TO_CHAR (H.KONTROLTARIHI, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.KONTROLSAATI
             AS KONTROLBILGI,(SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = H.KONTROLKABULKULLANICIID)
          || ' 
Tarih:'
          || TO_CHAR (H.KONTROLKABULTARIH, 'DD.MM.YYYY')
          || ' 
Saat :'
          || H.KONTROLKABULSAAT|| ' 
Durumu :'
          || DECODE(NVL(H.KONTROLKABUL,0),1,'Onaylandı',2,'Red Edildi')|| ' 
'||H.KONTROLKABULACIKLAMASI

             AS KONTROLKABULBILGI";
            // Reports that set no sql2 return only the view's own columns.
            sql = " SELECT E.*" + sql2;
            sql += " FROM V_EBYSEVRAK E";
            // H is joined with old-style comma syntax. The E.ID=H.EBYSEVRAKID conditions added
            // later are what keep this from becoming a cross join. Every report that joins H
            // adds such a condition.
            if (gelenDegiskenler.RaporNo == 3 || gelenDegiskenler.RaporNo == 9 || gelenDegiskenler.RaporNo == 10)
                sql += " ,EBYSEVRAKHAVALEBIRIM H";
            if (gelenDegiskenler.RaporNo == 5 || gelenDegiskenler.RaporNo == 6)
                sql += " ,EBYSEVRAKHAVALEPERSONEL H";
            if (gelenDegiskenler.RaporNo == 7 || gelenDegiskenler.RaporNo == 8)
                sql += " ,EBYSEVRAKZIMMETPERSONEL H";
            if (gelenDegiskenler.RaporNo == 17 || gelenDegiskenler.RaporNo == 18)
                sql += " ,EBYSEVRAKKONTROL H";
            // Only documents with a positive SAYI are listed, so unnumbered documents never appear
            // in any report.
            sql += " WHERE   E.SAYI>0 ";

            // Report 4 filters on the document's own personnel column, and only when PersonelID is
            // positive.
            if (gelenDegiskenler.RaporNo == 4)
            {
                if (gelenDegiskenler.PersonelID > 0)
                    sql += " AND E.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            }
            if (gelenDegiskenler.RaporNo == 3 || gelenDegiskenler.RaporNo == 9 || gelenDegiskenler.RaporNo == 10)
            {
                // This links the routing rows to the document.
                sql += " AND E.ID=H.EBYSEVRAKID ";
                if (gelenDegiskenler.RaporNo == 3)
                    sql += " AND NVL(H.DURUMU,0)=1";
                // This drops any routing row that another EBYSEVRAKHAVALEBIRIM row references
                // through IADEHAVALEID.
                sql += " AND NOT  EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM T  WHERE H.ID=T.IADEHAVALEID )";

            }

            // Report 7 may filter on the assigned people, and it always keeps only rows with
            // DURUMU 1.
            if (gelenDegiskenler.RaporNo == 7)
            {
                if (gelenDegiskenler.PersonelIDler != null && gelenDegiskenler.PersonelIDler != "")
                    sql += " AND H.EBYSPERSONELID IN(" + IdListesiTemizle(gelenDegiskenler.PersonelIDler) + ")";
                sql += " AND E.ID=H.EBYSEVRAKID AND NVL(H.DURUMU,0)=1";
                // Outside institution mode, the unit list is matched against the unit routing row
                // that the assignment points to via EBYSHAVALEID.
                if (gelenDegiskenler.KurumRaporu != 1)
                {
                    if (gelenDegiskenler.BirimIDler != null && gelenDegiskenler.BirimIDler != "")
                        sql += " AND  EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM T  WHERE T.ID=H.EBYSHAVALEID AND  T.EBYSBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.BirimIDler) + "))";
                }
                if (gelenDegiskenler.HavaleGonderenBirimIDler != null && gelenDegiskenler.HavaleGonderenBirimIDler != "")
                    sql += " AND H.HAVALEEDENBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.HavaleGonderenBirimIDler) + ")";
            }

            // Report 8 restricts to one person only when PersonelID, read through KentLong, is
            // positive.
            if (gelenDegiskenler.RaporNo == 8)
            {
                sql += " AND E.ID=H.EBYSEVRAKID AND NVL(H.DURUMU,0)=1";
                if (gelenDegiskenler.PersonelID.KentLong() > 0)
                    sql += " AND H.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
                if (gelenDegiskenler.HavaleGonderenBirimIDler != null && gelenDegiskenler.HavaleGonderenBirimIDler != "")
                    sql += " AND H.HAVALEEDENBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.HavaleGonderenBirimIDler) + ")";
            }

            // Report 6 keeps only rows with DURUMU=1. Report 5 keeps every personnel routing row.
            if (gelenDegiskenler.RaporNo == 6)
                sql += " AND E.ID=H.EBYSEVRAKID AND H.DURUMU=1";

            if (gelenDegiskenler.RaporNo == 5)
                sql += " AND E.ID=H.EBYSEVRAKID";

            // Reports 17 and 18 join the control table. Report 18 always adds the PersonelID
            // condition, even when the value is zero.
            if (gelenDegiskenler.RaporNo == 17 || gelenDegiskenler.RaporNo == 18)
            {
                sql += " AND E.ID=H.EBYSEVRAKID ";
                // When KullaniciOnayIdler is set, it filters the approving user.
                if (gelenDegiskenler.KullaniciOnayIdler > 0)
                    sql += " AND H.KONTROLKABULKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciOnayIdler);
                if (gelenDegiskenler.RaporNo == 18)
                    sql += " AND H.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
            }
            if (gelenDegiskenler.EvrakTipi > 0)
                sql += " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTipi);
            // All conditions are ANDed, so placing the common filters after the join conditions
            // does not change which rows are returned.
            sql += sql1;

            // Report 3 filters on the receiving unit, the sending unit, the routing date range and
            // GEREGIBILGI, all taken from H.
            if (gelenDegiskenler.RaporNo == 3)
            {
                if (gelenDegiskenler.BirimIDler != null && gelenDegiskenler.BirimIDler != "")
                    sql += " AND H.EBYSBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.BirimIDler) + ")";
                if (gelenDegiskenler.HavaleGonderenBirimIDler != null && gelenDegiskenler.HavaleGonderenBirimIDler != "")
                    sql += " AND H.HAVALEEDENBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.HavaleGonderenBirimIDler) + ")";

                if (gelenDegiskenler.BslHavaleTarihi != null)
                    sql += " AND H.HAVALETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslHavaleTarihi);
                if (gelenDegiskenler.BtsHavaleTarihi != null)
                    sql += " AND H.HAVALETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsHavaleTarihi);

                if (gelenDegiskenler.GeregiBilgi.KentLong() > 0)
                    sql += " AND H.GEREGIBILGI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GeregiBilgi);
            }
            // Report 6 switches on KurumRaporu. Outside institution mode it filters one
            // PersonelID. In institution mode it filters a personnel list and the document's unit
            // list.
            if (gelenDegiskenler.RaporNo == 6)
            {
                if (gelenDegiskenler.KurumRaporu != 1)
                {
                    if (gelenDegiskenler.PersonelID.KentLong() > 0)
                        sql += " AND H.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);
                }
                if (gelenDegiskenler.KurumRaporu == 1)
                {
                    if (gelenDegiskenler.PersonelIDler != null && gelenDegiskenler.PersonelIDler != "")
                        sql += " AND H.EBYSPERSONELID IN(" + IdListesiTemizle(gelenDegiskenler.PersonelIDler) + ")";
                }
                if (gelenDegiskenler.KurumRaporu == 1)
                {
                    if (gelenDegiskenler.BirimIDler != null && gelenDegiskenler.BirimIDler != "")
                        sql += " AND E.EBYSBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.BirimIDler) + ")";
                }
            }
            // Reports 9 and 10 treat BirimIDler as the sending unit. Report 10 always filters the
            // creating user by KullaniciIdler.
            if (gelenDegiskenler.RaporNo == 9 || gelenDegiskenler.RaporNo == 10)
            {
                if (gelenDegiskenler.BirimIDler != null && gelenDegiskenler.BirimIDler != "")
                    sql += " AND H.HAVALEEDENBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.BirimIDler) + ")";
                if (gelenDegiskenler.BslHavaleTarihi != null)
                    sql += " AND H.HAVALETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslHavaleTarihi);
                if (gelenDegiskenler.BtsHavaleTarihi != null)
                    sql += " AND H.HAVALETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsHavaleTarihi);
                if (gelenDegiskenler.RaporNo == 10)
                    sql += " AND H.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KullaniciIdler);

                // These reports keep only documents with an accepted post row and routing rows
                // whose GEREGIBILGI is 3, which the DECODE column shows as 'POSTA'.
                sql += " AND  EXISTS(SELECT * FROM EBYSEVRAKPOSTA T  WHERE T.EBYSEVRAKID=E.ID AND T.POSTAKABUL=1)";
                sql += " AND H.GEREGIBILGI=3";
            }
            // The listed reports either filter units through H or ignore BirimIDler. Every other
            // report filters on the document's own unit.
            if (gelenDegiskenler.RaporNo != 3 && gelenDegiskenler.RaporNo != 6 && gelenDegiskenler.RaporNo != 7 && gelenDegiskenler.RaporNo != 8 && gelenDegiskenler.RaporNo != 9 && gelenDegiskenler.RaporNo != 10)
            {

                if (gelenDegiskenler.BirimIDler != null && gelenDegiskenler.BirimIDler != "")
                    sql += " AND E.EBYSBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.BirimIDler) + ")";
            }
            if (gelenDegiskenler.GidenGonderimTipi > 0)
            {

                sql += " AND E.GONDERIMTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GidenGonderimTipi);

            }
            // RaporNo 20 is not excluded above, so this adds the same IN condition a second time.
            // A repeated AND condition leaves the rows unchanged.
            if (gelenDegiskenler.RaporNo == 20)
            {
                if (gelenDegiskenler.BirimIDler != null && gelenDegiskenler.BirimIDler != "")
                    sql += " AND E.EBYSBIRIMID IN(" + IdListesiTemizle(gelenDegiskenler.BirimIDler) + ")";
            }

            // For these reports, the first query checks whether the person has any access rows. If
            // they do, documents are limited to confidentiality levels listed for them. If they
            // have none, no confidentiality filter is added.
            if (gelenDegiskenler.RaporNo == 1 || gelenDegiskenler.RaporNo == 2 || gelenDegiskenler.RaporNo == 3 || gelenDegiskenler.RaporNo == 7 || gelenDegiskenler.RaporNo == 9 || gelenDegiskenler.RaporNo == 10 || gelenDegiskenler.RaporNo == 11 || gelenDegiskenler.RaporNo == 12 || gelenDegiskenler.RaporNo == 13 || gelenDegiskenler.RaporNo == 14 || gelenDegiskenler.RaporNo == 15 || gelenDegiskenler.RaporNo == 16)
            {

                if ((VtIslem.ExecuteReader("SELECT * FROM EBYSPERSONELBELGEERISIM T  WHERE T.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID))).Rows.Count > 0)
                {
                    sql += " AND  EXISTS(SELECT * FROM EBYSPERSONELBELGEERISIM T  WHERE T.GIZLILIK=E.GIZLILIK AND  T.EBYSPERSONELID IN(" + gelenDegiskenler.PersonelID.ToString() + "))";
                }
            }
            // Each metadata entry with a value that is not null, not empty and not "0" becomes one
            // condition. The conditions all go inside a single EXISTS, so one EBYSEVRAKUSTVERI row
            // must satisfy all of them.
            if ((gelenDegiskenler.UstVeriKolonVeri.Count > 0))
            {
                bool Var = false;
                string TesAlani = "";
                foreach (KeyValuePair<string, object> Satir in gelenDegiskenler.UstVeriKolonVeri)
                {

                    if (Satir.Value != null)
                    {
                        if (!string.IsNullOrEmpty(Satir.Value.ToString()))
                        {
                            if (Satir.Value.ToString() != "0")
                            {
                                // The check for TO_DATE is case-sensitive. A value containing it
                                // becomes an equality against the validated date expression, and
                                // any other value becomes a contains match. For example, lowercase
                                // "to_date(...)" falls into the LIKE branch.
                                if (Satir.Value.ToString().IndexOf("TO_DATE") == (-1))
                                {
                                    TesAlani += " AND NLS_UPPER(" + KolonAdiDogrula(Satir.Key) + ",'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacir(Satir.Value.ToString().ToUpper()) + "%'" + System.Environment.NewLine;
                                    Var = true;
                                }
                                else
                                {
                                    TesAlani += " AND " + KolonAdiDogrula(Satir.Key.ToString()) + "=" + TarihIfadesiDogrula(Satir.Value.ToString()) + " ";
                                    Var = true;
                                }
                            }
                        }
                    }
                }
                // Var stops an EXISTS clause from being added when every entry was skipped.
                if (Var)
                {
                    sql += " AND  EXISTS(SELECT * FROM EBYSEVRAKUSTVERI T  WHERE T.EBYSEVRAKID=E.ID ";
                    sql += TesAlani + ")";
                }
            }

            // Rows are ordered newest number year first, then by descending number within that
            // year.
            sql += " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";

            DataTable dt = new DataTable("GELEN_ARSIV");

            // The table created above is replaced by the one ExecuteReader returns. The name is
            // then set again so that the DataSet table is always GELEN_ARSIV.
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "GELEN_ARSIV";
            ds.Tables.Add(dt);


            return ds;


        }
    }
}
