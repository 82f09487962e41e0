/*
 * Builds one Oracle query per call and runs it. The query totals counts, debts, collections,
 * cancellations and restructured amounts per V.KODU and V.ADI, and the rows come back as a table
 * named RAPOR inside a new RaporType. The SQL text is assembled in a fixed order: the CTE's
 * aggregate column list, a FROM/JOIN pair chosen by RaporTipi, the shared joins, optional AND
 * filters taken from the request, the CTE's GROUP BY, and an outer SELECT that derives the balance
 * columns.
 */
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Tebligat.Lib.CInterface;
using Oracle.DataAccess.Client;
using Kent.Common;



namespace Tebligat.WS.TebligatServis
{
    public partial class BvkTebligatRaporlarSV : IBvkTebligatRaporlarSV
    {
      public RaporType VergiGrubuBorcDurumuAnalizi(RaporType pType)
      {
	            RaporType _sonuc = new RaporType();
            // The request check runs before any SQL is built. No result of it is read here, so it
            // can stop the report only by throwing.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Inside the CTE, each detail line's BVKTAHAKKUKDETAYID is counted and summed per KODU
            // and ADI. NVL turns a missing amount into 0, so the subtractions in the outer SELECT
            // have numbers to work with.
            string myQuery = $@"WITH TABLO AS(SELECT V.KODU,V.ADI as VERGIADI,COUNT(D.BVKTAHAKKUKDETAYID) AS SAYI,NVL(SUM(D.BORCTOPLAM),0) AS BORCTOPLAM,COUNT(TAHSD.BVKTAHAKKUKDETAYID) AS TAHSSAYI,
                SUM(FN_BVKTAHSILATTOPLAMI  ( D.BVKTAHAKKUKDETAYID, 0 )) AS TAHSILAT,COUNT(BVT.BVKTAHAKKUKDETAYID) AS IPTALSAYI, SUM(NVL(BVT.IPTALTOPLAM,0)) AS IPTALTOPLAM,SUM(NVL(BTD.BORCTOPLAM,0)) AS YAPILANDIRMATOPLAM,
                 SUM(NVL( FN_TEBLIGATTECILTAHSILATI(BTD.BVKTAHAKKUKDETAYID,TO_DATE('18/07/2019','DD/MM/YYYY')),0))  AS YAPTAHS,COUNT(BTD.BVKTAHAKKUKDETAYID) AS YAPSAYI";
            // RaporTipi 1, 3 and 5 each pick a header table B and its detail table D. The rest of
            // the query reads only B.ID, B.SICILKODU, B.BELGETARIHI, B.IPTALDURUMU and
            // D.BVKTAHAKKUKDETAYID, so any pair added here needs those columns.
            if (pType.RaporTipi == 1)
                myQuery += $@" FROM BVKTEBIHBARNAMEBASLIK B
                    LEFT JOIN  BVKTEBIHBARNAMEDETAY D ON D.BVKTEBIHBARNAMEBASLIKID=B.ID ";
            if (pType.RaporTipi == 3)
                myQuery += $@" FROM BVKTEBODEMEBASLIK B
                LEFT JOIN  BVKTEBODEMEDETAY D ON D.BVKTEBODEMEBASLIKID=B.ID";
            if (pType.RaporTipi == 5)
                myQuery += $@" FROM BVKTEBHACIZBASLIK B
                LEFT JOIN  BVKTEBHACIZDETAY D ON D.BVKTEBHACIZBASLIKID=B.ID";
            // TAHSD is made DISTINCT and BTD is grouped by BVKTAHAKKUKDETAYID. As a result, each
            // of them joins at most one row per detail line and does not repeat the D rows being
            // summed.
            myQuery += $@" LEFT JOIN V_BVKTAHAKKUKDETAY TD ON D.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID
                      LEFT JOIN SBTVERGIKALEMI V ON TD.SBTVERGIKALEMIID=V.ID
                      LEFT JOIN (SELECT DISTINCT BVKTAHAKKUKDETAYID FROM BVKTAHSILATMAKBUZDETAY) TAHSD ON TAHSD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID AND TAHSD.BVKTAHAKKUKDETAYID=TD.BVKTAHAKKUKDETAYID
                      LEFT JOIN BVKTAHAKKUKIPTALDETAY BVT ON BVT.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
                      LEFT JOIN (SELECT BVKTAHAKKUKDETAYID, SUM(BORCTOPLAM) AS BORCTOPLAM FROM BVKTAHAKKUKTECILDETAY GROUP BY BVKTAHAKKUKDETAYID) BTD ON BTD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID
            WHERE  B.ID>0 ";
            // Each filter adds an AND clause only when its value is set. A bound of 0 or less
            // leaves that SICILKODU bound off, an empty BolumTipi leaves sections unfiltered, and
            // a date that KentIsDate rejects leaves that BELGETARIHI bound off.
            if (pType.BslSicilKodu > 0)
            {
                myQuery += $" AND B.SICILKODU >= {SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu)}";
            }
            if (pType.BtsSicilKodu > 0)
            {
                myQuery += $" AND B.SICILKODU <= {SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu)}";
            }
            if (pType.BolumTipi.Length>0)
            {
                myQuery += $" AND TD.BOLUMTIPI IN ( {ObjeDonustur.KentString(pType.BolumTipi)})";
            }
            if (ObjeDonustur.KentIsDate(pType.BslTebligatTarihi))
            {
                myQuery += $" AND B.BELGETARIHI >= {SqlVtIslem.SqlKolonEkle(pType.BslTebligatTarihi)}";
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTebligatTarihi))
            {
                myQuery += $" AND B.BELGETARIHI <= {SqlVtIslem.SqlKolonEkle(pType.BtsTebligatTarihi)}";
            }
            // IptalDurumu 1 keeps only headers whose IPTALDURUMU is 0. Any other value keeps every
            // header.
            if (pType.IptalDurumu == 1)
            {
                myQuery += " AND B.IPTALDURUMU =0 ";
            }
            // The V.KODU bounds sit in the WHERE clause, so they act on detail rows before
            // grouping rather than on the finished totals.
            if (pType.BslVergiKalemi > 0) myQuery += $" AND V.KODU >= {SqlVtIslem.SqlKolonEkle(pType.BslVergiKalemi)}";
            if (pType.BtsVergiKalemi > 0) myQuery += $" AND V.KODU <= {SqlVtIslem.SqlKolonEkle(pType.BtsVergiKalemi)}";
            myQuery += $"  GROUP BY V.KODU,V.ADI)";
            // BORC is BORCTOPLAM - (IPTALTOPLAM - YAPILANDIRMATOPLAM), and BAKIYE subtracts
            // TAHSILAT + YAPTAHS from it. With 1000, 200, 50, 300 and 100, BORC is 850 and BAKIYE
            // is 450. The GROUP BY lists every CTE column, so each CTE row stays a single output
            // row.
            myQuery+= $@"   SELECT KODU,VERGIADI,BORCTOPLAM,IPTALTOPLAM,YAPILANDIRMATOPLAM,YAPTAHS,TAHSILAT,SUM(TAHSILAT+YAPTAHS)  AS TOPLAMTAHS,SUM((BORCTOPLAM-(IPTALTOPLAM-YAPILANDIRMATOPLAM))-(TAHSILAT+YAPTAHS)) AS BAKIYE ,
                SUM((BORCTOPLAM - (IPTALTOPLAM - YAPILANDIRMATOPLAM))) BORC FROM TABLO
                GROUP BY KODU, VERGIADI, BORCTOPLAM, IPTALTOPLAM, YAPILANDIRMATOPLAM, YAPTAHS, TAHSILAT
                ORDER BY KODU";

            DataTable myDt = new DataTable("RAPOR");
            myDt = VtIslem.ExecuteReader(myQuery);
            // The table returned by ExecuteReader is the one added to the result, so the name
            // RAPOR is set on that object.
            myDt.TableName = "RAPOR";
            _sonuc.Data.Tables.Add(myDt);
            return _sonuc;
        }
    }
}
