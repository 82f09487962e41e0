/*
 * Builds permission report tables from the user, group and permission tables. A grant with TURID 6
 * links to a group by its id, and groups can hold other groups the same way, so recursive WITH
 * queries walk the nesting. YetkiliKullaniciTabloNesneIle climbs from one permission to every user
 * holding it, KullaniciYetkiListesi descends from one user to every permission they reach, and
 * KullaniciBazindaNesne lists active grants per user. Each method returns the reader's DataTable
 * under a fixed TableName.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace BelmeRo.WS.CIslem
{
    class RaporCI
    {
        public static DataTable YetkiliKullaniciTabloNesneIle(RolYetkiCL bilgi)
        {
            // The recursion starts from the group rows that grant the requested type and id. It
            // then climbs: each step finds TURID 6 rows whose YETKIID is a group already found,
            // which are the groups containing that group. For example, if permission (2, 500) is
            // in group 10 and group 10 is inside group 20, the query collects GRUPIDs 10 and 20
            // and returns users granted either group. The second half adds users granted the
            // permission directly, and UNION drops duplicate code and name pairs.
            string sSql = string.Format(
@"SELECT K.KODU,K.ADI FROM SERVISKULLANICIYETKILERI Y
                            LEFT JOIN SERVISKULLANICI K ON Y.KULLANICIID = K.ID 
                            WHERE TURID = 6 AND YETKIID IN(
                            WITH YETKI (ID,GRUPID,TURID,YETKIID ) 
                            AS 
                            (  
                            SELECT ID,GRUPID,TURID,YETKIID
                            FROM SERVISGRUPYETKILERI
                            WHERE TURID = {0} AND  YETKIID = {1}
                            UNION ALL  
                            SELECT G.ID,G.GRUPID,G.TURID,G.YETKIID
                            FROM YETKI Y, SERVISGRUPYETKILERI G   
                            WHERE Y.GRUPID = G.YETKIID AND G.TURID = 6  
                            ) 
                            SELECT GRUPID FROM YETKI
                            )
                            UNION 
                            SELECT K.KODU,K.ADI FROM SERVISKULLANICIYETKILERI Y
                            LEFT JOIN SERVISKULLANICI K ON Y.KULLANICIID = K.ID 
                            WHERE Y.TURID = {0} AND  Y.YETKIID = {1}", bilgi.TurId, bilgi.YetkiId);

            DataTable tbl_yetkiliKullanicilar = new DataTable();
            // The LEFT JOIN keeps grant rows that have no matching user, and those rows come back
            // with empty KODU and ADI.
            tbl_yetkiliKullanicilar = VtIslem.ExecuteReader(sSql);
            tbl_yetkiliKullanicilar.TableName = "YETKI";
            return tbl_yetkiliKullanicilar;
        }

        public static DataTable KullaniciYetkiListesi(ServisIstek istek)
        {
            // YETKI starts with every row of the groups the user belongs to, and for rows that are
            // themselves groups (TURID 6) it adds that group's rows in turn. TUMYETKI then appends
            // the user's direct non-group grants with GRUPID 0, so GRUP reads 'KULLANICI' for them
            // and shows the owning group's name otherwise. ACIKLAMA holds the group name for group
            // rows and FN_SERVISKENTNESNEFULLAD for the rest. DISTINCT removes entries reached
            // through several groups.
            string sSql = string.Format(
@"WITH YETKI (GRUPID,TURID,YETKIID ) 
                                        AS
                                        (
                                        SELECT GRUPID,TURID,YETKIID 
                                        FROM SERVISGRUPYETKILERI
                                        WHERE GRUPID IN (
                                        SELECT YETKIID 
                                        FROM SERVISKULLANICIYETKILERI
                                        WHERE KULLANICIID = {0} AND TURID = 6
                                        )
                                        UNION ALL
                                        SELECT G.GRUPID,G.TURID,G.YETKIID
                                        FROM YETKI Y, SERVISGRUPYETKILERI G   
                                        WHERE Y.YETKIID = G.GRUPID AND Y.TURID = 6  
                                        ), TUMYETKI AS
                                        (
                                        SELECT * FROM YETKI
                                        UNION ALL
                                        SELECT 0,TURID,YETKIID 
                                        FROM  SERVISKULLANICIYETKILERI
                                        WHERE KULLANICIID = {0} AND TURID <> 6
                                        )
                                        SELECT DISTINCT T.AD,
                                        CASE 
                                        WHEN Y.TURID = 6 THEN G.AD
                                        WHEN Y.TURID <> 6 THEN FN_SERVISKENTNESNEFULLAD(Y.YETKIID) 
                                        END ACIKLAMA,
                                        CASE 
                                        WHEN Y.GRUPID = 0 THEN 'KULLANICI'
                                        WHEN Y.GRUPID <> 0 THEN G1.AD
                                        END GRUP,
                                        Y.YETKIID
                                        FROM TUMYETKI Y
                                        LEFT JOIN SERVISGRUPAD G ON Y.YETKIID = G.ID
                                        LEFT JOIN SERVISGRUPAD G1 ON Y.GRUPID = G1.ID
                                        LEFT JOIN SERVISKENTNESNETUR T ON Y.TURID = T.ID 
                                        ORDER BY FN_SERVISKENTNESNEFULLAD(Y.YETKIID)", SqlVtIslem.SqlKolonEkle(istek.KullaniciId));

            DataTable tbl_yetkiListesi = new DataTable();
            tbl_yetkiListesi = VtIslem.ExecuteReader(sSql);
            tbl_yetkiListesi.TableName = "TUMYETKI";
            return tbl_yetkiListesi;
        }

        public static DataTable KullaniciBazindaNesne(long nKullaniciId)
        {
            // Unlike KullaniciYetkiListesi, this expands groups only one level deep. The first
            // branch joins the user's group grants to the rows of those groups, and the second
            // takes direct non-group grants with GRUPID 0. Both branches keep only rows with YETKI
            // = 1.
            string sSql = @" WITH YETKI  (GRUPID,TURID,YETKIID,KULLANICIID)
                            AS
                                (SELECT Y.YETKIID GRUPID, G.TURID, G.YETKIID, KULLANICIID
                                FROM  SERVISKULLANICIYETKILERI Y
                            INNER JOIN SERVISGRUPYETKILERI G ON Y.YETKIID = G.GRUPID
                            WHERE Y.YETKI=1 ";
            // A zero or negative id adds no user filter, so the table then covers every user. Each
            // appended fragment starts with AND, which keeps the WHERE clause valid either way.
            if (nKullaniciId > 0)
                sSql += " AND KULLANICIID=" + SqlVtIslem.SqlKolonEkle(nKullaniciId);

            sSql += @"  AND y.TURID = 6
                            UNION ALL
                            SELECT 0 GRUPID, TURID, YETKIID, KULLANICIID
                                FROM  SERVISKULLANICIYETKILERI Y
                            WHERE Y.YETKI=1  ";
            if (nKullaniciId > 0)
                sSql += " AND KULLANICIID=" + SqlVtIslem.SqlKolonEkle(nKullaniciId);

            // The INNER JOIN on SERVISKENTNESNETUR drops rows whose TURID has no type entry, while
            // the LEFT JOIN keeps rows without a matching user. Rows are sorted by user name, then
            // by full object name.
            sSql += @"  AND TURID <> 6
                                )
                            SELECT NT.AD NESNETURADI, FN_SERVISKENTNESNEFULLAD(t.YETKIID) ACIKLAMA,  CASE
                                WHEN t.GRUPID = 0 THEN 'KULLANICI'
                            WHEN t.GRUPID <> 0 THEN(SELECT AD FROM SERVISGRUPAD WHERE ID = T.GRUPID)
                            END GRUP,
                                K.ADI KULLANICIADI, T.YETKIID
                                FROM YETKI T
                            INNER JOIN SERVISKENTNESNETUR NT ON T.TURID = NT.ID
                            LEFT JOIN SERVISKULLANICI K ON K.ID = T.KULLANICIID
                            ORDER BY K.ADI,FN_SERVISKENTNESNEFULLAD(t.YETKIID) ";

            DataTable tbl_kulNesneler = VtIslem.ExecuteReader(sSql);
            tbl_kulNesneler.TableName = "KULLANICIBAZINDANESNE";

            return tbl_kulNesneler;
        }
    }
}
