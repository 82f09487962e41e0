using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Number of property-tax declarations of one region and registry record, of one kind (1
    /// building, 2 plot, 3 land), in the centre (0) or a village (1, types 4 to 6), open (0) or
    /// closed (1), as the declaration screen's counts read them.
    /// </summary>
    public class VTFn_EmlakBeyanSayilari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKBEYANSAYI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKBEYANSAYI
                     ( nSBTBOLGEID NUMBER, nBVKSICILID NUMBER, nKOY NUMBER, nTUR NUMBER, nKAPALI NUMBER)
                     RETURN NUMBER AS
                     nSAYI NUMBER (18);
                     BEGIN
                        SELECT COUNT(*) INTO nSAYI FROM BVKBEYAN B
                        WHERE B.SBTBOLGEID = nSBTBOLGEID AND B.BVKSICILID = nBVKSICILID
                        AND B.BEYANTIPI = nTUR + 3 * nKOY AND FN_BVKBEYANKAPANMISMI(B.ID) = nKAPALI;
                        RETURN nSAYI;
                     END;"
            };
        }
    }
}
