using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_THKDETAYBUTCEADI, the budget name (SBTBUTCEKODU.ADI through
    /// SBTVERGIKALEMI.SBTBUTCEKODUID) of an accrual detail's tax item; NULL when the detail, the
    /// item or its code is missing, which the muhasebe reports test for.
    /// </summary>
    public class VtFn_ThkDetayButceAdi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_THKDETAYBUTCEADI";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_THKDETAYBUTCEADI
                     ( pTahakkukDetayId Number )
                     RETURN VARCHAR2 AS
                     xSonuc VARCHAR2(200);

                     BEGIN
                     xSonuc := NULL;
                     BEGIN
                     SELECT BK.ADI INTO xSonuc
                       FROM BVKTAHAKKUKDETAY TD
                       INNER JOIN SBTVERGIKALEMI VK ON VK.ID = TD.SBTVERGIKALEMIID
                       INNER JOIN SBTBUTCEKODU BK ON BK.ID = VK.SBTBUTCEKODUID
                      WHERE TD.ID = pTahakkukDetayId;
                     EXCEPTION WHEN OTHERS THEN xSonuc := NULL;
                     END;

                     Return xSonuc;
                     END;";
            return vtFonk;
        }
    }
}
