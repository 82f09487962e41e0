/*
 * Keeps the single SMS settings row of SMSPARAMETRE at ID 1. OkuId maps that row into
 * SmsParametreCL through SetDegisenler. Kayit reads the row to learn whether it exists and creates
 * a bare ID 1 row holding only audit columns when it does not. Kayit then writes the caller's
 * values with the statement that GetUpdate produces.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace BelmeRo.WS.CIslem
{
    public class SmsParametreCI
    {

        public SmsParametreCL OkuId(Int64 id)
        {
            SmsParametreCL k = new SmsParametreCL();

            // The query always targets ID 1, so every call reads the same row whatever id is
            // passed.
            String sql = "Select * FROM SMSPARAMETRE WHERE ID > 0 AND ID = 1";
            System.Data.DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The flag is set only when a row exists; otherwise KayitVarmi keeps the
                    // constructed value, which Kayit uses to decide on an insert.
                    k.KayitVarmi = true;
                    k.SetDegisenler(k.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    k.SetDegisenler(k.SmsFirmaId = ObjeDonustur.KentLong(dt.Rows[i]["SMSFIRMAID"]));
                    k.SetDegisenler(k.KullaniciKodu = ObjeDonustur.KentString(dt.Rows[i]["KULLANICIKODU"]));
                    k.SetDegisenler(k.Sifre = ObjeDonustur.KentString(dt.Rows[i]["SIFRE"]));
                    k.SetDegisenler(k.KurumKodu = ObjeDonustur.KentString(dt.Rows[i]["KURUMKODU"]));
                    k.SetDegisenler(k.AktifMi = ObjeDonustur.KentInt(dt.Rows[i]["AKTIFMI"]));
                    k.SetDegisenler(k.KullaniciNo = ObjeDonustur.KentLong(dt.Rows[i]["KULLANICINO"]));
                    k.SetDegisenler(k.Orjinator = ObjeDonustur.KentString(dt.Rows[i]["ORJINATOR"]));
                    k.SetDegisenler(k.ApiKey = ObjeDonustur.KentString(dt.Rows[i]["APIKEY"]));
                    k.SetDegisenler(k.VendorId = ObjeDonustur.KentLong(dt.Rows[i]["VERDORID"]));
                    k.SetDegisenler(k.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    k.SetDegisenler(k.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    k.SetDegisenler(k.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    k.SetDegisenler(k.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    k.SetDegisenler(k.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    k.SetDegisenler(k.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                }
            }
            return k;
        }

        public SmsParametreCL Kayit(SmsParametreCL paramParametre, ServisIstek paramIstek)
        {
            string sql = "";
            SmsParametreCL ilgiliParametre = new SmsParametreCL();
            // Read first, because KayitVarmi and Id below come from the stored row.
            SmsParametreCL mevcut = OkuId(1);
            // The insert decision below rests on the stored row, not on what the caller sent.
            ilgiliParametre = paramParametre;
            // The caller's Id is overwritten with the stored one, so a caller sending Id 5 while
            // row 1 exists ends up with Id 1.
            ilgiliParametre.KayitVarmi = mevcut.KayitVarmi;
            ilgiliParametre.SetDegisenler(ilgiliParametre.Id = mevcut.Id);
            ilgiliParametre.SetDegisenler(ilgiliParametre.LogIslemNo = paramParametre.LogIslemNo);
            ilgiliParametre.SetDegisenler(ilgiliParametre.LinkId = paramIstek.LinkNo);
            ilgiliParametre.SetDegisenler(ilgiliParametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            ilgiliParametre.SetDegisenler(ilgiliParametre.SonKayitTarihi = paramIstek.SistemTarih);
            ilgiliParametre.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ilgiliParametre.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ilgiliParametre.KayitEdildimi = false;
            if (ilgiliParametre.KayitVarmi == false && ObjeDonustur.KentLong(ilgiliParametre.Id) == 0)
            {
                // IdSabitKeyYok with ColValue 1 inserts the fixed id 1 instead of a generated one.
                // Only audit columns are inserted; the settings themselves reach the row through
                // the update that follows.
                var pkParametre = VtIslem.VtDorlezaId("SMSPARAMETRE", new KentColumn { ColAd = "ID", ColValue = 1 }, KentIdIslemTuru.IdSabitKeyYok, null
                    , new List<KentColumn>
                    {

                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue =paramIstek.KullaniciId }
                        , new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue =paramIstek.SistemTarih }
                        , new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue =paramIstek.KullaniciId }
                        , new KentColumn { ColAd = "SONKAYITTARIHI", ColValue =paramIstek.SistemTarih }
                        , new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramParametre.LogIslemNo }
                    });
                ilgiliParametre.SetDegisenler(ilgiliParametre.Id = pkParametre.PkValue);
            }

            // The update runs on both paths, after the insert or directly on the existing row.
            sql = ilgiliParametre.GetUpdate();

            VtIslem.ExecuteNonQuery(sql);
            // KayitEdildimi turns true only after ExecuteNonQuery returns. If it throws, the
            // caller's object is left with false.
            ilgiliParametre.KayitEdildimi = true;
            return ilgiliParametre;
        }
    }
}
