/*
 * Supplies the script for an Oracle function that totals TOPLAM minus IPTALTOPLAM over
 * V_BVKTAHAKKUKTAHSILATDETAY rows. It is limited to one declaration, year and instalment and to
 * tax items 1 to 6.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkThkBeyanVergiYilTaksit : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_BVKTHKBEYANVERGIYILTAKSIT";
            // NVL sits inside the SUM, so a row with a NULL IPTALTOPLAM still counts its TOPLAM.
            // When no rows match, the SUM itself is NULL and the function returns NULL, not 0.
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKTHKBEYANVERGIYILTAKSIT
                           ( nBVKBEYANID NUMBER, nYILI NUMBER, nTAKSITNO NUMBER)
  
                           RETURN NUMBER AS

                           TAKSITTAHSILAT NUMBER (18,2);

                           BEGIN
                     
                           SELECT SUM(NVL(TOPLAM,0)-NVL(IPTALTOPLAM,0)) INTO TAKSITTAHSILAT
                           FROM V_BVKTAHAKKUKTAHSILATDETAY 
                           WHERE BVKBEYANID = nBVKBEYANID 
                                 AND SBTVERGIKALEMIID  IN (1,2,3,4,5,6)  
                                 AND YILI = nYILI 
                                 AND TAKSITNO = nTAKSITNO;
                     
                           RETURN TAKSITTAHSILAT;
 
                           END;";
            return vtFonk;
        }
    }
}
