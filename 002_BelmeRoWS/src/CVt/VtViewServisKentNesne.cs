/*
 * Defines V_SERVISKENTNESNE, a view that walks the SERVISKENTNESNE parent-child tree with a
 * recursive WITH query and gives each row its root's ID and name, its depth and its count of
 * direct children.
 */
namespace BelmeRo.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtViewServisKentNesne : IVtObje
    {
        /// <summary>
        /// Returns a VtView that carries its full CREATE statement in Sql instead of a column list.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Roots are rows with PARENTID 0. They get KADEME 1 and their own ID and AD as MODULID
            // and MODULAD. The UNION ALL branch joins each found node to its children, copies the
            // module columns down and adds 1 to KADEME. For example, root 5, child 7 and
            // grandchild 9 get KADEME 1, 2 and 3, all with MODULID 5. CHILDS counts only direct
            // children, through the correlated subquery. Rows that cannot be reached from a
            // PARENTID 0 root are left out. FORCE lets Oracle create the view even when
            // SERVISKENTNESNE does not exist yet.
            return new VtView()
            {
                ObjeAd = "V_SERVISKENTNESNE",
                Sql = @"CREATE OR REPLACE FORCE VIEW V_SERVISKENTNESNE 
                        ( ID, PARENTID, TURID, AD, ACIKLAMA, TURDETAYKOD, MODULID, MODULAD, KADEME, CHILDS, SIRANO ) 
                        AS 
                        WITH Ana (Id, ParentId, TurId, Ad, Aciklama, TURDETAYKOD, ModulId, ModulAd, Kademe, Childs, SIRANO) 
                        AS (SELECT N.ID, 
                        N.PARENTID, 
                        N.TURID, 
                        N.AD, 
                        N.ACIKLAMA, 
                        N.TURDETAYKOD, 
                        N.ID, 
                        N.AD, 
                        1, 
                        (SELECT COUNT (*) 
                        FROM SERVISKENTNESNE x 
                        WHERE x.PARENTID = N.ID), 
                        N.SIRANO 
                        FROM SERVISKENTNESNE N 
                        WHERE PARENTID = 0 
                        UNION ALL 
                        SELECT N.ID, 
                        N.PARENTID, 
                        N.TURID, 
                        N.AD, 
                        N.ACIKLAMA, 
                        N.TURDETAYKOD, 
                        X.ModulId, 
                        X.ModulAd, 
                        X.Kademe + 1, 
                        (SELECT COUNT (*) 
                        FROM SERVISKENTNESNE x 
                        WHERE x.PARENTID = N.ID), 
                        N.SIRANO 
                        FROM Ana X, SERVISKENTNESNE N 
                        WHERE X.ID = N.PARENTID) 
                        SELECT ID, 
                        PARENTID, 
                        TURID, 
                        AD, 
                        ACIKLAMA, 
                        TURDETAYKOD, 
                        MODULID, 
                        MODULAD, 
                        KADEME, 
                        CHILDS, 
                        SIRANO 
                        FROM Ana"
            };
        }

    }
}
