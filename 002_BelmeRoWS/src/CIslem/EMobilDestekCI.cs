/*
 * Checks whether a caller may use the e-mobile service and reports the first failed check as an
 * EMobilHataCL. KurumSorgu first compares the license number with the LisansNo app setting, then
 * reads the institution row through KurumOkuKey and compares its stored password. HataKodu 1, 2
 * and 3 mark the license, missing-row and password failures in that order.
 */
using BelmeRo.Lib.EMobil.Lib;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;

namespace BelmeRo.WS.CIslem
{
    public class EMobilDestekCI
    {
        public EMobilHataCL KurumSorgu(string pLisansNo, Int64 pKodu, string pSifre)
        {
            EMobilHataCL hata = new EMobilHataCL();
            // The institution is read before the license check, so the query runs even when the
            // license then fails.
            EMobilKurumCL kurum = KurumOkuKey(pKodu);
            if (pLisansNo != System.Configuration.ConfigurationSettings.AppSettings["LisansNo"])
            {
                hata.HataKodu = 1;
                hata.HataAciklama = "Servis kullanmaya yetkili değilsiniz.";
                return hata;
            }

            if (kurum.KayitVarMi == false)
            {
                hata.HataKodu = 2;
                hata.HataAciklama = "Servis kullanmaya yetkili değilsiniz..";
                return hata;
            }

            if (pSifre != kurum.Sifre)
            {
                hata.HataKodu = 3;
                hata.HataAciklama = "Servis kullanmaya yetkili değilsiniz...";
                return hata;
            }

            // When all three checks pass, HataKodu and HataAciklama are never set, so the object's
            // initial state marks success.
            return hata;
        }

        public EMobilKurumCL KurumOkuKey(Int64 pKodu)
        {
            EMobilKurumCL k = new EMobilKurumCL();

            // The ID > 0 and KODU > 0 filters make a code of zero or below match nothing, which
            // KurumSorgu then reports as code 2.
            String sql = "Select * FROM EMOBKURUM WHERE ID > 0 AND KODU > 0 AND KODU = " + Lib.Vt.SqlVtIslem.SqlKolonEkle(pKodu);
            System.Data.DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);

            // Only the first row is mapped. With no row, KayitVarMi keeps the value the new object
            // was given, and KurumSorgu reads that as a missing institution.
            if (dt.Rows.Count > 0)
            {
                k.KayitVarMi = true;
                k.Id = ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]);
                k.Kodu = ObjeDonustur.KentDbLong(dt.Rows[0]["KODU"]);
                k.Adi = ObjeDonustur.KentDbString(dt.Rows[0]["ADI"]);
                k.Sifre = ObjeDonustur.KentDbString(dt.Rows[0]["SIFRE"]);
                k.VezneId = ObjeDonustur.KentDbLong(dt.Rows[0]["VEZNEID"]);
                k.VezneMakbuzSeri = ObjeDonustur.KentDbString(dt.Rows[0]["VEZNEMAKBUZSERI"]);
                k.VezneOdemeSekli = ObjeDonustur.KentDbInt(dt.Rows[0]["VEZNEODEMESEKLI"]);
                k.YetkiTahsilat = ObjeDonustur.KentDbInt(dt.Rows[0]["YETKITAHSILAT"]);
                k.YetkiTahakkuk = ObjeDonustur.KentDbInt(dt.Rows[0]["YETKITAHAKKUK"]);
                k.KullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["KULLANICIID"]);
            }
            return k;
        }
    }
}
