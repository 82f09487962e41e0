using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_MUKELLEFADET, which counts the distinct taxpayer records holding a declaration
    /// of the given type dated in pYil or earlier, closed or not; FN_AKTIFMUKELLEFADET counts only
    /// the open ones, so the difference is the passive taxpayers.
    /// </summary>
    public class VtFn_MukellefAdet : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_MUKELLEFADET";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_MUKELLEFADET
                     (  pYil Number, pBeyanTipi Number )
                     RETURN number AS
                     mukellefSayisi number;
                     BEGIN
                     mukellefSayisi:=0;
                     SELECT COUNT(DISTINCT(B.BVKSICILID)) INTO mukellefSayisi
                        FROM BVKBEYAN B
                        WHERE BEYANTIPI = pBeyanTipi
                        AND TO_CHAR(BEYANTARIHI,'yyyy')<=pYil;
                     return mukellefSayisi;
                     END;";
            return vtFonk;
        }
    }
}
