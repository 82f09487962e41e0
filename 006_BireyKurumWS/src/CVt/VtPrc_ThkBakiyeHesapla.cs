/*
 * Recomputes the stored balance of one tahakkuk detail row through an Oracle procedure. The
 * procedure totals three sources: cancellations under approved headers (ONAYDURUMU 1), collections
 * on receipts with IPTALDURUMU 0, and refunds linked through the receipt details that point at
 * this detail. It then writes those totals and the remaining debt into BVKTAHAKKUKDETAY.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtPrc_ThkBakiyeHesapla : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtProcedure vt = new VtProcedure();
            vt.ObjeAd = "PRC_THKBAKIYEHESAPLA";
            // Aggregate selects without GROUP BY always return one row, holding NULL when nothing
            // matches, and NVL turns each missing part into 0. Debt is the original amount plus
            // refunds minus cancellations and collections: TOPLAM 1000, refund 50, cancellation
            // 100 and collection 400 give BORCTOPLAM 550. INDIRIM is always reset to 0. The COMMIT
            // and ROLLBACK act on the caller's whole transaction. An error in the UPDATE is rolled
            // back without being raised, so the caller sees no failure.
            vt.Sql = @"CREATE OR REPLACE PROCEDURE PRC_THKBAKIYEHESAPLA(xBVKTAHAKKUKDETAYID NUMBER)   
                 AS  
                 BEGIN  
                   DECLARE  nIPTALTUTAR NUMBER (18,2); nIPTALKDV NUMBER (18,2);  nIPTALTOPLAM NUMBER (18,2);
                     nTAHSILATTUTAR NUMBER (18,2);nTAHSILATKDV NUMBER (18,2);nTAHSILATTOPLAM NUMBER (18,2);
                     nREDIADETUTAR NUMBER (18,2); nREDIADEKDV NUMBER (18,2);  nREDIADETOPLAM NUMBER (18,2);
                     BEGIN
                    SELECT  SUM(IPD.IPTALTUTAR) ,SUM(IPD.IPTALKDV) , SUM(IPD.IPTALTOPLAM) INTO nIPTALTUTAR,nIPTALKDV, nIPTALTOPLAM FROM BVKTAHAKKUKIPTALDETAY IPD INNER JOIN BVKTAHAKKUKIPTALBASLIK IPB  ON IPD.BVKTAHAKKUKIPTALBASLIKID = IPB.ID  
                    WHERE    IPB.ONAYDURUMU = 1  AND IPD.BVKTAHAKKUKDETAYID =xBVKTAHAKKUKDETAYID;
                    SELECT  SUM(IPD.TUTAR) ,SUM(IPD.KDV) , SUM(IPD.TOPLAM) INTO nTAHSILATTUTAR,nTAHSILATKDV,nTAHSILATTOPLAM  FROM BVKTAHSILATMAKBUZDETAY IPD INNER JOIN BVKTAHSILATMAKBUZBASLIK IPB  ON IPD.BVKTAHSILATMAKBUZBASLIKID = IPB.ID 
                    WHERE IPB.IPTALDURUMU = 0 AND IPD.BVKTAHAKKUKDETAYID =xBVKTAHAKKUKDETAYID;
                    SELECT SUM(IPD.TUTAR) , SUM(IPD.KDV), SUM(IPD.TOPLAM) INTO nREDIADETUTAR,nREDIADEKDV,nREDIADETOPLAM FROM BVKTAHSILATIADEDETAY IPD  INNER JOIN BVKTAHSILATIADEBASLIK IPB  ON IPD.BVKTAHSILATIADEBASLIKID = IPB.ID
                    INNER JOIN BVKTAHSILATMAKBUZDETAY M  ON IPD.BVKTAHSILATMAKBUZDETAYID = M.ID  WHERE M.BVKTAHAKKUKDETAYID =xBVKTAHAKKUKDETAYID; 
                    BEGIN
                        UPDATE BVKTAHAKKUKDETAY SET IPTAL =NVL( nIPTALTOPLAM,0),  INDIRIM = 0,TAHSILAT =NVL(nTAHSILATTOPLAM,0), REDIADE =NVL(nREDIADETOPLAM,0), 
                        BORCTUTAR = TUTAR+NVL(nREDIADETUTAR,0)-NVL(nIPTALTUTAR,0)-NVL(nTAHSILATTUTAR,0),
                        BORCKDV = KDV+NVL(nREDIADEKDV,0) -NVL(nIPTALKDV,0)-NVL(nTAHSILATKDV,0),
                        BORCTOPLAM = TOPLAM+NVL(nREDIADETOPLAM,0)-NVL(nIPTALTOPLAM,0)-NVL(nTAHSILATTOPLAM,0)
                        WHERE ID =xBVKTAHAKKUKDETAYID;
                        COMMIT;
                      EXCEPTION 
                       WHEN OTHERS THEN
                       ROLLBACK;
                      END;
                    END;  
                end ;";
            return vt;
        }
    }
}
