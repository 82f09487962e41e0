using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Number of property-tax declarations of one registry record that hold a yearly assessment.
    /// </summary>
    public class VTFn_EmlakBeyanSayilari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKBEYANSAYILARI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKBEYANSAYILARI
                     ( nBVKSICILID NUMBER)
                     RETURN NUMBER AS
                     nSAYI NUMBER (18);
                     BEGIN
                        SELECT COUNT(*) INTO nSAYI FROM BVKBEYAN B
                        WHERE B.BVKSICILID = nBVKSICILID
                        AND EXISTS (SELECT 1 FROM BVKBEYANHESAPEMLAK H WHERE H.BVKBEYANID = B.ID);
                        RETURN nSAYI;
                     END;"
            };
        }
    }
}
