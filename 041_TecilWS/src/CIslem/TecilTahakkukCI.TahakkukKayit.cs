/*
 * Writes a tahakkuk for an existing beyan as up to three linked rows: a number row in
 * BVKTAHAKKUKNO scoped by module and year, a header row in BVKTAHAKKUKBASLIK that points at that
 * number and the beyan, and, when the supplied detail passes its checks, a detail row in
 * BVKTAHAKKUKDETAY. Each row is created through VtIslem.VtDorlezaId, and the id it returns becomes
 * the foreign key of the next row, so the order number, header, detail cannot be changed. The
 * detail row is inserted with only its key and audit columns, then filled in by an UPDATE built
 * from the fields marked with SetDegisenler. The caller receives the new detail id, or 0.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Kent.Common;
using System;

namespace Tecil.WS.CIslem
{
    public partial class TecilTahakkukCI
    {
        /// <summary>
        /// pTahakkukTarihi gives both the year used for numbering and the header date, pIstek
        /// supplies the user, system time, request date and link number written to every row, and
        /// pDetay supplies the detail values and LogIslemNo. The new detail id is only returned,
        /// never written back into pDetay.
        /// </summary>
        public long TahakkukKayit(int pModulKodu, long pBeyanId, DateTime? pTahakkukTarihi, BvkTahakkukDetayCL pDetay, ServisIstek pIstek)
        {
            // Stays 0 unless the detail insert runs, so 0 is the result both for a missing beyan
            // and for a detail that fails the checks further down.
            long detayPkVal = 0;

            #region Beyanı Oku Kayıt Varsa İşlemi Başlat
            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pBeyanId);
            // Returning here happens before any insert, so nothing is written for an unknown
            // beyan.
            if (!beyan.KayitVarmi)
                return detayPkVal = 0;
            #endregion Beyanı Oku Kayıt Varsa İşlemi Başlat

            string cmdSql = "";

            // This year scopes the tahakkuk numbering and is also stored on the number and header
            // rows.
            int yil = ObjeDonustur.KentDateYil(pTahakkukTarihi);

            #region Tahakkuk No İşlemleri

            BvkTahakkukNoCL tahakkukNo = new BvkTahakkukNoCL();
            // The next number is the last one for this module and year plus one; for example, a
            // last number of 41 gives 42. A year with no numbers yet depends on what
            // TahakkukNoSonTahakkukNo returns then.
            long tahakkukNoSon = new BvkTahakkukCI().TahakkukNoSonTahakkukNo(pModulKodu, yil);
            long tahakkukNoYeni = tahakkukNoSon + 1;
            KentIdReturn tahakkukId = new KentIdReturn();
            // IdArttirKeyArttir is given MODULKODU, YILI and TAHAKKUKNO as key columns and the
            // audit fields as plain values. PkValue from the result is the new row id and UiValue
            // carries the key value, both read below.
            tahakkukId = VtIslem.VtDorlezaId("BVKTAHAKKUKNO",
                new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyArttir,
                new System.Collections.Generic.List<KentColumn>
                {
                    new KentColumn { ColAd = "MODULKODU", ColValue = pModulKodu },
                    new KentColumn { ColAd = "YILI", ColValue = yil },
                    new KentColumn { ColAd = "TAHAKKUKNO", ColValue = tahakkukNoYeni },
                },
                new System.Collections.Generic.List<KentColumn>
                {
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new KentColumn { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = pDetay.LogIslemNo },
                });
            // Each property assignment is paired with a SetDegisenler call passing the same value;
            // only the detail object later turns those marks into SQL through GetUpdate.
            tahakkukNo.Id = tahakkukId.PkValue;
            tahakkukNo.SetDegisenler(tahakkukId.PkValue);
            tahakkukNo.ModulKodu = pModulKodu;
            tahakkukNo.SetDegisenler(pModulKodu);
            tahakkukNo.Yili = yil;
            tahakkukNo.SetDegisenler(yil);
            // The stored number comes from the returned UiValue, not from tahakkukNoYeni, so the
            // object holds whatever number the insert call settled on.
            tahakkukNo.TahakkukNo = ObjeDonustur.KentLong(tahakkukId.UiValue);
            tahakkukNo.SetDegisenler(tahakkukNo.TahakkukNo);
            #endregion Tahakkuk No İşlemleri

            #region Tahakkuk Başlığı
            // The header object mirrors the column values inserted below; Id stays 0 and
            // KayitEdildimi false until the insert returns.
            BvkTahakkukBaslikCL tahakkukBaslik = new BvkTahakkukBaslikCL();
            tahakkukBaslik = new BvkTahakkukBaslikCL();
            tahakkukBaslik.Id = 0;
            tahakkukBaslik.SetDegisenler(0L);
            tahakkukBaslik.Yili = yil;
            tahakkukBaslik.SetDegisenler(yil);
            tahakkukBaslik.TahakkukNoId = tahakkukNo.Id;
            tahakkukBaslik.SetDegisenler(tahakkukNo.Id);
            tahakkukBaslik.BeyanId = pBeyanId;
            tahakkukBaslik.SetDegisenler(pBeyanId);
            tahakkukBaslik.TahakkukTarihi = ObjeDonustur.KentDate(pTahakkukTarihi);
            tahakkukBaslik.SetDegisenler(tahakkukBaslik.TahakkukTarihi);
            tahakkukBaslik.IslemTarihi = ObjeDonustur.KentDate(pIstek.Tarih);
            tahakkukBaslik.SetDegisenler(tahakkukBaslik.IslemTarihi);
            tahakkukBaslik.VtTarihi = VtIslem.VtOracleTarih();
            tahakkukBaslik.SetDegisenler(tahakkukBaslik.VtTarihi);
            tahakkukBaslik.LogIslemNo = pDetay.LogIslemNo;
            tahakkukBaslik.SetDegisenler(pDetay.LogIslemNo);
            tahakkukBaslik.LinkId = pIstek.LinkNo;
            tahakkukBaslik.SetDegisenler(pIstek.LinkNo);
            tahakkukBaslik.IlkKayitKullaniciId = pIstek.KullaniciId;
            tahakkukBaslik.SetDegisenler(pIstek.KullaniciId);
            tahakkukBaslik.IlkKayitTarihi = pIstek.SistemTarih;
            tahakkukBaslik.SetDegisenler(pIstek.SistemTarih);
            tahakkukBaslik.SonKayitKullaniciId = pIstek.KullaniciId;
            tahakkukBaslik.SetDegisenler(pIstek.KullaniciId);
            tahakkukBaslik.SonKayitTarihi = pIstek.SistemTarih;
            tahakkukBaslik.SetDegisenler(pIstek.SistemTarih);
            tahakkukBaslik.KayitEdildimi = false;
            // The header is inserted with IdArttirKeyYok and no key columns, so only a fresh id is
            // fetched and every field goes into the insert list.
            tahakkukId = VtIslem.VtDorlezaId("BVKTAHAKKUKBASLIK",
                new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok,
                null,
                new System.Collections.Generic.List<KentColumn>
                {
                    new KentColumn { ColAd = "YILI", ColValue = yil },
                    new KentColumn { ColAd = "BVKTAHAKKUKNOID", ColValue = tahakkukNo.Id },
                    new KentColumn { ColAd = "BVKBEYANID", ColValue = pBeyanId },
                    new KentColumn { ColAd = "TAHAKKUKTARIHI", ColValue = ObjeDonustur.KentDate(pTahakkukTarihi) },
                    new KentColumn { ColAd = "ISLEMTARIHI", ColValue = ObjeDonustur.KentDate(pIstek.Tarih) },
                    new KentColumn { ColAd = "VTTARIHI", ColValue = VtIslem.VtOracleTarih() },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new KentColumn { ColAd = "LINKID", ColValue = pIstek.LinkNo },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = pDetay.LogIslemNo },
                });
            // The real header id replaces the placeholder 0 and becomes BVKTAHAKKUKBASLIKID of the
            // detail; the detail condition below also requires it to be positive.
            tahakkukBaslik.Id = tahakkukId.PkValue;
            tahakkukBaslik.SetDegisenler(tahakkukId.PkValue);
            tahakkukBaslik.KayitEdildimi = true;
            #endregion Tahakkuk Başlığı

            #region Tahakkuk Detayı
            BvkTahakkukDetayCL tahakkukDetay = new BvkTahakkukDetayCL();
            // The detail is written only when pDetay is new (Id 0), has a positive Toplam, a real
            // VadeTarihi, a positive VergiKalemiId, and the header got a positive id. If any check
            // fails, the number and header rows already inserted stay in place and the method
            // returns 0.
            if (ObjeDonustur.KentLong(pDetay.Id) == 0 &&
                ObjeDonustur.KentDecimal(pDetay.Toplam) > 0 &&
                ObjeDonustur.KentIsDate(pDetay.VadeTarihi) &&
                tahakkukBaslik.Id > 0 &&
                pDetay.VergiKalemiId > 0)
            {
                tahakkukDetay = new BvkTahakkukDetayCL();
                tahakkukDetay.TahakkukBaslikId = tahakkukBaslik.Id;
                tahakkukDetay.SetDegisenler(tahakkukBaslik.Id);
                tahakkukDetay.VergiKalemiId = pDetay.VergiKalemiId;
                tahakkukDetay.SetDegisenler(pDetay.VergiKalemiId);
                tahakkukDetay.VadeTarihi = pDetay.VadeTarihi;
                tahakkukDetay.SetDegisenler(pDetay.VadeTarihi);
                tahakkukDetay.BeyanAltSira = pDetay.BeyanAltSira;
                tahakkukDetay.SetDegisenler(pDetay.BeyanAltSira);
                // TAHAKKUKSIRA counts per header, tax item and due date: if the highest sequence
                // for that combination is 2, the new detail gets 3.
                long tahakkukSiraSon = new BvkTahakkukCI().TahakkukDetaySonSiraNo(
                    tahakkukDetay.TahakkukBaslikId,
                    tahakkukDetay.VergiKalemiId,
                    tahakkukDetay.VadeTarihi
                    ) + 1;
                // The five key columns identify the detail and the insert list carries only the
                // year and audit fields; all amounts and period fields are written afterwards by
                // the UPDATE at the end of this block.
                tahakkukId = VtIslem.VtDorlezaId("BVKTAHAKKUKDETAY",
                    new KentColumn { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new System.Collections.Generic.List<KentColumn>
                    {
                        new KentColumn { ColAd = "BVKTAHAKKUKBASLIKID", ColValue = tahakkukBaslik.Id },
                        new KentColumn { ColAd = "SBTVERGIKALEMIID", ColValue = pDetay.VergiKalemiId },
                        new KentColumn { ColAd = "VADETARIHI", ColValue = pDetay.VadeTarihi },
                        new KentColumn { ColAd = "BEYANALTSIRA", ColValue = pDetay.BeyanAltSira },
                        new KentColumn { ColAd = "TAHAKKUKSIRA", ColValue = tahakkukSiraSon },
                    },
                    new System.Collections.Generic.List<KentColumn>
                    {
                        new KentColumn { ColAd = "YILI", ColValue = pDetay.Yili },
                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn { ColAd = "LOGISLEMNO", ColValue = pDetay.LogIslemNo },
                    });
                // This is the only place the result changes from 0.
                detayPkVal = tahakkukId.PkValue;
                tahakkukDetay.Id = tahakkukId.PkValue;
                tahakkukDetay.SetDegisenler(tahakkukId.PkValue);
                // As with the number row, the sequence kept on the object is the one returned in
                // UiValue rather than the locally computed tahakkukSiraSon.
                tahakkukDetay.TahakkukSira = ObjeDonustur.KentLong(tahakkukId.UiValue);
                tahakkukDetay.SetDegisenler(tahakkukDetay.TahakkukSira);
                // The first-record columns were already written by the insert, and they are passed
                // to SetDegisenlerBosalt before GetUpdate builds the statement from the marked
                // fields.
                tahakkukDetay.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                tahakkukDetay.SetDegisenlerBosalt("ILKKAYITTARIHI");
                // From here on, values copied from pDetay are marked so that GetUpdate includes
                // them; Toplam is copied as given, not recomputed from Matrah, Vergi or Kdv.
                tahakkukDetay.Yili = pDetay.Yili;
                tahakkukDetay.SetDegisenler(pDetay.Yili);
                tahakkukDetay.Donem = pDetay.Donem;
                tahakkukDetay.SetDegisenler(pDetay.Donem);
                tahakkukDetay.DonemSira = pDetay.DonemSira;
                tahakkukDetay.SetDegisenler(pDetay.DonemSira);
                tahakkukDetay.TaksitNo = pDetay.TaksitNo;
                tahakkukDetay.SetDegisenler(pDetay.TaksitNo);
                tahakkukDetay.Carpan = pDetay.Carpan;
                tahakkukDetay.SetDegisenler(pDetay.Carpan);
                tahakkukDetay.Bolen = pDetay.Bolen;
                tahakkukDetay.SetDegisenler(pDetay.Bolen);
                tahakkukDetay.Matrah = pDetay.Matrah;
                tahakkukDetay.SetDegisenler(pDetay.Matrah);
                tahakkukDetay.Muafiyet = pDetay.Muafiyet;
                tahakkukDetay.SetDegisenler(pDetay.Muafiyet);
                tahakkukDetay.NetMatrah = pDetay.NetMatrah;
                tahakkukDetay.SetDegisenler(pDetay.NetMatrah);
                tahakkukDetay.Vergi = pDetay.Vergi;
                tahakkukDetay.SetDegisenler(pDetay.Vergi);
                tahakkukDetay.Tutar = pDetay.Tutar;
                tahakkukDetay.SetDegisenler(pDetay.Tutar);
                tahakkukDetay.Kdv = pDetay.Kdv;
                tahakkukDetay.SetDegisenler(pDetay.Kdv);
                tahakkukDetay.Toplam = pDetay.Toplam;
                tahakkukDetay.SetDegisenler(pDetay.Toplam);
                // These three links are copied and marked only when positive, so a zero or
                // negative value in pDetay leaves them out of the update entirely.
                if (pDetay.TahakkukTecilBaslikId > 0)
                {
                    tahakkukDetay.TahakkukTecilBaslikId = pDetay.TahakkukTecilBaslikId;
                    tahakkukDetay.SetDegisenler(pDetay.TahakkukTecilBaslikId);
                }
                if (pDetay.TahakkukTecilBaslikIdIptGel > 0)
                {
                    tahakkukDetay.TahakkukTecilBaslikIdIptGel = pDetay.TahakkukTecilBaslikIdIptGel;
                    tahakkukDetay.SetDegisenler(pDetay.TahakkukTecilBaslikIdIptGel);
                }
                if (pDetay.SuEndexId > 0)
                {
                    tahakkukDetay.SuEndexId = pDetay.SuEndexId;
                    tahakkukDetay.SetDegisenler(pDetay.SuEndexId);
                }
                tahakkukDetay.LogIslemNo = pDetay.LogIslemNo;
                tahakkukDetay.SetDegisenler(pDetay.LogIslemNo);
                tahakkukDetay.LinkId = pIstek.LinkNo;
                tahakkukDetay.SetDegisenler(pIstek.LinkNo);
                tahakkukDetay.SonKayitKullaniciId = pIstek.KullaniciId;
                tahakkukDetay.SetDegisenler(pIstek.KullaniciId);
                tahakkukDetay.SonKayitTarihi = pIstek.SistemTarih;
                tahakkukDetay.SetDegisenler(pIstek.SistemTarih);
                // GetUpdate turns the fields marked with SetDegisenler into SQL that is run at
                // once; a property set without a matching SetDegisenler call would not reach the
                // database.
                cmdSql = tahakkukDetay.GetUpdate();
                VtIslem.ExecuteNonQuery(cmdSql);
            }
            #endregion Tahakkuk Detayı

            // Either the id of the newly inserted detail row, or 0 when the beyan was missing or
            // the detail was skipped.
            return detayPkVal;
        }
    }
}
