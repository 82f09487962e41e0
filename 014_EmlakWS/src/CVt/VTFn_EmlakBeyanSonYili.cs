using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Latest year that holds a yearly assessment for a declaration; null when it has none.
    /// </summary>
    public class VTFn_EmlakBeyanSonYili : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKBEYANSONYILI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKBEYANSONYILI
                     ( nBVKBEYANID NUMBER)
                     RETURN NUMBER AS
                     nYILI NUMBER (4);
                     BEGIN
                        SELECT MAX(YILI) INTO nYILI FROM BVKBEYANHESAPEMLAK WHERE BVKBEYANID = nBVKBEYANID;
                        RETURN nYILI;
                     END;"
            };
        }
    }
}
