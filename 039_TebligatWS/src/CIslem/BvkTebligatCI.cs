/*
 * Reads debt (tahakkuk detail) rows from an Oracle database for notice documents and returns them
 * as DataTables. Each method concatenates one SQL string, runs it through VtIslem.ExecuteReader,
 * then adds display columns prefixed EK_ and fills them row by row, with one extra plate query for
 * each vehicle-licence row. BorcOku picks candidate debts for one registry code, filtered by a
 * send-mode number. The three Tebligat…BorcOku readers reload the debts stored under one notice
 * year and number. TebligatSicilListe returns registry totals plus debt lines. Two private helpers
 * strip characters from caller text before it goes into SQL.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Kent.Common;
using System.Data;
using Kent;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using BelmeRo.WS;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;
using Tebligat.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using Tebligat.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using SabitTanitimlar.Lib;
using SabitTanitimlar.WS;
using BireyKurum.Lib;
using Tebligat.Lib;
using BireyKurum.WS;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using Numarataj.Lib;
using Numarataj.WS;
using Tebligat.WS.CIslem;
using Tebligat.WS;

namespace Tebligat.WS.CIslem
{
    /// <summary>
    /// Tebligat web servis nesneleri icin veritabanindan okuma islemlerini yapan nesne.
    /// </summary>
    public class BvkTebligatCI
    {



        #region "SORGU"
        // Gönderilmeyen
        public DataTable BorcOku(long pSicilKodu, string pSonOdemeTarihi, string tablo, string tahakkukDetayIdler, long gonderim, long tebligatTekrari, BorcOkuType pDetayliArama)
        {
            // Builds one query over V_BVKBORC for the registry whose KODU equals pSicilKodu,
            // outer-joined to the table the caller names, so every matching debt is returned
            // whether or not that table holds a row for it. The gonderim values tested below (1,
            // 2, 3 and 5) add status columns and exclusion filters; any other value adds none. The
            // result is table BORC with the EK_ display columns filled in.
            var dt = new DataTable();
            GelirBolumleri gBol = new GelirBolumleri();
            GelirBeyanTipleri gBeyanTip = new GelirBeyanTipleri();
            BvkSicilCL bvkSicil = new BvkSicilCL();

            // The same date string feeds FN_GECIKMEHESAP in the SELECT list and again in GROUP BY,
            // so both expressions come out textually identical; keep the two in step when editing
            // either one.
            string sonOdemeTarihi = pSonOdemeTarihi;
            string sql = "";
            // TAKSITNO is rebuilt as year and installment joined by '/', e.g. year 7 and
            // installment 2 give '7/2', and the row loop later takes the part after the last '/'.
            // GONDERIMDURUMU is the outer table's BORCTUTAR, or 0 when it has no row for the debt.
            sql += " SELECT V.VERGIADI, V.VADETARIHI, V.VADEYILI,V.VADEYILI,TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO,NVL(TD.BORCTUTAR,0) AS GONDERIMDURUMU, ";
            sql += "   V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, V.SICILBEYANSIRA,";
            // Interest is computed by the database function FN_GECIKMEHESAP per detail id up to
            // the given date; the row loop may still zero it.
            sql += "   FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(sonOdemeTarihi)) + " ) AS GECIKME, ";
            sql += "   V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID, V.BEYANTIPI, V.BOLUMTIPI, ";
            sql += "   FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS BEYANADRES, ";
            sql += "   V.BVKBEYANID, V.NUMBAGIMSIZBOLUMID, V.GUZERGAHPLAKAID, V.VERGIGECIKMEALINIRMI, V.BEYANACIKLAMA, V.VERGITURU, ";
            sql += "   V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, ";
            // SEC is a constant 0 here, while the stored-notice readers below return 1.
            sql += "   V.TAHAKKUKTARIHI, V.BEYANSIRA,FN_THKDETAYIDDOSYANO(V.BVKTAHAKKUKDETAYID) AS DOSYANO, 0 AS SEC ";
            // For modes 2, 3 and 5, IHBARNAMEDURUM is 'GONDERILDI' when BVKTEBIHBARNAMEDETAY holds
            // at least one row for the debt and 'GONDERILMEDI' otherwise; the count subquery is
            // evaluated in both WHEN branches.
            if (gonderim == 3 || gonderim == 2 || gonderim == 5)
                sql += @" ,
                CASE 
                WHEN (SELECT COUNT(*) FROM BVKTEBIHBARNAMEDETAY H WHERE V.BVKTAHAKKUKDETAYID=H.BVKTAHAKKUKDETAYID )>0 THEN 'GONDERILDI'  
                WHEN (SELECT COUNT(*) FROM BVKTEBIHBARNAMEDETAY H WHERE V.BVKTAHAKKUKDETAYID=H.BVKTAHAKKUKDETAYID )=0 THEN 'GONDERILMEDI'
                END IHBARNAMEDURUM";
            // Mode 5 only: ODEMEDURUM applies the same yes/no count test against BVKTEBODEMEDETAY.
            if (gonderim == 5)
                sql += @" ,
                CASE 
                WHEN (SELECT COUNT(*) FROM BVKTEBODEMEDETAY H WHERE H.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID )>0 THEN 'GONDERILDI'  
                WHEN (SELECT COUNT(*) FROM BVKTEBODEMEDETAY H WHERE H.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID )=0 THEN 'GONDERILMEDI'
                END ODEMEDURUM";

            // Mode 5 only: ODEMEEMRIBASLIKID is the highest BVKTEBODEMEBASLIKID among the debt's
            // BVKTEBODEMEDETAY rows, or null when there is none.
            if (gonderim == 5)
                sql += @" ,
                (SELECT MAX(BVKTEBODEMEBASLIKID) FROM BVKTEBODEMEDETAY D WHERE D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID) AS ODEMEEMRIBASLIKID";
            // A table name cannot be bound as a value, so the caller's name goes through
            // TabloAdiTemizle before concatenation; whatever table it names must have a
            // BVKTAHAKKUKDETAYID column.
            sql += " FROM V_BVKBORC V, BVKSICIL S, " + TabloAdiTemizle(tablo) + " TD";
            // (+) is Oracle's outer-join marker on TD, so debts without a TD row stay in the
            // result with null TD columns.
            sql += " WHERE V.BVKSICILID = S.ID AND V.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID(+)";
            // With mode 1 and tebligatTekrari 0, a debt is dropped when it is already on a
            // BVKTEBIHBARNAMEDETAY whose header has a TEBLIGTARIHI and IPTALDURUMU 0; a nonzero
            // tebligatTekrari keeps such debts.
            if (gonderim == 1 && tebligatTekrari == 0)
                sql += " AND NOT EXISTS (SELECT * FROM BVKTEBIHBARNAMEDETAY O LEFT JOIN BVKTEBIHBARNAMEBASLIK B ON B.ID=O.BVKTEBIHBARNAMEBASLIKID WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND B.TEBLIGTARIHI IS NOT NULL AND B.IPTALDURUMU=0 ) ";
            // Mode 2 applies the same exclusion against BVKTEBODEMEYECAGRIDETAY and its header,
            // whatever tebligatTekrari is.
            if (gonderim == 2)
                sql += " AND NOT EXISTS (SELECT * FROM BVKTEBODEMEYECAGRIDETAY O LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=O.BVKTEBODEMEYECAGRIBASLIKID WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND B.TEBLIGTARIHI IS NOT NULL  AND B.IPTALDURUMU=0) ";
            // Mode 3 uses BVKTEBODEMEDETAY and, like mode 1, skips the exclusion when
            // tebligatTekrari is nonzero.
            if (gonderim == 3 && tebligatTekrari == 0)
                sql += " AND NOT EXISTS (SELECT * FROM BVKTEBODEMEDETAY O LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID=O.BVKTEBODEMEBASLIKID WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND B.TEBLIGTARIHI IS NOT NULL  AND B.IPTALDURUMU=0) ";
            // Mode 5 drops debts already on a BVKTEBHACIZDETAY whose header has TEBLIGTARIHI set
            // and IPTALDURUMU 0.
            if (gonderim == 5)
                sql += " AND NOT EXISTS (SELECT * FROM BVKTEBHACIZDETAY O LEFT JOIN BVKTEBHACIZBASLIK B ON B.ID=O.BVKTEBHACIZBASLIKID WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND B.TEBLIGTARIHI IS NOT NULL  AND B.IPTALDURUMU=0) ";
            // Every mode other than 1 keeps only debts whose VADETARIHI is not after the database
            // server's current time (SYSDATE).
            if (gonderim != 1)
                sql += " AND V.VADETARIHI <= SYSDATE ";
            // Mode 5 further requires a BVKTEBODEMEDETAY row with IPTALDURUMU 0 for the debt.
            if (gonderim == 5)
                sql += " AND EXISTS (SELECT * FROM BVKTEBODEMEDETAY O WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID  AND O.IPTALDURUMU=0) ";
            // Mode 1 keeps only debts that also appear in V_BVKTAHAKKUKDETAY.
            if (gonderim == 1)
                sql += " AND EXISTS (SELECT T.BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY T WHERE T.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID )";
            // tahakkukDetayIdler must not be null because .Length is read; an empty string adds no
            // id filter. The list is cut down to digits, commas and spaces, e.g. '4,5;' becomes
            // '4,5', before going into IN ( ).
            if (tahakkukDetayIdler.Length > 0)
                sql += " AND V.BVKTAHAKKUKDETAYID IN ( " + SayiListesiTemizle(ObjeDonustur.KentString(tahakkukDetayIdler)) + " )";
            // Section and declaration type lists follow the same rule: not null, empty means no
            // filter, cleaned by SayiListesiTemizle.
            if (pDetayliArama.BolumTipleri.Length > 0)
                sql += " AND V.BOLUMTIPI IN ( " + SayiListesiTemizle(ObjeDonustur.KentString(pDetayliArama.BolumTipleri)) + " )";
            if (pDetayliArama.BeyanTipleri.Length > 0)
                sql += " AND V.BEYANTIPI IN ( " + SayiListesiTemizle(ObjeDonustur.KentString(pDetayliArama.BeyanTipleri)) + " )";
            // Each bound on SICILBEYANSIRA, VADEYILI and TAKSITNO is applied only when greater
            // than 0, so 0 leaves that side open; e.g. BslVadeYili 3 with BtsVadeYili 0 keeps
            // years 3 and later.
            if (pDetayliArama.BslBeyanSira > 0)
                sql += " AND V.SICILBEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pDetayliArama.BslBeyanSira);
            if (pDetayliArama.BtsBeyanSira > 0)
                sql += " AND V.SICILBEYANSIRA<=" + SqlVtIslem.SqlKolonEkle(pDetayliArama.BtsBeyanSira);
            if (pDetayliArama.BslVadeYili > 0)
                sql += " AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(pDetayliArama.BslVadeYili);
            if (pDetayliArama.BtsVadeYili > 0)
                sql += " AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(pDetayliArama.BtsVadeYili);
            if (pDetayliArama.BslTaksitNo > 0)
                sql += " AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(pDetayliArama.BslTaksitNo);
            if (pDetayliArama.BtsTaksitNo > 0)
                sql += " AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(pDetayliArama.BtsTaksitNo);
            // The registry filter is always added; with no matching KODU the result is an empty
            // BORC table and the loop does nothing.
            sql += "  AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);

            // GROUP BY lists every non-constant select expression, so rows identical in all of
            // them come back once; VADEYILI appears twice, as it does in the SELECT.
            sql += " GROUP BY V.VERGIADI, V.VADETARIHI, V.VADEYILI,V.VADEYILI,V.TAKSITNO,TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) , V.SICILBEYANSIRA";
            sql += @"
                ,NVL(TD.BORCTUTAR,0), 
                V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(sonOdemeTarihi)) + @"),
                V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID, V.BEYANTIPI, V.BOLUMTIPI, 
                FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) , 
                V.BVKBEYANID, V.NUMBAGIMSIZBOLUMID, V.GUZERGAHPLAKAID, V.VERGIGECIKMEALINIRMI, V.BEYANACIKLAMA, V.VERGITURU, 
                V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, 
                V.TAHAKKUKTARIHI, V.BEYANSIRA,0 ";
            // Ordered by declaration type, declaration id, due date and installment; EK_SIRA below
            // numbers rows in this order.
            sql += " ORDER BY V.BEYANTIPI, V.BVKBEYANID, V.VADETARIHI, V.TAKSITNO ";
            dt = VtIslem.ExecuteReader(sql);
            // Same table name and the same nine added columns as the other three BORC readers in
            // this file.
            dt.TableName = "BORC";

            // Added columns start as DBNull; the plate columns stay DBNull for rows that are not
            // vehicle-licence sections or whose plate lookup finds nothing.
            dt.Columns.Add("EK_SIRA", typeof(int));
            dt.Columns.Add("EK_ACIKLAMA", typeof(string));
            dt.Columns.Add("EK_ACIKLAMA2", typeof(string));
            dt.Columns.Add("EK_BOLUMTIPIADI", typeof(string));
            dt.Columns.Add("EK_BEYANTIPIADI", typeof(string));
            dt.Columns.Add("EK_HESAPLANANGECIKME", typeof(decimal));
            dt.Columns.Add("EK_SONUCTOPLAM", typeof(decimal));
            dt.Columns.Add("EK_PLAKAKODU", typeof(string));
            dt.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(string));

            long vergiGelcek = 0;
            long numBagimsizBol = 0;
            string vadeyiliYazi = "";
            string beyanAciklama = "";
            string vergiAciklama = "";
            // Running 1-based counter written to EK_SIRA.
            int CmbSec = 1;
            foreach (DataRow drBorc in dt.Rows)
            {
                // EK_ACIKLAMA joins tax name, registry declaration order, due year and installment
                // with '-', e.g. name 'X', order 3, year 7 and TAKSITNO '7/2' give 'X-3-7-2'.
                vadeyiliYazi = ObjeDonustur.KentString(drBorc["VERGIADI"]) + "-" + ObjeDonustur.KentInt(drBorc["SICILBEYANSIRA"]).ToString() + "-" + ObjeDonustur.KentInt(drBorc["VADEYILI"]).ToString() + "-" + ObjeDonustur.KentInt(ObjeDonustur.KentString(drBorc["TAKSITNO"]).Split('/').Last()).ToString();
                beyanAciklama = ObjeDonustur.KentString(drBorc["BEYANACIKLAMA"]);
                long plakaKodu = 0;
                // Only rows whose section type equals GelirBolumleri.BolumTipi_AracCalismaRuhsati
                // get plate details.
                if (ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]) == gBol.BolumTipi_AracCalismaRuhsati)// AracRuhsat
                {
                    plakaKodu = ObjeDonustur.KentLong(drBorc["GUZERGAHPLAKAID"]);
                    // The sql variable is reused because the main query has already run; this
                    // issues one query per qualifying row, joining plate to its cooperative.
                    sql = @" SELECT P.PLAKAKODU1, P.PLAKAKODU2, P.PLAKAKODU3, K.ADI
                              FROM GUZERGAHPLAKA P, GUZERGAHKOOPERATIF K
                              WHERE P.ID = " + SqlVtIslem.SqlKolonEkle(plakaKodu) + @"
                                    AND P.GUZERGAHKOOPERATIFID = K.ID";
                    DataTable dtPlaka = null;
                    dtPlaka = VtIslem.ExecuteReader(sql);
                    // If the plate or its cooperative row is missing, the inner join returns
                    // nothing and the plate columns are left empty.
                    if (dtPlaka.Rows.Count > 0)
                    {
                        // Plate text is its three parts joined by dots, e.g. 34, 'AB' and 123 give
                        // '34.AB.123'; only the first returned row is used.
                        drBorc["EK_PLAKAKODU"] = ObjeDonustur.KentDbInt(dtPlaka.Rows[0]["PLAKAKODU1"]).ToString() + "." + ObjeDonustur.KentDbString(dtPlaka.Rows[0]["PLAKAKODU2"]) + "." + ObjeDonustur.KentDbLong(dtPlaka.Rows[0]["PLAKAKODU3"]).ToString();
                        drBorc["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentDbString(dtPlaka.Rows[0]["ADI"]);
                    }
                }
                drBorc["EK_SIRA"] = CmbSec;
                drBorc["EK_ACIKLAMA"] = vadeyiliYazi;
                drBorc["EK_ACIKLAMA2"] = beyanAciklama;
                // Section and declaration type numbers are turned into display names by
                // GelirBolumleri and GelirBeyanTipleri.
                drBorc["EK_BOLUMTIPIADI"] = gBol.GelirBolumTipiAdi(ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]));
                drBorc["EK_BEYANTIPIADI"] = gBeyanTip.GelirBeyanTipiAdi(ObjeDonustur.KentInt(drBorc["BEYANTIPI"]));
                // When VERGIGECIKMEALINIRMI is 0 the interest from the query is overwritten with 0
                // in the row itself, so GECIKME and both EK_ amounts exclude it.
                if (ObjeDonustur.KentInt(drBorc["VERGIGECIKMEALINIRMI"]) == 0)
                    drBorc["GECIKME"] = 0;
                drBorc["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]);
                // EK_SONUCTOPLAM is interest plus BORCTOPLAM: 12.50 and 100 give 112.50, or 100
                // when interest was zeroed above.
                drBorc["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]) + ObjeDonustur.KentDecimal(drBorc["BORCTOPLAM"]);
                CmbSec++;
            }
            return dt;
        }

        public DataTable TebligatHacizBorcOku(long yili, long TebligatNo)
        {
            // Returns the debts stored on BVKTEBHACIZDETAY rows under the BVKTEBHACIZBASLIK whose
            // YILI and TEBLIGATNO match. Amounts, due date, installment text and interest come
            // from the stored detail row TD rather than being recomputed, and BEYANADRES is an
            // empty literal. Unlike the other two stored-notice readers, this query does not join
            // BVKSICIL.
            var dt = new DataTable();
            GelirBolumleri gBol = new GelirBolumleri();
            GelirBeyanTipleri gBeyanTip = new GelirBeyanTipleri();
            BvkSicilCL bvkSicil = new BvkSicilCL();


            string sql = "";
            // The three ODEMEEMRI columns follow BVKTEBHACIZ from this header to the highest
            // linked BVKTEBODEMEBASLIKID and read that header's 'YILI/TEBLIGATNO', its
            // TEBLIGTARIHI and the ADI of its BVKTEBLIGSEKLI; each is null when no link exists.
            sql += @"  SELECT V.VERGIADI, TD.VADETARIHI,V.VADEYILI,TD.YILTAKSIT AS TAKSITNO,NVL(TD.BORCTUTAR,0) AS GONDERIMDURUMU,
                TD.BORCTUTAR, TD.BORCKDV, TD.BORCTOPLAM,TD.BORCGECIKME AS GECIKME,    V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID,
                V.BEYANTIPI, V.BOLUMTIPI,'' AS BEYANADRES,    V.BVKBEYANID, V.VERGIGECIKMEALINIRMI,V.GUZERGAHPLAKAID,V.NUMBAGIMSIZBOLUMID,
                V.BEYANACIKLAMA, V.VERGITURU,    V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, 
                V.TAHAKKUKTARIHI, V.BEYANSIRA,FN_THKDETAYIDDOSYANO(V.BVKTAHAKKUKDETAYID) AS DOSYANO,1 AS SEC,
                (SELECT B.YILI||'/'||B.TEBLIGATNO FROM BVKTEBODEMEBASLIK B WHERE B.ID=(SELECT MAX(H.BVKTEBODEMEBASLIKID) FROM BVKTEBHACIZ H WHERE H.BVKTEBHACIZBASLIKID=TB.ID)) AS ODEMEEMRIYILNO,
                (SELECT B.TEBLIGTARIHI FROM BVKTEBODEMEBASLIK B WHERE B.ID=(SELECT MAX(H.BVKTEBODEMEBASLIKID) FROM BVKTEBHACIZ H WHERE H.BVKTEBHACIZBASLIKID=TB.ID)) AS ODEMEEMRITEBLIGTARIHI,
                (SELECT (SELECT ADI FROM BVKTEBLIGSEKLI WHERE ID=B.BVKTEBLIGSEKLIID) FROM BVKTEBODEMEBASLIK B WHERE B.ID=(SELECT MAX(H.BVKTEBODEMEBASLIKID) FROM BVKTEBHACIZ H WHERE H.BVKTEBHACIZBASLIKID=TB.ID)) AS ODEMEEMRITEBLIGSEKLI
                FROM V_BVKTAHAKKUKDETAY V,BVKTEBHACIZDETAY TD,BVKTEBHACIZBASLIK TB 
             WHERE V.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID 
             AND TB.ID=TD.BVKTEBHACIZBASLIKID  ";
            // Year and notice number must both match; there is no registry filter, so every debtor
            // on that notice is returned.
            sql += "  AND TB.YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            sql += "  AND TB.TEBLIGATNO = " + SqlVtIslem.SqlKolonEkle(TebligatNo);

            // Sorting uses the view's VADETARIHI and TAKSITNO, while the selected due date and
            // installment come from TD.
            sql += " ORDER BY V.BEYANTIPI, V.BVKBEYANID, V.VADETARIHI, V.TAKSITNO ";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BORC";

            // Same EK_ display columns and fill rules as BorcOku.
            dt.Columns.Add("EK_SIRA", typeof(int));
            dt.Columns.Add("EK_ACIKLAMA", typeof(string));
            dt.Columns.Add("EK_ACIKLAMA2", typeof(string));
            dt.Columns.Add("EK_BOLUMTIPIADI", typeof(string));
            dt.Columns.Add("EK_BEYANTIPIADI", typeof(string));
            dt.Columns.Add("EK_HESAPLANANGECIKME", typeof(decimal));
            dt.Columns.Add("EK_SONUCTOPLAM", typeof(decimal));
            dt.Columns.Add("EK_PLAKAKODU", typeof(string));
            dt.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(string));

            long vergiGelcek = 0;
            long numBagimsizBol = 0;
            string vadeyiliYazi = "";
            string beyanAciklama = "";
            string vergiAciklama = "";
            int CmbSec = 1;
            foreach (DataRow drBorc in dt.Rows)
            {
                // No SICILBEYANSIRA is selected, so EK_ACIKLAMA has three parts; TAKSITNO is
                // TD.YILTAKSIT here, and Split('/').Last() yields the whole string when it has no
                // '/'.
                vadeyiliYazi = ObjeDonustur.KentString(drBorc["VERGIADI"]) + "-" + ObjeDonustur.KentInt(drBorc["VADEYILI"]).ToString() + "-" + ObjeDonustur.KentInt(ObjeDonustur.KentString(drBorc["TAKSITNO"]).Split('/').Last()).ToString();
                beyanAciklama = ObjeDonustur.KentString(drBorc["BEYANACIKLAMA"]);
                long plakaKodu = 0;
                // Plate lookup as in BorcOku, one query per vehicle-licence row.
                if (ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]) == gBol.BolumTipi_AracCalismaRuhsati)// AracRuhsat
                {
                    plakaKodu = ObjeDonustur.KentLong(drBorc["GUZERGAHPLAKAID"]);
                    sql = @" SELECT P.PLAKAKODU1, P.PLAKAKODU2, P.PLAKAKODU3, K.ADI
                              FROM GUZERGAHPLAKA P, GUZERGAHKOOPERATIF K
                              WHERE P.ID = " + SqlVtIslem.SqlKolonEkle(plakaKodu) + @"
                                    AND P.GUZERGAHKOOPERATIFID = K.ID";
                    DataTable dtPlaka = null;
                    dtPlaka = VtIslem.ExecuteReader(sql);
                    if (dtPlaka.Rows.Count > 0)
                    {
                        drBorc["EK_PLAKAKODU"] = ObjeDonustur.KentDbInt(dtPlaka.Rows[0]["PLAKAKODU1"]).ToString() + "." + ObjeDonustur.KentDbString(dtPlaka.Rows[0]["PLAKAKODU2"]) + "." + ObjeDonustur.KentDbLong(dtPlaka.Rows[0]["PLAKAKODU3"]).ToString();
                        drBorc["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentDbString(dtPlaka.Rows[0]["ADI"]);
                    }
                }
                drBorc["EK_SIRA"] = CmbSec;
                drBorc["EK_ACIKLAMA"] = vadeyiliYazi;
                drBorc["EK_ACIKLAMA2"] = beyanAciklama;
                drBorc["EK_BOLUMTIPIADI"] = gBol.GelirBolumTipiAdi(ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]));
                drBorc["EK_BEYANTIPIADI"] = gBeyanTip.GelirBeyanTipiAdi(ObjeDonustur.KentInt(drBorc["BEYANTIPI"]));
                // GECIKME is the stored TD.BORCGECIKME, still zeroed when VERGIGECIKMEALINIRMI is
                // 0.
                if (ObjeDonustur.KentInt(drBorc["VERGIGECIKMEALINIRMI"]) == 0)
                    drBorc["GECIKME"] = 0;
                drBorc["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]);
                // Adds the stored interest to the stored BORCTOTAL of the detail row.
                drBorc["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]) + ObjeDonustur.KentDecimal(drBorc["BORCTOPLAM"]);
                CmbSec++;
            }
            return dt;
        }

        public DataTable TebligatIhtarnameBorcOku(long yili, long TebligatNo)
        {
            // Reads the debts on BVKTEBIHBARNAMEDETAY rows of the BVKTEBIHBARNAMEBASLIK matching
            // yili and TebligatNo, using stored amounts and interest, and fills the same EK_
            // columns as BorcOku.
            var dt = new DataTable();
            GelirBolumleri gBol = new GelirBolumleri();
            GelirBeyanTipleri gBeyanTip = new GelirBeyanTipleri();
            BvkSicilCL bvkSicil = new BvkSicilCL();


            string sql = "";
            sql += @"  SELECT V.VERGIADI, TD.VADETARIHI,V.VADEYILI,TD.YILTAKSIT AS TAKSITNO,NVL(TD.BORCTUTAR,0) AS GONDERIMDURUMU,
                TD.BORCTUTAR, TD.BORCKDV, TD.BORCTOPLAM,TD.BORCGECIKME AS GECIKME,    V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID,
                V.BEYANTIPI, V.BOLUMTIPI,'' AS BEYANADRES,    V.BVKBEYANID, V.VERGIGECIKMEALINIRMI,V.GUZERGAHPLAKAID,V.NUMBAGIMSIZBOLUMID,
                V.BEYANACIKLAMA, V.VERGITURU,    V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, 
                V.TAHAKKUKTARIHI, V.BEYANSIRA,FN_THKDETAYIDDOSYANO(V.BVKTAHAKKUKDETAYID) AS DOSYANO,1 AS SEC  
                FROM V_BVKTAHAKKUKDETAY V, BVKSICIL S,BVKTEBIHBARNAMEDETAY TD,BVKTEBIHBARNAMEBASLIK TB ";
            // The inner join to BVKSICIL keeps only detail rows whose view row has a matching
            // registry.
            sql += "  WHERE V.BVKSICILID = S.ID AND V.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TB.ID=TD.BVKTEBIHBARNAMEBASLIKID    ";
            // Year and notice number together pick one header; no registry filter is applied.
            sql += "  AND TB.YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            sql += "  AND TB.TEBLIGATNO = " + SqlVtIslem.SqlKolonEkle(TebligatNo);
            sql += " ORDER BY V.BEYANTIPI, V.BVKBEYANID, V.VADETARIHI, V.TAKSITNO ";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BORC";

            dt.Columns.Add("EK_SIRA", typeof(int));
            dt.Columns.Add("EK_ACIKLAMA", typeof(string));
            dt.Columns.Add("EK_ACIKLAMA2", typeof(string));
            dt.Columns.Add("EK_BOLUMTIPIADI", typeof(string));
            dt.Columns.Add("EK_BEYANTIPIADI", typeof(string));
            dt.Columns.Add("EK_HESAPLANANGECIKME", typeof(decimal));
            dt.Columns.Add("EK_SONUCTOPLAM", typeof(decimal));
            dt.Columns.Add("EK_PLAKAKODU", typeof(string));
            dt.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(string));

            long vergiGelcek = 0;
            long numBagimsizBol = 0;
            string vadeyiliYazi = "";
            string beyanAciklama = "";
            string vergiAciklama = "";
            int CmbSec = 1;
            foreach (DataRow drBorc in dt.Rows)
            {
                // Three-part EK_ACIKLAMA, as in TebligatHacizBorcOku.
                vadeyiliYazi = ObjeDonustur.KentString(drBorc["VERGIADI"]) + "-" + ObjeDonustur.KentInt(drBorc["VADEYILI"]).ToString() + "-" + ObjeDonustur.KentInt(ObjeDonustur.KentString(drBorc["TAKSITNO"]).Split('/').Last()).ToString();
                beyanAciklama = ObjeDonustur.KentString(drBorc["BEYANACIKLAMA"]);
                long plakaKodu = 0;
                // One plate query per vehicle-licence row.
                if (ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]) == gBol.BolumTipi_AracCalismaRuhsati)// AracRuhsat
                {
                    plakaKodu = ObjeDonustur.KentLong(drBorc["GUZERGAHPLAKAID"]);
                    sql = @" SELECT P.PLAKAKODU1, P.PLAKAKODU2, P.PLAKAKODU3, K.ADI
                              FROM GUZERGAHPLAKA P, GUZERGAHKOOPERATIF K
                              WHERE P.ID = " + SqlVtIslem.SqlKolonEkle(plakaKodu) + @"
                                    AND P.GUZERGAHKOOPERATIFID = K.ID";
                    DataTable dtPlaka = null;
                    dtPlaka = VtIslem.ExecuteReader(sql);
                    if (dtPlaka.Rows.Count > 0)
                    {
                        drBorc["EK_PLAKAKODU"] = ObjeDonustur.KentDbInt(dtPlaka.Rows[0]["PLAKAKODU1"]).ToString() + "." + ObjeDonustur.KentDbString(dtPlaka.Rows[0]["PLAKAKODU2"]) + "." + ObjeDonustur.KentDbLong(dtPlaka.Rows[0]["PLAKAKODU3"]).ToString();
                        drBorc["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentDbString(dtPlaka.Rows[0]["ADI"]);
                    }
                }
                drBorc["EK_SIRA"] = CmbSec;
                drBorc["EK_ACIKLAMA"] = vadeyiliYazi;
                drBorc["EK_ACIKLAMA2"] = beyanAciklama;
                drBorc["EK_BOLUMTIPIADI"] = gBol.GelirBolumTipiAdi(ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]));
                drBorc["EK_BEYANTIPIADI"] = gBeyanTip.GelirBeyanTipiAdi(ObjeDonustur.KentInt(drBorc["BEYANTIPI"]));
                // Stored interest is zeroed when the row does not allow interest, before the
                // totals are computed.
                if (ObjeDonustur.KentInt(drBorc["VERGIGECIKMEALINIRMI"]) == 0)
                    drBorc["GECIKME"] = 0;
                drBorc["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]);
                drBorc["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]) + ObjeDonustur.KentDecimal(drBorc["BORCTOPLAM"]);
                CmbSec++;
            }
            return dt;
        }

        public DataTable TebligatOdemeBorcOku(long yili, long TebligatNo)
        {
            // Reads the debts on BVKTEBODEMEDETAY rows of the BVKTEBODEMEBASLIK matching yili and
            // TebligatNo, with stored amounts and interest and the same EK_ columns.
            var dt = new DataTable();
            GelirBolumleri gBol = new GelirBolumleri();
            GelirBeyanTipleri gBeyanTip = new GelirBeyanTipleri();
            BvkSicilCL bvkSicil = new BvkSicilCL();


            string sql = "";
            sql += @"  SELECT V.VERGIADI, TD.VADETARIHI,V.VADEYILI,TD.YILTAKSIT AS TAKSITNO,NVL(TD.BORCTUTAR,0) AS GONDERIMDURUMU,
                TD.BORCTUTAR, TD.BORCKDV, TD.BORCTOPLAM,TD.BORCGECIKME AS GECIKME,    V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID,
                V.BEYANTIPI, V.BOLUMTIPI,'' AS BEYANADRES,    V.BVKBEYANID, V.VERGIGECIKMEALINIRMI,V.GUZERGAHPLAKAID,V.NUMBAGIMSIZBOLUMID,
                V.BEYANACIKLAMA, V.VERGITURU,    V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, 
                V.TAHAKKUKTARIHI, V.BEYANSIRA,FN_THKDETAYIDDOSYANO(V.BVKTAHAKKUKDETAYID) AS DOSYANO,1 AS SEC  
                FROM V_BVKTAHAKKUKDETAY V, BVKSICIL S,BVKTEBODEMEDETAY TD,BVKTEBODEMEBASLIK TB ";
            // Differs from the notice reader above only in the detail table and its header-id
            // column, TD.BVKTEBODEMEBASLIKID.
            sql += "  WHERE V.BVKSICILID = S.ID AND V.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TB.ID=TD.BVKTEBODEMEBASLIKID    ";
            sql += "  AND TB.YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            sql += "  AND TB.TEBLIGATNO = " + SqlVtIslem.SqlKolonEkle(TebligatNo);
            sql += " ORDER BY V.BEYANTIPI, V.BVKBEYANID, V.VADETARIHI, V.TAKSITNO ";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BORC";

            dt.Columns.Add("EK_SIRA", typeof(int));
            dt.Columns.Add("EK_ACIKLAMA", typeof(string));
            dt.Columns.Add("EK_ACIKLAMA2", typeof(string));
            dt.Columns.Add("EK_BOLUMTIPIADI", typeof(string));
            dt.Columns.Add("EK_BEYANTIPIADI", typeof(string));
            dt.Columns.Add("EK_HESAPLANANGECIKME", typeof(decimal));
            dt.Columns.Add("EK_SONUCTOPLAM", typeof(decimal));
            dt.Columns.Add("EK_PLAKAKODU", typeof(string));
            dt.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(string));

            long vergiGelcek = 0;
            long numBagimsizBol = 0;
            string vadeyiliYazi = "";
            string beyanAciklama = "";
            string vergiAciklama = "";
            int CmbSec = 1;
            foreach (DataRow drBorc in dt.Rows)
            {
                // Three-part EK_ACIKLAMA built from name, year and the installment after the last
                // '/'.
                vadeyiliYazi = ObjeDonustur.KentString(drBorc["VERGIADI"]) + "-" + ObjeDonustur.KentInt(drBorc["VADEYILI"]).ToString() + "-" + ObjeDonustur.KentInt(ObjeDonustur.KentString(drBorc["TAKSITNO"]).Split('/').Last()).ToString();
                beyanAciklama = ObjeDonustur.KentString(drBorc["BEYANACIKLAMA"]);
                long plakaKodu = 0;
                // One plate query per vehicle-licence row.
                if (ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]) == gBol.BolumTipi_AracCalismaRuhsati)// AracRuhsat
                {
                    plakaKodu = ObjeDonustur.KentLong(drBorc["GUZERGAHPLAKAID"]);
                    sql = @" SELECT P.PLAKAKODU1, P.PLAKAKODU2, P.PLAKAKODU3, K.ADI
                              FROM GUZERGAHPLAKA P, GUZERGAHKOOPERATIF K
                              WHERE P.ID = " + SqlVtIslem.SqlKolonEkle(plakaKodu) + @"
                                    AND P.GUZERGAHKOOPERATIFID = K.ID";
                    DataTable dtPlaka = null;
                    dtPlaka = VtIslem.ExecuteReader(sql);
                    if (dtPlaka.Rows.Count > 0)
                    {
                        drBorc["EK_PLAKAKODU"] = ObjeDonustur.KentDbInt(dtPlaka.Rows[0]["PLAKAKODU1"]).ToString() + "." + ObjeDonustur.KentDbString(dtPlaka.Rows[0]["PLAKAKODU2"]) + "." + ObjeDonustur.KentDbLong(dtPlaka.Rows[0]["PLAKAKODU3"]).ToString();
                        drBorc["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentDbString(dtPlaka.Rows[0]["ADI"]);
                    }
                }
                drBorc["EK_SIRA"] = CmbSec;
                drBorc["EK_ACIKLAMA"] = vadeyiliYazi;
                drBorc["EK_ACIKLAMA2"] = beyanAciklama;
                drBorc["EK_BOLUMTIPIADI"] = gBol.GelirBolumTipiAdi(ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]));
                drBorc["EK_BEYANTIPIADI"] = gBeyanTip.GelirBeyanTipiAdi(ObjeDonustur.KentInt(drBorc["BEYANTIPI"]));
                if (ObjeDonustur.KentInt(drBorc["VERGIGECIKMEALINIRMI"]) == 0)
                    drBorc["GECIKME"] = 0;
                drBorc["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]);
                // Stored interest plus stored BORCTOPLAM, after the possible zeroing above.
                drBorc["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]) + ObjeDonustur.KentDecimal(drBorc["BORCTOPLAM"]);
                CmbSec++;
            }
            return dt;
        }

        public DataTable TebligatOdemeyeCagriBorcOku(long yili, long TebligatNo)
        {
            // Reads the debts on BVKTEBODEMEYECAGRIDETAY rows of the BVKTEBODEMEYECAGRIBASLIK
            // matching yili and TebligatNo, with stored amounts and interest and the same EK_
            // columns.
            var dt = new DataTable();
            GelirBolumleri gBol = new GelirBolumleri();
            GelirBeyanTipleri gBeyanTip = new GelirBeyanTipleri();
            BvkSicilCL bvkSicil = new BvkSicilCL();


            string sql = "";
            sql += @"  SELECT V.VERGIADI, TD.VADETARIHI,V.VADEYILI,TD.YILTAKSIT AS TAKSITNO,NVL(TD.BORCTUTAR,0) AS GONDERIMDURUMU,
                TD.BORCTUTAR, TD.BORCKDV, TD.BORCTOPLAM,TD.BORCGECIKME AS GECIKME,    V.BVKTAHAKKUKDETAYID, V.SBTVERGIKALEMIID,
                V.BEYANTIPI, V.BOLUMTIPI,'' AS BEYANADRES,    V.BVKBEYANID, V.VERGIGECIKMEALINIRMI,V.GUZERGAHPLAKAID,V.NUMBAGIMSIZBOLUMID,
                V.BEYANACIKLAMA, V.VERGITURU,    V.PESINODEMEINDIRIMIUYGULANIR,  V.PESINODEMEINDIRIMIOPSIYONGUN, V.PESINODEMEINDIRIMORANI, 
                V.TAHAKKUKTARIHI, V.BEYANSIRA,FN_THKDETAYIDDOSYANO(V.BVKTAHAKKUKDETAYID) AS DOSYANO,1 AS SEC  
                FROM V_BVKTAHAKKUKDETAY V, BVKSICIL S,BVKTEBODEMEYECAGRIDETAY TD,BVKTEBODEMEYECAGRIBASLIK TB ";
            // Header link goes through TD.BVKTEBODEMEYECAGRIBASLIKID; BVKSICIL is inner-joined as
            // in the two readers above.
            sql += "  WHERE V.BVKSICILID = S.ID AND V.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID AND TB.ID=TD.BVKTEBODEMEYECAGRIBASLIKID    ";
            sql += "  AND TB.YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            sql += "  AND TB.TEBLIGATNO = " + SqlVtIslem.SqlKolonEkle(TebligatNo);
            sql += " ORDER BY V.BEYANTIPI, V.BVKBEYANID, V.VADETARIHI, V.TAKSITNO ";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BORC";

            dt.Columns.Add("EK_SIRA", typeof(int));
            dt.Columns.Add("EK_ACIKLAMA", typeof(string));
            dt.Columns.Add("EK_ACIKLAMA2", typeof(string));
            dt.Columns.Add("EK_BOLUMTIPIADI", typeof(string));
            dt.Columns.Add("EK_BEYANTIPIADI", typeof(string));
            dt.Columns.Add("EK_HESAPLANANGECIKME", typeof(decimal));
            dt.Columns.Add("EK_SONUCTOPLAM", typeof(decimal));
            dt.Columns.Add("EK_PLAKAKODU", typeof(string));
            dt.Columns.Add("EK_PLAKAKOOPERATIFADI", typeof(string));

            long vergiGelcek = 0;
            long numBagimsizBol = 0;
            string vadeyiliYazi = "";
            string beyanAciklama = "";
            string vergiAciklama = "";
            int CmbSec = 1;
            foreach (DataRow drBorc in dt.Rows)
            {
                // Three-part EK_ACIKLAMA as in the other stored-notice readers.
                vadeyiliYazi = ObjeDonustur.KentString(drBorc["VERGIADI"]) + "-" + ObjeDonustur.KentInt(drBorc["VADEYILI"]).ToString() + "-" + ObjeDonustur.KentInt(ObjeDonustur.KentString(drBorc["TAKSITNO"]).Split('/').Last()).ToString();
                beyanAciklama = ObjeDonustur.KentString(drBorc["BEYANACIKLAMA"]);
                long plakaKodu = 0;
                // One plate query per vehicle-licence row.
                if (ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]) == gBol.BolumTipi_AracCalismaRuhsati)// AracRuhsat
                {
                    plakaKodu = ObjeDonustur.KentLong(drBorc["GUZERGAHPLAKAID"]);
                    sql = @" SELECT P.PLAKAKODU1, P.PLAKAKODU2, P.PLAKAKODU3, K.ADI
                              FROM GUZERGAHPLAKA P, GUZERGAHKOOPERATIF K
                              WHERE P.ID = " + SqlVtIslem.SqlKolonEkle(plakaKodu) + @"
                                    AND P.GUZERGAHKOOPERATIFID = K.ID";
                    DataTable dtPlaka = null;
                    dtPlaka = VtIslem.ExecuteReader(sql);
                    if (dtPlaka.Rows.Count > 0)
                    {
                        drBorc["EK_PLAKAKODU"] = ObjeDonustur.KentDbInt(dtPlaka.Rows[0]["PLAKAKODU1"]).ToString() + "." + ObjeDonustur.KentDbString(dtPlaka.Rows[0]["PLAKAKODU2"]) + "." + ObjeDonustur.KentDbLong(dtPlaka.Rows[0]["PLAKAKODU3"]).ToString();
                        drBorc["EK_PLAKAKOOPERATIFADI"] = ObjeDonustur.KentDbString(dtPlaka.Rows[0]["ADI"]);
                    }
                }
                drBorc["EK_SIRA"] = CmbSec;
                drBorc["EK_ACIKLAMA"] = vadeyiliYazi;
                drBorc["EK_ACIKLAMA2"] = beyanAciklama;
                drBorc["EK_BOLUMTIPIADI"] = gBol.GelirBolumTipiAdi(ObjeDonustur.KentInt(drBorc["BOLUMTIPI"]));
                drBorc["EK_BEYANTIPIADI"] = gBeyanTip.GelirBeyanTipiAdi(ObjeDonustur.KentInt(drBorc["BEYANTIPI"]));
                if (ObjeDonustur.KentInt(drBorc["VERGIGECIKMEALINIRMI"]) == 0)
                    drBorc["GECIKME"] = 0;
                drBorc["EK_HESAPLANANGECIKME"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]);
                // Stored interest plus stored BORCTOPLAM.
                drBorc["EK_SONUCTOPLAM"] = ObjeDonustur.KentDecimal(drBorc["GECIKME"]) + ObjeDonustur.KentDecimal(drBorc["BORCTOPLAM"]);
                CmbSec++;
            }
            return dt;
        }

        /// <summary>
        /// Sicil borclarini yollamak icin kullanilan fonksiyon 
        /// </summary>
        public DataSet TebligatSicilListe(TebligatSorguKriteri gelenDegiskenler)
        {
            // Returns a DataSet with SICIL, one row per registry and declaration address id with
            // summed amounts and interest, and SICILBORC, the single debt lines. Both queries
            // apply the same filters, so each SICILBORC BVKSICILID also appears as an ID in SICIL;
            // change a filter in both queries together.
            var dt = new DataSet();
            // GecikmeTarihi must have at least 10 characters or Substring throws; the first 10 are
            // used as the interest date, with single quotes doubled so the text stays inside its
            // SQL literal.
            string sql = "SELECT 0 AS SEC,S.ID,S.KODU,S.TCKIMLIKNO,S.ADI,S.SOYADI,S.YETKILISI,S.DUZADRES,S.BABAADI,S.ANAADI,S.DOGUMTARIHI,S.DOGUMYERI,\r\n" +
                            "B.GMYBINABAGIMSIZBOLUMID,S.VERGINO,S.VERGIDAIRESI,SUM( V.BORCTUTAR) AS BORCTUTAR , SUM(V.BORCKDV) AS BORCKDV,SUM(V.BORCTOPLAM) AS BORCTOPLAM, \r\n" +
                            "SUM(FN_GECIKMEHESAP(  V.BVKTAHAKKUKDETAYID,'" + ObjeDonustur.KentString(gelenDegiskenler.GecikmeTarihi).Substring(0, 10).Replace("'", "''") + "')) AS GECIKME";
            // Debts already referenced by any BVKTEBLIGATDETAY row are excluded; inside that
            // subquery the alias B means BVKTEBLIGATBASLIK, hiding the outer BVKBEYAN alias.
            sql = sql + " FROM V_BVKBORC V, BVKSICIL S, BVKBEYAN B" +
            "            WHERE V.BVKBEYANID = B.ID    " +
            "            AND NOT EXISTS (SELECT B.ISLEMNO FROM BVKTEBLIGATDETAY D, BVKTEBLIGATBASLIK B" +
            "            WHERE D.BVKTEBLIGATBASLIKID = B.ID" +
            "            AND D.BVKTAHAKKUKDETAYID =  V.BVKTAHAKKUKDETAYID)" +
            "            AND B.BVKSICILID = S.ID ";

            // Each criterion is added only when positive, or non-empty for BolumTipi, so 0 leaves
            // that side open; e.g. BslSicilKodu 100 with BtsSicilKodu 0 selects codes from 100
            // upward.
            if (gelenDegiskenler.Yil > 0)
            {
                sql = sql + "AND V.VADEYILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Yil);
            }

            if (gelenDegiskenler.BslSicilKodu > 0)
            {
                sql = sql + "AND S.KODU >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSicilKodu);
            }
            if (gelenDegiskenler.BtsSicilKodu > 0)
            {
                sql = sql + "AND S.KODU <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsSicilKodu);
            }
            if (gelenDegiskenler.BslDosyaKodu > 0)
            {
                sql = sql + "AND S.DOSYANO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslDosyaKodu);
            }
            if (gelenDegiskenler.BtsDosyaKodu > 0)
            {
                sql = sql + "AND S.DOSYANO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsDosyaKodu);
            }
            if (gelenDegiskenler.BslVergiKodu > 0)
            {
                // Tax number bounds are tested against V.VERGINO from the view, not S.VERGINO.
                sql = sql + "AND V.VERGINO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVergiKodu);
            }
            if (gelenDegiskenler.BtsVergiKodu > 0)
            {
                sql = sql + "AND V.VERGINO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVergiKodu);
            }
            // BolumTipi is cleaned by SayiListesiTemizle before it goes into IN( ).
            if (gelenDegiskenler.BolumTipi != "")
            {
                sql = sql + "AND V.BOLUMTIPI IN(" + SayiListesiTemizle(gelenDegiskenler.BolumTipi) + ")";
            }
            // Grouping includes the declaration's GMYBINABAGIMSIZBOLUMID, so a registry with debts
            // on two such ids yields two SICIL rows.
            sql += " GROUP BY S.ID,S.KODU,S.TCKIMLIKNO,S.ADI,S.SOYADI,S.YETKILISI,S.DUZADRES,S.BABAADI,S.ANAADI,S.DOGUMTARIHI,S.DOGUMYERI,B.GMYBINABAGIMSIZBOLUMID,S.VERGINO,S.VERGIDAIRESI";
            DataTable dtSici = new DataTable();
            dtSici = VtIslem.ExecuteReader(sql);
            dtSici.TableName = "SICIL";
            dt.Tables.Add(dtSici);

            // For TebligatTipi 2 the SICIL rows get address data from the Numarataj module; any
            // other value returns SICIL as queried.
            if (gelenDegiskenler.TebligatTipi == 2)
            {
                DataTable dtResponseSicil = new DataTable("");
                // This is the same table object already added to the DataSet, so the columns and
                // values set below appear in the returned SICIL table.
                dtResponseSicil = dt.Tables[0];
                dtResponseSicil.Columns.Add("DUZADRES1", typeof(string));
                dtResponseSicil.Columns.Add("NUMMAHALLEID", typeof(long));
                dtResponseSicil.Columns.Add("NUMCSBMID", typeof(long));
                dtResponseSicil.Columns.Add("NUMBINAID", typeof(long));
                int CmbSec = 0;
                foreach (DataRow drResponseSicil in dtResponseSicil.Rows)
                {
                    string DuzAdres = "";
                    // A null or non-positive id leaves DuzAdres empty, and that empty string still
                    // replaces the BVKSICIL address below.
                    long NumBagimsizBolId = ObjeDonustur.KentLong(drResponseSicil["GMYBINABAGIMSIZBOLUMID"]);
                    if (NumBagimsizBolId > 0)
                    {
                        // One OkuId call per row that has an id.
                        NumBagimsizBolumCL NumBagimsizBol = new NumBagimsizBolumCI().OkuId(NumBagimsizBolId);
                        DuzAdres = ObjeDonustur.KentString(NumBagimsizBol.SonucAdres);
                        // The neighbourhood id is written only when the building, street and
                        // neighbourhood objects are all present; otherwise NUMMAHALLEID stays
                        // DBNull.
                        if (NumBagimsizBol.BinaBilgi != null)
                            if (NumBagimsizBol.BinaBilgi.CsbmBilgi != null)
                                if (NumBagimsizBol.BinaBilgi.CsbmBilgi.MahalleBilgi != null)
                                    drResponseSicil["NUMMAHALLEID"] = NumBagimsizBol.BinaBilgi.CsbmBilgi.MahalleBilgi.Id;
                        // The street id is written when the building and street objects are
                        // present.
                        if (NumBagimsizBol.BinaBilgi != null)
                            if (NumBagimsizBol.BinaBilgi.CsbmBilgi != null)
                                if (NumBagimsizBol.BinaBilgi.CsbmBilgi != null)
                                    drResponseSicil["NUMCSBMID"] = NumBagimsizBol.BinaBilgi.CsbmBilgi.Id;
                        drResponseSicil["numBINAID"] = NumBagimsizBol.NumBinaid;
                    }
                    // Every row in this branch gets DUZADRES overwritten, with the building's
                    // SonucAdres or an empty string.
                    drResponseSicil["DUZADRES"] = DuzAdres;
                    CmbSec++;
                }
            }
            // SICILBORC lists each debt with its registry id, its own interest to the same
            // 10-character date, and due data; its filters mirror the SICIL query above.
            string sql2 = "SELECT  1 AS SEC,S.ID AS BVKSICILID,V.BOLUMTIPI, V.BVKTAHAKKUKDETAYID, V.VERGIADI, V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, \r\n" +
            "FN_GECIKMEHESAP(  V.BVKTAHAKKUKDETAYID,'" + ObjeDonustur.KentString(gelenDegiskenler.GecikmeTarihi).Substring(0, 10).Replace("'", "''") + "') AS GECIKME, V.TAHAKKUKTARIHI, V.VADETARIHI, V.VADEYILI, V.TAKSITNO";
            sql2 = sql2 + " FROM V_BVKBORC V, BVKSICIL S, BVKBEYAN B" +
            "            WHERE V.BVKBEYANID = B.ID    " +
            "            AND NOT EXISTS (SELECT B.ISLEMNO FROM BVKTEBLIGATDETAY D, BVKTEBLIGATBASLIK B" +
            "            WHERE D.BVKTEBLIGATBASLIKID = B.ID" +
            "            AND D.BVKTAHAKKUKDETAYID =  V.BVKTAHAKKUKDETAYID)" +
            "            AND B.BVKSICILID = S.ID ";

            if (gelenDegiskenler.Yil > 0)
            {
                sql2 = sql2 + "AND V.VADEYILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.Yil);
            }

            if (gelenDegiskenler.BslSicilKodu > 0)
            {
                sql2 = sql2 + "AND S.KODU >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslSicilKodu);
            }
            if (gelenDegiskenler.BtsSicilKodu > 0)
            {
                sql2 = sql2 + "AND S.KODU <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsSicilKodu);
            }
            if (gelenDegiskenler.BslDosyaKodu > 0)
            {
                sql2 = sql2 + "AND S.DOSYANO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslDosyaKodu);
            }
            if (gelenDegiskenler.BtsDosyaKodu > 0)
            {
                sql2 = sql2 + "AND S.DOSYANO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsDosyaKodu);
            }
            if (gelenDegiskenler.BslVergiKodu > 0)
            {
                sql2 = sql2 + "AND V.VERGINO >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslVergiKodu);
            }
            if (gelenDegiskenler.BtsVergiKodu > 0)
            {
                sql2 = sql2 + "AND V.VERGINO <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsVergiKodu);
            }
            if (gelenDegiskenler.BolumTipi != "")
            {
                sql2 = sql2 + "AND V.BOLUMTIPI IN(" + SayiListesiTemizle(gelenDegiskenler.BolumTipi) + ")";
            }
            // Lines are sorted by due year and due date only, so rows of different registries
            // interleave; BVKSICILID links each to SICIL.ID.
            sql2 += " ORDER BY V.VADEYILI,V.VADETARIHI ";

            DataTable dtBorc = new DataTable();
            dtBorc = VtIslem.ExecuteReader(sql2);
            dtBorc.TableName = "SICILBORC";
            // The DataSet holds SICIL first and SICILBORC second.
            dt.Tables.Add(dtBorc);

            return dt;
        }

        /// <summary>
        /// Virgulle ayrilmis sayi listesinden rakam, virgul ve bosluk disindaki karakterleri atar.
        /// </summary>
        private static string SayiListesiTemizle(string liste)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(liste))
                return liste;
            // Keeps digits, commas and spaces in their order, e.g. '4, 5)' becomes '4, 5'; minus
            // signs and decimal points are removed as well, so '-3' becomes '3'.
            return new string(liste.Where(ch => char.IsDigit(ch) || ch == ',' || ch == ' ').ToArray());
        }

        /// <summary>
        /// Tablo adindan harf, rakam, alt cizgi ve nokta disindaki karakterleri atar.
        /// </summary>
        private static string TabloAdiTemizle(string tablo)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(tablo))
                return tablo;
            // Keeps letters, digits, '_' and '.', so a schema-qualified name such as
            // 'SCHEMA.TBL_1' passes through whole; char.IsLetterOrDigit also accepts non-ASCII
            // letters.
            return new string(tablo.Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.').ToArray());
        }

        #endregion






    }
}
