/*
 * WCF service, one instance for all calls, for roles and their permissions. It lists roles, reads
 * one role, lists selectable permissions, writes a role with its permissions, deletes permissions
 * and lists a role's users. Every method first passes the request to
 * ServisIstekIslemCI.IstekKontrol. Most then delegate to RolIslemCI, while RolYetkiYaz also writes
 * SERVISGRUPYETKILERI rows itself.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BelmeRo.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using System.Data;
using BelmeRo.Lib.Vt;

namespace BelmeRo.WS.BelmeRoServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvRolSV : ISrvRolSV
    {
        public List<RolCL> Roller(ServisIstek servisKontrol)
        {
            ServisIstekIslemCI.IstekKontrol(servisKontrol);

            List<RolCL> retVal = RolIslemCI.Roller();
            return retVal;
        }
        public RolYetkilerimCL RolGetir(RolYetkilerimGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            var retVal = RolIslemCI.RolGetir(gType.RolBilgisi);
            return retVal;
        }
        public List<RolYetkiSecCL> YetkiSecimListesi(RolYetkiSecGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            var retVal = RolIslemCI.YetkiSecimListesi(gType.RolId);
            return retVal;
        }
        /// <summary>
        /// Saves the role, then rebuilds its rows in SERVISGRUPYETKILERI from DataYetki. Returns
        /// the id that RolIslemCI.RolYaz produced, which is also used as GRUPID.
        /// </summary>
        public int RolYetkiYaz(RolYetkileriDegisiklikGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            int retVal;

            retVal = RolIslemCI.RolYaz(gType.Rol);

            // Sql must not be null. When it has text, every :GRUPID in it is replaced by the saved
            // id before it runs; for example, id 12 turns GRUPID = :GRUPID into GRUPID = 12.
            if (gType.Sql.Trim() != "")
            {
                RolIslemCI.YetkiYaz(gType.Sql.Replace(":GRUPID", retVal.ToString()));
            }


            string sql = "";
            // Clearing the role's rows first means any permission left out of DataYetki ends up
            // removed.
            sql = "Delete From SERVISGRUPYETKILERI WHERE GRUPID = " + SqlVtIslem.SqlKolonEkle(retVal);
            VtIslem.ExecuteNonQuery(sql);

            foreach (DataRow row in gType.DataYetki.Rows)
            {
                Int32 gYetkiTuru = ObjeDonustur.KentInt(row["TURID"]);
                Int64 gYetkiId = ObjeDonustur.KentLong(row["YETKIID"]);
                // YETKI and YETKI1 are read as int and then widened to Int64.
                Int64 gYetki = ObjeDonustur.KentInt(row["YETKI"]);
                Int64 gYetki1 = ObjeDonustur.KentInt(row["YETKI1"]);

                sql = @"SELECT ID FROM SERVISGRUPYETKILERI 
                         WHERE GRUPID = " + SqlVtIslem.SqlKolonEkle(retVal) + @"
                               AND TURID = " + SqlVtIslem.SqlKolonEkle(gYetkiTuru) + @"
                               AND YETKIID = " + SqlVtIslem.SqlKolonEkle(gYetkiId);

                // gGRUPID holds the ID of an existing row for this role, TURID and YETKIID, or 0
                // when none is found.
                Int64 gGRUPID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

                if (gGRUPID == 0)
                {
                    KentIdReturn retSERVISGRUPYETKILERI = new KentIdReturn();
                    retSERVISGRUPYETKILERI =
                        VtIslem.VtDorlezaId("SERVISGRUPYETKILERI",
                                        new KentColumn() { ColAd = "ID", ColValue = 0 },
                                         KentIdIslemTuru.IdArttirKeySabit,
                        new List<KentColumn>()
                    {
                        new KentColumn(){ColAd = "GRUPID",ColValue = retVal},
                        new KentColumn(){ColAd = "TURID",ColValue =gYetkiTuru},
                        new KentColumn(){ColAd = "YETKIID",ColValue =gYetkiId}
                    },
                        new List<KentColumn>()
                    {
                        new KentColumn(){ColAd = "YETKI",ColValue =gYetki},
                        new KentColumn(){ColAd = "YETKI1",ColValue =gYetki1},
                         new KentColumn(){ColAd = "ILKKAYITKULLANICIID",ColValue = gType.Istek.KullaniciId},
                         new KentColumn(){ColAd = "ILKKAYITTARIHI",ColValue = gType.Istek.SistemTarih},
                         new KentColumn(){ColAd = "SONKAYITKULLANICIID",ColValue = gType.Istek.KullaniciId},
                         new KentColumn(){ColAd = "SONKAYITTARIHI",ColValue = gType.Istek.SistemTarih}
                    });

                }
                // After the delete above, a row is found here only if one with the same role,
                // TURID and YETKIID was written earlier in this call, such as for a repeated
                // DataYetki row. In that case the later row's YETKI values replace the earlier
                // ones.
                if (gGRUPID > 0)
                {
                    sql = @"UPDATE SERVISGRUPYETKILERI SET
                               YETKI = " + SqlVtIslem.SqlKolonEkle(gYetki) + @",
                               YETKI1 = " + SqlVtIslem.SqlKolonEkle(gYetki1) + @"
                             WHERE ID = " + SqlVtIslem.SqlKolonEkle(gGRUPID);
                    VtIslem.ExecuteNonQuery(sql);
                }
            }

            return retVal;
        }
        public void YetkiSil(RolYetkilerimGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            RolIslemCI.YetkiSil(gType.RolBilgisi);
        }
        public DataTable YetkiliKullaniciList(RolYetkiSecGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            return RolIslemCI.YetkiliKullaniciList(gType.RolId);

        }
    }
}
