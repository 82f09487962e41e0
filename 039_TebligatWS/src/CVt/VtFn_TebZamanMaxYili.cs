/*
 * Registers an Oracle function that returns the latest year among the dates linked to one
 * BVKTAHAKKUKDETAY row. It considers the row's VADETARIHI, its header's TAHAKKUKTARIHI, and the
 * MAKBUZTARIHI or TEBLIGTARIHI of any linked receipt, notice, payment-order or seizure header.
 * DorlezaVtObje packages the object name and the CREATE OR REPLACE script into a VtFunction and
 * returns it.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtFn_TebZamanMaxYili : IVtObje
    {

        #region BelsoftVtObje
        /// <summary>
        /// The object is registered as FN_BVKTEBLIGATCSBM, but the script creates
        /// RALTAREX.FN_TEBZAMANXYILI.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtFunction Me = new VtFunction();
            Me.ObjeAd = "FN_BVKTEBLIGATCSBM";
            // The script keeps a running maximum in nMAXYIL and reuses nYILI for each source. For
            // each linked table it first counts the rows and runs the MAX query only when the
            // count is above 0; otherwise nYILI stays 0 and cannot raise the maximum. NVL turns a
            // missing date into year 0. Example: due year Y, accrual year Y-1, one receipt in year
            // Y+2 and no notices: nMAXYIL goes to Y, stays Y, then becomes Y+2, which is returned.
            // An unknown detail id makes the first SELECT INTO raise NO_DATA_FOUND, which this
            // script does not catch.
            Me.Sql += @"CREATE OR REPLACE FUNCTION RALTAREX.FN_TEBZAMANXYILI
                    ( nBVKTAHAKKUKDETAYID Number )
  
                    RETURN NUMBER AS
		            
                    nMAXYIL NUMBER (4,0);  nYILI NUMBER (4,0);

                    BEGIN

                    nMAXYIL := 0;
                      nYILI := 0;
                    
                    SELECT nvl(EXTRACT(YEAR FROM VADETARIHI),0) INTO nMAXYIL FROM BVKTAHAKKUKDETAY WHERE ID=nBVKTAHAKKUKDETAYID;
                    SELECT nvl(EXTRACT(YEAR FROM B.TAHAKKUKTARIHI),0) INTO nYILI FROM BVKTAHAKKUKBASLIK B 
                    INNER JOIN BVKTAHAKKUKDETAY D ON B.ID=D.BVKTAHAKKUKBASLIKID WHERE D.ID=nBVKTAHAKKUKDETAYID;
                    IF nMAXYIL< nYILI  THEN nMAXYIL := nYILI; END IF;
            
                    --- Makbuz Tarihi        
                    SELECT COUNT(*) INTO nYILI FROM BVKTAHSILATMAKBUZBASLIK B 
                    INNER JOIN BVKTAHSILATMAKBUZDETAY D ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    IF nYILI >0  THEN  
                        SELECT MAX(nvl(EXTRACT(YEAR FROM B.MAKBUZTARIHI),0)) INTO nYILI FROM BVKTAHSILATMAKBUZBASLIK B 
                        INNER JOIN BVKTAHSILATMAKBUZDETAY D ON B.ID=D.BVKTAHSILATMAKBUZBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    END IF;
                    IF nMAXYIL< nYILI  THEN nMAXYIL := nYILI; END IF;
                    
                    ---BVKTEBIHBARNAMEBASLIK TEBLIGTARIHI Tarihi        
                    SELECT COUNT(*) INTO nYILI FROM BVKTEBIHBARNAMEBASLIK B 
                    INNER JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    IF nYILI >0  THEN  
                        SELECT MAX(nvl(EXTRACT(YEAR FROM B.TEBLIGTARIHI),0)) INTO nYILI FROM BVKTEBIHBARNAMEBASLIK B 
                        INNER JOIN BVKTEBIHBARNAMEDETAY D ON B.ID=D.BVKTEBIHBARNAMEBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    END IF;
                    IF nMAXYIL< nYILI  THEN nMAXYIL := nYILI; END IF;  
                    
                     ---BVKTEBODEMEBASLIK TEBLIGTARIHI Tarihi        
                    SELECT COUNT(*) INTO nYILI FROM BVKTEBODEMEBASLIK B 
                    INNER JOIN BVKTEBODEMEDETAY D ON B.ID=D.BVKTEBODEMEBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    IF nYILI >0  THEN  
                        SELECT MAX(nvl(EXTRACT(YEAR FROM B.TEBLIGTARIHI),0)) INTO nYILI FROM BVKTEBODEMEBASLIK B 
                        INNER JOIN BVKTEBODEMEDETAY D ON B.ID=D.BVKTEBODEMEBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    END IF;
                    IF nMAXYIL< nYILI  THEN nMAXYIL := nYILI; END IF;  
                     ---BVKTEBODEMEBASLIK TEBLIGTARIHI Tarihi        
                    SELECT COUNT(*) INTO nYILI FROM BVKTEBHACIZBASLIK B 
                    INNER JOIN BVKTEBHACIZDETAY D ON B.ID=D.BVKTEBHACIZBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    IF nYILI >0  THEN  
                        SELECT MAX(nvl(EXTRACT(YEAR FROM B.TEBLIGTARIHI),0)) INTO nYILI FROM BVKTEBHACIZBASLIK B 
                        INNER JOIN BVKTEBHACIZDETAY D ON B.ID=D.BVKTEBHACIZBASLIKID WHERE D.BVKTAHAKKUKDETAYID=nBVKTAHAKKUKDETAYID;
                    END IF;
                    IF nMAXYIL< nYILI  THEN nMAXYIL := nYILI; END IF;  
                    RETURN nMAXYIL;
                    END;
        ";
            return Me;
        }
    }
    #endregion
}
