/*
 * Loads rows of the SBTASINMAPAYICETVELI table into SbtAsinmaPayiCL objects and writes a fixed set
 * of four rows into it. OkuId is the only method that maps columns to properties. OkuKey and Liste
 * first query for matching IDs and then call OkuId for each one, so every returned record costs a
 * second query. DataYukle makes sure the rows with ID 1 to 4 exist, overwrites their ten YAS
 * columns with constant values and stamps them with audit data from the caller, then returns the
 * list Liste reads back. Every query skips rows whose ID or KODU is not positive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// Aşınma payı cetveli işlemleri
    /// </summary>
    public class SbtAsinmaPayiCI
    {
        /// <summary>
        /// Always returns a new object, even when nothing matches. In that case KayitVarmi keeps
        /// its default and no property is filled. If several rows came back, the loop would leave
        /// the last row's values in place.
        /// </summary>
        public SbtAsinmaPayiCL OkuId(Int64 id)
        {
            SbtAsinmaPayiCL s = new SbtAsinmaPayiCL();
            String sqlStr;

            // Because of the ID > 0 and KODU > 0 guards, an id of 0 or below, or a row with a
            // non-positive KODU, yields no row and so an empty object.
            sqlStr = "Select * FROM SBTASINMAPAYICETVELI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s.KayitVarmi = true;

                    // Each value is assigned inside the SetDegisenler call, so the property is set
                    // and passed to SetDegisenler in one step.
                    s.SetDegisenler(s.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    s.SetDegisenler(s.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                    s.SetDegisenler(s.Yas0003 = ObjeDonustur.KentInt(dt.Rows[i]["YAS0003"]));
                    s.SetDegisenler(s.Yas0405 = ObjeDonustur.KentInt(dt.Rows[i]["YAS0405"]));
                    s.SetDegisenler(s.Yas0610 = ObjeDonustur.KentInt(dt.Rows[i]["YAS0610"]));
                    s.SetDegisenler(s.Yas1115 = ObjeDonustur.KentInt(dt.Rows[i]["YAS1115"]));
                    s.SetDegisenler(s.Yas1620 = ObjeDonustur.KentInt(dt.Rows[i]["YAS1620"]));
                    s.SetDegisenler(s.Yas2130 = ObjeDonustur.KentInt(dt.Rows[i]["YAS2130"]));
                    s.SetDegisenler(s.Yas3140 = ObjeDonustur.KentInt(dt.Rows[i]["YAS3140"]));
                    s.SetDegisenler(s.Yas4150 = ObjeDonustur.KentInt(dt.Rows[i]["YAS4150"]));
                    s.SetDegisenler(s.Yas5175 = ObjeDonustur.KentInt(dt.Rows[i]["YAS5175"]));
                    s.SetDegisenler(s.Yas76 = ObjeDonustur.KentInt(dt.Rows[i]["YAS76"]));
                    s.SetDegisenler(s.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    s.SetDegisenler(s.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    s.SetDegisenler(s.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    s.SetDegisenler(s.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    s.SetDegisenler(s.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    // LinkId is the only column read here that is not passed through
                    // SetDegisenler.
                    s.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
                }
            }

            return s;
        }

        /// <summary>
        /// Looks up the IDs whose KODU equals kodu and loads each one fully through OkuId. If
        /// several rows share the code, only the last one read is returned. If none match, the
        /// result is the same empty object OkuId gives.
        /// </summary>
        public SbtAsinmaPayiCL OkuKey(Int64 kodu)
        {
            SbtAsinmaPayiCL s = new SbtAsinmaPayiCL();
            String sqlStr;

            sqlStr = "Select * FROM SBTASINMAPAYICETVELI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return s;
        }

        /// <summary>
        /// For codes 1 to 4 in turn, this makes sure row i exists and then writes a fixed profile
        /// into it. After the loop it returns a new SbtAsinmaPayiType whose Liste is read back from
        /// the table.
        /// </summary>
        public SbtAsinmaPayiType DataYukle(SbtAsinmaPayiType pType)
        {
            SbtAsinmaPayiType ret = new SbtAsinmaPayiType();
            String strSql = "";
            SbtAsinmaPayiCL s = new SbtAsinmaPayiCL();
            for (int i = 1; i <= 4; i++)
            {
                // Starts from the stored row, or from an empty object if row i is missing.
                // SetDegisenlerBosalt runs after OkuId's SetDegisenler calls and before the ones
                // below, which then feed GetUpdate.
                s = OkuId(i);
                s.SetDegisenlerBosalt();
              
                strSql = "";
                KentIdReturn retId = new KentIdReturn();
                // Fixes ID to i and passes KODU = i, so row i always carries code i. It also
                // passes the first and last record user and date and LogIslemNo. This call runs
                // before the UPDATE built below.
                retId = VtIslem.VtDorlezaId("SBTASINMAPAYICETVELI", new KentColumn { ColAd = "ID", ColValue = i }, KentIdIslemTuru.IdSabitKeyYok, null, new List<KentColumn>{
                                    new KentColumn{ ColAd = "KODU",ColValue = i },
                                    new KentColumn{ ColAd = "ILKKAYITKULLANICIID",ColValue = pType.ServisKontrol.KullaniciId},
                                    new KentColumn{ ColAd = "ILKKAYITTARIHI",ColValue =pType.ServisKontrol.SistemTarih},
                                    new KentColumn{ ColAd = "SONKAYITKULLANICIID",ColValue = pType.ServisKontrol.KullaniciId},
                                    new KentColumn{ ColAd = "SONKAYITTARIHI",ColValue =pType.ServisKontrol.SistemTarih},
                                    new KentColumn{ ColAd = "LOGISLEMNO",ColValue =pType.LogIslemNo},
                                });

                s.SetDegisenler(s.Id = i);
                s.SetDegisenler(s.Kodu = i);

                // Four profiles, with values rising both across the columns and from code to code.
                // For example, YAS0003 is 4, 6, 8 and 10 for codes 1 to 4, and YAS76 is 60, 70, 80
                // and 95.
                if (i == 1)
                {
                    s.SetDegisenler(s.Yas0003= 4);
                    s.SetDegisenler(s.Yas0405= 6);
                    s.SetDegisenler(s.Yas0610= 10);
                    s.SetDegisenler(s.Yas1115= 15);
                    s.SetDegisenler(s.Yas1620= 20);
                    s.SetDegisenler(s.Yas2130= 25);
                    s.SetDegisenler(s.Yas3140= 32);
                    s.SetDegisenler(s.Yas4150= 40);
                    s.SetDegisenler(s.Yas5175= 50);
                    s.SetDegisenler(s.Yas76  = 60);
                }

                if (i == 2)
                {
                    s.SetDegisenler(s.Yas0003= 6);
                    s.SetDegisenler(s.Yas0405= 8);
                    s.SetDegisenler(s.Yas0610= 12);
                    s.SetDegisenler(s.Yas1115= 18);
                    s.SetDegisenler(s.Yas1620= 25);
                    s.SetDegisenler(s.Yas2130= 32);
                    s.SetDegisenler(s.Yas3140= 40);
                    s.SetDegisenler(s.Yas4150= 50);
                    s.SetDegisenler(s.Yas5175= 60);
                    s.SetDegisenler(s.Yas76  = 70);
                }
                if (i == 3)
                {
                    s.SetDegisenler(s.Yas0003= 8);
                    s.SetDegisenler(s.Yas0405= 12);
                    s.SetDegisenler(s.Yas0610= 18);
                    s.SetDegisenler(s.Yas1115= 25);
                    s.SetDegisenler(s.Yas1620= 32);
                    s.SetDegisenler(s.Yas2130= 40);
                    s.SetDegisenler(s.Yas3140= 50);
                    s.SetDegisenler(s.Yas4150= 60);
                    s.SetDegisenler(s.Yas5175= 70);
                    s.SetDegisenler(s.Yas76  = 80);
                }
                if (i == 4)
                {
                    s.SetDegisenler(s.Yas0003= 10);
                    s.SetDegisenler(s.Yas0405= 17);
                    s.SetDegisenler(s.Yas0610= 25);
                    s.SetDegisenler(s.Yas1115= 35);
                    s.SetDegisenler(s.Yas1620= 45);
                    s.SetDegisenler(s.Yas2130= 55);
                    s.SetDegisenler(s.Yas3140= 65);
                    s.SetDegisenler(s.Yas4150= 75);
                    s.SetDegisenler(s.Yas5175= 85);
                    s.SetDegisenler(s.Yas76  = 95);
                }
                // Only the last-record user and date are refreshed here. The first-record fields
                // are not set on this object.
                s.SetDegisenler(s.LogIslemNo = pType.LogIslemNo);

           
                s.SetDegisenler(s.LinkId = pType.ServisKontrol.LinkNo);
                s.SetDegisenler(s.SonKayitKullaniciId=pType.ServisKontrol.KullaniciId);
                s.SetDegisenler(s.SonKayitTarihi =pType.ServisKontrol.SistemTarih);

                // Each row is written by its own ExecuteNonQuery call inside the loop, one
                // statement per code.
                strSql = s.GetUpdate();
                VtIslem.ExecuteNonQuery(strSql);
            }

            // The result is built after all four writes, so it shows what the table now holds,
            // including any rows with codes above 4.
            ret = new SbtAsinmaPayiType();
            ret.Liste = Liste();
            return ret;
        }

        /// <summary>
        /// Reads the IDs ordered by KODU and loads each one through OkuId, so the list follows code
        /// order. It returns an empty list when there are no qualifying rows.
        /// </summary>
        public List<SbtAsinmaPayiCL> Liste()
        {
            List<SbtAsinmaPayiCL> liste = new List<SbtAsinmaPayiCL>();
            SbtAsinmaPayiCL s=new SbtAsinmaPayiCL();

            String sqlStr;
            sqlStr = "Select ID FROM SBTASINMAPAYICETVELI WHERE ID > 0 AND KODU > 0 ORDER BY KODU ";
            System.Data.DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlStr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s = new SbtAsinmaPayiCL();
                    // Each entry is a separate object returned by OkuId, so list items share no
                    // instance.
                    s = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    liste.Add(s);
                }
            }
            return liste;
        }
    }
}
