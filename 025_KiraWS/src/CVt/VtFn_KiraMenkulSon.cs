/*
 * Supplies the Oracle function FN_KIRAMENKULSON, which returns the BVKBEYANID of the latest
 * declaration by BEYANTARIHI that has a BVKBEYANDETAYKIRA row for the given BVKSICIL KODU and
 * KIRAMENKULTANIMIID.
 */
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using System.Data.OracleClient;

namespace Kira.WS.CVt
{
    public class VtFn_KiraMenkulSon : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            // ROWNUM=1 sits outside the ordered subquery so that rows are sorted before one is
            // taken. In the same query it would pick a row before sorting. With no matching row,
            // SELECT INTO raises NO_DATA_FOUND instead of returning null.
            var fn_SicilNo_Bilgi = new VtFunction()
            {
                ObjeAd = "FN_KIRAMENKULSON",
            
                Sql = @"CREATE OR REPLACE FUNCTION FN_KIRAMENKULSON(xSICILKODU  number,nKIRAMENKULTANIMIID number  ) 
                        RETURN number  
                        AS  nBVKBEYANIDI number(18); 
                        BEGIN 
                           SELECT BVKBEYANID INTO nBVKBEYANIDI FROM( 
                           SELECT B.ID BVKBEYANID FROM BVKBEYAN B 
                             INNER JOIN BVKBEYANDETAYKIRA BK ON B.ID = BK.BVKBEYANID
                             INNER JOIN BVKSICIL S ON B.BVKSICILID = S.ID 
                            WHERE KODU=xSICILKODU AND KIRAMENKULTANIMIID=nKIRAMENKULTANIMIID 
                            ORDER BY BEYANTARIHI DESC) B WHERE ROWNUM=1;
                           RETURN nBVKBEYANIDI ; 
                        END;"
            };
            return fn_SicilNo_Bilgi;
        }
    }    
}
