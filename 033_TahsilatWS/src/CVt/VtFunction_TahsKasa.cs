/*
 * Supplies two Oracle function definitions as VtFunction objects, and each DorlezaVtObje returns
 * the function name with its CREATE OR REPLACE text. The first reports whether a receipt detail id
 * has a matching row in TAHSKASAVEZNEMAKBUZDETAY. The second sums one amount column of
 * TAHSKASABANKADETAY for a kasa vezne makbuz detail id, which is the same link that
 * V_TAHSILATKASABANKADETAY joins on.
 */
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    /// <summary>
    /// Kasa vezne makbuzunun detaylari kasaya transfer edilmis mi kontrolu, edilmis ise 1 donderir
    /// </summary>
    public class VtFn_TahsKasaVezneMakbuz : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The result starts at 1 and is set to 0 only in the handler. SELECT INTO raises when
            // no row matches, and also when two or more rows share the same
            // BVKTAHSILATMAKBUZDETAYID, so both cases, and any other error, return 0.
            VtFunction f = new VtFunction
            {
                ObjeAd = "FN_TAHSKASAVEZNEMAKBUZ",
                Sql = @"
                     CREATE OR REPLACE FUNCTION FN_TAHSKASAVEZNEMAKBUZ
                     ( nMakbuzDetayId Number )

                     /* Tahsilat makbuzunun detaylari kasaya transfer edilmisMi kontrolu, edilmis ise 1 donderir   */

                     RETURN NUMBER AS
                     nId Number; nBulundu NUMBER;

                     BEGIN

                     nBulundu := 1;
                     BEGIN
                     SELECT ID  INTO  nId
                     FROM TAHSKASAVEZNEMAKBUZDETAY
                     WHERE BVKTAHSILATMAKBUZDETAYID = nMakbuzDetayId;
                     EXCEPTION WHEN OTHERS THEN nBulundu := 0;
                     END;
                     Return nBulundu;
                             
                     END;
            "
            };
            return f;
        }
    }



    /// <summary>
    /// Kasadaki makbuzlarin  transfer edilen tutarlari tespit edilir
    /// 0.SonucToplam
    /// 1.Tutar
    /// 2.Kdv
    /// 3.Toplam
    /// 4.Gecikme
    /// </summary>
    public class VtFn_TahsKasaMakbuzBanka : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // An aggregate over zero rows returns one NULL row rather than raising, so the later
            // IS NULL check is what turns an absent detail into 0. An nIslem outside 0 to 4
            // matches no CASE branch and also yields 0. Example: nIslem 2 over two rows with KDV
            // 18 and 36 returns 54.
            VtFunction f = new VtFunction
            {
                ObjeAd = "FN_TAHSKASAMAKBUZBANKA",
                Sql = @"
                     CREATE OR REPLACE FUNCTION FN_TAHSKASAMAKBUZBANKA
                     ( nKasaVezneMakbuzDetayId Number, nIslem Number )

                     /* Kasadaki makbuzlarin  transfer edilen tutarlari tespit edilir  */
                     /* 0.SonucToplam  */
                     /* 1.Tutar  */
                     /* 2.Kdv  */
                     /* 3.Toplam  */
                     /* 4.Gecikme  */
  
                     RETURN NUMBER AS
                     nId Number; nToplam NUMBER(18,2);

                     BEGIN

                     nToplam := 0;
                     BEGIN
                     SELECT CASE nIslem 
                            WHEN 1 THEN SUM(TUTAR) 
                            WHEN 2 THEN SUM(KDV)
                            WHEN 3 THEN SUM(TOPLAM)
                            WHEN 4 THEN SUM(GECIKME)
                            WHEN 0 THEN SUM(SONUCTOPLAM)
                            END
                            INTO nToplam
                     FROM TAHSKASABANKADETAY
                     WHERE TAHSKASAVEZNEMAKBUZDETAYID = nKasaVezneMakbuzDetayId;
                     EXCEPTION WHEN OTHERS THEN nToplam := 0;
                     END;
                     if nToplam is null then nToplam:=0;END IF;

                     Return nToplam;
                             
                     END;
            "
            };
            return f;
        }
    }
}
