/*
 * Reads and writes exemption headers in BVKEMLAKMUAFIYET and their detail rows in
 * BVKEMLAKMUAFIYETDETAY. It builds the SQL by string concatenation through SqlVtIslem.SqlKolonEkle
 * and runs it through VtIslem. OkuId loads one header into an EmlakMuafiyetCL, and OkuKey finds
 * the ID by year and IslemNo, then delegates to OkuId. MuafiyetKayit inserts a header through
 * VtDorlezaId when the incoming Id is zero, then applies the tracked fields with the object's own
 * UPDATE. EmlakMuafiyetDetayKayit checks a detail list against an existing header and tahakkuk
 * detail rows, then inserts and updates each new row that has a positive amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Emlak.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;

namespace Emlak.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so every call works only through the database and the objects passed in.
    /// </summary>
    public class EmlakMuafiyetCI
    {
        public EmlakMuafiyetCL OkuId(long id)
        {
            EmlakMuafiyetCL cevap = new EmlakMuafiyetCL();
            // The ID > 0 condition means an id of zero or below matches nothing, and the caller
            // gets an empty object with KayitVarmi false.
            string strcom = "Select * FROM BVKEMLAKMUAFIYET WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strcom);
            if (dt.Rows.Count > 0)
            {
                // If several rows came back, each would overwrite the same object, so the last
                // row's values are the ones returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cevap.KayitVarmi = true;
                    // Each property is assigned inside the SetDegisenler call, so the call
                    // receives the value just assigned.
                    cevap.SetDegisenler(cevap.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    cevap.SetDegisenler(cevap.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    cevap.SetDegisenler(cevap.IslemNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMNO"]));
                    cevap.SetDegisenler(cevap.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    cevap.SetDegisenler(cevap.MuafiyetId = ObjeDonustur.KentDbInt(dt.Rows[i]["SBTMUAFIYETID"]));
                    cevap.SetDegisenler(cevap.DuzenlemeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DUZENLEMETARIHI"]));
                    cevap.SetDegisenler(cevap.DuzenleyenKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["DUZENLEYENKULLANICIID"]));
                    // Costs one extra user lookup per row. The name is set without SetDegisenler,
                    // and it stays unset when the user record is not found.
                    KullaniciCL kullanici = KullaniciIslemleriCI.OkuId(cevap.DuzenleyenKullaniciId);
                    if (kullanici.KayitVarmi) cevap.DuzenleyenKullaniciAdi = kullanici.ADI;
                    cevap.SetDegisenler(cevap.Aciklama = ObjeDonustur.KentString(dt.Rows[i]["ACIKLAMA"]));
                    cevap.SetDegisenler(cevap.GecerlilikYili = ObjeDonustur.KentDbInt(dt.Rows[i]["GECERLILIKYILI"]));
                    cevap.SetDegisenler(cevap.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    cevap.SetDegisenler(cevap.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cevap.SetDegisenler(cevap.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cevap.SetDegisenler(cevap.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cevap.SetDegisenler(cevap.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cevap.SetDegisenler(cevap.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return cevap;
        }
        public EmlakMuafiyetCL OkuKey(int yili, long islemNo)
        {
            EmlakMuafiyetCL cevap = new EmlakMuafiyetCL();
            // Only ID is selected here; the full record comes from OkuId, so a match costs two
            // queries.
            string strcom = "Select ID FROM BVKEMLAKMUAFIYET WHERE ID > 0  AND YILI = " + SqlVtIslem.SqlKolonEkle(yili)
                + " AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(islemNo);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strcom);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // With more than one matching row, the record for the last ID returned wins.
                    cevap = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return cevap;
        }
        public long TahakkukIptalSonIslemNo(int yili)
        {
            long cevap = 0;
            // The aggregate returns a single row, so the loop body runs once. For a year with no
            // records, the result is whatever KentLong makes of a database null.
            string strcom = "Select MAX(ISLEMNO) AS NOSU FROM BVKEMLAKMUAFIYET WHERE ID > 0  AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strcom);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cevap = ObjeDonustur.KentLong(dt.Rows[i]["NOSU"]);
                }
            }
            return cevap;
        }
        public EmlakMuafiyetCL MuafiyetKayit(EmlakMuafiyetCL pIslem, ServisIstek pIstek)
        {
            EmlakMuafiyetCL cevap = new EmlakMuafiyetCL();
            string vSql = "";
            cevap = new EmlakMuafiyetCL();
            Boolean islemVarmi = false;
            // The existence check runs only for a positive Id; a zero or negative Id skips it and
            // leaves islemVarmi false.
            long vId = pIslem.Id;
            if (vId > 0)
            {
                cevap = OkuId(vId);
                islemVarmi = cevap.KayitVarmi;
            }
            cevap = new EmlakMuafiyetCL();
            // From here on, cevap is the caller's own object, so every change below is visible to
            // the caller. Only KayitVarmi survives from the OkuId read above.
            cevap = pIslem;
            cevap.SetDegisenler(cevap.LogIslemNo = pIslem.LogIslemNo);
            cevap.SetDegisenler(cevap.LinkId = pIstek.LinkNo);
            cevap.SetDegisenler(cevap.SonKayitKullaniciId = pIstek.KullaniciId);
            cevap.SetDegisenler(cevap.SonKayitTarihi = pIstek.SistemTarih);

            // Stays false if the UPDATE below throws, so callers can tell the save did not finish.
            cevap.KayitEdildimi = false;
            // Clears the first-save columns from the tracked changes, so the final UPDATE is not
            // meant to rewrite an existing record's creator and creation date. For a new record,
            // those columns are written only by the insert.
            cevap.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cevap.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Inserts only when no record was found and Id is exactly 0. For example, Id 0 inserts
            // and then updates; Id 57 (found or not) and Id -1 skip the insert and go straight to
            // the UPDATE.
            if (!islemVarmi && vId == 0)
            {
                //yeni kayıt
                KentIdReturn retId = new KentIdReturn();
                // YILI and ISLEMNO are passed as key columns with IdArttirKeyArttir. Aciklama is
                // not in the insert list, so it reaches the row only through the UPDATE, if it was
                // tracked.
                retId = VtIslem.VtDorlezaId("BVKEMLAKMUAFIYET", new KentColumn() { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn>()
                        { new KentColumn(){ColAd="YILI",ColValue=cevap.Yili},
                          new KentColumn(){ColAd="ISLEMNO",ColValue=cevap.IslemNo}},
                    new List<KentColumn>()
                        {
                            new KentColumn() { ColAd = "BVKBEYANID", ColValue = cevap.BeyanId },
                            new KentColumn() { ColAd = "SBTMUAFIYETID", ColValue = cevap.MuafiyetId },
                            new KentColumn() { ColAd = "DUZENLEMETARIHI", ColValue = cevap.DuzenlemeTarihi },
                            new KentColumn() { ColAd = "DUZENLEYENKULLANICIID", ColValue = cevap.DuzenleyenKullaniciId },
                            new KentColumn() { ColAd = "GECERLILIKYILI", ColValue = cevap.GecerlilikYili },
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                            new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                            new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=pIstek.SistemTarih},
                            new KentColumn(){ColAd="LOGISLEMNO",ColValue=cevap.LogIslemNo}
                         });
                // Both values go through SetDegisenler so that GetUpdate carries the new Id and
                // IslemNo.
                cevap.SetDegisenler(cevap.Id = retId.PkValue);
                // The IslemNo returned by the insert replaces the one the caller sent, so callers
                // should read it back from the result.
                cevap.SetDegisenler(cevap.IslemNo = ObjeDonustur.KentLong(retId.UiValue));
            }
            //en son güncellemede, en sonda update komutu alınıp execut edilmeli
            vSql = cevap.GetUpdate();
            // Runs for both new and existing records, because the insert above writes only part of
            // the columns.
            VtIslem.ExecuteNonQuery(vSql);
            cevap.KayitEdildimi = true;
            return cevap;
        }
        public string EmlakMuafiyetDetayKayit(long pEmlakMuafiyetId,
                                    List<EmlakMuafiyetDetayCL> pDetay, ServisIstek pIstek)
        {
            string sonuc = "";
            // A null list would throw on Count. An empty list returns an error text, because the
            // method reports failures as strings and returns an empty string on success.
            if (pDetay.Count <= 0)
            {
                sonuc = "Beyan Muafiyet iptal detay kayıtları mevcut değil(EmlakMuafiyetCI_MuafiyetKayit)";
                return sonuc;
            }
            // The header must already exist; its id is written into each detail row's
            // BVKEMLAKMUAFIYETID.
            EmlakMuafiyetCL beyanMuafiyet = OkuId(pEmlakMuafiyetId);
            if (!beyanMuafiyet.KayitVarmi)
            {
                sonuc = "EmlakMuafiyet tanımlı değil(EmlakMuafiyetCI_EmlakMuafiyetDetayKayit)";
                return sonuc;
            }
            bool detayKayit = false;
            foreach (EmlakMuafiyetDetayCL vDetay in pDetay)
            {
                // A row counts as new only when its Id is 0 and BorcToplam is above 0. The flag
                // just records that at least one such row exists.
                if (ObjeDonustur.KentLong(vDetay.Id) == 0 && ObjeDonustur.KentDecimal(vDetay.BorcToplam) > 0)
                {
                    detayKayit = true;
                }
                // Every row's TahakkukDetayId is checked, including rows that will be skipped. The
                // first missing one stops the method before anything is written.
                BvkTahakkukDetayCL tahDetay = new BvkTahakkukCI().TahakkukDetayOkuId(vDetay.TahakkukDetayId);
                if (!tahDetay.KayitVarmi)
                {
                    sonuc = "TahakkukDetay kaydı tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisDetayKayit)";
                    return sonuc;
                }
            }
            // For example, a list whose rows all have Id > 0, or all have BorcToplam 0, passes the
            // check above but ends here with nothing written.
            if (!detayKayit)
            {
                sonuc = "MuafiyetDetayKayit kayıtları bulunamadı(BvkBeyanKapanisCI_BeyanKapanisDetayKayit)";
                return sonuc;
            }
            string vSql = "";
            EmlakMuafiyetDetayCL detayIslem = new EmlakMuafiyetDetayCL();

            // The second pass uses the same new-row test, so existing or zero-amount rows are
            // skipped without a message.
            foreach (EmlakMuafiyetDetayCL vDetay in pDetay)
            {
                if (ObjeDonustur.KentLong(vDetay.Id) == 0 && ObjeDonustur.KentDecimal(vDetay.BorcToplam) > 0)
                {
                    long pkId = 0;
                    KentIdReturn retId = new KentIdReturn();
                    // IdArttirKeyYok is passed with a null key list. DETAYSIRA is fixed at 1, so
                    // three new rows all get 1 rather than 1, 2 and 3.
                    retId = VtIslem.VtDorlezaId("BVKEMLAKMUAFIYETDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 },
                        KentIdIslemTuru.IdArttirKeyYok,null,
                        new List<KentColumn>()
                        {
                            new KentColumn() { ColAd = "BVKEMLAKMUAFIYETID", ColValue = pEmlakMuafiyetId },
                            new KentColumn() { ColAd = "DETAYSIRA", ColValue = 1 },
                            new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = vDetay.TahakkukDetayId },
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                            new KentColumn(){ColAd="LOGISLEMNO",ColValue=vDetay.LogIslemNo}
                        });
                    pkId = retId.PkValue;

                    // A fresh object per row, so fields tracked for one row do not carry into the
                    // next row's UPDATE.
                    detayIslem = new EmlakMuafiyetDetayCL();
                    detayIslem.SetDegisenler(detayIslem.Id = pkId);
                    detayIslem.SetDegisenler(detayIslem.BeyanEmlakMuafiyetBaslikId = pEmlakMuafiyetId);
                    detayIslem.SetDegisenler(detayIslem.DetaySira = 1);
                    detayIslem.SetDegisenler(detayIslem.TahakkukDetayId = vDetay.TahakkukDetayId);
                    detayIslem.SetDegisenler(detayIslem.Aciklama = vDetay.Aciklama);
                    // The amount and date fields are not in the insert list, so this UPDATE is the
                    // only place they are written.
                    detayIslem.SetDegisenler(detayIslem.BorcTutar = vDetay.BorcTutar);
                    detayIslem.SetDegisenler(detayIslem.BorcKdv = vDetay.BorcKdv);
                    detayIslem.SetDegisenler(detayIslem.BorcToplam = vDetay.BorcToplam);
                    detayIslem.SetDegisenler(detayIslem.BorcGecikme = vDetay.BorcGecikme);
                    detayIslem.SetDegisenler(detayIslem.VadeTarihi = vDetay.VadeTarihi);
                    detayIslem.SetDegisenler(detayIslem.TahakkukTarihi = vDetay.TahakkukTarihi);
                    detayIslem.SetDegisenler(detayIslem.LogIslemNo = vDetay.LogIslemNo);

                    detayIslem.SetDegisenler(detayIslem.LinkId = pIstek.LinkNo);
                    detayIslem.SetDegisenler(detayIslem.SonKayitKullaniciId = pIstek.KullaniciId);
                    detayIslem.SetDegisenler(detayIslem.SonKayitTarihi = pIstek.SistemTarih);

                    //en son güncellemede, en sonda update komutu alınıp execut edilmeli
                    vSql = detayIslem.GetUpdate();
                    VtIslem.ExecuteNonQuery(vSql);

                }
            }
            // Still empty here, which tells the caller that all checks passed and the new rows
            // were written.
            return sonuc;
        }

    }
}
