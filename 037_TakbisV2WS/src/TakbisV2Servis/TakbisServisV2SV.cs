/*
 * Forwards land registry queries to a remote SOAP service and returns its results unchanged. Each
 * public query creates its own client with Client and a header with _header, then makes one remote
 * call whose result arrives in an out parameter. It hands the client to KanalKapat in a finally
 * block and returns the result. Some queries run inside a new ten minute TransactionScope, and
 * some log their inputs and result count through TakbisLogCI after a successful call. The Megsis
 * region uses HTTP GET to query a feature service and reads the GML answer into a MegsisType;
 * errors during reading are reported by setting IslemSonuc to true rather than by throwing.
 */
namespace TakbisV2.WS.TakbisV2Servis
{
    
    using System.ServiceModel;
    using TakbisV2.Lib.CInterface;
    using System.ServiceModel.Channels;
    using System.Configuration;
    using Kent.Common;
    using System.ServiceModel.Configuration;
    using System.Net;
    using System.Xml;
    using System.Xml.Linq;
    using System;
    using System.Data;
    using System.IO;
    using System.Transactions;
    using BelmeRo.Lib.CIstek;
    using TakbisV2.WS.CIslem;
    using static BelmeRo.Lib.CIstek.KanalIslem;

    
    public class TakbisServisV2SV : ITakbisServisV2SV
    {
        /// <summary>
        /// Builds a new SOAP client on every call, taking the binding and endpoint address from
        /// DorlezaTakbisBinding and the user name and password from app settings through
        /// KentString. Clients are never shared: each public method creates one, makes a single
        /// call and passes it to KanalKapat in its finally block, so a new method has to follow the
        /// same pattern.
        /// </summary>
        TakbisV2.Lib.Takbis.ServiceSoapClient Client()
        {
            TakbisV2.Lib.Takbis.ServiceSoapClient Client = new TakbisV2.Lib.Takbis.ServiceSoapClient(TakbisV2.WS.Utilities.DorlezaTakbisBinding.TakbisV2Binding(), TakbisV2.WS.Utilities.DorlezaTakbisBinding.DorlezaTakbisV2EndpointAddress());
            Client.ClientCredentials.UserName.UserName = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["icisleriDisServislerUser"]);
            Client.ClientCredentials.UserName.Password = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["icisleriDisServislerPassword"]);

            return Client;
        }

        /// <summary>
        /// Builds the header sent with each call. bildirimId and mesajId each get their own fresh
        /// GUID, so ids are not reused across calls or within one call. The sending institution
        /// comes from configuration and the send time is local server time. pKontrol must not be
        /// null, because KullaniciKod is read from it.
        /// </summary>
        TakbisV2.Lib.Takbis.headerInput _header(ServisIstek pKontrol)
        {
            TakbisV2.Lib.Takbis.headerInput header = new TakbisV2.Lib.Takbis.headerInput();
            header.bildirimId = Guid.NewGuid().ToString();
            header.gonderenKurum = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["icisleriDisServislerBldAd"]);
            header.gonderimZamani = System.DateTime.Now;
            header.hedefKurum = "İçişleri BİD";
            header.mesajId = Guid.NewGuid().ToString();
            header.oncelik = 1;
            header.versiyon = 1;
            // A caller whose KullaniciKod is "UPDATE" is sent with a fixed TC number, and every
            // other caller's KullaniciKod is sent unchanged as servisiKullananTcNo. The second
            // test always holds when the first one does, so the outcome depends only on the first.
            if (pKontrol.KullaniciKod == "UPDATE" && pKontrol.KullaniciKod != "ADMIN")
                header.servisiKullananTcNo = "10000000146";
            else
                header.servisiKullananTcNo = pKontrol.KullaniciKod;

            return header;
        }

        #region Takbis Temel Listeler

        /// <summary>
        /// Fetches the full province list. As in every remote call below, the result arrives
        /// through an out parameter. If the call throws, the finally block still passes the client
        /// to KanalKapat, and the exception reaches the caller with nothing returned.
        /// </summary>
        public TakbisV2.Lib.Takbis.Il[] IlTumGetir(BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Il[] ilTumListesi;
            try
            {
                taSorgu.GetirIlTum(header, out ilTumListesi);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }

            return ilTumListesi;
        }

        public TakbisV2.Lib.Takbis.Ilce[] IlceTumGetir(decimal ilID,ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Ilce[] ilceTumListesi;
            
            try
            {
                taSorgu.GetirIlceIlIDDen(header,ilID, out ilceTumListesi);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }

            return ilceTumListesi;
        }

        public TakbisV2.Lib.Takbis.Mahalle[] GetirMahalleIlce(decimal ilceID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Mahalle[] mahTumListesi;

            try
            {
                // Only records in state Durum.Aktif are requested, so neighbourhoods in any other
                // state never come back from this method.
                taSorgu.GetirMahalleIlceIDDen(header, ilceID,TakbisV2.Lib.Takbis.Durum.Aktif, out mahTumListesi);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }

            return mahTumListesi;
        }

                  
        #endregion

        #region Takbis Temel Sorgular

        /// <summary>
        /// Returns ada numbers as strings. GetirParselNumaralari takes the same mahalleID plus an
        /// ada number in string form.
        /// </summary>
        public string[] GetirAdaNumaralari(decimal mahalleID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            string[] adaparsel;

            try
            {
                taSorgu.GetirAdaNumaralari(header, mahalleID, out adaparsel);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }

            return adaparsel;
        }

        public string[] GetirParselNumaralari(decimal mahalleID, string adaNo,BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            string[] parselList;

            try
            {
                taSorgu.GetirParselNumaralari(header, mahalleID, adaNo,out parselList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }

            return parselList;
        }

        /// <summary>
        /// Queries main properties by neighbourhood ids, ada and parcel, then records the query
        /// through TakbisLogCI. Logging runs only after a call that did not throw, so a failed call
        /// leaves no log entry.
        /// </summary>
        public TakbisV2.Lib.Takbis.Tasinmaz[] GetirAnaTasinmaz(decimal[] mahalleIds, string adaNo, string parselNo, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum,BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Tasinmaz[] sonuc;

            try
            {
                taSorgu.GetirAnaTasinmaz(header, mahalleIds, adaNo, parselNo, tapuBolumDurum, out sonuc);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }
            TakbisVeri pTakbisVeri = new TakbisVeri();
            pTakbisVeri.IstekCL = pKontrol;
            pTakbisVeri.SorgulananServisAdi = "GetirAnaTasinmaz";
            // GType holds the query inputs as text, and CType holds the result count, which is 0
            // when the service returned null; e.g. three properties give CType "3".
            pTakbisVeri.GType = "mahalleIds:" + ObjeDonustur.KentString(mahalleIds) + " Ada no: " + ObjeDonustur.KentString(adaNo) + " Parsel no:" + ObjeDonustur.KentString(parselNo);
            pTakbisVeri.CType = (sonuc == null ? 0 : sonuc.Length).ToString();
            new TakbisLogCI().Log(pTakbisVeri);
            return sonuc;
        }

        /// <summary>
        /// Follows the same flow as GetirAnaTasinmaz, narrowed further by independent unit number,
        /// floor, block and entrance. The log entry records only neighbourhood, ada and parcel, not
        /// these four extra filters.
        /// </summary>
        public TakbisV2.Lib.Takbis.Tasinmaz[] GetirBagimsizBolum(decimal[] mahalleIds, string adaNo, string parselNo, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Tasinmaz[] sonuc;

            try
            {
                taSorgu.GetirBagimsizBolum(header, mahalleIds, adaNo, parselNo, tapuBolumDurum, bbno, kat, blok, giris, out sonuc);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }

            TakbisVeri pTakbisVeri = new TakbisVeri();
            pTakbisVeri.IstekCL = pKontrol;
            pTakbisVeri.SorgulananServisAdi = "GetirBagimsizBolum";
            pTakbisVeri.GType = "mahalleIds:" + ObjeDonustur.KentString(mahalleIds) + " Ada no: " + ObjeDonustur.KentString(adaNo) + " Parsel no:" + ObjeDonustur.KentString(parselNo);
            pTakbisVeri.CType = (sonuc == null ? 0 : sonuc.Length).ToString();
            new TakbisLogCI().Log(pTakbisVeri);
            return sonuc;
        }

        #endregion

        #region Takbis Listeleri

        public TakbisV2.Lib.Takbis.GercekKisi[] GercekkisiList(string ad, string soyAd, string tckn, string babaAd, string anaAd, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.GercekKisi[] gkList;
            // RequiresNew opens a transaction of its own, independent of any ambient one, with a
            // ten minute timeout. Complete is reached only when the call succeeded. If the call
            // throws, the scope is disposed without Complete and the transaction is rolled back
            // before the exception leaves the method.
            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirGercekKisi(header, ad, soyAd, tckn, babaAd, anaAd, out gkList);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }

            TakbisVeri pTakbisVeri = new TakbisVeri();
            pTakbisVeri.IstekCL = pKontrol;
            pTakbisVeri.SorgulananServisAdi = "GercekkisiList";
            // All five search fields go into the log, each through KentString, together with the
            // number of persons found.
            pTakbisVeri.GType = "tc:" + ObjeDonustur.KentString(tckn) + " Ad:" + ObjeDonustur.KentString(ad) + " Soyadi:" + ObjeDonustur.KentString(soyAd) + " Baba Adı:" + ObjeDonustur.KentString(babaAd) + " Ana Adı:" + ObjeDonustur.KentString(anaAd);
            pTakbisVeri.CType = (gkList == null ? 0 : gkList.Length).ToString();
            new TakbisLogCI().Log(pTakbisVeri);

            return gkList;
        }

        /// <summary>
        /// Fetches one person by id. Unlike the list search, it uses no transaction and writes no
        /// log.
        /// </summary>
        public TakbisV2.Lib.Takbis.GercekKisi GetirGercekKisiIDDen(decimal Id, ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.GercekKisi gkList;

            try
            {
                taSorgu.GetirGercekKisiIDDen(header,Id, out gkList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }

            return gkList;
        }

        /// <summary>
        /// Uses the same transaction pattern as GercekkisiList but writes no log entry.
        /// </summary>
        public TakbisV2.Lib.Takbis.Tasinmaz[] GetirTasinmazMalikBilgisindenList(decimal[] mahalleIds, decimal malikID, TakbisV2.Lib.Takbis.MalikTip malikTipAd, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum,BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Tasinmaz[] tasinmazlar;
            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirTasinmazMalikBilgisinden(header, mahalleIds, malikID, malikTipAd, tapuBolumDurum, out tasinmazlar);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }
            return tasinmazlar;
        }

        public TakbisV2.Lib.Takbis.Tasinmaz GetirTasinmazIDDenList(decimal tasinmazID,BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Tasinmaz tasinmaz;
            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirTasinmazIDDen(header, tasinmazID,out tasinmaz);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }
            return tasinmaz;
        }

        /// <summary>
        /// Despite its name, this overload calls the same remote GetirTasinmazIDDen as
        /// GetirTasinmazIDDenList and returns the same single property. Only its parameter list
        /// separates it from the array-returning GetirAnaTasinmaz above.
        /// </summary>
        public TakbisV2.Lib.Takbis.Tasinmaz GetirAnaTasinmaz(decimal tasinmazID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Tasinmaz tasinmaz;
            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirTasinmazIDDen(header, tasinmazID, out tasinmaz);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }
            return tasinmaz;
        }

        /// <summary>
        /// The returned shares are TakbisV1.Lib.Takbis types, because that is the out parameter
        /// type of the V2 client's GetirHisseMalikIDDen.
        /// </summary>
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseMalikIDDenListe(decimal[] mahalleIds, decimal malikID, TakbisV2.Lib.Takbis.MalikTip malikTipAd, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV1.Lib.Takbis.Hisse[] hisse;
            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirHisseMalikIDDen(header, mahalleIds, malikID, malikTipAd, tapuBolumDurum, out hisse);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }
            return hisse;
        }

        /// <summary>
        /// The parameter named like the method carries the property id passed to
        /// GetirHisseTasinmazIDDen.
        /// </summary>
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseTasinmazIDDenListe(decimal GetirHisseTasinmazIDDenListe, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV1.Lib.Takbis.Hisse[] hisse;

            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirHisseTasinmazIDDen(header, GetirHisseTasinmazIDDenListe, tapuBolumDurum, out hisse);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }
            return hisse;
        }

        /// <summary>
        /// Passes the section type, reference id and section state unchanged to GetirSerhBeyan,
        /// inside the same ten minute RequiresNew transaction.
        /// </summary>
        public TakbisV1.Lib.Takbis.SerhBeyan[] SerhBeyan(TakbisV2.Lib.Takbis.TapuBolum TapuBolumTipi, decimal referans, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV1.Lib.Takbis.SerhBeyan[] serhList;
            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirSerhBeyan(header, TapuBolumTipi, referans, tapuBolumDurum, out serhList);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }
            return serhList;
        }

        /// <summary>
        /// Uses no transaction and writes no log. This remote call takes the owner type before the
        /// owner id, the reverse of the order GetirTasinmazMalikBilgisinden and
        /// GetirHisseMalikIDDen use.
        /// </summary>
        public TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanLehtarIDDen(decimal[] mahalleIds, TakbisV2.Lib.Takbis.MalikTip malikTipAd, decimal malikID, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV1.Lib.Takbis.SerhBeyan[] serhList;

            try
            {
                taSorgu.GetirSerhBeyanLehtarIDDen(header, mahalleIds, malikTipAd, malikID, out serhList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }
            return serhList;
        }

        public TakbisV1.Lib.Takbis.Rehin[] GetirRehinHisseIDDen(decimal hisseID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV1.Lib.Takbis.Rehin[] rehinList;

            try
            {
                taSorgu.GetirRehinHisseIDDen(header, hisseID, tapuBolumDurum , out rehinList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }
            return rehinList;
        }

        /// <summary>
        /// tarih is forwarded exactly as the caller built it, including its time of day and Kind.
        /// </summary>
        public TakbisV1.Lib.Takbis.Hisse[] GetirHisseIslemTarihDen(decimal[] mahalleIds, DateTime tarih, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV1.Lib.Takbis.Hisse[] hisseList;

            try
            {
                taSorgu.GetirHisseIslemTarihDen(header, mahalleIds,tarih, out hisseList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }
            return hisseList;
        }

        public TakbisV2.Lib.Takbis.Alan[] GetirAlanTasinmazIDDen(decimal tasinmazID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Alan[] alanList;

            try
            {
                taSorgu.GetirAlanTasinmazIDDen(header, tasinmazID,tapuBolumDurum, out alanList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }
            return alanList;
        }
        
        public TakbisV2.Lib.Takbis.Muhdesat[] GetirMuhdesat(decimal tasinmazID, TakbisV2.Lib.Takbis.TapuBolumDurum tapuBolumDurum, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.Muhdesat[] mhdList;

            try
            {
                taSorgu.GetirMuhdesat(header, tasinmazID, tapuBolumDurum, out mhdList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }
            return mhdList;
        }

        /// <summary>
        /// Searches legal entities by name and tax number with the same transaction and logging
        /// pattern as GercekkisiList. The log records the tax number first, then the name.
        /// </summary>
        public TakbisV2.Lib.Takbis.TuzelKisi[] TuzelKisiList(string ad, string vergiNo, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.TuzelKisi[] gkList;
            TimeSpan TimeOutTime = new TimeSpan(0, 10, 0);
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew, TimeOutTime))
            {
                try
                {
                    taSorgu.GetirTuzelKisi(header, ad, vergiNo, out gkList);
                }
                finally
                {
                    KanalKapat(taSorgu, taSorgu.ChannelFactory);
                }
                ts.Complete();
            }

            TakbisVeri pTakbisVeri = new TakbisVeri();
            pTakbisVeri.IstekCL = pKontrol;
            pTakbisVeri.SorgulananServisAdi = "TuzelKisiList";
            pTakbisVeri.GType = "Vergi No:" + ObjeDonustur.KentString(vergiNo) + " Ad:" + ObjeDonustur.KentString(ad);
            pTakbisVeri.CType = (gkList == null ? 0 : gkList.Length).ToString();
            new TakbisLogCI().Log(pTakbisVeri);
            return gkList;
        }

        public TakbisV2.Lib.Takbis.TuzelKisi GetirTuzelKisiIDDen(decimal Id, BelmeRo.Lib.CIstek.ServisIstek pKontrol)
        {
            var taSorgu = Client();
            var header = _header(pKontrol);
            TakbisV2.Lib.Takbis.TuzelKisi gkList;

            try
            {
                taSorgu.GetirTuzelKisiIDDen(header, Id, out gkList);
            }
            finally
            {
                KanalKapat(taSorgu, taSorgu.ChannelFactory);
            }
            return gkList;
        }
      
        #endregion

            

        #region Megsis

        /// <summary>
        /// The map service uses the same credential settings as the SOAP client. These field
        /// initializers run once for each service instance.
        /// </summary>
        string username = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["icisleriDisServislerUser"]);
        string password = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["icisleriDisServislerPassword"]);

        /// <summary>
        /// Base address of the feature service; each Megsis method appends its own query string to
        /// it.
        /// </summary>
        string WFS = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["MegsisEndPoint"]);

        string WMS = "https://servisoag.icisleri.gov.tr/Services/Producer/Tkgm/MegsisWMS";
        /// <summary>
        /// Looks up one parcel by its property reference and returns its coordinate text in geom.
        /// On failure IslemSonuc is set to true with a message, so true marks an error here, not
        /// success.
        /// </summary>
        public MegsisType TasinmazId(MegsisType pType)
        {
            MegsisType _megsis = new MegsisType();
            // %28 and %20 are the URL-encoded "(" and space, and MaxFeatures=1 limits the answer
            // to a single feature.
            string adres = WFS + "?version=1.0.0&REQUEST=GetFeature&SERVICE=WFS&TYPENAME=TKGM:parseller&cql_Filter=%28tapuzeminref=" + ObjeDonustur.KentString(pType.Tasinmazid) + "%20and%20durum=3)&MaxFeatures=1";

      // tkgmoku runs before the try, so errors in the HTTP request or in parsing the response
      // reach the caller as exceptions. The catch covers only the reading of text that tkgmoku has
      // already parsed.
      XmlReader oku =  tkgmoku(adres);
            String geom = "";
            try
            {
          
                while (oku.Read())
                {
                    if (oku.NodeType == XmlNodeType.Element)
                        switch (oku.Name)
                        {
                            // Each gml:coordinates element overwrites geom, so when a geometry
                            // holds several coordinate lists only the last is returned. With no
                            // matching feature, geom stays empty.
                            case "gml:coordinates": geom = Convert.ToString(oku.ReadString()); break;
                        }
                }
                oku.Close();
            }
            catch (Exception ex)
            {
                _megsis.IslemSonuc = true;
                _megsis.IslemSonucAciklama = "Xml Bağlantı Hatası : " + ex.Message;
                return _megsis;
            }
           
            _megsis.geom = geom;
            return _megsis;
        }

        /// <summary>
        /// Lists every parcel of a neighbourhood as rows of a DataTable named MAHALLE inside the
        /// returned Data set, with the same error handling as TasinmazId.
        /// </summary>
        public MegsisType MahalleId(MegsisType pType)
        {
            MegsisType _megsis = new MegsisType();

            string adres = WFS + "?service=WFS&version=1.0.0&request=GetFeature&typeName=TKGM:parseller&cql_filter=(tapumahalleref=" + ObjeDonustur.KentString(pType.MahalleKodu) + "%20and%20durum=3)";

            XmlReader oku = tkgmoku(adres);
            DataTable dt = new DataTable();

            // TASINMAZID is a long column fed with a string, and the DataTable converts it on
            // Rows.Add. A value that cannot be converted throws inside the try and ends up in
            // IslemSonucAciklama.
            dt.Columns.Add("TASINMAZID", typeof(long));
            dt.Columns.Add("ADA", typeof(string));
            dt.Columns.Add("PARSEL", typeof(string));
            dt.Columns.Add("TAPUALANI", typeof(decimal));
            dt.Columns.Add("GEOM", typeof(string));

            string geom = "";
            string geom3 = "";
            string parsel = "";
            string ada = "";
            string alan = "";
            string tasinmazid = "";
            try
            {
                while (oku.Read())
                {
                    if (oku.NodeType == XmlNodeType.Element)
                        switch (oku.Name)
                        {
                            case "TKGM:tapuzeminref": tasinmazid = Convert.ToString(oku.ReadString()); break;
                            case "TKGM:parselno": parsel = Convert.ToString(oku.ReadString()); break;
                            case "TKGM:adano": ada = Convert.ToString(oku.ReadString()); break;
                            case "TKGM:tapualan": alan = Convert.ToString(oku.ReadString()); break;
                            case "gml:coordinates": geom = Convert.ToString(oku.ReadString()); break;
                        }
                    // A row is written each time the coordinate text changes, using the attribute
                    // values read most recently. A geometry with several coordinate lists
                    // therefore yields one row per list with the same ids. A feature whose
                    // coordinates equal the previous one's adds no row.
                    if (geom != geom3)
                    {
                        // The map service writes the area with a decimal point; KentDecimal reads the
                        // servers' Turkish culture, whose decimal separator is the comma.
                        dt.Rows.Add(new object[]{
                          tasinmazid,ada,parsel,Kent.Common.ObjeDonustur.KentDecimal(alan.Replace(".", ",")),geom          
                       });
                        geom3 = geom;
                    }
                }
                oku.Close();
            }
            catch (Exception ex)
            {
                _megsis.IslemSonuc = true;
                _megsis.IslemSonucAciklama = "Xml Bağlantı Hatası : " + ex.Message;
                return _megsis;
            }
            // Koordinat uses the same table name, so callers read both results under MAHALLE.
            dt.TableName = "MAHALLE";
            _megsis.Data.Tables.Add(dt);
            return _megsis;
        }

        /// <summary>
        /// Finds parcels intersecting a polygon given as coordinate text in pType.geom, up to 1000
        /// features. It returns them in the same table shape as MahalleId, without the area column.
        /// </summary>
        public MegsisType Koordinat(MegsisType pType)
        {
            MegsisType _megsis = new MegsisType();

            string geomGiris = ObjeDonustur.KentString(pType.geom);
            // The input goes unescaped into the filter inside MULTIPOLYGON(((...))), so it is
            // checked first. Any character outside GeomGecerli's set ends the method with
            // IslemSonuc true, and no request is sent.
            if (!GeomGecerli(geomGiris))
            {
                _megsis.IslemSonuc = true;
                _megsis.IslemSonucAciklama = "Geçersiz koordinat";
                return _megsis;
            }
            string adres = WFS + "?version=1.0.0&request=GetFeature&typeName=TKGM:parseller&cql_filter=(INTERSECTS(geom,MULTIPOLYGON(((" + geomGiris + ")))) and durum =3)&startIndex=0&maxfeatures = 1000";
            XmlReader oku = tkgmoku(adres);
            DataTable dt = new DataTable();

            dt.Columns.Add("TASINMAZID", typeof(long));
            dt.Columns.Add("ADA", typeof(string));
            dt.Columns.Add("PARSEL", typeof(string));
            dt.Columns.Add("GEOM", typeof(string));

            string geom = "";
            string geom3 = "";
            string parsel = "";
            string ada = "";
            string tasinmazid = "";
            try
            {
                while (oku.Read())
                {
                    if (oku.NodeType == XmlNodeType.Element)
                        switch (oku.Name)
                        {

                            case "TKGM:tapuzeminref": tasinmazid = Convert.ToString(oku.ReadString()); break;
                            case "TKGM:parselno": parsel = Convert.ToString(oku.ReadString()); break;
                            case "TKGM:adano": ada = Convert.ToString(oku.ReadString()); break;
                            case "gml:coordinates": geom = Convert.ToString(oku.ReadString()); break;
                        }
                    // Same change detection as in MahalleId: rows follow changes of the coordinate
                    // text, carrying the most recently read ids.
                    if (geom != geom3)
                    {
                        dt.Rows.Add(new object[]{
                          tasinmazid,ada,parsel,geom          
                       });
                        geom3 = geom;
                    }
                }
                oku.Close();
            }
            catch (Exception ex)
            {
                _megsis.IslemSonuc = true;
                _megsis.IslemSonucAciklama = "Xml Bağlantı Hatası : " + ex.Message;
                return _megsis;
            }
            dt.TableName = "MAHALLE";
            _megsis.Data.Tables.Add(dt);
            return _megsis;
        }

        /// <summary>
        /// Accepts only digits, whitespace, '.', ',', '-', '+', 'e' and 'E', which covers
        /// coordinate lists in plain or exponent form. For example "1.5 2.5,3.5 4.5" passes, while
        /// any parenthesis or other letter fails. An empty input has no character to reject, so it
        /// passes.
        /// </summary>
        private static bool GeomGecerli(string s)
        {
            foreach (char c in s)
                if (!((c >= '0' && c <= '9') || char.IsWhiteSpace(c) || ".,-+eE".IndexOf(c) >= 0))
                    return false;
            return true;
        }

        /// <summary>
        /// Sends an HTTP GET with the configured user name and password, PreAuthenticate set and a
        /// fresh cookie container, then reads the whole body into memory. The body is parsed once
        /// into an XDocument, and its text is wrapped in a new XmlReader. The returned reader
        /// therefore no longer depends on the response, which is closed before returning. Closing
        /// the reader is left to the caller.
        /// </summary>
        private XmlReader tkgmoku(string adres)
        {
            
            XmlDocument xml = new XmlDocument();

            CookieContainer cookies = new CookieContainer();
            var txturl = (HttpWebRequest)WebRequest.Create(adres);
            txturl.Credentials = new NetworkCredential(username, password);
            txturl.CookieContainer = cookies;
            txturl.PreAuthenticate = true;

            // GetResponse throws a WebException for error status codes and network failures, and
            // nothing in this method catches it.
            HttpWebResponse gelen = (HttpWebResponse)txturl.GetResponse();
            StreamReader sr = new StreamReader(gelen.GetResponseStream());
            string result = sr.ReadToEnd().Trim();

            // The whole document is parsed here before the caller reads any of it.
            // DtdProcessing.Prohibit makes a response containing a DOCTYPE throw an XmlException
            // rather than be processed.
            XDocument Doc = XDocument.Load(XmlReader.Create(new System.IO.StringReader(result), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }));

            // Doc.ToString() re-serializes the parsed document, and the new reader over that text
            // uses default settings.
            XmlReader a = XmlReader.Create(new System.IO.StringReader(Doc.ToString()));
            gelen.Close();

            return a;
           
        }
        #endregion
    }
}
