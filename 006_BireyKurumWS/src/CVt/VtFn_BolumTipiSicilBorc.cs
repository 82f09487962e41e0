/*
 * Supplies the Oracle DDL for FN_BOLUMTIPISICILBORC, which sums BORCTOPLAM from V_BVKBORC for one
 * SICILKODU and one BOLUMTIPI.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BolumTipiSicilBorc : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtFunction Obje = new VtFunction();
            Obje.ObjeAd = "FN_BOLUMTIPISICILBORC";
            // A null nVADETARIHI sums rows for every due date. Otherwise the text is parsed as
            // DD/MM/YYYY, and only rows due on or before that date are counted. With no matching
            // rows, SUM gives null, and the function returns that null unchanged.
            Obje.Sql = @"CREATE OR REPLACE FUNCTION FN_BOLUMTIPISICILBORC(nBOLUMTIPI NUMBER, nSICILKODU NUMBER ,nVADETARIHI VARCHAR2  )
                     RETURN NUMBER AS
                     nTUTAR NUMBER (18,2);
                     BEGIN
                       IF nVADETARIHI IS NULL THEN BEGIN 
                         SELECT SUM(BORCTOPLAM) INTO nTUTAR FROM V_BVKBORC WHERE SICILKODU=nSICILKODU AND BOLUMTIPI=nBOLUMTIPI;
                         END;  ELSE
                         BEGIN 
                            SELECT SUM(BORCTOPLAM) INTO nTUTAR FROM V_BVKBORC WHERE SICILKODU=nSICILKODU AND BOLUMTIPI=nBOLUMTIPI AND VADETARIHI<=TO_DATE(nVADETARIHI, 'DD/MM/YYYY' );
                         END;
                        END IF;
                      RETURN nTUTAR;
 
                     END;";

            return Obje;
        }
    }
}
