/*
 * Supplies the Oracle DDL for FN_BOLUMTIPIDOSYANO, which looks up DOSYANO in BVKSICILDOSYANO by
 * section type, declaration type, region and sicil id.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_BolumTipiDosyaNo : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtFunction Obje = new VtFunction();
            Obje.ObjeAd = "FN_BOLUMTIPIDOSYANO";
            // Only section type 5 keeps pBeyanTipi; any other section type searches with BEYANTIPI
            // 0. For example, pBolumTipi 3 with pBeyanTipi 7 looks up BEYANTIPI 0. Any error in
            // the inner block, such as no matching row or several rows, yields 0, and a null
            // DOSYANO also yields 0.
            Obje.Sql = @"CREATE OR REPLACE FUNCTION FN_BOLUMTIPIDOSYANO
                    (pBolumTipi Number, pBeyanTipi Number, pSbtBolgeId Number, pBvkSicilId Number)


                     RETURN NUMBER AS
                     nDosyaNo NUMBER;
                     nYeniBeyanTipi number;

                     BEGIN
                     nDosyaNo := 0;
                     BEGIN
                     if pBolumTipi!=5 then nYeniBeyanTipi:=0; else nYeniBeyanTipi:=pbeyantipi; end if;

                     SELECT S.DOSYANO  INTO nDosyaNo
                     FROM BVKSICILDOSYANO S
                     where S.BOLUMTIPI=pBolumTipi and S.BEYANTIPI=nYeniBeyanTipi and S.SBTBOLGEID=pSbtBolgeId and S.BVKSICILID=pBvkSicilId ;
                                        
                                        EXCEPTION WHEN OTHERS THEN nDosyaNo := 0;
                     END;
                     if nDosyaNo is null then nDosyaNo:=0;END IF;

                     Return nDosyaNo;
                             
                     END;

            ";

            return Obje;
        }
    }
}
