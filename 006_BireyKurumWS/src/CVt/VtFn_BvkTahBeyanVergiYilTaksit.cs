/*
 * Supplies the CREATE OR REPLACE script for an Oracle function. For one declaration, year and
 * instalment, the function returns collections minus refunds over tax items 1 to 6, read from
 * V_BVKTAHAKKUKTAHSILATDETAY.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkTahBeyanVergiYilTaksit : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_BVKTAHBEYANVERGIYILTAKSIT";
            // NVL wraps each SUM, so an instalment with no matching rows returns 0 rather than
            // NULL. For example, collections of 300 and refunds of 50 return 250.
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKTAHBEYANVERGIYILTAKSIT
                            ( nBVKBEYANID NUMBER,  nYILI NUMBER, nTAKSITNO NUMBER)
  
                           RETURN NUMBER AS
                           TAKSITTAHSILAT NUMBER (18,2);
                           BEGIN
                           SELECT NVL(SUM (TAHSILATTOPLAM),0)-NVL(SUM (IADETOPLAM),0) INTO TAKSITTAHSILAT
                           FROM V_BVKTAHAKKUKTAHSILATDETAY 
                           WHERE  BVKBEYANID = nBVKBEYANID 
                                  AND SBTVERGIKALEMIID  IN (1,2,3,4,5,6)  
                                  AND YILI = nYILI 
                                  AND TAKSITNO = nTAKSITNO;
                           RETURN TAKSITTAHSILAT;
                           END;";
            return vtFonk;
        }
    }
}
