/*
 * Builds the definition of the Oracle function FN_EBYSEVRAKLOG, which takes an EBYSEVRAK ID and
 * returns a one-line description made from that row's subject, date and number.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class Fn_EvrakLogAciklama : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var fnKullanici = new VtFunction
            {
                ObjeAd = "FN_EBYSEVRAKLOG"
            };
            // Oracle treats NULL as empty in ||, so a missing part drops out: subject 'Kira', no
            // date and number 5 give 'Kira  konulu   ve 5 sayılı '. An ID with no row makes SELECT
            // INTO raise NO_DATA_FOUND.
            fnKullanici.Sql += @"CREATE OR REPLACE FUNCTION FN_EBYSEVRAKLOG( XID NUMBER)
            RETURN VARCHAR2 AS  
              xACIKLAMA varchar2(1000);
          
            BEgin    
                         WITH XXX AS(SELECT ID,
                        CASE WHEN KONUSU IS NOT NULL THEN KONUSU||'  konulu '  END AS KONUSU,
                        CASE WHEN EVRAKTARIHI IS NOT NULL THEN TO_CHAR(EVRAKTARIHI,'DD.MM.YYYY')||'  tarihli'  END AS TARIH,
                        CASE WHEN EVRAKNO IS NOT NULL THEN '  ve '||EVRAKNO||' sayılı '  END AS SAYI
                        FROM EBYSEVRAK)SELECT  KONUSU||''||TARIH||''||SAYI                         
                        INTO xACIKLAMA                        
                         FROM XXX  WHERE ID=XID;
                                                          
                         Return         xACIKLAMA ;     
                                        
    end;";
            return fnKullanici;
        }
    }
}
