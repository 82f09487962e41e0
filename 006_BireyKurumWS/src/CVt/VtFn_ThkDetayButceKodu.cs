using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_THKDETAYBUTCEKODU, the budget code (SBTBUTCEKODU.KODU through
    /// SBTVERGIKALEMI.SBTBUTCEKODUID) of an accrual detail's tax item; NULL when the detail, the
    /// item or its code is missing, which the muhasebe reports test for.
    /// </summary>
    public class VtFn_ThkDetayButceKodu : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_THKDETAYBUTCEKODU";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_THKDETAYBUTCEKODU
                     ( pTahakkukDetayId Number )
                     RETURN VARCHAR2 AS
                     xSonuc VARCHAR2(200);

                     BEGIN
                     xSonuc := NULL;
                     BEGIN
                     SELECT BK.KODU INTO xSonuc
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
