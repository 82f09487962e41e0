/*
 * Lists the remaining amount of each old debt line under one tecil header. The request is checked
 * first, and then a single SQL query keyed by the request's TecilBaslikId runs. The raw rows come
 * back as a table named YENIDETAY inside a new response object. Nothing is cached between calls,
 * and every value comes straight from the database.
 */
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Tecil.Lib.CInterface;

namespace Tecil.WS.TecilServis
{
    public class TecilPesinOdemeyeCevirmeSV : ITecilPesinOdemeyeCevirmeSV
    {
        /// <summary>
        /// Returns a new response whose Data holds one table, and reads only ServisKontrol and
        /// TecilBaslikId from the input.
        /// </summary>
        public PesinOdemeyeCevirmeType YeniDetayOku(PesinOdemeyeCevirmeType pType)
        {
            PesinOdemeyeCevirmeType pCik = new PesinOdemeyeCevirmeType();

            //İstek Kontrol
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //İş
            string sorgu = "";
            // The same header id fills all three {0} slots. An instalment row counts as paid when
            // its BVKTAHAKKUKDETAYID appears in a receipt detail whose header has IPTALDURUMU=0.
            // For old debts whose tax item is not 100, 101 or 102, the first branch sums only
            // unpaid rows, so a debt with every row paid produces no line. For those three items,
            // the second branch subtracts half of the paid rows from the total of all rows, so 300
            // in total with 100 paid gives 300-50=250. Each result joins V_BVKTAHAKKUKDETAY to
            // build the dash-joined ACIKLAMA, and SIRA numbers the rows in the final sort order.
            sorgu = string.Format(@"SELECT ROW_NUMBER() OVER (ORDER BY BEYANTIPI,SICILBEYANSIRA,VADEYILI,TAKSITNO,VERGIADI) AS SIRA, ACIKLAMA, VADETARIHI,
                        KALANTOPLAM, VERGIADI, SICILBEYANSIRA, VADEYILI, TAKSITNO, BEYANTIPI
                        FROM ( SELECT TD.VERGIADI||'-'||TD.SICILBEYANSIRA||'-'||TD.VADEYILI||'-'||TD.TAKSITNO AS ACIKLAMA, TD.VADETARIHI,
                                TECIL.KALANTOPLAM, TD.VERGIADI, TD.SICILBEYANSIRA, TD.VADEYILI, TD.TAKSITNO, TD.BEYANTIPI
                                FROM (SELECT TTTD.BVKTAHAKKUKDETAYESKIBORCID,SUM(TTTD.TOPLAM) AS KALANTOPLAM
                                        FROM BVKTAHAKKUKTECILTAKSITDETAY TTTD
                                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                                    FROM BVKTAHSILATMAKBUZDETAY D 
                                                    LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID 
                                                    WHERE B.IPTALDURUMU=0) TMD ON TMD.BVKTAHAKKUKDETAYID=TTTD.BVKTAHAKKUKDETAYID
                                        WHERE TTTD.BVKTAHAKKUKTECILBASLIKID={0} AND TMD.BVKTAHAKKUKDETAYID IS NULL
                                        AND NOT EXISTS ( SELECT * FROM BVKTAHAKKUKDETAY WHERE ID=TTTD.BVKTAHAKKUKDETAYESKIBORCID 
                                        AND SBTVERGIKALEMIID IN (100,101,102))
                                        GROUP BY BVKTAHAKKUKDETAYESKIBORCID) TECIL
                                INNER JOIN V_BVKTAHAKKUKDETAY TD ON TECIL.BVKTAHAKKUKDETAYESKIBORCID=TD.BVKTAHAKKUKDETAYID
                                UNION ALL
                                SELECT TD.VERGIADI||'-'||TD.SICILBEYANSIRA||'-'||TD.VADEYILI||'-'||TD.TAKSITNO AS ACIKLAMA, TD.VADETARIHI,
                                TECIL.KALANTOPLAM, TD.VERGIADI, TD.SICILBEYANSIRA, TD.VADEYILI, TD.TAKSITNO, TD.BEYANTIPI
                                FROM (SELECT BVKTAHAKKUKDETAYESKIBORCID, SUM(KALANTOPLAM)-(SUM(TAHSILAT)/2) AS KALANTOPLAM
                                            FROM (SELECT TTTD.BVKTAHAKKUKDETAYESKIBORCID,SUM(TTTD.TOPLAM) AS KALANTOPLAM,0 AS TAHSILAT
                                                    FROM BVKTAHAKKUKTECILTAKSITDETAY TTTD
                                                    LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                                                FROM BVKTAHSILATMAKBUZDETAY D 
                                                                LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID 
                                                                WHERE B.IPTALDURUMU=0) TMD ON TMD.BVKTAHAKKUKDETAYID=TTTD.BVKTAHAKKUKDETAYID
                                                    WHERE TTTD.BVKTAHAKKUKTECILBASLIKID={0}
                                                    AND EXISTS ( SELECT * FROM BVKTAHAKKUKDETAY WHERE ID=TTTD.BVKTAHAKKUKDETAYESKIBORCID 
                                                                    AND SBTVERGIKALEMIID IN (100,101,102))
                                                    GROUP BY BVKTAHAKKUKDETAYESKIBORCID
                                                    UNION ALL 
                                                    SELECT TTTD.BVKTAHAKKUKDETAYESKIBORCID,0 AS KALANTOPLAM,SUM(TTTD.TOPLAM) AS TAHSILAT
                                                    FROM BVKTAHAKKUKTECILTAKSITDETAY TTTD
                                                    LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                                                FROM BVKTAHSILATMAKBUZDETAY D 
                                                                LEFT JOIN BVKTAHSILATMAKBUZBASLIK B ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID 
                                                                WHERE B.IPTALDURUMU=0) TMD ON TMD.BVKTAHAKKUKDETAYID=TTTD.BVKTAHAKKUKDETAYID
                                                    WHERE TTTD.BVKTAHAKKUKTECILBASLIKID={0} AND TMD.BVKTAHAKKUKDETAYID IS NOT NULL
                                                    AND EXISTS ( SELECT * FROM BVKTAHAKKUKDETAY WHERE ID=TTTD.BVKTAHAKKUKDETAYESKIBORCID 
                                                                    AND SBTVERGIKALEMIID IN (100,101,102))
                                                    GROUP BY BVKTAHAKKUKDETAYESKIBORCID)
                                            GROUP BY BVKTAHAKKUKDETAYESKIBORCID) TECIL
                                INNER JOIN V_BVKTAHAKKUKDETAY TD ON TECIL.BVKTAHAKKUKDETAYESKIBORCID=TD.BVKTAHAKKUKDETAYID)
                                ORDER BY BEYANTIPI,SICILBEYANSIRA,VADEYILI,TAKSITNO,VERGIADI", SqlVtIslem.SqlKolonEkle(pType.TecilBaslikId));
            // The whole result is read into one DataTable with the columns SIRA, ACIKLAMA,
            // VADETARIHI, KALANTOPLAM, VERGIADI, SICILBEYANSIRA, VADEYILI, TAKSITNO and BEYANTIPI,
            // in that order.
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sorgu);
            // The name YENIDETAY identifies the table inside the returned set. Because pCik is
            // created new in each call, adding it never meets an existing table of the same name.
            dt.TableName = "YENIDETAY";
            pCik.Data.Tables.Add(dt);

            return pCik;
        }
    }
}
