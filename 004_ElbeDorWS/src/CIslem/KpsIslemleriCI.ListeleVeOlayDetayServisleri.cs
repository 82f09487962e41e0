/*
 * Wraps a set of remote KPS query operations, one static method per service contract, each sending
 * a criteria object and returning the remote result. Each method builds a WCF ChannelFactory for
 * its contract from DorlezaBinding's binding and endpoint, disables interactive credentials and
 * prepares the factory with WIF's ChannelFactoryOperations. It then creates a channel carrying a
 * token from KpsServiceFactory, makes one call, and passes channel and factory to KanalKapat in a
 * finally block. The Listele methods other than AileListesiAraTCNoServis call Sayfala, and the
 * rest call Sorgula. No state is kept between calls, and only AileListesiAraTCNoServis also writes
 * a log record through KpsLogCI, after its remote call returns.
 */
using System;
using System.Collections.Generic;
using ElbeDor.WS.Utilities;
using System.ServiceModel;
using ElbeDor.Lib;
using System.ServiceModel.Security;
using ElbeDor.Lib.Servis082;
using ElbeDor.Lib.Servis085;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using Microsoft.IdentityModel.Protocols.WSTrust;
using static BelmeRo.Lib.CIstek.KanalIslem;


namespace ElbeDor.WS.CIslem
{
    public partial class KpsIslemleriCI
    {
        /// <summary>
        /// Every method in this class follows the same pattern. It builds a new ChannelFactory on
        /// the shared KPS binding and endpoint, turns off interactive credentials, enables WIF
        /// issued-token support, then opens a channel carrying a freshly issued token. The factory
        /// and channel are closed after the call and never cached, so each call pays the full setup cost.
        /// Exceptions from the remote service reach the caller unchanged.
        /// </summary>
        public static Lib.OlayListeleServis.OlayListesiSonucu OlayListeleServis(Lib.OlayListeleServis.OlayListeleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            // The binding and endpoint come from DorlezaBinding and are the same in every method
            // here. Only the generic contract type changes, and that type decides which remote
            // operation the channel exposes.
            ChannelFactory<Lib.OlayListeleServis.OlayListeleServis> cf = new ChannelFactory<Lib.OlayListeleServis.OlayListeleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress() );
            // This is set on the factory before any channel is created. With interactive support
            // off, the WCF client will not try to show a credential selection prompt, which a
            // server process has no user to answer.
            cf.Credentials.SupportInteractive = false;
            // This must run before CreateChannelWithIssuedToken, because it prepares the factory
            // for the WIF issued-token extension. Creating the token channel on a factory that
            // skipped this step fails.
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);


            // A token is requested for every call rather than reused. This line sits outside the
            // try, so if CreateToken or channel creation throws, KanalKapat is not called for this
            // factory and the exception goes straight to the caller.
            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The value is captured before the finally block runs, so the caller still
                // receives the result even though cleanup happens right after the call.
                return channel.Sayfala(kriteri);
            }
            finally
            {
                // This runs whether Sayfala returned or threw, so KanalKapat is reached on both
                // paths once the channel exists.
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// The setup matches OlayListeleServis but is typed to the KisiListeleServis contract. The
        /// criteria reach the remote Sayfala operation as given, with no local validation or null
        /// check.
        /// </summary>
        public static Lib.KisiListeleServis.KisiListesiSonucu KisiListeleServis(Lib.KisiListeleServis.KisiListeleSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.KisiListeleServis.KisiListeleServis> cf = new ChannelFactory<Lib.KisiListeleServis.KisiListeleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            // The channel variable is typed by the generic contract, so the Sayfala call below is
            // checked against that contract's signature at compile time.
            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return channel.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }



        /// <summary>
        /// Only the contract, criteria and result types differ from the other list methods, so a
        /// change to the shared setup must be repeated here by hand.
        /// </summary>
        public static Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListesiSonucu HukukenGecersizCzdnListeleServis(Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListeleSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCzdnListeleServis> cf = new ChannelFactory<Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCzdnListeleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The result object is passed back exactly as the service produced it, with no
                // mapping or filtering in between.
                return channel.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// Each of the four HayatiIst list methods builds its own factory. Calling all four in
        /// sequence therefore creates four factories, requests four tokens and makes four
        /// KanalKapat calls.
        /// </summary>
        public static Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListesiSonucu HayatiIstBosanmaListeleServis(Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListeleServis> cf = new ChannelFactory<Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListeleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);


            // The token comes from the shared KpsServiceFactory.Instance, which is the only object
            // these static methods share. Factories and channels are locals, so concurrent calls
            // never share one.
            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return channel.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// Same flow as the divorce list method. Only the contract and criteria type select a
        /// different remote listing.
        /// </summary>
        public static Lib.HayatiIstDogumListeleServis.HayatiIstDogumListesiSonucu HayatiIstDogumListeleServis(Lib.HayatiIstDogumListeleServis.HayatiIstDogumSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.HayatiIstDogumListeleServis.HayatiIstDogumListeleServis> cf = new ChannelFactory<Lib.HayatiIstDogumListeleServis.HayatiIstDogumListeleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);


            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());
            try
            {
                // Sayfala is the list operation on these contracts; the detail contracts further
                // down expose Sorgula instead.
                return channel.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// The setup steps are in the required order: build the factory, set credentials, configure
        /// it for WIF, then create the token channel.
        /// </summary>
        public static Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeListesiSonucu HayatiIstEvlenmeListeleServis(Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeListeleServis> cf = new ChannelFactory<Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeListeleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);


            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());
            try
            {
                // A fault raised by the remote service surfaces here, after which the finally
                // block still hands the channel and factory to KanalKapat.
                return channel.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// This is the last of the Sayfala-based list methods, and it has the same per-call
        /// lifetime for factory, token and channel.
        /// </summary>
        public static Lib.HayatiIstOlumListeleServis.HayatiIstOlumListesiSonucu HayatiIstOlumListeleServis(Lib.HayatiIstOlumListeleServis.HayatiIstOlumSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.HayatiIstOlumListeleServis.HayatiIstOlumListeleServis> cf = new ChannelFactory<Lib.HayatiIstOlumListeleServis.HayatiIstOlumListeleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);


            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return channel.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// Unlike the single-criterion methods, this one sends a whole list in one Sorgula call and
        /// then records a log entry. The setup steps are the same, with the variables named cf1 and
        /// channel1.
        /// </summary>
        public static Lib.AileListesiAraTCNoServis.AileBilgisiSonucu AileListesiAraTCNoServis(List<Lib.AileListesiAraTCNoServis.AileListesiAraTCNoSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<Lib.AileListesiAraTCNoServis.AileListesiAraTCNoServis> cf1 = new ChannelFactory<Lib.AileListesiAraTCNoServis.AileListesiAraTCNoServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress());

            cf1.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf1);

            Lib.AileListesiAraTCNoServis.AileListesiAraTCNoServis channel1 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf1, KpsServiceFactory.Instance.CreateToken());

            // This initial instance is never returned. Sorgula's result replaces it, and if
            // Sorgula throws, the method leaves before reaching the return.
            Lib.AileListesiAraTCNoServis.AileBilgisiSonucu response1 = new Lib.AileListesiAraTCNoServis.AileBilgisiSonucu();
            try
            {
                // One remote call carries every criterion in the list, so a list of three entries
                // still costs one call, one token and one factory.
                response1 = channel1.Sorgula(list);
            }
            finally
            {
                // Cleanup happens before logging. The log block below therefore runs only after
                // KanalKapat, and only when Sorgula returned normally.
                KanalKapat(channel1, cf1);
            }

            #region Log

            // The log record is built only on the success path. A failed Sorgula leaves through
            // the finally block above, and nothing is logged.
            KpsVeri kpsLogVeri = new KpsVeri();
            // pKontrol is stored in the log record unchanged as the request context; nothing else
            // in this method reads it.
            kpsLogVeri.IstekCL = pKontrol;
            // This is a fixed label for the service in the log and is not derived from the input.
            kpsLogVeri.SorgulananServisAdi = "AileListesiAraTCNoServis_(73)";
            // Only the first criterion is logged: with three criteria, all three are sent but the
            // record holds the number from entry zero. An empty list still reaches the remote
            // service and then throws ArgumentOutOfRangeException here, so nothing is logged or
            // returned.
            Lib.AileListesiAraTCNoServis.AileListesiAraTCNoSorguKriteri data = list[0];
            // Convert.ToInt64 turns a null value into 0. A value it cannot convert throws here,
            // after the remote call has already completed, so the response is not returned.
            kpsLogVeri.KimlikNo = Convert.ToInt64(data.TCKimlikNo);
            // The literal prefix is joined with KentString's rendering of the number. For a number
            // of 123, GType holds the prefix followed by whatever KentString returns for 123.
            kpsLogVeri.GType = "KimlikNo:" + ObjeDonustur.KentString(kpsLogVeri.KimlikNo);
            // This holds the result's ToString text, so what gets logged depends on how the result
            // type implements ToString.
            kpsLogVeri.CType = response1.ToString();
            KpsLogCI log = new KpsLogCI();
            // The log call is not inside any try block, so an exception from KpsLogCI.Log stops
            // the already-received response from being returned.
            log.Log(kpsLogVeri);

            
            #endregion
            return response1;

        }

        /// <summary>
        /// This is the first of the OlayDetay methods. They call Sorgula with one criteria object
        /// and return its result directly, without the logging that AileListesiAraTCNoServis adds.
        /// </summary>
        public static Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptalBilgisiSonucu OlayDetayBosanmaIptaliSorgulamaServis(Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptalSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptaliSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptaliSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // Sorgula is the detail operation on this contract, and its result goes back to
                // the caller as received.
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// This is a detail query with the same lifetime rules: the factory, token and channel
        /// exist only for the duration of this call.
        /// </summary>
        public static Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumBilgisiSonucu OlayDetayDogumSorgulamaServis(Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // Because the return sits inside the try, the finally cleanup runs after Sorgula's
                // value is captured and before control goes back to the caller.
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// The contract type alone routes this request, since the binding and endpoint address are
        /// the same ones every other method uses.
        /// </summary>
        public static Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatBilgisiSonucu OlayDetayEvlatSorgulamaServis(Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// The setup is identical to the other detail queries. Swapping the generic contract type
        /// and the criteria and result types is the whole difference.
        /// </summary>
        public static Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeBilgisiSonucu OlayDetayEvlenmeSorgulamaServis(Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // Sorgula takes a single criteria object here, unlike the list-taking Sorgula used
                // by the family query above.
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// This method shares no state with the others, so it can run concurrently with any of
        /// them, apart from the shared token source.
        /// </summary>
        public static Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimBilgisiSonucu OlayDetayEvlilikBitimSorgulamaServis(Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// If token creation fails, the exception comes from the channel-creation line before the
        /// try, and the remote service is never contacted.
        /// </summary>
        public static Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipBilgisiSonucu OlayDetayGaipSorgulamaServis(Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// The contract, criteria and result types come from the Lib.Servis082 namespace rather
        /// than a namespace named after the service, but the setup matches the other detail
        /// queries.
        /// </summary>
        public static Lib.Servis082.OlayDetayIdariKayitDuzeltBilgisiSonucu OlayDetayIdariKayitDuzeltSorgulamaServis(Lib.Servis082.OlayDetayIdariKayitDuzeltSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.Servis082.OlayDetayIdariKayitDuzeltSorgulamaServis> cf = new ChannelFactory<Lib.Servis082.OlayDetayIdariKayitDuzeltSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// The factory here is used for exactly one channel and one call, then handed to KanalKapat
        /// together with that channel.
        /// </summary>
        public static Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeBilgisiSonucu OlayDetayKayitDuzeltmeSorgulamaServis(Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // No retry is attempted: a single failed Sorgula ends the method with that
                // exception after cleanup.
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// This follows the same four setup steps in the same order. Moving ConfigureChannelFactory
        /// after channel creation would break it just as it would the other methods.
        /// </summary>
        public static Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeBilgisiSonucu OlayDetayKayitSilmeSorgulamaServis(Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// The types come from the Lib.Servis085 namespace, while the call sequence and cleanup
        /// match the other detail methods.
        /// </summary>
        public static Lib.Servis085.OlayDetayMukerrerKayitSilmeBilgisiSonucu OlayDetayMukerrerKayitSilmeSorgulamaServis(Lib.Servis085.OlayDetayMukerrerKayitSilmeSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.Servis085.OlayDetayMukerrerKayitSilmeSorgulamaServis> cf = new ChannelFactory<Lib.Servis085.OlayDetayMukerrerKayitSilmeSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }
        }

        /// <summary>
        /// Each invocation requests its own token from KpsServiceFactory.Instance, so ten
        /// consecutive calls request ten tokens.
        /// </summary>
        public static Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumBilgisiSonucu OlayDetayOlumSorgulamaServis(Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// The result is returned unmodified, and nothing is logged, unlike the family list query.
        /// </summary>
        public static Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagBilgisiSonucu OlayDetaySoybagSorgulamaServis(Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// KanalKapat receives the channel first and the factory second, the same argument order
        /// used throughout this class.
        /// </summary>
        public static Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaBilgisiSonucu OlayDetayTanimaSorgulamaServis(Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }

        /// <summary>
        /// This is the last detail query, and it has the same per-call factory, token and channel
        /// lifetime as every method above.
        /// </summary>
        public static Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetBilgisiSonucu OlayDetayVasiyetSorgulamaServis(Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetSorguKriteri kriteri, ServisIstek pKontrol)
        {

            ChannelFactory<Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetSorgulamaServis> cf = new ChannelFactory<Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetSorgulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            cf.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(cf);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return channel.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(channel, cf);
            }


        }
    }
}
