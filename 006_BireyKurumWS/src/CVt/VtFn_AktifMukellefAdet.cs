/*
 * Supplies the Oracle DDL for FN_AKTIFMUKELLEFADET as a VtFunction. The function counts distinct
 * BVKSICILID values in BVKBEYAN for the given BEYANTIPI, up to and including year pYil.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtFn_AktifMukellefAdet : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtFunction Obje = new VtFunction();
            Obje.ObjeAd = "FN_AKTIFMUKELLEFADET";
            // The LEFT JOIN combined with K.ID IS NULL keeps only declarations that have no
            // closing header. The year text from TO_CHAR is compared with the numeric pYil.
            Obje.Sql = @"CREATE OR REPLACE FUNCTION FN_AKTIFMUKELLEFADET
                     (  pYil Number, pBeyanTipi Number )  
                     RETURN number AS
                     mukellefSayisi number; 
                     BEGIN  
mukellefSayisi:=0;       
                    SELECT COUNT(DISTINCT(B.BVKSICILID)) MUKELLEFADET into mukellefSayisi
                        FROM BVKBEYAN B
                        LEFT JOIN BVKBEYANKAPANISBASLIK K ON K.BVKBEYANID = B.ID 
                        WHERE BEYANTIPI = pBeyanTipi 
                        AND K.ID IS NULL
                        AND TO_CHAR(BEYANTARIHI,'yyyy')<=pYil;
    return mukellefSayisi;
    END;";

            return Obje;
        }
    }
}
