/*
 * Builds the SQL for FN_BVKTAHSILATTOPLAMI, which sums one amount column over the receipt detail
 * rows of a tahakkuk detail, with the column chosen by nIslemSekli. The function never returns
 * NULL.
 */
namespace Tahsilat.WS.CVt
{
    public class VtFn_BvkTahsilatToplami : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction VtFunction1 = new BelmeRo.Lib.Vt.VtFunction();
            VtFunction1.ObjeAd = "FN_BVKTAHSILATTOPLAMI";

            // Codes 0 to 5 pick TOPLAM, TUTAR, KDV, GECIKME, HESAPLANANGECIKME or SONUCTOPLAM and
            // count only headers with IPTALDURUMU 0; code 9 drops that filter and sums
            // SONUCTOPLAM. Any other code makes the CASE yield NULL. A NULL nIslemSekli fails both
            // IF tests. In those cases, as with no receipts, the final IF returns 0. Example: code
            // 2 with two uncancelled rows of KDV 18 and 36 returns 54.
            VtFunction1.Sql = @"
                     CREATE OR REPLACE FUNCTION FN_BVKTAHSILATTOPLAMI
                    ( nTahakkukDetayID NUMBER, nIslemSekli Number )  
                    RETURN NUMBER AS
                     
                    -- nIslemSekli != 9 Iptal Edilmemis makbuzlari toplar 
                    -- nIslemSekli = 9 Iptal Edilmis ve Edilmemis makbuzlari toplar
                     
                    nTahsilat NUMBER (18,2);

                    BEGIN

                    If nIslemSekli != 9 THEN   
                        SELECT CASE nIslemSekli
                             WHEN 0 THEN SUM(MD.TOPLAM)
                             WHEN 1 THEN sum(MD.TUTAR)
                             WHEN 2 THEN sum(MD.KDV)
                             WHEN 3 THEN sum(MD.GECIKME)
                             WHEN 4 THEN sum(MD.HESAPLANANGECIKME)
                             WHEN 5 THEN SUM(MD.SONUCTOPLAM)
                            END INTO nTahsilat 
                        FROM BVKTAHSILATMAKBUZBASLIK MB, BVKTAHSILATMAKBUZDETAY MD
                        WHERE  MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                               AND MD.BVKTAHAKKUKDETAYID = nTahakkukDetayID
                               AND MB.IPTALDURUMU = 0;
                    END IF;
                    
                    
                    If nIslemSekli = 9 THEN
                        SELECT SUM(MD.SONUCTOPLAM) INTO nTahsilat 
                        FROM BVKTAHSILATMAKBUZBASLIK MB, BVKTAHSILATMAKBUZDETAY MD
                        WHERE  MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                               AND MD.BVKTAHAKKUKDETAYID = nTahakkukDetayID;
                    END IF;
                                        
                    IF nTahsilat IS NULL THEN nTahsilat := 0; END IF;

                    RETURN nTahsilat;
 
                    END;

                    ";
            //------------------------------------------------------
            return VtFunction1;
        }
    }
}
