/*
 * Builds the seizure-tracking list for bank notices. Each result row is one active seizure header,
 * with its debtor's identity and the summed debt, delay and totals of its detail rows. The SQL is
 * assembled from the criteria object, where zero, empty or missing values leave a filter out.
 * ListeSira chooses between headers already placed on a numbered list and those not yet listed.
 * The result is returned as the only table of a new DataSet.
 */
#region Using Directives

using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Web.Services;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

#endregion

namespace Tebligat.WS.CRapor
{
    public partial class BvkTebligatRaporlarCI
    {
		public static DataSet HacizTakipBankaListesi(TebligatBorcListesiSorguKriteri gelenDegiskenler)
        {
            DataSet dst = new DataSet();

            string strSql = "";

            // SEC and DEGISTI are constant '0' columns in every row. GENELTOPLAM adds the two
            // sums: details with BORCTOPLAM 100 and 50 and BORCGECIKME 10 and 5 give
            // GENELBORCTOPLAM 150, GECIKMETOPLAM 15 and GENELTOPLAM 165.
            strSql = "SELECT '0' AS SEC,B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI AS ADSOYAD, B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,sUM(D.BORCTUTAR) AS BORCTUTAR,SUM(D.BORCGECIKME) AS GECIKMETOPLAM,SUM(D.BORCTOPLAM) AS GENELBORCTOPLAM ,SUM(D.BORCTOPLAM) +SUM(D.BORCGECIKME) AS GENELTOPLAM,'0' AS DEGISTI,B.LISTESIRA,B.LISTETARIH,B.LISTEACIKLAMA \r\n          \r\n            FROM BVKTEBHACIZBASLIK B,BVKTEBHACIZDETAY D,BVKSICIL S\r\n            WHERE B.ID=D.BVKTEBHACIZBASLIKID AND B.BVKSICILID=S.ID AND B.IPTALDURUMU=0 ";

            // A positive ListeSira keeps only headers on that list number, and only in this case
            // are the list date bounds applied.
            if (gelenDegiskenler.ListeSira > 0)
            {
                strSql += "  AND NVL(B.LISTESIRA,0)>0";

                if (gelenDegiskenler.ListeSira != 0)  strSql += "  AND NVL(B.LISTESIRA,0)=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.ListeSira);
                if (gelenDegiskenler.BslListeTarihi.HasValue)   strSql += "  AND B.LISTETARIH>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslListeTarihi);
                if (gelenDegiskenler.BtsListeTarihi.HasValue)  strSql += "  AND B.LISTETARIH<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsListeTarihi);
             
            }
            // A ListeSira of 0 keeps headers with no list number, with NULL counting as 0 through
            // NVL; a negative value adds no list filter at all.
            if (gelenDegiskenler.ListeSira == 0)
            {
                strSql += "  AND NVL(B.LISTESIRA,0)=0";
            }
            if (gelenDegiskenler.BslTebligTarihi.HasValue)     strSql += "  AND B.TEBLIGTARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligTarihi);
            if (gelenDegiskenler.BtsTebligTarihi.HasValue)  strSql += "  AND B.TEBLIGTARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligTarihi);
            
            
               // The sicil code bounds are independent: a zero for either one leaves that side of
               // the range open.
               if (gelenDegiskenler.SicilKodu1 != 0)    strSql += "  AND S.KODU>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu1);
               if (gelenDegiskenler.SicilKodu2 != 0)     strSql += "  AND S.KODU<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.SicilKodu2);
               if (gelenDegiskenler.VergiNo != 0) strSql += "  AND S.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.VergiNo);
              // Name filters match anywhere in the field, and single quotes are doubled so that a
              // quote in the input stays inside the string literal.
              if (gelenDegiskenler.Adi.Length != 0)     strSql += "  AND S.ADI LIKE '%" + gelenDegiskenler.Adi.KentString().Replace("'", "''") + "%'";
              if (gelenDegiskenler.Soyadi.Length != 0)    strSql += "  AND S.SOYADI LIKE '%" + gelenDegiskenler.Soyadi.KentString().Replace("'", "''") + "%'";
              if (gelenDegiskenler.Yetkilisi.Length != 0)     strSql += "  AND S.YETKILISI LIKE '%" + gelenDegiskenler.Yetkilisi.KentString().Replace("'", "''") + "%'";
              if (gelenDegiskenler.AnaAdi.Length != 0)     strSql += "  AND S.ANAADI LIKE '%" + gelenDegiskenler.AnaAdi.KentString().Replace("'", "''") + "%'";
              if (gelenDegiskenler.BabaAdi.Length != 0)    strSql += "  AND S.BABAADI LIKE '%" + gelenDegiskenler.BabaAdi.KentString().Replace("'", "''") + "%'";

                if (gelenDegiskenler.BslBelgeTarihi.HasValue)    strSql += "  AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslBelgeTarihi);
                if (gelenDegiskenler.BtsBelgeTarihi.HasValue)    strSql += "  AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsBelgeTarihi);
                if (gelenDegiskenler.BslTebligatDuzenlemeTarihi.HasValue)  strSql += "  AND B.DUZENLEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BslTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BtsTebligatDuzenlemeTarihi.HasValue)  strSql += "  AND B.DUZENLEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BtsTebligatDuzenlemeTarihi);
                if (gelenDegiskenler.BelgeNo != 0)   strSql += "  AND B.TEBLIGATNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeNo);
                if (gelenDegiskenler.BelgeYili != 0)    strSql += "  AND B.YILI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BelgeYili);
           
            // Every non-summed select column must also be listed here or Oracle rejects the query,
            // so change both lists together.
            strSql += " GROUP BY B.ID,B.TEBLIGATNO,B.SICILKODU,B.BELGETARIHI,B.DUZENLEMETARIHI,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES,B.TEBLIGTARIHI,B.TEBLIGEDEN,B.TEBLIGALAN,B.LISTESIRA,B.LISTETARIH,B.LISTEACIKLAMA";
	      strSql += "  ORDER BY B.TEBLIGATNO,B.BELGETARIHI,B.DUZENLEMETARIHI,B.SICILKODU,S.TCKIMLIKNO,S.VERGINO,S.ADI||' '||S.SOYADI,B.YILI,B.GONDERILDIGIADRES";

            DataTable dstRapor = VtIslem.ExecuteReader(strSql);
            dstRapor.TableName = "BVKTEBLIGATBASLIK";
            dst.Tables.Add(dstRapor);

            return dst;
        }

       
    }
}
