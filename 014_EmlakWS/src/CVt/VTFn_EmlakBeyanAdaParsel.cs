/*
 * Defines the Oracle function FN_EMLAKBEYANADAPARSEL, which builds a text label from the
 * TAPUMUDADA and TAPUMUDPARSEL of one BVKBEYANHESAPEMLAK row.
 */
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    public class VTFn_EmlakBeyanAdaParsel : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Only the row whose YILI equals FN_EMLAKBEYANSONYILI for the same BVKBEYANID is read.
            // For TAPUMUDADA 12 and TAPUMUDPARSEL 5 the result is ' Ada:12 Parsel:5', with the
            // leading space kept.
            VtFunction fn = new VtFunction
            {
                ObjeAd = "FN_EMLAKBEYANADAPARSEL",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKBEYANADAPARSEL
                     ( nBVKBEYANID NUMBER  )
                    RETURN VARCHAR2 AS
                     nADAPARSEL  VARCHAR2(250);
                     BEGIN
                       SELECT ' Ada:'||EH.TAPUMUDADA ||' Parsel:'||EH.TAPUMUDPARSEL INTO nADAPARSEL FROM BVKBEYANHESAPEMLAK EH 
                        WHERE EH.YILI=FN_EMLAKBEYANSONYILI(EH.BVKBEYANID) AND EH.BVKBEYANID=nBVKBEYANID;
                       RETURN nADAPARSEL;
                     END;"
            };
            return fn;
        }
    }
}
