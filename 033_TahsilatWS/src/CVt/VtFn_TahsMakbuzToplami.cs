/*
 * Supplies, through DorlezaVtObje, a VtFunction whose SQL creates or replaces the database
 * function FN_TAHSMAKBUZTOPLAMI, which adds up one amount column over the detail rows of a single
 * BVKTAHSILATMAKBUZBASLIK record.
 */
namespace Tahsilat.WS.CVt
{
    using BelmeRo.Lib.Vt;
    public class VtFn_TahsMakbuzToplami : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // nTutarSekli picks the column: 0 SONUCTOPLAM, 1 TUTAR, 2 KDV, 3 TOPLAM, 4 GECIKME.
            // Any other value, or a header with no detail rows whose MAKBUZSATIRNOSAYAC is 0,
            // leaves the result NULL, and the IF then returns 0.
            return new VtFunction
            {
                ObjeAd = "FN_TAHSMAKBUZTOPLAMI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_TAHSMAKBUZTOPLAMI
                        ( nTahsilatMakbuzBaslikID NUMBER, nTutarSekli Number )
  
                        RETURN NUMBER AS
		                nMakbuzToplami NUMBER (18,2);
                        BEGIN

                        SELECT CASE nTutarSekli
                            WHEN 0 THEN SUM(TMD.SONUCTOPLAM)
                            WHEN 1 THEN sum(TMD.TUTAR)
                            WHEN 2 THEN sum(TMD.KDV)
                            WHEN 3 THEN sum(TMD.TOPLAM)
                            WHEN 4 THEN sum(TMD.GECIKME)
                            END INTO nMakbuzToplami 
                       FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD
                       WHERE TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID
                            AND TMB.ID = nTahsilatMakbuzBaslikID
                            AND TMD.MAKBUZSATIRNOSAYAC = 0;

                        IF nMakbuzToplami IS NULL THEN nMakbuzToplami := 0; END IF;

                        RETURN nMakbuzToplami;
 
                    END;"
            };
        }
    }
}
