/*
 * Wraps remote service operations in static methods that each open a fresh WCF channel, make one
 * call and close it again. Every method follows the same sequence: build a ChannelFactory from the
 * DorlezaBinding binding and endpoint address, turn off interactive credential selection, and
 * convert the factory's credentials with the WIF ConfigureChannelFactory extension. It then
 * creates a channel carrying an issued token from KpsServiceFactory.Instance, calls exactly one
 * contract operation and returns its result unchanged. KanalKapat runs in a finally block. Nothing
 * is cached between calls; the token source singleton is the only shared object the methods touch.
 */
using BelmeRo.Lib.CIstek;
using ElbeDor.Lib.AkrediteDisTemsilcilikOkuServis;
using ElbeDor.Lib.AksKoyKurumuSorgulaServis;
using ElbeDor.Lib.AksOkuBagimsizBolumAdresNoServis;
using ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis;
using ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis;
using ElbeDor.Lib.AksOkuCevreSehircilikServis;
using ElbeDor.Lib.AksOkuEsBinaServis;
using ElbeDor.Lib.AksOkuSerbestBolgeServis;
using ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis;
using ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis;
using ElbeDor.Lib.DisTemsilcilikOkuServis;
using ElbeDor.Lib.KimlikNoSorgulaAdresServis;
using ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis;
using ElbeDor.Lib.NkoMaviKartSorgulaServis;
using ElbeDor.Lib.NkoSorgulaKayitYeriServis;
using ElbeDor.Lib.OlayDetayVatandasSorgulamaServis;
using ElbeDor.Lib.OlayDetayVelayetSorgulamaServis;
using ElbeDor.Lib.Servis123;
using ElbeDor.Lib.Servis125;
using ElbeDor.Lib.Servis138;
using ElbeDor.Lib.Servis140;
using ElbeDor.Lib.Servis155_1;
using ElbeDor.Lib.SistemAyaktaServis;
using ElbeDor.WS.Utilities;
using Microsoft.IdentityModel.Protocols.WSTrust;
using System.Collections.Generic;
using System.ServiceModel;
using static BelmeRo.Lib.CIstek.KanalIslem;

namespace ElbeDor.WS.CIslem
{
    public partial class KpsIslemleriCI
    {
        /// <summary>
        /// Sends one OlayDetayVatandasSorguKriteri to the remote Sorgula operation and returns the
        /// OlayDetayVatandasBilgisiSonucu exactly as the service produced it. No exception is
        /// caught, so a fault or communication error from the call reaches the caller after the
        /// channel has been handed to KanalKapat.
        /// </summary>
        public static OlayDetayVatandasBilgisiSonucu OlayDetayVatandasSorgulamaServis(OlayDetayVatandasSorguKriteri kriteri, ServisIstek pKontrol)
        {
            // A new factory is built on every call, so no two requests share a channel or factory.
            // Binding and address both come from the DorlezaBinding helpers, as in every other
            // method in this class.
            ChannelFactory<OlayDetayVatandasSorgulamaServis> channelFactory = new ChannelFactory<OlayDetayVatandasSorgulamaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            // Keeps token handling from showing an interactive card-selection prompt. It is set
            // before the channel is created because a factory's credentials cannot be changed once
            // the factory has been opened, and creating the channel opens it.
            channelFactory.Credentials.SupportInteractive = false;

            // WIF extension that replaces the factory's client credentials with federated ones. It
            // must run before CreateChannelWithIssuedToken, which relies on those credentials to
            // attach the supplied token to outgoing messages.
            channelFactory.ConfigureChannelFactory();

            // CreateToken is called again for each request, so every call carries a token obtained
            // at that moment from the shared KpsServiceFactory instance. The channel presents that
            // token to the service.
            OlayDetayVatandasSorgulamaServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // The return happens inside try, so the finally block still closes the channel
                // after the result is obtained and before the caller receives it.
                return client.Sorgula(kriteri);
            }
            finally
            {
                // Runs both after a normal return and after an exception from Sorgula. The client
                // and its factory are passed to KanalKapat together, once per call that entered
                // the try.
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Same sequence as the citizen event-detail query, but the contract is
        /// OlayDetayVelayetSorgulamaServis. One velayet criteria object goes in, and one
        /// OlayDetayVelayetBilgisiSonucu comes back unchanged.
        /// </summary>
        public static OlayDetayVelayetBilgisiSonucu OlayDetayVelayetSorgulamaServis(OlayDetayVelayetSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<OlayDetayVelayetSorgulamaServis> channelFactory = new ChannelFactory<OlayDetayVelayetSorgulamaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            OlayDetayVelayetSorgulamaServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Returns the boolean from the remote Sorgula directly. A false answer from the service is
        /// passed through as false. An unreachable or failing service instead surfaces as an
        /// exception, because nothing here converts errors into false.
        /// </summary>
        public static bool SistemAyaktaServis(SistemAyaktaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            // Only the right-hand side spells out the namespace. The left-hand declaration must
            // resolve to the same contract type, or the assignment would not compile.
            ChannelFactory<SistemAyaktaServis> channelFactory = new ChannelFactory<ElbeDor.Lib.SistemAyaktaServis.SistemAyaktaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            SistemAyaktaServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sends the whole list of NkoKayitYeriSorguKriteri in one Sorgula call, so any number of
        /// criteria travel in a single request and come back as one NkoSonucu. The list is
        /// forwarded as given, without splitting or filtering here.
        /// </summary>
        public static NkoSonucu NkoSorgulaKayitYeriServis(List<NkoKayitYeriSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<NkoSorgulaKayitYeriServis> channelFactory = new ChannelFactory<NkoSorgulaKayitYeriServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            NkoSorgulaKayitYeriServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Single-criteria query. A CevreSehircilikSorguKriteri is sent to Sorgula on the
        /// AksOkuCevreSehircilikServis contract, and the CevreSehircilikSonucu is returned without
        /// change.
        /// </summary>
        public static CevreSehircilikSonucu AksOkuCevreSehircilikServis(CevreSehircilikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuCevreSehircilikServis> channelFactory = new ChannelFactory<AksOkuCevreSehircilikServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksOkuCevreSehircilikServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Single-criteria query against AksOkuSerbestBolgeServis. It follows the same factory,
        /// token and close sequence as the other methods and returns the SerbestBolgeSonucu from
        /// Sorgula.
        /// </summary>
        public static SerbestBolgeSonucu AksOkuSerbestBolgeServis(SerbestBolgeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuSerbestBolgeServis> channelFactory = new ChannelFactory<AksOkuSerbestBolgeServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksOkuSerbestBolgeServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// One of the few methods here that calls Listele rather than Sorgula: 14 of the 23 methods
        /// in this class use Sorgula. The parameter is named kriter, not kriteri, and is passed
        /// straight through.
        /// </summary>
        public static YerlesimYerindeOturanlarBilgisiSonucu YerlesimYerindeOturanlarBilgiServis(YerlesimYerindeOturanlarBilgiSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<YerlesimYerindeOturanlarBilgiServis> channelFactory = new ChannelFactory<YerlesimYerindeOturanlarBilgiServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            YerlesimYerindeOturanlarBilgiServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // Listele receives the single criteria object. Its
                // YerlesimYerindeOturanlarBilgisiSonucu is returned unchanged after the finally
                // block closes the channel.
                return client.Listele(kriter);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Takes a list of BinaNodanBinaSorguKriteri and hands it to ListeleCoklu, the list form of
        /// the read operation. All building numbers in the list go out in one request and come back
        /// in one BinaNodanBinaSonucu.
        /// </summary>
        public static BinaNodanBinaSonucu AksOkuBinaNodanBinaGetirServis(List<BinaNodanBinaSorguKriteri> kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuBinaNodanBinaGetirServis> channelFactory = new ChannelFactory<AksOkuBinaNodanBinaGetirServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksOkuBinaNodanBinaGetirServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.ListeleCoklu(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sends a list of YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri to Sorgula in one
        /// request. The parameter is named list, but it is handled exactly like the single-object
        /// kriteri parameters elsewhere: passed through untouched.
        /// </summary>
        public static YerlesimYerindeOturanlarYetkiliIdareBilgisiSonucu YerlesimYerindeOturanlarYetkiliIdareBilgiServis(List<YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<YerlesimYerindeOturanlarYetkiliIdareBilgiServis> channelFactory = new ChannelFactory<YerlesimYerindeOturanlarYetkiliIdareBilgiServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            YerlesimYerindeOturanlarYetkiliIdareBilgiServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Calls Listele on DisTemsilcilikOkuServis with one DisTemsilcilikSorguKriteri. Any
        /// listing the service returns arrives inside the single DisTemsilcilikSonucu object.
        /// </summary>
        public static DisTemsilcilikSonucu DisTemsilcilikOkuServis(DisTemsilcilikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<DisTemsilcilikOkuServis> channelFactory = new ChannelFactory<DisTemsilcilikOkuServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            DisTemsilcilikOkuServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Listele(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Accredited variant of the representation listing. It uses the
        /// AkrediteDisTemsilcilikOkuServis contract and its own criteria and result types, but the
        /// same Listele call shape as the method above.
        /// </summary>
        public static AkrediteDisTemsilcilikSonucu AkrediteDisTemsilcilikOkuServis(AkrediteDisTemsilcilikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AkrediteDisTemsilcilikOkuServis> channelFactory = new ChannelFactory<AkrediteDisTemsilcilikOkuServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AkrediteDisTemsilcilikOkuServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Listele(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Calls Listele on AksOkuEsBinaServis with one EsBinaSorguKriteri and returns the
        /// EsBinaSonucu. The channel is closed in finally whether the call returns or throws.
        /// </summary>
        public static EsBinaSonucu AksOkuEsBinaServis(EsBinaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuEsBinaServis> channelFactory = new ChannelFactory<AksOkuEsBinaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksOkuEsBinaServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Listele(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Single-criteria Listele on AksOkuBagimsizBolumAdresNoServis. It returns
        /// BagimsizBolumAdresNoSonucu; compare AksOkuBagimsizBolumBinaNoServis, which takes a list
        /// and uses ListeleCoklu instead.
        /// </summary>
        public static BagimsizBolumAdresNoSonucu AksOkuBagimsizBolumAdresNoServis(BagimsizBolumAdresNoSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuBagimsizBolumAdresNoServis> channelFactory = new ChannelFactory<AksOkuBagimsizBolumAdresNoServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksOkuBagimsizBolumAdresNoServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Listele(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sends one KoyKurumuSorgulaSorguKriteri to Sorgula on AksKoyKurumuSorgulaServis. Its
        /// result type is KoyKurumuSonucu, returned as received.
        /// </summary>
        public static KoyKurumuSonucu AksKoyKurumuSorgulaServis(KoyKurumuSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksKoyKurumuSorgulaServis> channelFactory = new ChannelFactory<AksKoyKurumuSorgulaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksKoyKurumuSorgulaServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// List form. Every BagimsizBolumBinaNoSorguKriteri in the list goes to ListeleCoklu in one
        /// round trip, and the results come back together in one BagimsizBolumBinaNoSonucu.
        /// </summary>
        public static BagimsizBolumBinaNoSonucu AksOkuBagimsizBolumBinaNoServis(List<BagimsizBolumBinaNoSorguKriteri> kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuBagimsizBolumBinaNoServis> channelFactory = new ChannelFactory<AksOkuBagimsizBolumBinaNoServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksOkuBagimsizBolumBinaNoServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // ListeleCoklu, not Listele, is the operation that accepts the List argument on
                // this contract.
                return client.ListeleCoklu(kriteri);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sends a list of KimlikNoileAdresSorguKriteri to Sorgula, so address lookups for several
        /// identity numbers share one channel, one token and one request. The combined
        /// KimlikNoileKisiAdresBilgileriSonucu is returned.
        /// </summary>
        public static KimlikNoileKisiAdresBilgileriSonucu KimlikNoSorgulaAdresServis(List<KimlikNoileAdresSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<KimlikNoSorgulaAdresServis> channelFactory = new ChannelFactory<KimlikNoSorgulaAdresServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            KimlikNoSorgulaAdresServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sends a list of IlceyeBagliBucakKoyVeBaglilariSorguKriteri to Sorgula. Its result type
        /// IlceyeBagliBucakKoyVeBagliBilgisiSonucu differs in spelling from the criteria type, and
        /// both are used as declared by the contract.
        /// </summary>
        public static IlceyeBagliBucakKoyVeBagliBilgisiSonucu AksIlceyeBagliBucakKoyVeBaglilariServis(List<IlceyeBagliBucakKoyVeBaglilariSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<AksIlceyeBagliBucakKoyVeBaglilariServis> channelFactory = new ChannelFactory<AksIlceyeBagliBucakKoyVeBaglilariServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksIlceyeBagliBucakKoyVeBaglilariServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sibling of the method above on AksIlceyeBagliBucakVeKoyServis. It uses its own list
        /// criteria type and returns IlceyeBagliBucakVeKoyBilgisiSonucu through the same Sorgula
        /// call shape.
        /// </summary>
        public static IlceyeBagliBucakVeKoyBilgisiSonucu AksIlceyeBagliBucakVeKoyServis(List<IlceyeBagliBucakVeKoySorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<AksIlceyeBagliBucakVeKoyServis> channelFactory = new ChannelFactory<AksIlceyeBagliBucakVeKoyServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksIlceyeBagliBucakVeKoyServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sends a list of YetkiliIdareyeBagliMahalleVeSokakSorguKriteri to Sorgula on
        /// AksYetkiliIdareyeBagliMahalleSokakServis. The method name matches the contract name
        /// exactly.
        /// </summary>
        public static YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu AksYetkiliIdareyeBagliMahalleSokakServis(List<YetkiliIdareyeBagliMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<AksYetkiliIdareyeBagliMahalleSokakServis> channelFactory = new ChannelFactory<AksYetkiliIdareyeBagliMahalleSokakServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksYetkiliIdareyeBagliMahalleSokakServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// The method name lacks "Tum", but the contract, criteria and result types all carry it,
        /// so callers reach AksIlceyeBagliTumMahalleVeSokakServis through this shorter name.
        /// </summary>
        public static IlceyeBagliTumMahalleVeSokakBilgisiSonucu AksIlceyeBagliMahalleVeSokakServis(List<IlceyeBagliTumMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<AksIlceyeBagliTumMahalleVeSokakServis> channelFactory = new ChannelFactory<AksIlceyeBagliTumMahalleVeSokakServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            AksIlceyeBagliTumMahalleVeSokakServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Sends a list of NkoMaviKartSorguKriteri to Sorgula in a single request and returns the
        /// NkoMaviKartSonucu. A fault from the service propagates after KanalKapat runs.
        /// </summary>
        public static NkoMaviKartSonucu NkoMaviKartSorgulaServis(List<NkoMaviKartSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<NkoMaviKartSorgulaServis> channelFactory = new ChannelFactory<NkoMaviKartSorgulaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            NkoMaviKartSorgulaServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// Takes a list of MaviKartBilgisiSorgulaSeriNoSorguKriteri and calls ListeleCoklu, the
        /// list operation, rather than Sorgula. All serial-number criteria go in one request, and
        /// the MaviKartBilgisiSonucu comes back whole.
        /// </summary>
        public static MaviKartBilgisiSonucu MaviKartCuzdanSorgulaSeriNoServis(List<MaviKartBilgisiSorgulaSeriNoSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<MaviKartCuzdanSorgulaSeriNoServis> channelFactory = new ChannelFactory<MaviKartCuzdanSorgulaSeriNoServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            MaviKartCuzdanSorgulaSeriNoServis client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                return client.ListeleCoklu(list);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }

        /// <summary>
        /// The only method here whose contract is an interface named with a leading I
        /// (IYapiRuhsatServisleri). It is also the only one whose operation is not Sorgula, Listele
        /// or ListeleCoklu. It sends a YapiRuhsatModelBilgi20130101 and returns the
        /// ServisSonucYapiRuhsatModelBilgi20130101 the service produces.
        /// </summary>
        public static ServisSonucYapiRuhsatModelBilgi20130101 EskiYapiRuhsatKaydet(YapiRuhsatModelBilgi20130101 yapiRuhsatModel, ServisIstek pKontrol)
        {
            // Uses the same DorlezaBinding binding and endpoint helpers as the query methods, so
            // this operation goes through the same credential setup and token step as they do.
            ChannelFactory<IYapiRuhsatServisleri> channelFactory = new ChannelFactory<IYapiRuhsatServisleri>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                );

            channelFactory.Credentials.SupportInteractive = false;

            channelFactory.ConfigureChannelFactory();

            IYapiRuhsatServisleri client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(channelFactory, KpsServiceFactory.Instance.CreateToken());

            try
            {
                // The model object is passed straight to the remote operation. Whatever status the
                // result type carries is returned to the caller without inspection here.
                return client.EskiYapiRuhsatKaydet(yapiRuhsatModel);
            }
            finally
            {
                KanalKapat(client, channelFactory);
            }
        }
    }
}
