/*
 * Supplies the Oracle DDL for FN_BOLUMTIPISICILBORCEX. It does the same lookup as
 * FN_BOLUMTIPISICILBORC, but reads V_BVKBORCEX and adds GECIKME to BORCTOPLAM for each row.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BolumTipiSicilBorcex : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtFunction Obje = new VtFunction();
            Obje.ObjeAd = "FN_BOLUMTIPISICILBORCEX";
            // nVADETARIHI works as in the plain version: null means no due-date limit, and
            // otherwise a DD/MM/YYYY string caps VADETARIHI. For example, a row with BORCTOPLAM
            // 100 and GECIKME 5 adds 105 to the total.
            Obje.Sql = @"CREATE OR REPLACE FUNCTION FN_BOLUMTIPISICILBORCEX(nBOLUMTIPI NUMBER, nSICILKODU NUMBER ,nVADETARIHI VARCHAR2  )
                     RETURN NUMBER AS
                     nTUTAR NUMBER (18,2);
                     BEGIN
                         IF nVADETARIHI IS NULL THEN BEGIN 
                           SELECT SUM(BORCTOPLAM+GECIKME) INTO nTUTAR FROM V_BVKBORCEX WHERE SICILKODU=nSICILKODU AND BOLUMTIPI=nBOLUMTIPI;
                         END;  ELSE
                         BEGIN 
                           SELECT SUM(BORCTOPLAM+GECIKME) INTO nTUTAR FROM V_BVKBORCEX WHERE SICILKODU=nSICILKODU AND BOLUMTIPI=nBOLUMTIPI AND VADETARIHI<=TO_DATE(nVADETARIHI, 'DD/MM/YYYY' );
                         END;
                         END IF;
                       RETURN nTUTAR;
 
                     END;";

            return Obje;
        }
    }
}
