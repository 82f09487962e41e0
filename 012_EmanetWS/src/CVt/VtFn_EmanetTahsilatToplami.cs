/*
 * Defines the Oracle function FN_EMANETTAHSILATTOPLAMI as SQL text. VtOlustur creates it after
 * EMANETTAHAKKUKTAHSILAT, and the V_EMANETTAHAKKUK view calls it for each row.
 */
using BelmeRo.Lib.Vt;

namespace Emanet.WS.CVt
{
    public class VtFn_EmanetTahsilatToplami : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vt = new VtFunction
            {
                ObjeAd = "FN_EMANETTAHSILATTOPLAMI",
                Sql = 
            
            @"
                     CREATE OR REPLACE FUNCTION FN_EMANETTAHSILATTOPLAMI
                     ( nTahakkukDetayID NUMBER )
  
                     RETURN NUMBER AS
                                          
                     nTahsilat NUMBER (18,2);
                     
                     BEGIN
                     
                     SELECT SUM(SONUCTOPLAM) INTO nTahsilat
                        FROM V_BVKTAHSILATMAKBUZDETAY MD, EMANETTAHAKKUKTAHSILAT ET
                        WHERE MD.BVKTAHSILATMAKBUZDETAYID = ET.BVKTAHSILATMAKBUZDETAYID 
                              AND ET.BVKTAHAKKUKDETAYID = nTahakkukDetayID 
                              AND MD.IPTALDURUMU = 0;
                     
                     IF nTahsilat IS NULL THEN nTahsilat:= 0; END IF;

                     RETURN nTahsilat;
 
                     END;

            "

            };

            // The function sums SONUCTOPLAM over V_BVKTAHSILATMAKBUZDETAY rows that are linked to
            // the given detail Id through EMANETTAHAKKUKTAHSILAT and have IPTALDURUMU 0. It turns
            // the NULL of an empty sum into 0. For example, linked rows of 100.00 with IPTALDURUMU
            // 0 and 40.00 with IPTALDURUMU 1 return 100.00, and no linked rows return 0.
            return vt;
        }
    }
}
