/*
 * Builds Oracle SELECT statements for the incoming-document register reports from an
 * EbysSorguKriteri. Each one runs through VtIslem.ExecuteReader, and the rows come back as a
 * one-table DataSet named GELEN_ARSIV. Each report method first collects an " AND ..." fragment
 * for every criterion that is set: a non-null date, a positive id or a non-empty text. Those
 * fragments go after a fixed base query whose WHERE clause already ends in a condition, and list
 * filters and an ORDER BY follow. Free text passes through TirnakKacis and comma-separated id
 * lists through IdListesiTemizleRakamVirgul before being spliced in; other values go through
 * SqlVtIslem.SqlKolonEkle. Raporlar chooses among other report builders of this partial class by a
 * numeric report code.
 */
using BelmeRo.WS.Vt;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using System.Data;
using System.Text.RegularExpressions;
using Ebys.Lib.CInterface;

namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        /// <summary>
        /// Gelen Defter Rapor Datasetı
        /// </summary>
        /// <param name="gelenDegiskenler"></param>
        /// <returns></returns>
        public static DataSet GelenDefterRapor(EbysSorguKriteri gelenDegiskenler)
        {
            // The returned DataSet holds the single result table added at the end of the method.
            DataSet dsExcelDonusum = new DataSet();
            string strKomutSatiri = "";
            // Fragments accumulate here, each starting with " AND ", so they can be appended
            // straight after the base WHERE clause without any joining logic.
            string strSqlIlaveParameter = "";

            // The two bounds are independent and inclusive, so either one alone gives an
            // open-ended range; with only BslIslemTarihi set, just " AND E.ISLEMTARIHI>=..." is
            // added.
            if (gelenDegiskenler.BslIslemTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            if (gelenDegiskenler.BtsIslemTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            // For the numeric ids that follow, zero or a negative value means no filter, so a
            // default-initialised criterion leaves that column unrestricted.
            if (gelenDegiskenler.KurumTipi > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            if (gelenDegiskenler.SdpID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            if (gelenDegiskenler.KurumID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            // The search text is uppercased in C# and the column with NLS_UPPER under the XTURKISH
            // sort, which makes this a case-insensitive substring match; for example "abc" becomes
            // LIKE '%ABC%'.
            if (gelenDegiskenler.KurumIcerik != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacis(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";
            if (gelenDegiskenler.Konusu != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacis(gelenDegiskenler.Konusu.ToUpper()) + "%'";
            // Unlike the two text filters above, neither side is uppercased here, so the summary
            // match is case-sensitive.
            if (gelenDegiskenler.Ozet != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.OZET LIKE '%" + TirnakKacis(gelenDegiskenler.Ozet) + "%'";
            // The document date and document number filters use exact equality, not a range.
            if (gelenDegiskenler.GelenEvrakTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            if (gelenDegiskenler.GelenEvrakNo != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            if (gelenDegiskenler.EvrakTurID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            if (gelenDegiskenler.GelisTipiID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            if (gelenDegiskenler.AciliyetID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            if (gelenDegiskenler.GizlilikID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);


            // The numbering date (SAYITARIHI) has its own inclusive range, separate from the
            // processing-date range on ISLEMTARIHI.
            if (gelenDegiskenler.BslNumaratajTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);
            // The year must match SAYIYILI exactly, as in the other reports.
            if (gelenDegiskenler.SayiYili > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYIYILI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SayiYili);
            // BslSayi is compared with equality, so it selects one register number, not the start
            // of a range.
            if (gelenDegiskenler.BslSayi > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            // Restricts the report to documents first recorded by the given user id.
            if (gelenDegiskenler.KayitYapanID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);


            // The base query returns every document column, plus readable labels that DECODE
            // derives from the arrival, urgency and confidentiality codes; a code not listed
            // yields NULL. OLUSTURAN and SAYIBILGISI join a user name, a DD.MM.YYYY date and a
            // time, and the line breaks inside the verbatim literal end up in the text. Only rows
            // with EVRAKTIPI=1 and a positive SAYI are included. The trailing condition and space
            // let the filter fragments be appended directly.
            strKomutSatiri =
                    @" SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||'
                        Saat:'||E.OLUSTURMASAAT AS OLUSTURAN,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.SAYITARIHI,'DD.MM.YYYY')||' 
                        Saat:'||E.SAYISAATI AS SAYIBILGISI,P.TAMKODU||' ('||P.ADI||') ' AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID) AS BIRIMADI,TRIM(FN_EBYSGELENHAVALEEDILENBIRIM(E.ID)) AS HAVALEEDILENBIRIMLER
                        FROM EBYSEVRAK E,EBYSSDP P,EBYSBIRIM B
                        WHERE E.EBYSSDPID=P.ID AND E.EBYSBIRIMID=B.ID AND E.EVRAKTIPI=1 AND E.SAYI>0 ";

            // The optional fragments must be added after the base WHERE and before ORDER BY, since
            // they are plain AND conditions.
            strKomutSatiri = strKomutSatiri + strSqlIlaveParameter;

            // BirimIDler is reduced to digits, commas and spaces before going into the IN list;
            // for example "12, 7;x" becomes "12, 7".
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
                strKomutSatiri = strKomutSatiri + " AND E.EBYSBIRIMID IN(" + IdListesiTemizleRakamVirgul(gelenDegiskenler.BirimIDler) + ")";

            // Newest numbering year first, and within a year the highest register number first.
            strKomutSatiri = strKomutSatiri + " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";

            // The table built here is replaced by the one ExecuteReader returns, which is why the
            // name is set again on the next lines so callers find the table as GELEN_ARSIV.
            DataTable dtExcelDonusum = new DataTable("GELEN_ARSIV");
            dtExcelDonusum = VtIslem.ExecuteReader(strKomutSatiri);
            dtExcelDonusum.TableName = "GELEN_ARSIV";
            dsExcelDonusum.Tables.Add(dtExcelDonusum);

            return dsExcelDonusum;
        }

        /// <summary>
        /// Havale İle Gelen Defter Rapor Datasetı
        /// </summary>
        /// <param name="gelenDegiskenler"></param>
        /// <returns></returns>
        public static DataSet HavaleIleGelenDefterRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dsExcelDonusum = new DataSet();
            string strKomutSatiri = "";
            string strSqlIlaveParameter = "";

            // The date range here applies to the transfer record H (HAVALETARIHI), not to the
            // document, and both bounds are inclusive.
            if (gelenDegiskenler.BslHavaleTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND H.HAVALETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslHavaleTarihi);
            if (gelenDegiskenler.BtsHavaleTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND H.HAVALETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsHavaleTarihi);

            // TurGelenGiden limits the document type, because the base query of this report does
            // not fix EVRAKTIPI the way GelenDefterRapor does.
            if (gelenDegiskenler.TurGelenGiden > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TurGelenGiden);

            if (gelenDegiskenler.KurumTipi > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            if (gelenDegiskenler.SdpID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            if (gelenDegiskenler.KurumID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            if (gelenDegiskenler.KurumIcerik != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacis(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";
            if (gelenDegiskenler.Konusu != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacis(gelenDegiskenler.Konusu.ToUpper()) + "%'";
            if (gelenDegiskenler.Ozet != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.OZET LIKE '%" + TirnakKacis(gelenDegiskenler.Ozet) + "%'";
            if (gelenDegiskenler.GelenEvrakTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            if (gelenDegiskenler.GelenEvrakNo != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            if (gelenDegiskenler.EvrakTurID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            if (gelenDegiskenler.GelisTipiID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            if (gelenDegiskenler.AciliyetID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            if (gelenDegiskenler.GizlilikID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);

            // Numbering-date range and register number filters on the document, the same as in
            // GelenDefterRapor.
            if (gelenDegiskenler.BslNumaratajTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);

            if (gelenDegiskenler.BslSayi > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            if (gelenDegiskenler.KayitYapanID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);

            // Each row is one unit transfer H joined with its document. B is the sending unit, and
            // EVRAKBIRIMADI names the receiving unit H.EBYSBIRIMID. CEVAPVERILMIS counts documents
            // whose EBYSEVRAKHAVALEBIRIMID points at this transfer. HAVALEEDILISSURE is the number
            // of whole days since DURUMTARIH: with TRUNC on both sides, a DURUMTARIH at 15:00 ten
            // days ago gives 10. NVL makes a NULL DURUMU count as 0, so only transfers whose
            // status is 1 are kept.
            strKomutSatiri =
                @" SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                        (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,
                         P.TAMKODU||' ('||P.ADI||') ' AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID) AS EVRAKBIRIMADI,H.ID AS HAVALEID,
                        (SELECT COUNT(*) FROM EBYSEVRAK WHERE EBYSEVRAKHAVALEBIRIMID=H.ID) AS CEVAPVERILMIS,
                        (SELECT TRUNC(SYSDATE)- TRUNC(DURUMTARIH) FROM EBYSEVRAKHAVALEBIRIM  T WHERE T.ID=H.ID) AS HAVALEEDILISSURE,H.HAVALETARIHI
            FROM EBYSEVRAK E,EBYSSDP P,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H
            WHERE E.EBYSSDPID=P.ID AND H.HAVALEEDENBIRIMID=B.ID  AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 ";
            // The criterion fragments go in before the transfer-specific conditions; all of them
            // are ANDed, so the order only matters relative to ORDER BY.
            strKomutSatiri = strKomutSatiri + strSqlIlaveParameter;

            // Excludes any transfer that another transfer row references through IADEHAVALEID.
            strKomutSatiri = strKomutSatiri + " AND NOT  EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM T  WHERE H.ID=T.IADEHAVALEID )";


            // Sending-unit ids filter on H.HAVALEEDENBIRIMID and receiving-unit ids on
            // H.EBYSBIRIMID; each list is cleaned to digits, commas and spaces first.
            if (gelenDegiskenler.HavaleGonderenBirimIDler != "" && gelenDegiskenler.HavaleGonderenBirimIDler != null)
                strKomutSatiri = strKomutSatiri + " AND H.HAVALEEDENBIRIMID IN(" + IdListesiTemizleRakamVirgul(gelenDegiskenler.HavaleGonderenBirimIDler) + ")";

            if (gelenDegiskenler.HavaleAlanBirimIDler != "" && gelenDegiskenler.HavaleAlanBirimIDler != null)
                strKomutSatiri = strKomutSatiri + " AND H.EBYSBIRIMID IN(" + IdListesiTemizleRakamVirgul(gelenDegiskenler.HavaleAlanBirimIDler) + ")";

            if (gelenDegiskenler.TurGelenGiden > 0)
                strKomutSatiri = strKomutSatiri + " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TurGelenGiden);

            // Most recent transfer first, unlike the other two reports, which sort by register
            // year and number.
            strKomutSatiri = strKomutSatiri + " ORDER BY H.HAVALETARIHI DESC";

            DataTable dtExcelDonusum = new DataTable("GELEN_ARSIV");
            dtExcelDonusum = VtIslem.ExecuteReader(strKomutSatiri);
            dtExcelDonusum.TableName = "GELEN_ARSIV";
            dsExcelDonusum.Tables.Add(dtExcelDonusum);

            return dsExcelDonusum;
        }

        /// <summary>
        /// Personele Havale İle Gelen Defter Rapor Datasetı
        /// </summary>
        /// <param name="gelenDegiskenler"></param>
        /// <returns></returns>
        public static DataSet PersoneleHavaleIleGelenDefterRapor(EbysSorguKriteri gelenDegiskenler)
        {
            DataSet dsExcelDonusum = new DataSet();
            string strKomutSatiri = "";
            string strSqlIlaveParameter = "";

            // The criteria block matches the one in GelenDefterRapor and also applies
            // TurGelenGiden to the document type.
            if (gelenDegiskenler.BslIslemTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslIslemTarihi);
            if (gelenDegiskenler.BtsIslemTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsIslemTarihi);
            if (gelenDegiskenler.TurGelenGiden > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.TurGelenGiden);
            if (gelenDegiskenler.KurumTipi > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.KURUMTIP=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumTipi);
            if (gelenDegiskenler.SdpID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSSDPID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SdpID);
            if (gelenDegiskenler.KurumID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSKURUMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KurumID);
            if (gelenDegiskenler.KurumIcerik != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND NLS_UPPER(E.EBYSKURUMADI,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacis(gelenDegiskenler.KurumIcerik.ToUpper()) + "%'";
            if (gelenDegiskenler.Konusu != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND NLS_UPPER(E.KONUSU,'NLS_SORT = XTURKISH') LIKE '%" + TirnakKacis(gelenDegiskenler.Konusu.ToUpper()) + "%'";
            if (gelenDegiskenler.Ozet != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.OZET LIKE '%" + TirnakKacis(gelenDegiskenler.Ozet) + "%'";
            if (gelenDegiskenler.GelenEvrakTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKTARIHI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakTarihi);
            if (gelenDegiskenler.GelenEvrakNo != "")
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EVRAKNO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelenEvrakNo);
            if (gelenDegiskenler.EvrakTurID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.EBYSBELGETURID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EvrakTurID);
            if (gelenDegiskenler.GelisTipiID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.GELISTIPI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GelisTipiID);
            if (gelenDegiskenler.AciliyetID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ACILIYET=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.AciliyetID);
            if (gelenDegiskenler.GizlilikID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.GIZLILIK=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.GizlilikID);

            if (gelenDegiskenler.BslNumaratajTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYITARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslNumaratajTarihi);
            if (gelenDegiskenler.BtsNumaratajTarihi != null)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYITARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsNumaratajTarihi);

            if (gelenDegiskenler.BslSayi > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.SAYI=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSayi);
            if (gelenDegiskenler.KayitYapanID > 0)
                strSqlIlaveParameter = strSqlIlaveParameter + " AND E.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.KayitYapanID);

            // Each row is one personal assignment H from EBYSEVRAKZIMMETPERSONEL with its
            // document. B and EVRAKBIRIMADI both resolve the sending unit H.HAVALEEDENBIRIMID.
            // CEVAPVERILMIS counts documents linked through EBYSEVRAKZIMMETPERSONELID, and
            // HAVALEEDILISSURE is whole days since the assignment's DURUMTARIH. Only assignments
            // with status 1 and GEREGIBILGI below 3 are kept.
            strKomutSatiri =
                @" SELECT E.*,
                        DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
                        DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,
                        DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
                         (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' 
                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||' 
                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN,(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID)  AS SAYIALAN,
                        P.TAMKODU||' ('||P.ADI||') ' AS SDP,'Gelen Evrak'  AS EVRAKTIPIADI,B.ADI AS BIRIMADI
                        ,(SELECT ADI FROM EBYSBIRIM WHERE ID=H.HAVALEEDENBIRIMID) AS EVRAKBIRIMADI,H.ID AS HAVALEID,
                        (SELECT COUNT(*) FROM EBYSEVRAK WHERE EBYSEVRAKZIMMETPERSONELID=H.ID) AS CEVAPVERILMIS,
                        (SELECT TRUNC(SYSDATE)- TRUNC(DURUMTARIH) FROM EBYSEVRAKZIMMETPERSONEL  T WHERE T.ID=H.ID) AS HAVALEEDILISSURE
                        FROM EBYSEVRAK E,EBYSSDP P,EBYSBIRIM B,EBYSEVRAKZIMMETPERSONEL H
                        WHERE E.EBYSSDPID=P.ID AND H.HAVALEEDENBIRIMID=B.ID  AND E.ID=H.EBYSEVRAKID AND E.SAYI>0 AND NVL(H.DURUMU,0)=1 AND H.GEREGIBILGI<3";
            // The fragments land after the GEREGIBILGI condition, which has no trailing space, but
            // each fragment begins with its own space.
            strKomutSatiri = strKomutSatiri + strSqlIlaveParameter;

            // In this report BirimIDler filters on the unit that sent the assignment, not on the
            // document's own unit as in GelenDefterRapor.
            if (gelenDegiskenler.BirimIDler != "" && gelenDegiskenler.BirimIDler != null)
                strKomutSatiri = strKomutSatiri + " AND H.HAVALEEDENBIRIMID IN(" + IdListesiTemizleRakamVirgul(gelenDegiskenler.BirimIDler) + ")";
            // A positive PersonelID keeps only the assignments made to that person.
            if (gelenDegiskenler.PersonelID > 0)
                strKomutSatiri = strKomutSatiri + " AND H.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelID);

            // Sorted by register year and number descending, as in GelenDefterRapor.
            strKomutSatiri = strKomutSatiri + " ORDER BY E.SAYIYILI DESC,E.SAYI DESC";

            // As in the other reports, the result table is renamed to GELEN_ARSIV after
            // ExecuteReader returns it.
            DataTable dtExcelDonusum = new DataTable("GELEN_ARSIV");
            dtExcelDonusum = VtIslem.ExecuteReader(strKomutSatiri);
            dtExcelDonusum.TableName = "GELEN_ARSIV";
            dsExcelDonusum.Tables.Add(dtExcelDonusum);

            return dsExcelDonusum;
        }

        /// <summary>
        /// Raporlar datasetı
        /// </summary>
        /// <param name="gelenDegiskenler"></param>
        /// <param name="paramRaporGetir"></param>
        /// <returns></returns>
        public static DataSet Raporlar(EbysSorguKriteri gelenDegiskenler, int paramRaporGetir)
        {
            // If paramRaporGetir matches none of the codes below, this empty DataSet with no
            // tables is returned.
            DataSet dsExcelDonusum = new DataSet();

            // Each check compares the code against one EbysRaporlariniGetir member cast to int; a
            // match replaces the DataSet with the result of the matching builder, which receives
            // the criteria unchanged.
            if (paramRaporGetir == (int)EbysRaporlariniGetir.ENUM_RAPOR_GEL_GID_DEF)
            {
                dsExcelDonusum = GelenGidenDefterRapor(gelenDegiskenler);
            }
            if (paramRaporGetir == (int)EbysRaporlariniGetir.ENUM_RAPOR_KISI_ARSNDEK_EVR)
            {
                dsExcelDonusum = KisiselArsivindekiEvrakRapor(gelenDegiskenler);
            }
            if (paramRaporGetir == (int)EbysRaporlariniGetir.ENUM_RAPOR_BIRIM_ARSNDEK_EVR)
            {
                dsExcelDonusum = BirimArsivindekiEvrakRapor(gelenDegiskenler);
            }
            if (paramRaporGetir == (int)EbysRaporlariniGetir.ENUM_RAPOR_BIRIM_ARS_TASN)
            {
                dsExcelDonusum = BirimArsiviTasnifRapor(gelenDegiskenler);
            }
            return dsExcelDonusum;
        }

        /// <summary>
        /// SQL metni içindeki tek tırnakları kaçışlar
        /// </summary>
        private static string TirnakKacis(string deger)
        {
            // Doubling each single quote keeps the value inside the surrounding SQL literal, for
            // example O'Neil becomes O''Neil; a null input is returned as null.
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// ID listesinde yalnızca rakam, virgül ve boşluk bırakır
        /// </summary>
        private static string IdListesiTemizleRakamVirgul(string idListesi)
        {
            // Removes every character other than digits, commas and spaces, for example "3,5;a"
            // becomes "3,5"; a null input is returned as null.
            return idListesi == null ? null : Regex.Replace(idListesi, "[^0-9, ]", "");
        }
    }
}
