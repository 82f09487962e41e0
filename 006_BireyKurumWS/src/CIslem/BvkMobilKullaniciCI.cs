/*
 * Manages BVKMOBILKULLANICI records, which BVKMOBILBEYAN rows reference through
 * BVKMOBILKULLANICIID, and checks their credentials for a service call. OkuId maps a row by ID,
 * and OkuKey finds a row by KODU and reads it through OkuId. Kayit inserts a new row via
 * VtDorlezaId when needed and then writes changed values with GetUpdate. Iptal stamps audit fields
 * and deletes a row inside one TransactionScope. KurumSorgu compares a licence number with the
 * LisansNo app setting and a KODU and SIFRE pair with the stored row, and reports the first failed
 * check as a numbered EMobilHataCL.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using Oracle.DataAccess.Client;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.EMobil.Lib;
using System.Configuration;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CIslem
{
    public class BvkMobilKullaniciCI
    {

        /// <summary>
        /// Id si verilen kayıt bilgisine aiş Bilgileri getirir
        /// </summary>
        /// <param name="pId">Okunacak kayıt Id değeri</param>
        /// <returns></returns>
        public BireyKurum.Lib.CLib.BvkMobilKullaniciCL OkuId(Int64 pId)
        {
            BireyKurum.Lib.CLib.BvkMobilKullaniciCL tanimlar = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
            // pId is embedded through SqlKolonEkle. The permission columns TAHAKKUKYETKIVARMI and
            // TAHSILATYETKISIVARMI are read as ints, and SIFRE is copied into Sifre as it is
            // stored, which is the form KurumSorgu compares against.
            String textSQL = "Select * FROM BVKMOBILKULLANICI WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pId);

            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(textSQL);
            // KayitVarmi is set true only inside the loop, so an ID with no row yields an object
            // whose KayitVarmi is at its default. KurumSorgu relies on that flag, through OkuKey,
            // to tell an unknown KODU from a known one.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tanimlar.KayitVarmi = true;
                    tanimlar.SetDegisenler(tanimlar.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    tanimlar.SetDegisenler(tanimlar.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));

                    tanimlar.SetDegisenler(tanimlar.ServisKulaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SERVISKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.TahsVezneId = ObjeDonustur.KentDbLong(dt.Rows[i]["TAHSVEZNEID"]));
                    
                    tanimlar.SetDegisenler(tanimlar.Sifre = ObjeDonustur.KentDbString(dt.Rows[i]["SIFRE"]));
                    tanimlar.SetDegisenler(tanimlar.TahakkukYetkisiVarMi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAHAKKUKYETKIVARMI"]));
                    tanimlar.SetDegisenler(tanimlar.TahsilatYetkisiVarMi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAHSILATYETKISIVARMI"]));

                    tanimlar.SetDegisenler(tanimlar.BeyanTiplari = ObjeDonustur.KentDbString(dt.Rows[i]["BEYANTIPLARI"]));
                    tanimlar.SetDegisenler(tanimlar.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    tanimlar.SetDegisenler(tanimlar.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    tanimlar.SetDegisenler(tanimlar.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    tanimlar.SetDegisenler(tanimlar.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return tanimlar;
        }

        public BireyKurum.Lib.CLib.BvkMobilKullaniciCL OkuKey(Int64 pKodu)
        {
            BireyKurum.Lib.CLib.BvkMobilKullaniciCL tanimlar = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
            // pKodu passes through KentDbLong before SqlKolonEkle, and only IDs are selected, with
            // OkuId reading the full row. A KODU that matches several rows returns the last one
            // read, and no match returns an empty object.
            String textSQL = @"Select ID FROM BVKMOBILKULLANICI WHERE ID > 0 
                                   AND KODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong( pKodu));
            

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(textSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tanimlar = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return tanimlar;
        }


        public BireyKurum.Lib.CLib.BvkMobilKullaniciCL Kayit(BireyKurum.Lib.CLib.BvkMobilKullaniciCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            // Without ServisKulaniciId nothing is written. The same object comes back with
            // SonucAciklama set, and KayitEdildimi is not touched here.
            if(pIslem.ServisKulaniciId==0)
            {
                pIslem.SonucAciklama = "Servis Kulanıcı Tanımlı Değil";
                return pIslem;
            }


            BireyKurum.Lib.CLib.BvkMobilKullaniciCL _Islem = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
            String textSQL = "";

            // Id > 0 means the update alone, and Id 0 inserts first. As in the other Kayit
            // methods, a negative Id reaches the update without an insert.
            bool kayitVarmi = pIslem.Id > 0;
            Int64 Id = pIslem.Id;


            _Islem = pIslem;
            _Islem.SetDegisenler(_Islem.LogIslemNo = pIslem.LogIslemNo);
            _Islem.SetDegisenler(_Islem.LinkId = pIstek.LinkNo);
            _Islem.SetDegisenler(_Islem.SonKayitKullaniciId = pIstek.KullaniciId);
            _Islem.SetDegisenler(_Islem.SonKayitTarihi = pIstek.SistemTarih);
            _Islem.KayitEdildimi = false;
            // The first-record user and date are passed to SetDegisenlerBosalt. Only the insert
            // below supplies their values.
            _Islem.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _Islem.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // A TahsVezneId of 0 means no value, so TAHSVEZNEID is passed to SetDegisenlerBosalt
            // before GetUpdate runs.
            if (_Islem.TahsVezneId == 0) _Islem.SetDegisenlerBosalt("TAHSVEZNEID");


            if (!kayitVarmi)
            {
                if (Id == 0)
                {
                    BelmeRo.WS.Vt.KentIdReturn returnEx = new BelmeRo.WS.Vt.KentIdReturn();
                    // KODU is the key column, and the new ID comes back in PkValue. The insert
                    // writes SIFRE, SERVISKULLANICIID, both permission flags, BEYANTIPLARI and the
                    // audit columns. TAHSVEZNEID is left to the update that follows.
                    returnEx = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKMOBILKULLANICI",
                              new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 },
                             BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeySabit,
                      new List<BelmeRo.WS.Vt.KentColumn>()
                                {
                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "KODU",ColValue = _Islem.Kodu},
                                },
                       new List<BelmeRo.WS.Vt.KentColumn>(){
                                                                     new BelmeRo.WS.Vt.KentColumn{ColAd = "SIFRE",ColValue = _Islem.Sifre},                                                                 
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "SERVISKULLANICIID",ColValue = _Islem.ServisKulaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "TAHAKKUKYETKIVARMI",ColValue = _Islem.TahakkukYetkisiVarMi},
                                                                  new BelmeRo.WS.Vt.KentColumn{ColAd = "TAHSILATYETKISIVARMI",ColValue = _Islem.TahsilatYetkisiVarMi},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "BEYANTIPLARI",ColValue = _Islem.BeyanTiplari},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ILKKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ILKKAYITTARIHI",ColValue = pIstek.SistemTarih},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "SONKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "SONKAYITTARIHI",ColValue = pIstek.SistemTarih},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "LOGISLEMNO",ColValue = pIslem.LogIslemNo},
                                                                }
                                       );
                    _Islem.SetDegisenler(_Islem.Id = returnEx.PkValue);
                }
            }

            // The update runs after an insert as well. KayitEdildimi turns true only once
            // ExecuteNonQuery has returned.
            textSQL = _Islem.GetUpdate();

            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(textSQL);
            _Islem.KayitEdildimi = true;
            return _Islem;
        }

        public BireyKurum.Lib.CLib.BvkMobilKullaniciCL Iptal(Int64 pId, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            String textSQL = "";

            BireyKurum.Lib.CLib.BvkMobilKullaniciCL retKullanici = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
            // Only a positive pId does anything. Otherwise an empty object comes back with
            // IptalEdildimi at its default and no SonucAciklama.
            if (pId > 0)
            {
                // The audit update and the delete share one TransactionScope. Complete is reached
                // only when both statements succeed, and each catch returns without calling it, so
                // on failure the scope ends uncompleted.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    try
                    {
                        // LOGISLEMNO receives the current DateTime.Now.Ticks as text, and the
                        // last-change user and date come from the request. The row therefore
                        // carries the cancelling user's data just before the delete. The WHERE
                        // value is concatenated into the format string, while the three SET values
                        // fill {0} to {2}.
                        textSQL =
                        string.Format(
                          @"UPDATE BVKMOBILKULLANICI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pId),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(DateTime.Now.Ticks)),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(textSQL);
                    }
                    catch (OracleException pEx)
                    {

                        // The OracleException number is turned into a message by KentHata.GetHata.
                        // Other exception types are not caught here and leave the method.
                        retKullanici.SonucAciklama = KentHata.GetHata(pEx.Number);
                        transactionScope.Dispose();
                        return retKullanici;
                    }

                    try
                    {
                        textSQL = "Delete FROM BVKMOBILKULLANICI WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pId);
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(textSQL);
                    }
                    catch (OracleException pEx)
                    {
                        // If GetHata returns no text for the number, the fixed message after ?? is
                        // used instead.
                        retKullanici.SonucAciklama = KentHata.GetHata(pEx.Number) ?? "İptal edilemiyor";
                        transactionScope.Dispose();
                        return retKullanici;
                    }
                    transactionScope.Complete();
                }
                // On success a fresh object is returned, so none of the deleted row's values reach
                // the caller; only IptalEdildimi is set.
                retKullanici = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
                retKullanici.IptalEdildimi = true;
            }
            return retKullanici;
        }



        public EMobilHataCL KurumSorgu(string pLisansNo, long pKodu, string pSifre)
        {
            BelmeRo.Lib.EMobil.Lib.EMobilHataCL _Hata = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();

            BireyKurum.Lib.CLib.BvkMobilKullaniciCL _Bvk = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
            // The KODU lookup runs before any check, so the database is read even when the licence
            // number is rejected.
            _Bvk = OkuKey(pKodu);
            string serverLisansNo = ConfigurationSettings.AppSettings["LisansNo"];
            // The checks run in a fixed order and the first failure decides the result: a licence
            // mismatch gives code 1. For example, the right licence with a KODU that has no row
            // returns code 2 without the password ever being compared.
            if (pLisansNo != ConfigurationSettings.AppSettings["LisansNo"])
            {
                _Hata.HataKodu = 1;
                _Hata.HataAciklama = "Servis kullanmaya yetkili değilsiniz.1";
                return _Hata;
            }
            // A KODU with no row leaves KayitVarmi at the default set by OkuId, which gives code
            // 2.
            if (!_Bvk.KayitVarmi)
            {
                _Hata.HataKodu = 2;
                _Hata.HataAciklama = "Servis kullanmaya yetkili değilsiniz..2";
                return _Hata;
            }

            // This is a plain string inequality against the stored Sifre, so case and spacing must
            // match exactly, and a mismatch gives code 3.
            if (pSifre != _Bvk.Sifre)
            {
                _Hata.HataKodu = 3;
                _Hata.HataAciklama = "Servis kullanmaya yetkili değilsiniz...3";
                return _Hata;
            }

            // Reaching this line means all three checks passed. HataKodu and HataAciklama are left
            // as the new EMobilHataCL has them.
            return _Hata;
        }





    }
}
