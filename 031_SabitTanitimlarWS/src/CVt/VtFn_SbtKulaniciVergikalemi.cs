/*
 * Declares the Oracle function FN_SBTKULANICIVERGIKALEMI, returned by DorlezaVtObje as a
 * VtFunction with CREATE OR REPLACE SQL. It checks a user and a tax item against
 * SBTKULANICIVERGIKALEMI.
 */
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtFn_SbtKulaniciVergikalemi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // A user with no rows at all gets 0. Otherwise the result is 1 when the given item is
            // missing from that user's rows and 0 when it is present. Example: a user holding
            // items 3 and 5 gets 1 for item 4 and 0 for item 3.
            VtFunction fnc = new VtFunction
            {
                ObjeAd = "FN_SBTKULANICIVERGIKALEMI",
                Sql = @"CREATE OR REPLACE FUNCTION FN_SBTKULANICIVERGIKALEMI
                     (nKULLANICIID Number ,nSBTVERGIKALEMIID Number)
                RETURN NUMBER AS
                nTIPI NUMBER (18);
                BEGIN 
                     SELECT COUNT(*) into nTIPI FROM SBTKULANICIVERGIKALEMI WHERE KULLANICIID=nKULLANICIID;
                     IF nTIPI >0 THEN 
                     BEGIN 
                       SELECT COUNT(*) into nTIPI FROM SBTKULANICIVERGIKALEMI WHERE KULLANICIID=nKULLANICIID AND SBTVERGIKALEMIID=nSBTVERGIKALEMIID;
                       IF nTIPI =0 THEN nTIPI := 1;  else nTIPI := 0 ; END IF;
                     END;    
                     END IF; 
                 RETURN nTIPI;
                END;",
            };
            return fnc;
        }


    }
}
