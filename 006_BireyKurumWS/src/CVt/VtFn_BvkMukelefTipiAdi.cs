using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_BVKMUKELEFTIPIADI, the name of a taxpayer type (BVKSICIL.MUKELLEFTIPI) with the
    /// same names the sicil queries decode: 1 Gerçek, 2 Tüzel, 3 Kamu, 4 Plaka, 5 Şahıs
    /// Şirket; anything else is Tanımsız.
    /// </summary>
    public class VtFn_BvkMukelefTipiAdi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_BVKMUKELEFTIPIADI";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_BVKMUKELEFTIPIADI
                     (  nMukellefTipi Number )
                     RETURN VARCHAR2 AS
                     BEGIN
                     RETURN CASE NVL(nMukellefTipi, 0)
                            WHEN 1 THEN 'Gerçek'
                            WHEN 2 THEN 'Tüzel'
                            WHEN 3 THEN 'Kamu'
                            WHEN 4 THEN 'Plaka'
                            WHEN 5 THEN 'Şahıs Şirket'
                            ELSE 'Tanımsız' END;
                     END;";
            return vtFonk;
        }
    }
}
