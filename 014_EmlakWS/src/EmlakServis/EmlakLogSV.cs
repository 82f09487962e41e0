/*
 * Builds the log view of one declaration. EmlakBilgileriDoldur runs two SQL queries keyed on
 * pType.BeyanId and adds both results to Data. USTBILGILER holds the header: who first and last
 * saved it and when, the owner's name, code and identity number, and the address. GRIDBILGILERI
 * lists the declaration's BVKBEYANHESAPEMLAK rows. The table names set here are how the two
 * results are told apart.
 */
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Emlak.Lib;
using Emlak.Lib.CInterface;
using Emlak.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    public class EmlakLogSV : IEmlakLogSV
    {
        public EmlakLogType EmlakBilgileriDoldur(EmlakLogType pType)
        {
            EmlakLogType type = new EmlakLogType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string cmdStr = ""; DataTable dt;
            // In the header query, user names come from FN_SERVISKULLANICIADI and dates are
            // DD/MM/YYYY text. The DETAY columns come from the account row of the year
            // FN_EMLAKBEYANSONYILI returns for the declaration, and are null when no such row
            // exists. BeyanId enters the SQL text through SqlVtIslem.SqlKolonEkle.
            cmdStr = @"SELECT FN_SERVISKULLANICIADI(B.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                        FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                        TO_CHAR(B.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHI,TO_CHAR(B.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHI,
                        FN_SERVISKULLANICIADI(E.ILKKAYITKULLANICIID) ILKKAYDEDENDETAY,
                        FN_SERVISKULLANICIADI(E.SONKAYITKULLANICIID) SONKAYDEDENDETAY,
                        TO_CHAR(E.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHIDETAY,TO_CHAR(E.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHIDETAY,
                        B.ACIKLAMA,B.BEYANSIRA,TO_CHAR(B.BEYANTARIHI,'DD/MM/YYYY') BEYANTARIHI,S.ADI||' '||S.SOYADI ADSOYAD,
                        B.ID,S.KODU,S.TCKIMLIKNO,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES
                        FROM BVKBEYAN B
                        LEFT JOIN BVKBEYANHESAPEMLAK E ON B.ID=E.BVKBEYANID AND E.YILI=FN_EMLAKBEYANSONYILI(B.ıD)
                        LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID

                        WHERE B.ID=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
            dt = VtIslem.ExecuteReader(cmdStr);
            dt.TableName = "USTBILGILER";
            type.Data.Tables.Add(dt);

            // In the grid query, NVL turns a missing deed volume or page into '-', so volume 12
            // with no page reads '12 / -'. BEYANTIPI 1 or 4 reads BİNA, 2 or 5 ARSA, 3 or 6 ARAZİ,
            // and anything else X. Rows are sorted by IKTISAPTARIHI ascending.
            cmdStr = @"SELECT NVL(E.TAPUCILTNO,'-')||' / '||NVL(E.TAPUSAYFANO,'-') TAPUCILTSAYFA,E.TAPUMUDPAFTA||' - '||E.TAPUMUDADA||' - '||E.TAPUMUDPARSEL PAFTAADAPARSEL,
                        E.ARSAPAY||' / '||E.ARSAPAYDA ARSAPAYPAYDA,E.ARSAALANI,E.DISTANDISAPAY||' / '||E.DISTANDISAPAYDA DISTANPAYPAYDA,
                        E.DISTANDISAALANI,E.RAYICBEDEL,
                        CASE 
                        WHEN B.BEYANTIPI=1 OR B.BEYANTIPI=4 THEN 'BİNA'
                        WHEN B.BEYANTIPI=2 OR B.BEYANTIPI=5 THEN 'ARSA'
                        WHEN B.BEYANTIPI=3 OR B.BEYANTIPI=6 THEN 'ARAZİ'
                        ELSE 'X'
                        END BEYANTURADI,
                        TO_CHAR(E.IKTISAPTARIHI,'DD/MM/YYYY') IKTISAPTARIHI,
                        FN_SERVISKULLANICIADI(E.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                        FN_SERVISKULLANICIADI(E.SONKAYITKULLANICIID) SONKAYDEDEN,
                        TO_CHAR(E.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHI,
                        TO_CHAR(E.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHI 

                        FROM V_EMLAKBEYANHESAP B
                        LEFT JOIN BVKBEYANHESAPEMLAK E ON E.BVKBEYANID=B.BVKBEYANID
    
                        WHERE E.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"

                        ORDER BY E.IKTISAPTARIHI";
            dt = VtIslem.ExecuteReader(cmdStr);
            dt.TableName = "GRIDBILGILERI";
            type.Data.Tables.Add(dt);

            return type;
        }
    }
}
