/*
 * Exposes a service that relays ada and parsel lookups to a remote SOAP service and saves mahalle
 * and ada/parsel records through local CI classes. Each lookup builds a fresh client through
 * Client(), which takes its binding and address from DorlezaTakbisBinding and its credentials from
 * appSettings. It then builds a header from the request's ServisKontrol and calls one remote
 * operation whose out argument fills a field of a new AdaParselGuncellemeType. The channel is
 * closed in a finally block. Every reply is a new object with only the one field the method fills
 * set.
 */
using System;
using TakbisV2.Lib.CInterface;
using TakbisV2.Lib.Takbis;
using System.ServiceModel;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using TakbisV2.WS.CIslem;
using TakbisV2.WS.Utilities;
using static BelmeRo.Lib.CIstek.KanalIslem;

namespace TakbisV2.WS.TakbisV2Servis
{
    public class AdaParselGuncellemeSV : IAdaParselGuncellemeSV
    {
        string username = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["icisleriDisServislerUser"]);
        string password = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["icisleriDisServislerPassword"]);

        /// <summary>
        /// Each call returns a new, unopened client, and the caller owns it: every lookup below
        /// closes it with KanalKapat, so a client is never reused across calls.
        /// </summary>
        private ServiceSoapClient Client()
        {
            ServiceSoapClient client = new ServiceSoapClient(DorlezaTakbisBinding.TakbisV2Binding(), DorlezaTakbisBinding.DorlezaTakbisV2EndpointAddress());
            client.ClientCredentials.UserName.UserName = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["icisleriDisServislerUser"]);
            client.ClientCredentials.UserName.Password = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["icisleriDisServislerPassword"]);
            return client;
        }

        /// <summary>
        /// Fresh GUIDs go into bildirimId and mesajId on every call, so two requests do not share
        /// ids; priority and version are fixed at 1, and the send time is local DateTime.Now.
        /// </summary>
        private headerInput _header(ServisIstek pKontrol)
        {
            headerInput header = new headerInput();
            header.bildirimId = Guid.NewGuid().ToString();
            header.gonderenKurum = ObjeDonustur.KentString(System.Configuration.ConfigurationSettings.AppSettings["icisleriDisServislerBldAd"]);
            header.gonderimZamani = DateTime.Now;
            header.hedefKurum = "İçişleri BİD";
            header.mesajId = Guid.NewGuid().ToString();
            header.oncelik = 1;
            header.versiyon = 1;

            // When KullaniciKod is "UPDATE", the fixed number below is sent; any other code,
            // including "ADMIN", goes out unchanged as servisiKullananTcNo.
            if (pKontrol.KullaniciKod == "UPDATE" && pKontrol.KullaniciKod != "ADMIN")
            {
                header.servisiKullananTcNo = "10000000146";
            }
            else
            {

                    header.servisiKullananTcNo = pKontrol.KullaniciKod;
               
            }

            
            return header;
        }

        /// <summary>
        /// Reads no remote data; only genelParametre is set, from the Id the caller sent, so
        /// pType.genelParametre must not be null.
        /// </summary>
        public AdaParselGuncellemeType SabitYukleme(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType dondur = new AdaParselGuncellemeType();
            dondur.genelParametre = new TakbisGenelParametreV2CI().OkuId(pType.genelParametre.Id);
            return dondur;
        }

        public AdaParselGuncellemeType GetirMahalleIlce(AdaParselGuncellemeType pType)
        { 
            AdaParselGuncellemeType dondur = new AdaParselGuncellemeType();
            ServiceSoapClient Client = this.Client();
            headerInput header = _header(pType.ServisKontrol);
            try
            {
                // The out argument writes straight into dondur.MahalleListe; if the call throws,
                // the finally still closes the channel and the exception reaches the caller with
                // no reply.
                Client.GetirMahalleIlceIDDen(header, pType.ilceID, Durum.Pasif, out dondur.MahalleListe);
            }
            finally
            {
                KanalKapat(Client, Client.ChannelFactory);
            }
            return dondur;
        }

        public AdaParselGuncellemeType GetirAdaNumaralari(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType dondur = new AdaParselGuncellemeType();
            ServiceSoapClient Client = this.Client();
            headerInput header = _header(pType.ServisKontrol);
            try
            {
                // Ada numbers are listed for pType.mahalleID alone.
                Client.GetirAdaNumaralari(header, pType.mahalleID, out dondur.AdaNumaralari);
            }
            finally
            {
                KanalKapat(Client, Client.ChannelFactory);
            }
            return dondur;
        }

        public AdaParselGuncellemeType GetirParselNumaralari(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType dondur = new AdaParselGuncellemeType();
            ServiceSoapClient Client = this.Client();
            headerInput header = _header(pType.ServisKontrol);
            try
            {
                // Both mahalleID and adaNo narrow the list, so the parsel numbers are those of one
                // ada in one mahalle.
                Client.GetirParselNumaralari(header, pType.mahalleID, pType.adaNo, out dondur.ParselNumaralar);
            }
            finally
            {
                KanalKapat(Client, Client.ChannelFactory);
            }
            return dondur;
        }

        public AdaParselGuncellemeType MahalleKayit(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType dondur = new AdaParselGuncellemeType();
            // The request's ServisKontrol is passed with the record, and the saved record Kayit
            // returns becomes the reply.
            dondur.mahalle = new TakbisMahalleCI().Kayit(pType.mahalle, pType.ServisKontrol);
            return dondur;
        }

        public AdaParselGuncellemeType AdaParselKayit(AdaParselGuncellemeType pType)
        {
            AdaParselGuncellemeType dondur = new AdaParselGuncellemeType();
            dondur.adaParselBilgi = new TakbisAdaParselBilgiV2CI().Kayit(pType.adaParselBilgi, pType.ServisKontrol);
            return dondur;
        }
    }
}
