/*
 * Reads and writes service roles in SERVISGRUPAD, their permissions in SERVISGRUPYETKILERI, and
 * role-to-user links in SERVISKULLANICIYETKILERI. RolGetir joins RolCek and Yetki to return one
 * role with its ordered permission list. YetkiSecimListesi builds the pool of grantable items,
 * with other roles shown as TURID 6. RolYaz inserts or updates a role header and returns its id,
 * and YetkiSil removes a role with its permissions and user links. All members are static and
 * share no state beyond the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace BelmeRo.WS.CIslem
{
    public class RolIslemCI
    {
        static internal List<RolCL> Roller()
        {
            List<RolCL> rets = new List<RolCL>();
            DataTable dt = VtIslem.ExecuteReader("SELECT ID,AD,ACIKLAMA FROM SERVISGRUPAD");

            foreach (DataRow dr in dt.Rows)
            {
                RolCL rol = new RolCL();
                rol.Id = ObjeDonustur.KentInt(dr["ID"]);
                rol.Ad = dr["AD"].ToString();
                rol.Aciklama = dr["ACIKLAMA"].ToString();

                rets.Add(rol);
            }

            return rets;
        }

        /// <summary>
        /// Every returned row overwrites the same fields, so the last row wins. With no match, the
        /// freshly constructed RolCL is returned.
        /// </summary>
        static private RolCL RolCek(Int64 rolId)
        {
            RolCL ret = new RolCL();
            DataTable dt = VtIslem.ExecuteReader("SELECT ID,AD,ACIKLAMA FROM SERVISGRUPAD WHERE ID =" + rolId.ToString());

            foreach (DataRow dr in dt.Rows)
            {
                ret.Id = ObjeDonustur.KentInt(dr["ID"]);
                ret.Ad = dr["AD"].ToString();
                ret.Aciklama = dr["ACIKLAMA"].ToString();
            }

            return ret;
        }

        static private List<RolYetkiCL> Yetki(Int64 rolId)
        {
            List<RolYetkiCL> rets = new List<RolYetkiCL>();
            // TURID 6 rows grant another role: their two order keys are 0 and FULLAD is that
            // role's AD in brackets, so a role named X becomes "[X]". Other types, except 7, take
            // their order and name from SERVISKENTNESNE through the joined row and the FN_
            // functions. TURID 7 matches no WHEN and is kept out of the join, so all three columns
            // are NULL and Oracle's ascending sort puts those rows last.
            string sql = string.Format(@"SELECT Y.ID,Y.GRUPID,Y.TURID,Y.YETKIID,Y.YETKI,Y.YETKI1,
                                            CASE
                                            WHEN Y.TURID NOT IN (6,7) THEN FN_YETKISIRANO(Y.YETKIID)
                                            WHEN Y.TURID = 6 THEN 0
                                            END AS PSIRANO,
                                            CASE
                                            WHEN Y.TURID NOT IN (6,7) THEN N.SIRANO
                                            WHEN Y.TURID = 6 THEN 0
                                            END AS SIRANO,
                                            CASE
                                            WHEN Y.TURID NOT IN (6,7) THEN FN_SERVISKENTNESNEFULLAD(Y.YETKIID)
                                            WHEN Y.TURID = 6 THEN (SELECT '['|| Ad || ']' FROM SERVISGRUPAD WHERE ID = Y.YETKIID)    
                                            END AS FULLAD
                                            FROM SERVISGRUPYETKILERI Y
                                            LEFT JOIN SERVISKENTNESNE N ON Y.TURID NOT IN (6,7) AND  Y.YETKIID = N.ID
                                            WHERE Y.GRUPID = {0}
                                            ORDER BY PSIRANO,SIRANO,ID", rolId);

            DataTable dt = VtIslem.ExecuteReader(sql);

            foreach (DataRow dr in dt.Rows)
            {
                RolYetkiCL rol = new RolYetkiCL();
                rol.Id = ObjeDonustur.KentLong(dr["ID"]);
                rol.GrupId = ObjeDonustur.KentInt(dr["GRUPID"]);
                rol.TurId = ObjeDonustur.KentInt(dr["TURID"]);
                rol.YetkiId = ObjeDonustur.KentLong(dr["YETKIID"]);
                // DBNull becomes null here instead of being converted, so "no value" stays
                // distinct from 0.
                rol.Yetki = dr["YETKI"] == DBNull.Value ? default(short?) : ObjeDonustur.KentShort(dr["YETKI"]);
                rol.Yetki1 = dr["YETKI1"] == DBNull.Value ? default(short?) : ObjeDonustur.KentShort(dr["YETKI1"]);
                // FULLAD is NULL for TURID 7 rows, and DBNull.ToString() turns that into an empty
                // string.
                rol.FullAd = dr["FULLAD"].ToString();

                rets.Add(rol);
            }

            return rets;
        }

        /// <summary>
        /// Only rol.Id is used, and the header is re-read from the database, so any other values on
        /// the argument are ignored.
        /// </summary>
        static internal RolYetkilerimCL RolGetir(RolCL rol)
        {
            RolYetkilerimCL ret = new RolYetkilerimCL();
            ret.Rol = RolCek(rol.Id);
            ret.RolYetki = Yetki(rol.Id);

            return ret;
        }

        static internal List<RolYetkiSecCL> YetkiSecimListesi(int rolId)
        {
            List<RolYetkiSecCL> rets = new List<RolYetkiSecCL>();
            // Every role except rolId is listed as TURID 6 with parent 0, so other roles sit at
            // the root next to SERVISKENTNESNE items and a role is never offered to itself. The
            // union takes its column names from the first SELECT, so ACIKLAMA arrives under AD.
            string sql = string.Format(@"SELECT ID,0 PARENTID,6 TURID,AD
                                        FROM SERVISGRUPAD
                                        WHERE ID <> {0}
                                        UNION ALL
                                        SELECT ID,PARENTID,TURID,ACIKLAMA 
                                        FROM SERVISKENTNESNE", rolId);

            DataTable dt = VtIslem.ExecuteReader(sql);

            foreach (DataRow dr in dt.Rows)
            {
                RolYetkiSecCL rol = new RolYetkiSecCL();
                rol.Id = ObjeDonustur.KentLong(dr["ID"]);
                rol.ParentId = ObjeDonustur.KentLong(dr["PARENTID"]);
                rol.TurId = ObjeDonustur.KentInt(dr["TURID"]);
                rol.Ad = dr["AD"].ToString();

                rets.Add(rol);
            }

            return rets;
        }

        static internal int RolYaz(RolCL rol)
        {
            int id = rol.Id;
            // An Id of 0 means a new role: VtDorlezaId is called with IdArttirKeyYok and the
            // AD/ACIKLAMA columns, and the returned PkValue is cast to int as the new id.
            if (id == 0)
                id = (int)VtIslem.VtDorlezaId("SERVISGRUPAD", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                    new List<KentColumn> { new KentColumn { ColAd = "AD", ColValue = rol.Ad }, new KentColumn { ColAd = "ACIKLAMA", ColValue = rol.Aciklama } }).PkValue;
            else
            {
                // For an existing role, the row is updated by Id and the id passed in is returned
                // unchanged.
                string sql = string.Format("UPDATE SERVISGRUPAD SET AD = {1} ,ACIKLAMA = {2} WHERE ID = {0}", rol.Id, Lib.Vt.SqlVtIslem.SqlKolonEkle(rol.Ad), Lib.Vt.SqlVtIslem.SqlKolonEkle(rol.Aciklama));
                VtIslem.ExecuteNonQuery(sql);
            }

            return id;
        }

        /// <summary>
        /// The statement is run exactly as the caller built it.
        /// </summary>
        static internal void YetkiYaz(string sql)
        {
            VtIslem.ExecuteNonQuery(sql);
        }

        static internal void YetkiSil(RolCL rol)
        {
            // One PL/SQL block deletes the user links that point at this role as TURID 6, then the
            // role's own permissions, then the role row, all in a single round trip.
            string sql = string.Format(@"BEGIN
                                          DELETE SERVISKULLANICIYETKILERI WHERE TURID = 6 AND YETKIID = {0};
                                          DELETE SERVISGRUPYETKILERI WHERE GRUPID = {0};
                                          DELETE SERVISGRUPAD WHERE ID = {0};
                                          END;", rol.Id);
            VtIslem.ExecuteNonQuery(sql);
        }

        static internal DataTable YetkiliKullaniciList(int rolId)
        {
            // With the LEFT JOIN, a link whose user row is missing has a NULL K.PASIF, which NVL
            // turns into 0. Such rows are kept with empty KODU and ADI.
            DataTable ret = VtIslem.ExecuteReader(string.Format(@"SELECT Y.ID,K.KODU, K.ADI,Y.YETKI FROM SERVISKULLANICIYETKILERI Y 
                                                                LEFT JOIN SERVISKULLANICI K ON Y.KULLANICIID = K.ID
                                                                WHERE Y.TURID = 6 AND Y.YETKIID = {0} AND NVL(K.PASIF,0) = 0
                                                                ORDER BY K.ADI",rolId));

            // A DataTable needs a TableName before it can be serialized to XML, for example when
            // returned from a web service.
            ret.TableName = "SERVISKULLANICIYETKILERI";

            return ret;
        }
    }
}
