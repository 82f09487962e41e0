/*
 * Supplies the Oracle DDL for FN_YILAGOREMENKULDURUMU, a per-year form of FN_MENKULDURUMU. It
 * takes a property id and a year and only considers declarations that have a BVKBEYANHESAPKIRA row
 * for that year. The returned function object holds just the name and SQL text, which VtOlustur
 * sends to the database with the other objects.
 */
using BelmeRo.Lib.Vt;

namespace Kira.WS.CVt
{
    public class VtFn_YilaGoreMenkulDurumu : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction f = new VtFunction();
            f.ObjeAd = "FN_YILAGOREMENKULDURUMU";
            // Closure is not checked here, so only four codes occur: 'H' (no declaration for that
            // year), 'D' plus sicil id, '.', declaration id (end date today or later), 'B' plus
            // the same ids (end date passed) and 'X' (no row with an end date). Both subqueries
            // filter on HK.YILI=nYili, and R=1 picks the row with the latest end date. For
            // example, for 2023, a declaration ending last month with sicil 3 and id 15 gives
            // 'B3.15', even when a declaration in another year ends later. Errors, including an
            // unknown id, return ''.
            f.Sql = @"CREATE OR REPLACE FUNCTION FN_YILAGOREMENKULDURUMU
                     ( nMenkulId Number,nYili Number )
  
                    RETURN VARCHAR2 AS
                    
                    RETURNSONUC VARCHAR2(50);

                    BEGIN

                    RETURNSONUC := '';
                    BEGIN                    
                        SELECT 
                            CASE 
                                    WHEN ADET=0 THEN 'H'-- HİÇ BEYAN VERİLMEMİŞ
                                    WHEN ADET>0 THEN  CASE
                                                                WHEN KT.SOZLESMEBITISTARIHI>=SYSDATE THEN (SELECT 'D'||BVKSICILID||'.'||BVKBEYANID--ŞUANDA DOLU BEYAN SICILID.BVKBEYANID

                                                                                                                    FROM V_BVKBEYAN
                                                                                                                    WHERE BVKBEYANID=KT.BVKBEYANID)
                                                                WHEN KT.SOZLESMEBITISTARIHI<SYSDATE THEN (SELECT 'B'||BVKSICILID||'.'||BVKBEYANID--ŞUANDA BOŞ BEYAN SICILID.BVKBEYANID

                                                                                                                    FROM V_BVKBEYAN B
                                                                                                                    WHERE BVKBEYANID=KT.BVKBEYANID)
                                                                ELSE 'X'--HATALI BEYAN SÖZLEŞME BTŞ TARİHİ BOŞ DURUM BİLİNMİYOR
                                                                END
                                END SONUC INTO RETURNSONUC  
                                                                    
                            FROM KIRAMENKULTANIMI KMT
                            LEFT JOIN (SELECT MT.ID,COUNT(X.BVKBEYANID) ADET 
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN (SELECT K.BVKBEYANID,K.KIRAMENKULTANIMIID
                                                    FROM BVKBEYANDETAYKIRA K 
                                                    LEFT JOIN BVKBEYANHESAPKIRA HK ON HK.BVKBEYANID=K.BVKBEYANID
                                                    WHERE HK.BVKBEYANID IS NOT NULL AND HK.YILI=nYili) X ON X.KIRAMENKULTANIMIID=MT.ID
                                                    
                                                    GROUP BY MT.ID) KMS ON KMS.ID=KMT.ID
                            LEFT JOIN (SELECT ROWNUM R,ID,BVKBEYANID,SOZLESMEBITISTARIHI
                                        FROM (SELECT KMT.ID,BDK.BVKBEYANID,BDK.SOZLESMEBITISTARIHI
                                                
                                        FROM KIRAMENKULTANIMI KMT
                                        LEFT JOIN (SELECT K.BVKBEYANID,K.KIRAMENKULTANIMIID,K.SOZLESMEBITISTARIHI
                                                    FROM BVKBEYANDETAYKIRA K 
                                                    LEFT JOIN BVKBEYANHESAPKIRA HK ON HK.BVKBEYANID=K.BVKBEYANID
                                                    WHERE HK.BVKBEYANID IS NOT NULL AND HK.YILI=nYili) BDK ON KMT.ID=BDK.KIRAMENKULTANIMIID

                                        WHERE KMT.ID=nMenkulId
                                        AND BDK.SOZLESMEBITISTARIHI IS NOT NULL
                                        ORDER BY BDK.SOZLESMEBITISTARIHI DESC)) KT ON KT.ID=KMT.ID AND R=1

                            WHERE KMT.ID=nMenkulId;
                    EXCEPTION WHEN OTHERS THEN RETURNSONUC := ''; END;

                    RETURN RETURNSONUC;
 
                    END;";

            // ADET counts joined hesap rows, so a declaration with several rows for the year
            // counts more than once; only zero versus above zero is tested.
            return f;
        }
    }
}
