/*
 * Produces a VtFunction that carries the script for FN_BVKSICILDOSYANO. That function returns the
 * DOSYANO stored in BVKSICILDOSYANO for a region id, a section type derived from the declaration
 * type, and a sicil id. Declaration types 1 to 6 map to section type 1, 8 to 3, 9 to 4 and 10 to
 * 6. Any other value, including NULL, keeps section type 0. For example, the arguments (5, 9, 100)
 * look up SBTBOLGEID 5, BOLUMTIPI 4 and BVKSICILID 100.
 */
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkSicilDosyaNo : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The SELECT INTO sits in its own BEGIN/EXCEPTION block. So no matching row, several
            // matching rows or any other error returns 0 instead of raising. A NULL DOSYANO is
            // also turned into 0. Callers therefore cannot tell a missing record from a stored
            // file number of 0.
            var tablo = new VtFunction
            {
                ObjeAd = "FN_BVKSICILDOSYANO",
                Sql = @"CREATE OR REPLACE FUNCTION FN_BVKSICILDOSYANO
                     ( pBolgeId Number, pBeyanTipi Number, pSicilId Number )
                     RETURN NUMBER AS
                     nBolumTipi Number; nBeyanTipi Number; nDosyaNo NUMBER;

                     BEGIN
                     nBolumTipi:=0;                     
                     nBeyanTipi:=pBeyanTipi;
                     If pBeyanTipi =  1 THEN nBolumTipi:=1;nBeyanTipi:=0;END IF;    --MeskenBina
                     If pBeyanTipi =  2 THEN nBolumTipi:=1;nBeyanTipi:=0;END IF;    --Arsa
                     If pBeyanTipi =  3 THEN nBolumTipi:=1;nBeyanTipi:=0;END IF;    --Arazi
                     If pBeyanTipi =  4 THEN nBolumTipi:=1;nBeyanTipi:=0;END IF;    --MeskenBinaKoy
                     If pBeyanTipi =  5 THEN nBolumTipi:=1;nBeyanTipi:=0;END IF;    --ArsaKoy
                     If pBeyanTipi =  6 THEN nBolumTipi:=1;nBeyanTipi:=0;END IF;    --AraziKoy

                     If pBeyanTipi =  8 THEN nBolumTipi:=3;nBeyanTipi:=0;END IF;    --Ctv
                     If pBeyanTipi =  9 THEN nBolumTipi:=4;nBeyanTipi:=0;END IF;    --Reklam
                     If pBeyanTipi = 10 THEN nBolumTipi:=6;nBeyanTipi:=0;END IF;    --Kira
                    

                     nDosyaNo := 0;
                     BEGIN
                     SELECT DOSYANO  INTO nDosyaNo
                     FROM BVKSICILDOSYANO
                     WHERE SBTBOLGEID = pBolgeId
                                AND BOLUMTIPI = nBolumTipi
                                --AND BEYANTIPI =  nBeyanTipi
                                AND BVKSICILID = pSicilId;
                     EXCEPTION WHEN OTHERS THEN nDosyaNo := 0;
                     END;
                     if nDosyaNo is null then nDosyaNo:=0;END IF;

                     Return nDosyaNo;
                             
                     END;

            "
            };
            return tablo;
        }
    }
}
