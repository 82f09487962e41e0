using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Land area of a building already declared: the unit land shares of the latest yearly assessments of its units' declarations.
    /// </summary>
    public class VTFn_EmlakBeyanDoluAlan : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKBEYANDOLUALAN",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKBEYANDOLUALAN
                     ( nNUMBINAID NUMBER)
                     RETURN NUMBER AS
                     nDOLUALAN NUMBER (18,2);
                     BEGIN
                        SELECT SUM(H.BAGIMSIZBOLUMARSAALANI) INTO nDOLUALAN FROM BVKBEYAN B
                        INNER JOIN NUMBAGIMSIZBOLUM BB ON B.NUMBAGIMSIZBOLUMID = BB.ID
                        INNER JOIN BVKBEYANHESAPEMLAK H ON H.BVKBEYANID = B.ID
                        WHERE BB.NUMBINAID = nNUMBINAID
                        AND H.YILI = (SELECT MAX(YILI) FROM BVKBEYANHESAPEMLAK WHERE BVKBEYANID = B.ID);
                        RETURN nDOLUALAN;
                     END;"
            };
        }
    }
}
