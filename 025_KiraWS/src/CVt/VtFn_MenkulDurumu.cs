/*
 * Supplies the Oracle DDL for FN_MENKULDURUMU, a function that turns one rental property id into a
 * short status code drawn from that property's declaration rows. The returned VtFunction holds
 * only a name and the SQL text. VtOlustur passes it to VtIslem along with the tables the function
 * reads.
 */
using BelmeRo.Lib.Vt;

namespace Kira.WS.CVt
{
    public class VtFn_MenkulDurumu : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction f = new VtFunction();
            // ObjeAd matches the function name in the CREATE statement below.
            f.ObjeAd = "FN_MENKULDURUMU";
            // Returns 'H' when the property has no declaration rows; otherwise one chosen row
            // decides the code: unexpired and open gives 'D' plus sicil id, '.', declaration id;
            // unexpired and closed gives 'K'; expired and open gives 'B' plus the ids; expired and
            // closed gives 'P'. Open rows (no BVKBEYANKAPANISBASLIK entry) sort before closed
            // ones, then latest end date first, and R=1 takes the first row after that ORDER BY.
            // For example, an open declaration with sicil 7 and id 42 ending next year gives
            // 'D7.42'. 'X' means no row has an end date, and any error, such as an unknown id,
            // gives ''.
            f.Sql = @"CREATE OR REPLACE FUNCTION FN_MENKULDURUMU
                     ( NMENKULID NUMBER )
  
                    RETURN VARCHAR2 AS
                    
                    RETURNSONUC VARCHAR2(50);

                    BEGIN

                    RETURNSONUC := '';

                    BEGIN                    
                        SELECT 
                            CASE 
                                    WHEN ADET=0 THEN 'H'  -- HİÇ BEYAN VERİLMEMİŞ
                                    WHEN ADET>0 THEN  CASE
                                                                WHEN KT.SOZLESMEBITISTARIHI>=SYSDATE THEN 
                                                                    CASE 
                                                                        WHEN KT.BEYANKAPANMISMI=0 THEN (SELECT 'D'||BVKSICILID||'.'||BVKBEYANID  --ŞUANDA DOLU BEYAN SICILID.BVKBEYANID

                                                                                                                    FROM V_BVKBEYAN
                                                                                                                    WHERE BVKBEYANID=KT.BVKBEYANID)
                                                                        ELSE 'K' -- SÖZLEŞMESİ BİTMEMİŞ KAPATILMIŞ BEYAN
                                                                        END
                                                                WHEN KT.SOZLESMEBITISTARIHI<SYSDATE THEN 
                                                                    CASE 
                                                                        WHEN KT.BEYANKAPANMISMI=0 THEN (SELECT 'B'||BVKSICILID||'.'||BVKBEYANID  --ŞUANDA BOŞ BEYAN SICILID.BVKBEYANID

                                                                                                                    FROM V_BVKBEYAN B
                                                                                                                    WHERE BVKBEYANID=KT.BVKBEYANID)
                                                                        ELSE 'P' -- SÖZLEŞMESİ BİTMİŞ PASİF BEYAN
                                                                        END 
                                                                ELSE 'X'  --HATALI BEYAN SÖZLEŞME BTŞ TARİHİ BOŞ DURUM BİLİNMİYOR
                                                                END
                                END SONUC INTO RETURNSONUC  
                                                                    
                            FROM KIRAMENKULTANIMI KMT
                            LEFT JOIN (SELECT MT.ID,COUNT(K.BVKBEYANID) ADET 
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA K ON MT.ID=K.KIRAMENKULTANIMIID
                                        GROUP BY MT.ID) KMS ON KMS.ID=KMT.ID
                            LEFT JOIN (SELECT ROWNUM R,ID,BVKBEYANID,SOZLESMEBITISTARIHI,BEYANKAPANMISMI
                                        FROM (SELECT KMT.ID,BDK.BVKBEYANID,BDK.SOZLESMEBITISTARIHI,
                                        (SELECT CASE WHEN COUNT(*)>0 THEN 1 ELSE 0 END DURUM FROM BVKBEYANKAPANISBASLIK WHERE BVKBEYANID=BDK.BVKBEYANID) BEYANKAPANMISMI
                                                
                                        FROM KIRAMENKULTANIMI KMT
                                        LEFT JOIN BVKBEYANDETAYKIRA BDK ON KMT.ID=BDK.KIRAMENKULTANIMIID

                                        WHERE KMT.ID=NMENKULID
                                        AND BDK.SOZLESMEBITISTARIHI IS NOT NULL
                                        ORDER BY BEYANKAPANMISMI,BDK.SOZLESMEBITISTARIHI DESC)) KT ON KT.ID=KMT.ID AND R=1

                            WHERE KMT.ID=NMENKULID;
                    EXCEPTION WHEN OTHERS THEN RETURNSONUC := ''; END;

                    RETURN RETURNSONUC;
 
                    END;";

            // Nothing runs here; because the SQL uses CREATE OR REPLACE, running it again
            // redefines the function instead of failing.
            return f;
        }
    }
}
