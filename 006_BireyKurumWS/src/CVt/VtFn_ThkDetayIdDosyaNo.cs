/*
 * Defines an Oracle function that maps a tahakkuk detail id to a DOSYANO in BVKSICILDOSYANO. It
 * follows the detail to its header and declaration, then matches on the declaration's register and
 * section type. The declaration type is also matched, but only when the section type is 5.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_ThkDetayIdDosyaNo : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtFunction vtFonk = new VtFunction();
            vtFonk.ObjeAd = "FN_THKDETAYIDDOSYANO";
            // Every error, including no matching file row or several matches, is caught and turns
            // into 0, and a NULL DOSYANO also becomes 0. For any section type other than 5, the
            // derived BEYANTIPI is 0, so only file rows with BEYANTIPI 0 can match.
            vtFonk.Sql = @"CREATE OR REPLACE FUNCTION FN_THKDETAYIDDOSYANO
                     ( pTahakkukDetayId Number )
                     RETURN NUMBER AS
                     nDosyaNo NUMBER;

                     BEGIN
                     nDosyaNo := 0;
                     BEGIN
                     SELECT S.DOSYANO  INTO nDosyaNo
                     FROM BVKSICILDOSYANO S
                     INNER JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,B.BVKSICILID,
                                        CASE FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI)
                                        WHEN 5 THEN B.BEYANTIPI
                                        ELSE 0 
                                        END BEYANTIPI
                                        FROM BVKTAHAKKUKDETAY TD
                                        INNER JOIN BVKTAHAKKUKBASLIK TB ON TD.BVKTAHAKKUKBASLIKID=TB.ID
                                        INNER JOIN BVKBEYAN B ON  B.ID=TB.BVKBEYANID
                                        
                                        WHERE TD.ID=pTahakkukDetayId) TABLO ON TABLO.BOLUMTIPI=S.BOLUMTIPI AND TABLO.BEYANTIPI=S.BEYANTIPI AND  TABLO.BVKSICILID=S.BVKSICILID;
                                        
                                        EXCEPTION WHEN OTHERS THEN nDosyaNo := 0;
                     END;
                     if nDosyaNo is null then nDosyaNo:=0;END IF;

                     Return nDosyaNo;
                             
                     END;

            ";
            return vtFonk;
        }
    }
}
