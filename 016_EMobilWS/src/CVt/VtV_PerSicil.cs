using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    /// <summary>
    /// Declares V_PER_SICIL, the staff register of the personnel module, which this program does
    /// not hold. A user is staff when the view has the user's register id; in its plainest form it
    /// has the columns 016 reads and no rows, so no user counts as staff.
    /// </summary>
    public class VtV_PerSicil : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var objeAd = new VtView { ObjeAd = "V_PER_SICIL" };
            objeAd.Sql = @"CREATE OR REPLACE VIEW V_PER_SICIL
                       AS
                     SELECT 0 AS BVKSICILID, 0 AS TCKIMLIKNO, 0 AS KURUMSICILNO, 'ADI' AS ADI, 'SOYADI' AS SOYADI,
                            'ANAADI' AS ANAADI, 'BABAADI' AS BABAADI, 'DOGUMYERI' AS DOGUMYERI, SYSDATE AS DOGUMTARIHI
                       FROM DUAL
                      WHERE 1 = 0";

            return objeAd;
        }
    }
}
