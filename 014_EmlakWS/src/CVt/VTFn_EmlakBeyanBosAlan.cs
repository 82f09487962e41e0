/*
 * Defines the Oracle function FN_EMLAKBEYANBOSALAN, which returns a NUMBINA's ARSAALANI minus the
 * value FN_EMLAKBEYANDOLUALAN gives for that building. The building is reached through one of its
 * NUMBAGIMSIZBOLUM rows.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    public class VTFn_EmlakBeyanBosAlan : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Both ids must point at the same row, so a section id paired with another building's
            // id finds nothing. For example, ARSAALANI 500 with 120 returned gives 380, and a null
            // return counts as 0, giving 500.
            VtFunction fn = new VtFunction
            {
                ObjeAd = "FN_EMLAKBEYANBOSALAN",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKBEYANBOSALAN
                     ( nNUMBINAID NUMBER,nBAGIMSIZBOLUMID NUMBER  )
  
                     RETURN NUMBER AS
                     nBOSARSAALANI NUMBER (18,2);
                     BEGIN
                        SELECT B.ARSAALANI -nvl(FN_EMLAKBEYANDOLUALAN(B.ID),0) INTO nBOSARSAALANI FROM NUMBAGIMSIZBOLUM BB
                        INNER  JOIN NUMBINA B ON BB.NUMBINAID=B.ID
                       WHERE BB.ID=nBAGIMSIZBOLUMID and BB.NUMBINAID=nNUMBINAID;
                       RETURN nBOSARSAALANI;
 
                     END;"
            };
            return fn;
        }
    }
}
