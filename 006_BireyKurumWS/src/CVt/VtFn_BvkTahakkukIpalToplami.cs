/*
 * Builds the create-or-replace script for FN_BVKTAHAKKUKIPTALTOPLAMI, an Oracle function that sums
 * the cancellation lines recorded against one accrual detail, joined to their cancellation
 * headers.
 */
namespace BireyKurum.WS.CVt
{
    public class VtFn_BvkTahakkukIpalToplami : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtFunction oVtObje = new BelmeRo.Lib.Vt.VtFunction()
            {
                ObjeAd = "FN_BVKTAHAKKUKIPTALTOPLAMI",
            };

            // Any nIslemSekli other than 9 takes the first branch. There only headers with
            // ONAYDURUMU = 1 count, and the CASE picks the total, amount or VAT column; modes
            // outside 0 to 2 make the CASE NULL. Mode 9 sums IPTALTOPLAM over every header
            // whatever its approval state. A NULL mode matches neither IF. Any NULL sum, including
            // no matching rows, becomes 0.
            oVtObje.Sql = @"
                     CREATE OR REPLACE FUNCTION FN_BVKTAHAKKUKIPTALTOPLAMI
                     ( nTahakkukDetayID NUMBER, nIslemSekli NUMBER )
  
                     RETURN NUMBER AS
                     
                     -- nIslemSekli = 0,1,2 Oaylanmis TahakkukIptalToplamlari
                     -- nIslemSekli = 9 Onayli ve  Oaylanmis TahakkukIptalToplamlari
                     
		             nIptal NUMBER (18,2);
                     

                     BEGIN

	                 If nIslemSekli!= 9 THEN
                        SELECT CASE nIslemSekli
		                     WHEN 0 THEN SUM(TID.IPTALTOPLAM)
		                     WHEN 1 THEN SUM(TID.IPTALTUTAR)
		                     WHEN 2 THEN SUM(TID.IPTALKDV)
		                    END INTO nIptal
                        FROM BVKTAHAKKUKIPTALDETAY TID, BVKTAHAKKUKIPTALBASLIK TIB
                        WHERE TID.BVKTAHAKKUKIPTALBASLIKID = TIB.ID
                               AND TID.BVKTAHAKKUKDETAYID = nTahakkukDetayID 
                               AND TIB.ONAYDURUMU = 1;
                     END IF;
                     
                     If nIslemSekli = 9 THEN
                        SELECT SUM(TID.IPTALTOPLAM) INTO nIptal
                        FROM BVKTAHAKKUKIPTALDETAY TID, BVKTAHAKKUKIPTALBASLIK TIB
                        WHERE TID.BVKTAHAKKUKIPTALBASLIKID = TIB.ID
                               AND TID.BVKTAHAKKUKDETAYID = nTahakkukDetayID;
                     END IF;
                     

                     IF nIptal IS NULL THEN nIptal:= 0; END IF;

                     RETURN nIptal;
 
                     END;";

            return oVtObje;
        }
    }
}
