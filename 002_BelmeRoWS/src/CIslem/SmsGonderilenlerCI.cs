/*
 * Reads and stores sent-SMS records in SMSGONDERILENLER. OkuId loads one row by id into
 * SmsGonderilenlerCL and passes each value through SetDegisenler. Kayit stamps the caller's record
 * with link, user and time from the ServisIstek and inserts it when its Id is 0, returning the
 * same object with the new Id. Kayit does not write a record whose Id is non-zero.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace BelmeRo.WS.CIslem
{
   public class SmsGonderilenlerCI
    {
        public SmsGonderilenlerCL OkuId(Int64 id)
        {
            SmsGonderilenlerCL k = new SmsGonderilenlerCL();

            // The ID > 0 filter makes an id of zero or below find nothing, leaving KayitVarmi as
            // constructed.
            String sql = "Select * FROM SMSGONDERILENLER WHERE ID > 0 AND ID = " + id;
            System.Data.DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                // Each row overwrites the same fields, so if several rows come back, the last one
                // read wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    k.KayitVarmi = true;
                    // An assignment expression yields the stored value, so each line sets the
                    // property and hands that same value to SetDegisenler.
                    k.SetDegisenler(k.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    k.SetDegisenler(k.BvkSicilId = ObjeDonustur.KentLong(dt.Rows[i]["BVKSICILID"]));
                    k.SetDegisenler(k.Mesaj = ObjeDonustur.KentString(dt.Rows[i]["MESAJ"]));
                    // TARIH is cast directly rather than through ObjeDonustur, so a NULL TARIH
                    // throws InvalidCastException here.
                    k.SetDegisenler(k.Tarih = (DateTime)dt.Rows[i]["TARIH"]);
                    k.SetDegisenler(k.Telefon = ObjeDonustur.KentString(dt.Rows[i]["TELEFON"]));
                    k.SetDegisenler(k.SmsFirmaId = ObjeDonustur.KentLong(dt.Rows[i]["SMSFIRMAID"]));
                    k.SetDegisenler(k.GonderimYeriId = ObjeDonustur.KentInt(dt.Rows[i]["GONDERIMYERIID"]));
                    k.SetDegisenler(k.MesajId = ObjeDonustur.KentString(dt.Rows[i]["MESAJID"]));
                    k.SetDegisenler(k.Aciklama = ObjeDonustur.KentString(dt.Rows[i]["ACIKLAMA"]));
                    k.SetDegisenler(k.Sonuc = ObjeDonustur.KentInt(dt.Rows[i]["SONUC"]));
                    k.SetDegisenler(k.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    k.SetDegisenler(k.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    k.SetDegisenler(k.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    k.SetDegisenler(k.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    k.SetDegisenler(k.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                }
            }
            return k;
        }
        public SmsGonderilenlerCL Kayit(SmsGonderilenlerCL paramParametre, ServisIstek paramIstek)
        {
            SmsGonderilenlerCL ilgiliSms = new SmsGonderilenlerCL();
            // The new object is replaced at once, so ilgiliSms is the caller's own instance, and
            // every change below is visible to the caller.
            ilgiliSms = paramParametre;
            ilgiliSms.SetDegisenler(ilgiliSms.LogIslemNo = paramParametre.LogIslemNo);
            ilgiliSms.SetDegisenler(ilgiliSms.LinkId = paramIstek.LinkNo);
            ilgiliSms.SetDegisenler(ilgiliSms.SonKayitKullaniciId = paramIstek.KullaniciId);
            ilgiliSms.SetDegisenler(ilgiliSms.SonKayitTarihi = paramIstek.SistemTarih);
            ilgiliSms.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ilgiliSms.SetDegisenlerBosalt("ILKKAYITTARIHI");
            ilgiliSms.KayitEdildimi = false;
            if (ilgiliSms.Id == 0)
            {
                // Id 0 means a new record, inserted with a generated id (IdArttirKeyYok). TARIH
                // takes the server clock, while the ILKKAYIT and SONKAYIT dates take
                // paramIstek.SistemTarih. LinkId is set on the object but is not among the
                // inserted columns.
                var pkSms = VtIslem.VtDorlezaId("SMSGONDERILENLER", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null
                    , new List<KentColumn>
                    {
                        new KentColumn { ColAd = "BVKSICILID", ColValue = paramParametre.BvkSicilId }
                        , new KentColumn { ColAd = "MESAJ", ColValue =paramParametre.Mesaj }
                        , new KentColumn { ColAd = "TARIH", ColValue =DateTime.Now }
                        , new KentColumn { ColAd = "TELEFON", ColValue =paramParametre.Telefon }
                        , new KentColumn { ColAd = "SMSFIRMAID", ColValue =paramParametre.SmsFirmaId }
                        , new KentColumn { ColAd = "GONDERIMYERIID", ColValue =paramParametre.GonderimYeriId }
                        , new KentColumn { ColAd = "MESAJID", ColValue =paramParametre.MesajId }
                        , new KentColumn { ColAd = "ACIKLAMA", ColValue =paramParametre.Aciklama }
                        , new KentColumn { ColAd = "SONUC", ColValue =paramParametre.Sonuc }
                        , new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue =paramIstek.KullaniciId }
                        , new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue =paramIstek.SistemTarih }
                        , new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue =paramIstek.KullaniciId }
                        , new KentColumn { ColAd = "SONKAYITTARIHI", ColValue =paramIstek.SistemTarih }
                        , new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramParametre.LogIslemNo }
                    });
                ilgiliSms.SetDegisenler(ilgiliSms.Id = pkSms.PkValue);
            }
            // KayitEdildimi also becomes true when Id was non-zero and nothing was written.
            ilgiliSms.KayitEdildimi = true;
            return ilgiliSms;
        }


    }
}
