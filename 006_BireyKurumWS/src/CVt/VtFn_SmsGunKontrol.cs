using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_SMSGUNKONTROL, the number of messages in SMSGONDERILENLER sent to a taxpayer
    /// within the last pGun days; 0 means the taxpayer may be sent another one.
    /// </summary>
    public class VtFn_SmsGunKontrol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_SMSGUNKONTROL";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_SMSGUNKONTROL
                     ( pSicilId Number, pGun Number )
                     RETURN NUMBER AS
                     nAdet NUMBER;

                     BEGIN
                     nAdet := 0;
                     SELECT COUNT(*) INTO nAdet
                       FROM SMSGONDERILENLER
                      WHERE BVKSICILID = pSicilId
                        AND TARIH >= SYSDATE - NVL(pGun, 0);

                     Return nAdet;
                     END;";
            return vtFonk;
        }
    }
}
