using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_EMLAKSICILBORCEX, FN_BOLUMTIPISICILBORCEX for the property-tax section
    /// (BOLUMTIPI 1): a record's debt with late charges, up to the given 'DD/MM/YYYY' due date
    /// when one is given.
    /// </summary>
    public class VtFn_Emlaksicilborcex : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_EMLAKSICILBORCEX";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKSICILBORCEX(nSICILKODU NUMBER ,nVADETARIHI VARCHAR2  )
                     RETURN NUMBER AS
                     BEGIN
                       RETURN FN_BOLUMTIPISICILBORCEX(1, nSICILKODU, nVADETARIHI);
                     END;";
            return vtFonk;
        }
    }
}
