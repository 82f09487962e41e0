/*
 * Keeps the rows of EMOBKULLANICIGIRIS: it lists them joined to EMOBKULLANICI, reads one by ID and
 * saves one. Kayit follows the same pattern as the EMOBBASVURU save, inserting a bare row only for
 * an object never loaded and without an Id, then running the object's own update statement. Its
 * insert also carries KODU and KULLANICIID.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib;
using EMobil.Lib.CInterface;
using EMobil.Lib.CLib;
using System.Data;
using static EMobil.Lib.CInterface.EMobKullaniciGirisType;
using Kent.Common;
using Tahsilat.Lib.CLib;

namespace EMobil.WS.CIslem
{
    public class EMobKullaniciGirisCI
    {
        /// <summary>
        /// The LEFT JOIN keeps rows whose KULLANICIID has no user row, with empty user columns, but
        /// a Kodu filter drops them because it tests EK.KODU. SIFRE is selected as NULL, so the
        /// column exists but never holds a value. Both GIRISTARIHI bounds are inclusive, and the
        /// rows come ordered by GIRISTARIHI in a table named LISTE.
        /// </summary>
        public DataTable KullaniciHareketListesi(EMobKullaniciGirisType pType)
        {
            string mSQL = @"select NULL AS SIFRE , (EK.ADI || ' ' || EK.SOYADI) As ADSOYAD , EK.KODU AS KODU , EKG.GIRISIP AS GIRISIP ,EK.EPOSTAADRESI,EK.TELEFONU,
                    EKG.GIRISTARIHI AS GIRISTARIHI , EKG.KULLANICIID AS KULLANICIID, EKG.ID AS ID
                    FROM   EMOBKULLANICIGIRIS EKG
                    LEFT JOIN EMOBKULLANICI EK ON EK.ID =  EKG.KULLANICIID 
                    WHERE EKG.ID > 0 
                 ";

            if (ObjeDonustur.KentLong(pType.Kodu) > 0)
            {
                mSQL += " AND EK.KODU=" + SqlVtIslem.SqlKolonEkle(pType.Kodu);
            }

            if (ObjeDonustur.KentDate(pType.GirisTarihiBas).HasValue)
            {
                mSQL += " AND GIRISTARIHI >=" + SqlVtIslem.SqlKolonEkle(pType.GirisTarihiBas);
            }
            if (ObjeDonustur.KentDate(pType.GirisTarihiBitis).HasValue)
            {
                mSQL += " AND GIRISTARIHI <=" + SqlVtIslem.SqlKolonEkle(pType.GirisTarihiBitis);
            }
            mSQL += "ORDER BY GIRISTARIHI";
            DataTable listTable = VtIslem.ExecuteReader(mSQL);
            listTable.TableName = "LISTE";
            return listTable;
        }
        /// <summary>
        /// Same shape as the EMOBBASVURU read: when no row with that positive ID exists, the object
        /// comes back with KayitVarmi not set to true.
        /// </summary>
        public EMobKullaniciGirisCL OkuId(long id)
        {
            EMobKullaniciGirisCL retCL = new EMobKullaniciGirisCL();
            DataTable dr = new DataTable();
            dr = VtIslem.ExecuteReader("Select * FROM EMOBKULLANICIGIRIS WHERE ID > 0 AND  ID = " + SqlVtIslem.SqlKolonEkle(id));
            if (dr.Rows.Count > 0)
            {
                retCL.KayitVarmi = true;
                retCL.SetDegisenler(retCL.Id = ObjeDonustur.KentLong(dr.Rows[0]["ID"]));
                retCL.SetDegisenler(retCL.KullaniciId = ObjeDonustur.KentLong(dr.Rows[0]["KULLANICIID"]));
                retCL.SetDegisenler(retCL.Kodu = ObjeDonustur.KentLong(dr.Rows[0]["KODU"]));
                retCL.SetDegisenler(retCL.GirisTarihi = ObjeDonustur.KentDate(dr.Rows[0]["GIRISTARIHI"]));
                retCL.SetDegisenler(retCL.GirisIp = ObjeDonustur.KentString(dr.Rows[0]["GIRISIP"]));
                retCL.SetDegisenler(retCL.Sifre = ObjeDonustur.KentString(dr.Rows[0]["SIFRE"]));
                retCL.SetDegisenler(retCL.LogIslemNo = ObjeDonustur.KentString(dr.Rows[0]["LOGISLEMNO"]));
                retCL.SetDegisenler(retCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dr.Rows[0]["ILKKAYITKULLANICIID"]));
                retCL.SetDegisenler(retCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dr.Rows[0]["SONKAYITKULLANICIID"]));
                retCL.SetDegisenler(retCL.IlkKayitTarihi = ObjeDonustur.KentDate(dr.Rows[0]["ILKKAYITTARIHI"]));
                retCL.SetDegisenler(retCL.SonKayitTarihi = ObjeDonustur.KentDate(dr.Rows[0]["SONKAYITTARIHI"]));
                retCL.SetDegisenler(retCL.LinkId = ObjeDonustur.KentLong(dr.Rows[0]["LINKID"]));
                retCL.Log = retCL.GetLog();
            }
            return retCL;
        }
        /// <summary>
        /// Stamps the link, the users and the last-change date from the request. The first-record
        /// date is not put on the object and reaches the row only through the insert values.
        /// </summary>
        public EMobKullaniciGirisCL Kayit(EMobKullaniciGirisCL pKullaniciGirisCL, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            EMobKullaniciGirisCL retCL = new EMobKullaniciGirisCL();
            retCL = pKullaniciGirisCL;

            retCL.SetDegisenler(retCL.LinkId = paramIstek.LinkNo);
            retCL.SetDegisenler(retCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            retCL.SetDegisenler(retCL.IlkKayitKullaniciId = paramIstek.KullaniciId);
            retCL.SetDegisenler(retCL.SonKayitTarihi = paramIstek.SistemTarih);

            retCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            retCL.SetDegisenlerBosalt("SONKAYITKULLANICIID");
            retCL.SetDegisenlerBosalt("ILKKAYITTARIHI");
            retCL.SetDegisenlerBosalt("SONKAYITTARIHI");


            retCL.KayitEdildimi = false;

            // Takes the insert path only when the object was never loaded and its Id is 0; a
            // record with Id 7 goes straight to the update.
            if (retCL.KayitVarmi == false && ObjeDonustur.KentLong(retCL.Id) == 0)
            {
                KentIdReturn retId = new KentIdReturn();

                // Creates the row with a generated ID, the object's KODU and KULLANICIID and the
                // audit columns, with LOGISLEMNO read from the passed object.
                retId = VtIslem.VtDorlezaId("EMOBKULLANICIGIRIS", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>()
            {
                new KentColumn() { ColAd="KODU", ColValue= retCL.Kodu },
                new KentColumn() { ColAd="KULLANICIID", ColValue= retCL.KullaniciId },
                new KentColumn() { ColAd="ILKKAYITKULLANICIID", ColValue= paramIstek.KullaniciId },
                new KentColumn() { ColAd="ILKKAYITTARIHI", ColValue= paramIstek.SistemTarih },
                new KentColumn() { ColAd="SONKAYITKULLANICIID", ColValue= paramIstek.KullaniciId },
                new KentColumn() { ColAd="SONKAYITTARIHI", ColValue= paramIstek.SistemTarih },
                new KentColumn() { ColAd="LOGISLEMNO", ColValue= pKullaniciGirisCL.LogIslemNo }
            });
                retCL.SetDegisenler(retCL.Id = retId.PkValue);
            }

            // Runs on both paths, using the key from the insert when one was made.
            VtIslem.ExecuteNonQuery(retCL.GetUpdate());
            retCL.KayitEdildimi = true;
            return retCL;
        }
    }
}
