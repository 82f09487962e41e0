using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Construction cost unit price of a declaration's yearly assessment: the minimum (1), maximum (2) or average (3) price of its usage, construction type and class for that year.
    /// </summary>
    public class VTFn_EmlakInsaatMaliyetFiyati : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            return new VtFunction
            {
                ObjeAd = "FN_EMLAKINSAATMALIYETFIYATI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKINSAATMALIYETFIYATI
                     ( nBVKBEYANID NUMBER, nYILI NUMBER)
                     RETURN NUMBER AS
                     nFIYAT NUMBER (18,2);
                     BEGIN
                        SELECT CASE H.INSAATMALIYETBEDELITURU WHEN 1 THEN M.ASGARIBEDELI WHEN 2 THEN M.AZAMIBEDELI WHEN 3 THEN M.ORTALAMABEDELI END
                        INTO nFIYAT FROM BVKBEYANHESAPEMLAK H
                        INNER JOIN SBTKULTURUINSMALIYETI M ON M.YILI = H.YILI AND M.SBTKULLANIMTURUID = H.SBTKULLANIMTURUID
                        AND M.SBTINSAATTURUID = H.SBTINSAATTURUID AND M.SBTINSAATSINIFIID = H.SBTINSAATSINIFIID
                        WHERE H.BVKBEYANID = nBVKBEYANID AND H.YILI = nYILI AND ROWNUM = 1;
                        RETURN nFIYAT;
                     END;"
            };
        }
    }
}
