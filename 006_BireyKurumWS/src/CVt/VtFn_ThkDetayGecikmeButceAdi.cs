using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_THKDETAYGECIKMEBUTCEADI, the late-charge budget name (SBTBUTCEKODU.ADI through
    /// SBTVERGIKALEMI.SBTBUTCEGECIKMEKODUID) of an accrual detail's tax item; NULL when the
    /// detail, the item or its code is missing, which the muhasebe reports test for.
    /// </summary>
    public class VtFn_ThkDetayGecikmeButceAdi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_THKDETAYGECIKMEBUTCEADI";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_THKDETAYGECIKMEBUTCEADI
                     ( pTahakkukDetayId Number )
                     RETURN VARCHAR2 AS
                     xSonuc VARCHAR2(200);

                     BEGIN
                     xSonuc := NULL;
                     BEGIN
                     SELECT BK.ADI INTO xSonuc
                       FROM BVKTAHAKKUKDETAY TD
                       INNER JOIN SBTVERGIKALEMI VK ON VK.ID = TD.SBTVERGIKALEMIID
                       INNER JOIN SBTBUTCEKODU BK ON BK.ID = VK.SBTBUTCEGECIKMEKODUID
                      WHERE TD.ID = pTahakkukDetayId;
                     EXCEPTION WHEN OTHERS THEN xSonuc := NULL;
                     END;

                     Return xSonuc;
                     END;";
            return vtFonk;
        }
    }
}
