/*
 * Supplies the Oracle DDL for FN_HACIZVARAKASIBILGISI. The function returns 'BELGE TARİHİ:'
 * followed by a BELGETARIHI in DD.MM.YYYY format for a given tahakkuk detail id.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkHacizVarakasiBilgi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtFunction Obje = new VtFunction();
            Obje.ObjeAd = "FN_HACIZVARAKASIBILGISI";
            // Only headers with IPTALDURUMU 0 that join to the given detail are read. ROWNUM=1
            // stops at the first such row, so one date comes back even when several headers match.
            Obje.Sql = @"CREATE OR REPLACE FUNCTION FN_HACIZVARAKASIBILGISI( xBVKTAHAKKUKDETAYID number) 
                        RETURN varchar2  
                        AS  nHACIZVARAKASIBILGISI Varchar2(50); 
                        BEGIN 
                            SELECT 'BELGE TARİHİ:'|| TO_CHAR(B.BELGETARIHI, 'DD.MM.YYYY') INTO nHACIZVARAKASIBILGISI FROM BVKTEBHACIZDETAY D
                            INNER JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID=B.ID
                            WHERE B.IPTALDURUMU=0 AND ROWNUM=1 AND D.BVKTAHAKKUKDETAYID=xBVKTAHAKKUKDETAYID;
                           RETURN nHACIZVARAKASIBILGISI ; 
                        END;";

            return Obje;
        }
    }
}
