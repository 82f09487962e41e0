/*
 * Handles Muafiyet records attached to declarations (Beyan): loading lookup lists, finding a Sicil
 * and a declaration with its debts, reading a saved Muafiyet, giving a last operation number, and
 * saving a new Muafiyet. Each method first checks the request's ServisKontrol with IstekKontrol
 * and fills a fresh EmlakMuafiyeType. Kayit writes inside one TransactionScope in this order: the
 * Muafiyet record, then its MuafiyetId on each existing yearly account of the declaration from
 * year 0 up to the last. When detail lines are sent, it then writes those details, a cancellation
 * header, and one cancellation line per detail. Any failing step returns IslemSonuc true with the
 * message and ends without Complete.
 */
using System;
using System.Collections.Generic;
using Emlak.WS.CIslem;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;

using Numarataj.WS.CIslem;

using System.Data;
using BelmeRo.WS.CIslem;
using Kent.Common;
using System.Transactions;

namespace Emlak.WS.EmlakServis
{
    public class EmlakMuafiyetSV : IEmlakMuafiyetSV
    {
        #region*Sabit - TAMAM - DorlezaGelistirmeAraci 2013-02-25

        /// <summary>
        /// Returns two lookup tables in a fixed order, the BolgeListe result first and the
        /// MuafiyetListe result second, with the arguments passed exactly as written.
        /// </summary>
        public EmlakMuafiyeType SabitYukleme(EmlakMuafiyeType pType)
        {
            EmlakMuafiyeType type = new EmlakMuafiyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new System.Data.DataTable();
            dt = new SbtBolgeCI().BolgeListe(1, 0L, "");
            type.Data.Tables.Add(dt);

            dt = new SbtMuafiyetCI().MuafiyetListe(2, 0L, 1L, "");
            type.Data.Tables.Add(dt);

            return type;
        }
        #endregion

        #region *SicilOkuKey - TAMAM - DorlezaGelistirmeAraci 2012-06-19
        /// <summary>
        /// Looks up the Sicil by the request's SicilKodu and returns it alone.
        /// </summary>
        public EmlakMuafiyeType SicilOkuKey(EmlakMuafiyeType pType)
        {
            EmlakMuafiyeType type = new EmlakMuafiyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            type.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            return type;
        }
        #endregion


        #region *SicilBeyanSira - TAMAM - DorlezaGelistirmeAraci 2012-06-19
        public EmlakMuafiyeType SicilBeyanSira(EmlakMuafiyeType pType)
        {
            EmlakMuafiyeType type = new EmlakMuafiyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            type.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            // An unknown BeyanTipi stops here with IslemSonuc true, and the Sicil read just above
            // is still returned.
            if (!new EmlakBeyanTahakkukCI().EmlakBeyanTipiVarmi(pType.BeyanTipi))
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Beyan tipi tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanOku)";
                return type;
            }
            // The declaration is found by BolgeId, the Sicil's Id, BeyanTipi and SicilBeyanSira.
            // With no match, only the Sicil and the empty Beyan are returned.
            type.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, type.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);
            if (!type.Beyan.KayitVarmi) return type;

            // Sicil is read again by the declaration's own SicilId and then its BagimsizBolum, and
            // BeyanBorc supplies the debt table in Data.
            type.Sicil = new BvkSicilCI().OkuId(type.Beyan.SicilId);
            type.BagimsizBolum = new NumBagimsizBolumCI().OkuId(type.Beyan.BagimsizBolumId);

            DataTable dt = new BvkBeyanKapanisCI().BeyanBorc(type.Beyan.Id);
            type.Data.Tables.Add(dt);

            return type;
        }
        #endregion


        #region*SonIslemNo - TAMAM - DorlezaGelistirmeAraci 2012-06-20
        public EmlakMuafiyeType SonIslemNo(EmlakMuafiyeType pType)
        {
            EmlakMuafiyeType type = new EmlakMuafiyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Returns EmlakMuafiyetCI's last number for Yili as it comes, without adding one.
            type.SonIslemNosu = new EmlakMuafiyetCI().TahakkukIptalSonIslemNo(pType.Yili);
            return type;
        }
        #endregion

        #region*IptalIslemOku - TAMAM - DorlezaGelistirmeAraci 2013-02-25
        public EmlakMuafiyeType IptalIslemOku(string pKomut, EmlakMuafiyeType pType)
        {
            EmlakMuafiyeType type = new EmlakMuafiyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only the KEY command reads the record, by Yili and IslemNosu. The later reads chain
            // from it: Beyan by its BeyanId, then Sicil and BagimsizBolum from that Beyan.
            if (pKomut == "KEY")
            {
                type.EmlakMuafiye = new EmlakMuafiyetCI().OkuKey(pType.Yili, pType.IslemNosu);
            }

            if (!type.EmlakMuafiye.KayitVarmi) return type;

            type.Beyan = new BvkBeyanCI().OkuId(type.EmlakMuafiye.BeyanId);
            type.Sicil = new BvkSicilCI().OkuId(type.Beyan.SicilId);
            type.BagimsizBolum = new NumBagimsizBolumCI().OkuId(type.Beyan.BagimsizBolumId);

            return type;

        }
        #endregion

        #region*Kayit - TAMAM - DorlezaGelistirmeAraci 2012-02-01
        public EmlakMuafiyeType Kayit(EmlakMuafiyeType pType)
        {
            // One tick-based LogIslemNo is taken here and stamped on every record this save
            // writes, so all of its rows share it.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            #region #Standart Degiskenleri Tanimlar
            EmlakMuafiyeType type = new EmlakMuafiyeType();
            #endregion

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            #region #IslemKontrol
            // Both checks run before the transaction opens. The Sicil must exist for SicilKodu,
            // and DuzenlemeTarihi must parse as a date because it later becomes the cancellation
            // header's IptalTarihi and DuzenlemeTarihi.
            BvkSicilType sicilType = new BvkSicilType();
            sicilType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!sicilType.Sicil.KayitVarmi)
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Sicil tanımlı değil(BvkTahakkukIptal.Svc_Kayit)";
                return type;
            }

            if (!ObjeDonustur.KentIsDate(pType.EmlakMuafiye.DuzenlemeTarihi))
            {
                type.IslemSonuc = true;
                type.IslemSonucAciklama = "Düzzenlem tarihi boş geçilemez(BvkTahakkukIptal.Svc_Kayit)";
                return type;
            }
            #endregion

            // Each failure path below disposes the scope without calling Complete, which aborts
            // the ambient transaction. Only reaching Complete at the end commits.
            using (TransactionScope transactionScope = new TransactionScope())
            {

                #region #Muafiyet Kayit
                pType.EmlakMuafiye.SetDegisenler(pType.EmlakMuafiye.LogIslemNo = logIslemNo);
                // The saved record's KayitEdildimi decides success, and its Id is what the detail
                // rows are later saved under.
                type.EmlakMuafiye = new EmlakMuafiyetCI().MuafiyetKayit(pType.EmlakMuafiye, pType.ServisKontrol);
                if (!type.EmlakMuafiye.KayitEdildimi)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = type.EmlakMuafiye.SonucAciklama;
                    transactionScope.Dispose();
                    return type;
                }
                long muafiyetId = type.EmlakMuafiye.Id;
                #endregion

                #region #MuafiyetHesap Kayit
                // OkuSonYili's year is the loop's upper bound, and if it is below zero no account
                // is added. For example, with sonYil 2 and no account for year 1, rows for years 0
                // and 2 are added.
                int sonYil = new BvkBeyanHesapEmlakCI().OkuSonYili(pType.EmlakMuafiye.BeyanId);
                // Years run from 0 through the last account year inclusive; each year that has an
                // account is bound.
                int yil = 0; //tum hesaplara muafiyeti baglar 0 dan sonuna kadar
                while(yil <= sonYil)
                {
                    BvkBeyanHesapEmlakCL bvkBeyanHesapEmlak = new BvkBeyanHesapEmlakCI().OkuKey(pType.EmlakMuafiye.BeyanId, yil);
                    if (!bvkBeyanHesapEmlak.KayitVarmi) { yil++; continue; }
                    // BeyanId is copied onto the request only when some year has an account.
                    // Otherwise the Kayit call below receives the request's own BeyanId.
                    pType.BeyanId = pType.EmlakMuafiye.BeyanId;
                    // Id, BeyanId and Yili keep their read values but go through SetDegisenler
                    // like MuafiyetId does. KayitVarmi is set true because the row already exists.
                    bvkBeyanHesapEmlak.SetDegisenler(bvkBeyanHesapEmlak.Id = bvkBeyanHesapEmlak.Id);
                    bvkBeyanHesapEmlak.SetDegisenler(bvkBeyanHesapEmlak.BeyanId = bvkBeyanHesapEmlak.BeyanId);
                    bvkBeyanHesapEmlak.SetDegisenler(bvkBeyanHesapEmlak.Yili = bvkBeyanHesapEmlak.Yili);
                    bvkBeyanHesapEmlak.SetDegisenler(bvkBeyanHesapEmlak.MuafiyetId = pType.EmlakMuafiye.MuafiyetId);
                    bvkBeyanHesapEmlak.SetDegisenler(bvkBeyanHesapEmlak.KayitVarmi = true);
                    // Rows are appended to the request's EmlakHesapList, so any rows the caller
                    // already placed there are saved along with them.
                    pType.EmlakHesapList.Add(bvkBeyanHesapEmlak);
                    yil++;
                }

                foreach (BvkBeyanHesapEmlakCL item in pType.EmlakHesapList)
                {
                    item.SetDegisenler(item.LogIslemNo = logIslemNo);
                }
                // An empty SonucAciklama means success, and any text is returned as the failure
                // message.
                string sonucAciklama = new BvkBeyanHesapEmlakCI().Kayit(pType.EmlakHesapList, pType.BeyanId, pType.ServisKontrol);
                if (sonucAciklama.Length > 0)
                {
                    type.IslemSonuc = true;
                    type.IslemSonucAciklama = sonucAciklama;
                    transactionScope.Dispose();
                    return type;
                }
                #endregion

                #region #MuafiyetDetay Kayit
                string sonucAciklamaDetay = "";
                // Details and cancellation records are written only when detail lines are sent.
                // With none, the Muafiyet and its account links are committed on their own.
                if (pType.EmlakMuafiyetDetayList.Count > 0)
                {
                    foreach (EmlakMuafiyetDetayCL item in pType.EmlakMuafiyetDetayList)
                    {
                        item.SetDegisenler(item.LogIslemNo = logIslemNo);
                    }
                    sonucAciklamaDetay = new EmlakMuafiyetCI().EmlakMuafiyetDetayKayit(muafiyetId, pType.EmlakMuafiyetDetayList, pType.ServisKontrol);
                    if (sonucAciklamaDetay.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = sonucAciklamaDetay;
                        transactionScope.Dispose();
                        return type;
                    }

                    //Tahakkuk İptal Kayit

                    #region #TahakkukIptal Baslik Kayit

                    #region*Yil
                    int yili = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                    #endregion

                    #region*IslemNo
                    // The cancellation year is taken from ServisKontrol.SistemTarih, not from
                    // DuzenlemeTarihi. The new IslemNo is one past that year's last number, so a
                    // last number of 41 gives 42.
                    long islemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(yili) + 1;
                    #endregion

                    #region*Baslik CL Standart Degerlerini Doldur

                    // Id 0 and KayitVarmi false describe a header not yet saved. The ServisKontrol
                    // user is both editor and approver, with OnayDurumu 1.
                    BvkTahakkukIptalBaslikCL tahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.Id = 0L);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.Yili = yili);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.IslemNo = islemNo);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.BolumTipi = 1);//Bvk Bolum Tipi
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.SicilId = sicilType.Sicil.Id);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.EmlakMuafiye.DuzenlemeTarihi));
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.IptalAciklama = ObjeDonustur.KentString(pType.EmlakMuafiye.Aciklama));
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.EmlakMuafiye.DuzenlemeTarihi));
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.KayitVarmi = false);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.OnayDurumu = 1);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                    tahakkukIptalBaslik.SetDegisenler(tahakkukIptalBaslik.LogIslemNo = logIslemNo);

                    #endregion

                    BvkTahakkukIptalBaslikCL tahakkukIptalBaslikDonen = new BvkTahakkukIptalBaslikCL();
                    // The returned header carries the Id that every cancellation line links to.
                    tahakkukIptalBaslikDonen = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(tahakkukIptalBaslik, pType.ServisKontrol);
                    if (!tahakkukIptalBaslikDonen.KayitEdildimi)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = tahakkukIptalBaslikDonen.SonucAciklama;
                        transactionScope.Dispose();
                        return type;
                    }
                    #endregion


                    #region #TahakkukIptal Detay Kayit

                    #region*Tahakkuk Detay Hazirla

                    List<BvkTahakkukIptalDetayCL> tahakkukIptalDetaylar = new List<BvkTahakkukIptalDetayCL>();

                    // Builds one cancellation line per detail, in list order, each cancelling the
                    // full amount. IptalTutar, IptalKdv and IptalToplam copy BorcTutar, BorcKdv
                    // and BorcToplam, so a 100 + 18 = 118 debt is cancelled as 100, 18 and 118.
                    foreach (EmlakMuafiyetDetayCL item in pType.EmlakMuafiyetDetayList)
                    {
                        BvkTahakkukIptalDetayCL tahakkukIptalDetay = new BvkTahakkukIptalDetayCL();
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.Id = 0L);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.Yili = yili);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.TahakkukIptalBaslikId = tahakkukIptalBaslikDonen.Id);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.TahakkukDetayId = item.TahakkukDetayId);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.TahakkukAciklama = item.Aciklama);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.BorcTutar = item.BorcTutar);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.BorcKdv = item.BorcKdv);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.BorcToplam = item.BorcToplam);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.IptalTutar = item.BorcTutar);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.IptalKdv = item.BorcKdv);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.IptalToplam = item.BorcToplam);
                        tahakkukIptalDetay.SetDegisenler(tahakkukIptalDetay.LogIslemNo = logIslemNo);
                        tahakkukIptalDetaylar.Add(tahakkukIptalDetay);

                    }
                    sonucAciklamaDetay = ""; //Kontrol Basliyor
                    #endregion

                    // Lines are saved under the header's year and Id, and a non-empty message
                    // aborts like the earlier steps.
                    sonucAciklamaDetay = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(yili, tahakkukIptalBaslikDonen.Id, tahakkukIptalDetaylar, pType.ServisKontrol);
                    if (sonucAciklamaDetay.Length > 0)
                    {
                        type.IslemSonuc = true;
                        type.IslemSonucAciklama = sonucAciklamaDetay;
                        transactionScope.Dispose();
                        return type;
                    }
                    #endregion

                }
                #endregion
                // Reached only when every step succeeded, so the returned type then holds the
                // saved EmlakMuafiye.
                transactionScope.Complete();
            }

            return type;
        }
        #endregion

    }
}
