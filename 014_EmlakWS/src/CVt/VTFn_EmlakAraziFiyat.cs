/*
 * Defines the Oracle function FN_EMLAKARAZIFIYAT, which returns SBTARAZITIPIFIYATLARI.FIYATI for a
 * given SBTARAZITIPIID and YILI pair, held to two decimals.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    public class VTFn_EmlakAraziFiyat : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // NVL turns a null FIYATI into 0. With no matching row, SELECT INTO raises
            // NO_DATA_FOUND instead, and two matching rows raise TOO_MANY_ROWS.
            VtFunction fn = new VtFunction
            {
                ObjeAd = "FN_EMLAKARAZIFIYAT",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKARAZIFIYAT
                     ( nTIPIID NUMBER,  nYILI NUMBER)
                     RETURN NUMBER AS
                     nFIYAT NUMBER (18,2);
                     BEGIN
                        SELECT NVL(F.FIYATI,0) INTO nFIYAT FROM SBTARAZITIPIFIYATLARI F
                        WHERE F.SBTARAZITIPIID = nTIPIID AND F.YILI=nYILI;
                        RETURN nFIYAT;
 
                     END;"
            };
            return fn;
        }
    }
}
