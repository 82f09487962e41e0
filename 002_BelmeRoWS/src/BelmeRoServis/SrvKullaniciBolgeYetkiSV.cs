/*
 * WCF service that manages which service users are granted which region in SBTBOLGE. SabitYukleme
 * lists the regions, KayitOku lists every user with an ONAY flag for one region, and KayitYaz
 * takes that table back and rewrites the region's grants from it. A client can therefore read the
 * table, toggle ONAY and write it back. Every method first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace BelmeRo.WS.BelmeRoServis
{
    public class SrvKullaniciBolgeYetkiSV : ISrvKullaniciBolgeYetkiSV
    {
        public SrvKullaniciBolgeYetkiType SabitYukleme(SrvKullaniciBolgeYetkiType paramIslem)
        {
            SrvKullaniciBolgeYetkiType retVal = new SrvKullaniciBolgeYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            string sql = "";

            // Regions come back ordered by KODU, as a table named SBTBOLGE added to retVal.Data.
            sql = @"SELECT * FROM SBTBOLGE
                     ORDER BY KODU";
            var dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "SBTBOLGE";
            retVal.Data.Tables.Add(dt);
            return retVal;
        }

        public SrvKullaniciBolgeYetkiType KayitOku(SrvKullaniciBolgeYetkiType paramIslem)
        {
            SrvKullaniciBolgeYetkiType retVal = new SrvKullaniciBolgeYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new DataTable();
            // The LEFT JOIN keeps every user. ONAY is 1 when a grant row exists for this BolgeId
            // and 0 otherwise, and the ID column is the user's SK.ID, which KayitYaz later reads
            // back as the user to grant.
            string sql = @" SELECT  CASE WHEN  B.ID>0 THEN 1 ELSE 0 END   ONAY,  SK.* FROM SERVISKULLANICI SK
                        LEFT JOIN SERVISKULLANICIBOLGEYETKI B ON SK.ID=B.KULLANICIID AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(paramIslem.BolgeId) + @"
                        ORDER BY ADI";

            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "BOLGEKULLANICI";
            retVal.DataYetki = dt;

            return retVal;
        }

        public SrvKullaniciBolgeYetkiType KayitYaz(SrvKullaniciBolgeYetkiType paramIslem)
        {
            SrvKullaniciBolgeYetkiType retVal = new SrvKullaniciBolgeYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // One tick-count string is shared as LOGISLEMNO by every row written in this call.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            string sql = "";
            // All grants for the region are removed first, so the rows written below become the
            // complete set. For example, rows with ID 5 and ONAY 1 and with ID 7 and ONAY 0 leave
            // only user 5 granted.
            sql = "DELETE SERVISKULLANICIBOLGEYETKI WHERE SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(paramIslem.BolgeId);
            VtIslem.ExecuteNonQuery(sql);

            DataTable dtYetki = paramIslem.DataYetki;
            foreach (DataRow row in dtYetki.Rows)
            {
                Int64 yetkiId = ObjeDonustur.KentLong(row["ID"]);
                int yetkiOnay = ObjeDonustur.KentInt(row["ONAY"]);

                // Rows that are not ticked, or that lack a positive user ID, are skipped and so
                // stay without a grant after the delete above.
                if (yetkiOnay <= 0 || yetkiId <= 0)
                {
                    continue;
                }

                #region SERVISKULLANICIBOLGEYETKI

                KentIdReturn retSERVISKULLANICIBOLGEYETKI = new KentIdReturn();
                retSERVISKULLANICIBOLGEYETKI =
                    VtIslem.VtDorlezaId("SERVISKULLANICIBOLGEYETKI",
                                    new KentColumn() { ColAd = "ID", ColValue = 0 },
                                     KentIdIslemTuru.IdArttirKeySabit,
                    new List<KentColumn>()
                    {
                        new KentColumn(){ColAd = "KULLANICIID",ColValue =yetkiId},
                        new KentColumn(){ColAd = "SBTBOLGEID",ColValue =paramIslem.BolgeId}
                    },
                    new List<KentColumn>()
                    {
                         new KentColumn(){ColAd = "ILKKAYITKULLANICIID",ColValue = paramIslem.ServisKontrol.KullaniciId},
                         new KentColumn(){ColAd = "ILKKAYITTARIHI",ColValue = paramIslem.ServisKontrol.SistemTarih},
                         new KentColumn(){ColAd = "SONKAYITKULLANICIID",ColValue = paramIslem.ServisKontrol.KullaniciId},
                         new KentColumn(){ColAd = "SONKAYITTARIHI",ColValue = paramIslem.ServisKontrol.SistemTarih},
                         new KentColumn(){ColAd = "LOGISLEMNO",ColValue=logIslemNo}
                    });

                Int64 paramKULLANICIBOLGEYETKIId = retSERVISKULLANICIBOLGEYETKI.PkValue;

                #endregion
            }

            return retVal;
        }

    }
}
