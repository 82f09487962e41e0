using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Creates FN_SICILBEYANDOSYANO, a taxpayer's file number for a region, section and
    /// declaration type; as in FN_THKDETAYIDDOSYANO the declaration type counts only for section 5
    /// and is 0 otherwise. No single matching row gives 0.
    /// </summary>
    public class VtFn_SicilBeyanDosyaNo : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_SICILBEYANDOSYANO";
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_SICILBEYANDOSYANO
                     ( pSicilId Number, pBolgeId Number, pBolumTipi Number, pBeyanTipi Number )
                     RETURN NUMBER AS
                     nDosyaNo NUMBER;

                     BEGIN
                     nDosyaNo := 0;
                     BEGIN
                     SELECT DOSYANO INTO nDosyaNo
                       FROM BVKSICILDOSYANO
                      WHERE SBTBOLGEID = pBolgeId
                        AND BOLUMTIPI = pBolumTipi
                        AND BEYANTIPI = CASE pBolumTipi WHEN 5 THEN pBeyanTipi ELSE 0 END
                        AND BVKSICILID = pSicilId;
                     EXCEPTION WHEN OTHERS THEN nDosyaNo := 0;
                     END;
                     if nDosyaNo is null then nDosyaNo:=0;END IF;

                     Return nDosyaNo;
                     END;";
            return vtFonk;
        }
    }
}
