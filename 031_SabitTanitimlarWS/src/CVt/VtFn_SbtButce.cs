/*
 * Declares the Oracle function FN_BUTCEKODU as a schema object. DorlezaVtObje wraps CREATE OR
 * REPLACE SQL in a VtFunction named by ObjeAd, so running it again replaces an existing function
 * instead of failing.
 */
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtFn_SbtButce : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The function selects KODU from SBTBUTCEKODU for the given ID. If the select raises
            // any exception, such as finding no row, it returns an empty string instead of an
            // error.
            VtFunction fnc = new VtFunction
            {
                ObjeAd = "FN_BUTCEKODU",
                Sql = @"CREATE OR REPLACE FUNCTION FN_BUTCEKODU ( xButceKoduId  number  ) 
                        RETURN varchar2  
                        AS  xButceKodu Varchar2( 100); 
                        BEGIN 
                            xButceKodu :=''; 
                            Begin Select KODU  INTO xButceKodu From SBTBUTCEKODU  WHERE ID =  xButceKoduId;
                            exception when others then xButceKodu :='' ; 
                           end ; 
                        RETURN xButceKodu ; 
                    END;"
            };
            return fnc;
        }


    }
}
