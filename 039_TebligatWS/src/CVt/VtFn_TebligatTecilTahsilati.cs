/*
 * Registers the Oracle function FN_TEBLIGATTECILTAHSILATI, which sums TOPLAM over the
 * bvktahakkukteciltaksitdetay rows for one BVKTAHAKKUKDETAYESKIBORCID. A row is counted only if
 * v_bvktahsilatmakbuzdetay has a non-cancelled receipt row for its BVKTAHAKKUKDETAYID dated on or
 * before xOdemeTarihi with TutarSekli 1 or 2. DorlezaVtObje returns this as a VtFunction holding
 * the CREATE OR REPLACE script.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtFn_TebligatTecilTahsilati : IVtObje
    {

        #region BelsoftVtObje
        public VtObje DorlezaVtObje()
        {
            VtFunction Me = new VtFunction();
            // NVL counts a NULL TOPLAM as 0 without dropping the row. WHEN OTHERS turns any error
            // into 0, unlike FN_TEBLIGZAMANASIM, which catches only NO_DATA_FOUND.
            Me.ObjeAd = "FN_TEBLIGATTECILTAHSILATI";
            // Each instalment with at least one matching receipt row adds its TOPLAM once. If no row
            // matches, SUM yields NULL, not the initial 0.
            Me.Sql += @"CREATE OR REPLACE FUNCTION FN_TEBLIGATTECILTAHSILATI ( xBvktahakkukEskiBorcId number, xOdemeTarihi date   ) 
                        RETURN number   
                        AS  xTahsilat  Number ; 
                        BEGIN 
                            xTahsilat :=0 ; 
                            Begin 
                            select SUM( NVL(  ttD.TOPLAM,0)   )  INTO xTahsilat  from bvktahakkukteciltaksitdetay ttd  
                                where  ttd.BVKTAHAKKUKDETAYESKIBORCID =  xBvktahakkukEskiBorcId  
                                and exists ( select 1 from v_bvktahsilatmakbuzdetay  cc  
                                where  ttd.BVKTAHAKKUKDETAYID  = cc.BVKTAHAKKUKDETAYID  
                                and cc.IpTALDURUMU =0  
                                and cc.Makbuztarihi <=xOdemeTarihi  
                                and cc.TutarSekli in (  1,2) )  ; 
                                 exception when  others then xTahsilat :=0; 
                           end ; 
                           
                        RETURN xTahsilat ; 
                    END;";
            return Me;
        }
    }
    #endregion
}
