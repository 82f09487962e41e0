/*
 * Builds the SQL for FN_TAHSILATMAKBUZBOLUMTOPLAM. The function sums SONUCTOPLAM for one receipt
 * header and one of its detail rows. It counts the row only when the declaration behind that
 * detail maps, through FN_BVKBEYANBOLUMTIPI, to the requested section type.
 */
namespace Tahsilat.WS.CVt
{
    public class VtFn_BvkTahsilatMakbuzBolumToplam : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction VtFunction1 = new BelmeRo.Lib.Vt.VtFunction();
            VtFunction1.ObjeAd = "FN_TAHSILATMAKBUZBOLUMTOPLAM";

            // The receipt detail is followed to its tahakkuk detail, tahakkuk header and BVKBEYAN
            // with inner joins, so any missing link drops the row. With no matching row, SUM
            // yields NULL and the function returns NULL rather than 0.
            VtFunction1.Sql = @"CREATE OR REPLACE FUNCTION FN_TAHSILATMAKBUZBOLUMTOPLAM
                     ( nTahsilatBaslikID NUMBER, nMakbuzDetayId Number ,  nBolumTipi NUMBER     )
                     RETURN NUMBER AS
                     nToplam NUMBER (18,2);
                     BEGIN
                        SELECT SUM (MD.SONUCTOPLAM) into nToplam
                          FROM BVKTAHSILATMAKBUZBASLIK MB
                          INNER JOIN BVKTAHSILATMAKBUZDETAY MD ON MB.ID=MD.BVKTAHSILATMAKBUZBASLIKID
                          INNER JOIN  BVKTAHAKKUKDETAY TD ON MD.BVKTAHAKKUKDETAYID=TD.ID
                          INNER JOIN  BVKTAHAKKUKBASLIK TB ON TD.BVKTAHAKKUKBASLIKID=TB.ıD 
                          INNER JOIN   BVKBEYAN B ON TB.BVKBEYANID=B.ID
                          WHERE  FN_BVKBEYANBOLUMTIPI (B.BEYANTIPI) = nBolumTipi
                               AND MB.ID=nTahsilatBaslikID
                               and MD.ID = nMakbuzDetayId;
                          RETURN nToplam;
 
                     END;";


            //-------------------------------------------------   
            return VtFunction1;
        }
    }
}
