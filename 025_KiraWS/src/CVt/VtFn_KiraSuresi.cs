/*
 * Supplies the Oracle function FN_KIRASURESI, which joins a declaration to its BVKBEYANDETAYKIRA
 * row and returns that row's three dates as one dash-separated string.
 */
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using System.Data.OracleClient;

namespace Kira.WS.CVt
{
    public class VtFn_KiraSuresi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            // Each date is formatted as DD.MM.YYYY, so three dates and two dashes make 32
            // characters, within Varchar2(50). A null date leaves its part empty. A declaration
            // without a detail row raises NO_DATA_FOUND.
            var fn_SicilNo_Bilgi = new VtFunction()
            {
                ObjeAd = "FN_KIRASURESI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_KIRASURESI( xBVKBEYANID number) 
                        RETURN varchar2  
                        AS  nKIRASURESI Varchar2(50); 
                        BEGIN 
                           nKIRASURESI:='';
                           SELECT  TO_CHAR(SOZLESMEBASLAMATARIHI, 'DD.MM.YYYY')||'-'||TO_CHAR(SOZLESMEBITISTARIHI, 'DD.MM.YYYY') ||'-'||TO_CHAR(SOZLESMESONTARIHI, 'DD.MM.YYYY')  INTO nKIRASURESI    
                            FROM BVKBEYAN B INNER JOIN BVKBEYANDETAYKIRA BK ON B.ID = BK.BVKBEYANID 
                            WHERE B.ID=xBVKBEYANID ;
                           RETURN nKIRASURESI ; 
                        END;"
            };
            return fn_SicilNo_Bilgi;
        }

    }
}
