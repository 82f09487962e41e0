/*
 * Gathers the audit information for a single rent declaration, selected by BeyanId. Two queries
 * run in sequence, and each result goes into the reply's Data set under a fixed table name.
 * USTBILGILER holds one header row of record users, dates and owner data, and GRIDBILGILERI holds
 * the accrual detail lines. The request check on ServisKontrol runs first.
 */
using BelmeRo.WS.CIslem;
using Kent.Common;
using Kira.Lib.CInterface;
using System.Data;

namespace Kira.WS.KiraServis
{
    public class KiraLogSV:IKiraLogSV
    {
        public KiraLogType KiraBilgileriDoldur(KiraLogType pType)
        {
            KiraLogType vType = new KiraLogType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //----KİRA BAŞLAYIK BİLGİLER----
            string ss = "";
            // The header query left joins the rent detail and the sicil, so the declaration row
            // still comes back when either is missing, with those columns as NULL. Dates are
            // formatted as DD/MM/YYYY text. MUKELLEFTIPI 1 gives first name plus surname; any
            // other type gives UNVANI.
            ss = @"SELECT FN_SERVISKULLANICIADI(B.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                        FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                        TO_CHAR(B.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHI,TO_CHAR(B.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHI,
                        FN_SERVISKULLANICIADI(K.ILKKAYITKULLANICIID) ILKKAYDEDENDETAY,
                        FN_SERVISKULLANICIADI(K.SONKAYITKULLANICIID) SONKAYDEDENDETAY,
                        TO_CHAR(K.ILKKAYITTARIHI,'DD/MM/YYYY') ILKKAYITTARIHIDETAY,TO_CHAR(K.SONKAYITTARIHI,'DD/MM/YYYY') SONKAYITTARIHIDETAY,
                        B.ACIKLAMA,B.BEYANSIRA,TO_CHAR(B.BEYANTARIHI,'DD/MM/YYYY') BEYANTARIHI,
                        CASE S.MUKELLEFTIPI
                        WHEN 1 THEN S.ADI||' '||S.SOYADI 
                        ELSE S.UNVANI
                        END ADSOYAD,
                        B.ID,S.KODU,S.TCKIMLIKNO,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES
    
                        FROM BVKBEYAN B
                        LEFT JOIN BVKBEYANDETAYKIRA K ON B.ID=K.BVKBEYANID
                        LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID

                        WHERE B.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanId);

            // USTBILGILER normally has one row, because the filter is on B.ID.
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(ss);
            dt.TableName = "USTBILGILER";
            vType.Data.Tables.Add(dt);

            // The detail lines are tied to the declaration through the accrual header's BVKBEYANID
            // and sorted by due date, so installments appear in payment order. Its dates are
            // returned as raw values, not formatted text.
            ss = @"SELECT B.YILI,B.TAHAKKUKTARIHI,B.ISLEMTARIHI,D.TUTAR,D.KDV,D.TOPLAM,V.ADI,D.VADETARIHI,D.TAKSITNO,
                            FN_SERVISKULLANICIADI(B.ILKKAYITKULLANICIID) ILKKAYDEDEN,
                            FN_SERVISKULLANICIADI(B.SONKAYITKULLANICIID) SONKAYDEDEN,
                            B.ILKKAYITTARIHI,B.SONKAYITTARIHI

                            FROM BVKTAHAKKUKDETAY D
                            LEFT JOIN BVKTAHAKKUKBASLIK B ON D.BVKTAHAKKUKBASLIKID=B.ID
                            LEFT JOIN SBTVERGIKALEMI V ON V.ID=D.SBTVERGIKALEMIID

                            WHERE B.BVKBEYANID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"

                        ORDER BY D.VADETARIHI";

            // GRIDBILGILERI is added second, after USTBILGILER in the same Data set.
            DataTable dt1 = BelmeRo.WS.Vt.VtIslem.ExecuteReader(ss);
            dt1.TableName = "GRIDBILGILERI";
            vType.Data.Tables.Add(dt1);

            return vType;
        }

    }
}
