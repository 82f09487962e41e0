/*
 * Defines V_SBTYONSEMA, a view that walks the SBTYONSEMA tree and flattens each node's path from
 * its root into fixed columns. The inner query uses Oracle CONNECT BY to build, for each node, its
 * root id and name, depth, leaf flag, a padded full code, and comma-joined ladders of ids, codes,
 * parent ids and names. The outer query splits each ladder into nine numbered columns.
 * DorlezaVtObje only wraps this SQL in a VtView under the view name.
 */
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    /// <summary>
    /// The walk starts at rows whose parentId is 0 and follows children through PRIOR ID =
    /// parentId. NOCYCLE stops a loop in the data from recursing forever. ORDER SIBLINGS BY ID
    /// keeps depth-first order with siblings sorted by ID. WHERE ID &gt; 0 is applied after the
    /// walk, so rows with ID of zero or less are dropped from the output without cutting off their
    /// subtrees.
    /// </summary>
    public class VtV_SbtYonSema : IVtObje
    {
        /// <summary>
        /// DonguSeviye is the level, 1 for a root. ALTKIRINIM is 'YOK' for a leaf and 'VAR' for a
        /// node with children. TamKodu formats each KODU with mask '0009', joins the codes with
        /// '.', strips the dots and the sign blanks, and right-pads the result with '0' to 36
        /// characters. For example, root code 1 with child code 23 gives '. 0001. 0023', then
        /// '00010023', then that string followed by 28 zeros. Nine levels fill the 36 characters
        /// exactly, and RPAD cuts anything longer to 36.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // SYS_CONNECT_BY_PATH(Id, ',') starts with a comma, for example ',5,12,40' for a
            // depth-3 node. SUBSTR from position 2 drops that comma and caps the text at 100
            // characters, or 400 for names. REGEXP_SUBSTR with '[^,]+' and occurrence n then takes
            // the nth element, giving ID1=5, ID2=12 and ID3=40. ID4 to ID9 come out null, and nvl
            // turns them into 0. Commas are removed from ADI before UZUNADI is built, so a name
            // cannot shift the split positions. Missing ADI levels stay null, because Oracle
            // treats '' as null.
            VtView view = new VtView
            {
                ObjeAd ="V_SBTYONSEMA",

            Sql = @"CREATE OR REPLACE FORCE VIEW V_SBTYONSEMA
                    AS 
                     SELECT /* + PARALLEL */
                          X.ID, X.KODU,  X.PARENTID, X.ADI, X.ISLEMKODU, X.SEVIYEKODU,  X.BIRINCIKIRIMID ,X.BABAADI,  x.DONGUSEVIYE, 
                            x.TURU, x.KURUMSALKODU, x.FONKSIYONELKODU, x.HABERLESMENO,  PASIF, PASIFTARIHI, X.BIRIMKDVKULLANMAZ ,
                            X.ALTKIRINIM, X.UZUNADI,  TAMKODU AS TAMKODU, x.ORJ_IDMERDIVENI, x.ORJ_KODMERDIVENI , 

                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,1 )  ),0)  as  ID1 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,2 )  ),0)  as  ID2 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,3 )  ),0)  as  ID3 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,4 )  ),0)  as  ID4 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,5 )  ),0)  as  ID5 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,6 )  ),0)  as  ID6 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,7 )  ),0)  as  ID7 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,8 )  ),0)  as  ID8 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_IDMERDIVENI,  '[^,]+', 1,9 )  ),0)  as  ID9 ,
                        

                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,1 )  ),0)  as  KODu1 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI , '[^,]+', 1,2 )  ),0)  as  KODU2 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,3 )  ),0)  as  KODU3 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,4 )  ),0)  as  KODU4 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,5 )  ),0)  as  KODU5 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,6 )  ),0)  as  KODU6 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,7 )  ),0)  as  KODU7 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,8 )  ),0)  as  KODU8 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_KODMERDIVENI,  '[^,]+', 1,9 )  ),0)  as  KODU9 ,
                           
                             
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,1 )  ),0)  as  PARENTID1 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI , '[^,]+', 1,2 )  ),0)  as  PARENTID2 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,3 )  ),0)  as  PARENTID3 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,4 )  ),0)  as  PARENTID4 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,5 )  ),0)  as  PARENTID5 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,6 )  ),0)  as  PARENTID6 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,7 )  ),0)  as  PARENTID7 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,8 )  ),0)  as  PARENTID8 ,
                            nvl( To_number( REGEXP_SUBSTR(  x.ORJ_PARENTIDMERDIVENI,  '[^,]+', 1,9 )  ),0)  as  PARENTID9 ,
                           
                            
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,1 ), '')   as ADI1  ,
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,2 ), '')   as ADI2  ,  
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,3 ), '')   as ADI3  ,
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,4 ), '')   as ADI4  ,
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,5 ), '')   as ADI5  ,
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,6 ), '')   as ADI6  ,  
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,7 ), '')   as ADI7  ,
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,8 ), '')   as ADI8  , 
                            nvl(REGEXP_SUBSTR(  x.UZUNADI, '[^,]+', 1,9 ), '')   as ADI9  
                                                                        
                                       
                FROM ( 
                Select ID, KODU, PARENTID,ADI,ISLEMKODU, SEVIYEKODU,  CONNECT_BY_ROOT Id AS BIRINCIKIRIMID , 
                CONNECT_BY_ROOT ADI AS BABAADI, level AS DonguSeviye, TURU, KURUMSALKODU, FONKSIYONELKODU, HABERLESMENO, PASIF, PASIFTARIHI, 
                    CASE CONNECT_BY_ISLEAF  WHEN 1 THEN 'YOK' WHEN 0 THEN 'VAR' END AS  ALTKIRINIM  , BIRIMKDVKULLANMAZ, 
                      
                    RPAD  (  REGEXP_REPLACE (( REGEXP_REPLACE   (   SYS_CONNECT_BY_PATH(  to_char(  KODU, '0009' )  ,'.' ) , '\.' , '') )  , '\s*', ''  ),  36  , '0')     as TamKodu, 
                         SubStr(  SYS_CONNECT_BY_PATH( Id, ',' ) ,2,100) as ORJ_IDMERDIVENI   ,
                         SUBSTR( SYS_CONNECT_BY_PATH( KODU ,',') ,2,100) as ORJ_KODMERDIVENI ,
                         SUBSTR( SYS_CONNECT_BY_PATH( PARENTID ,',') ,2,100) as ORJ_PARENTIDMERDIVENI,        
                         SUBSTR(   SYS_CONNECT_BY_PATH(regexp_replace ( ADI ,',','')  ,',')  ,2,400)     as UZUNADI    
                  FROM SBTYONSEMA  WHERE ID > 0   
                    START WITH parentId = 0
                    CONNECT BY NOCYCLE  PRIOR ID = parentId 
                        ORDER SIBLINGS BY ID ) X
                        
                        
        
                "
            };

            // Nodes deeper than nine levels still appear as rows, but only the first nine entries
            // of their ladders are exposed as numbered columns.
            return view;
        }
    }
}
