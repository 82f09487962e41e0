/*
 * Wraps remote KPS service operations as static pass-through calls on the partial KpsIslemleriCI
 * class, and each method builds its own WCF channel from scratch. Every method follows the same
 * sequence: it creates a ChannelFactory for one service contract using the binding and endpoint
 * from DorlezaBinding, turns off interactive credential selection, and lets Windows Identity
 * Foundation configure the factory. It then opens a channel that carries a token from
 * KpsServiceFactory, makes exactly one operation call, and passes the channel and factory to
 * KanalKapat in a finally block. The methods share no channel or factory with one another, so each
 * call pays the full setup cost.
 */
using BelmeRo.Lib.CIstek;
using ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis;
using ElbeDor.Lib.AksIlceyeBagliBeldeServis;
using ElbeDor.Lib.AksIlceyeBagliKoyServis;
using ElbeDor.Lib.AksOkuDegisenlerFiltreliServis;
using ElbeDor.Lib.IlceNufusMudurluguAdres;
using ElbeDor.Lib.Servis155_3;
using ElbeDor.Lib.Servis155_4;
using ElbeDor.Lib.Servis170;
using ElbeDor.Lib.Servis172;
using ElbeDor.Lib.Servis177;
using ElbeDor.Lib.Servis178;
using ElbeDor.Lib.Servis180;
using ElbeDor.Lib.Servis196;
using ElbeDor.Lib.Servis197;
using ElbeDor.Lib.Servis200;
using ElbeDor.Lib.Servis155_5;
using ElbeDor.Lib.Servis158;
using ElbeDor.Lib.Servis172;
using ElbeDor.Lib.Servis173;
using ElbeDor.Lib.Servis180;
using ElbeDor.Lib.Servis200;
using ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis;
using ElbeDor.Lib.VatandasOlayTarihServis;
using ElbeDor.WS.Utilities;
using Microsoft.IdentityModel.Protocols.WSTrust;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using static BelmeRo.Lib.CIstek.KanalIslem;

namespace ElbeDor.WS.CIslem
{
    public partial class KpsIslemleriCI
    {


        /// <summary>
        /// Reads a report for bultenNo through the RaporOku operation of IYananYikilanServisleri
        /// and returns the byte-result wrapper as received. No argument checking or result
        /// inspection happens here, so a bad bultenNo shows up only as whatever the service returns
        /// or throws.
        /// </summary>
        public static ElbeDor.Lib.Servis155_3.ServisSonucByteBilgi20130101 YananYikilanRaporOku(Int64 bultenNo, ServisIstek pKontrol)
        {
            // The factory is created fresh on every call. Setting Credentials.SupportInteractive
            // to false stops WCF from offering an interactive credential selector, which a
            // server-side process has no user to answer.
            var factory = new ChannelFactory<IYananYikilanServisleri>(
                    DorlezaBinding.DorlezaKpsBinding(),
                    DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            // This WIF step has to run while the factory is still unopened, which is why it comes
            // before CreateChannelWithIssuedToken, the step that opens the factory to produce a
            // channel.
            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            // The channel presents the token returned by KpsServiceFactory.Instance.CreateToken()
            // rather than obtaining one through the binding itself. CreateToken is invoked once
            // per method call, so how long a token lives is decided by that helper, not here.
            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            // Declared before the try so it can be returned after the finally block. The return is
            // reached only when the remote call completed without throwing.
            ElbeDor.Lib.Servis155_3.ServisSonucByteBilgi20130101 cevap;
            try
            {
                cevap = channel.RaporOku(bultenNo);
            }
            finally
            {
                // KanalKapat receives both the channel and its factory and runs whether RaporOku
                // returned or threw. An exception from the call still reaches the caller after
                // this step. The steps above the try are not covered, so a failure there
                // propagates without KanalKapat running.
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Sends an approval for bultenNo, with belgeNo, onayTarihi and islemGerekcesi, through the
        /// same contract as YananYikilanRaporOku and returns the long-result wrapper. All four
        /// values are forwarded unchanged, so a null string reaches the service as null.
        /// </summary>
        public static ElbeDor.Lib.Servis155_3.ServisSonucLongBilgi20130101 EskiYananYikilanOnayla(Int64 bultenNo, String belgeNo, DateTime onayTarihi, String islemGerekcesi, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<IYananYikilanServisleri>(
                    DorlezaBinding.DorlezaKpsBinding(),
                    DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis155_3.ServisSonucLongBilgi20130101 cevap;
            try
            {
                // The argument order must match the contract's EskiYananYikilanOnayla signature.
                // belgeNo and islemGerekcesi are both strings, so swapping them would still
                // compile but would send the wrong values.
                cevap = channel.EskiYananYikilanOnayla(bultenNo, belgeNo, onayTarihi, islemGerekcesi);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }


        /// <summary>
        /// Fetches change-log entries for versiyon through IYapiBelgeDegisenLogServisleri.
        /// AKSBelgeSayfala and SonVersiyon use the same contract, but each of the three methods
        /// builds its own factory and channel instead of sharing one.
        /// </summary>
        public static ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 DegisimleriGetir(long versiyon, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<IYapiBelgeDegisenLogServisleri>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            // A new token and channel are created here even when a caller has just used
            // SonVersiyon on the same contract. Nothing ties consecutive calls to one session.
            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 cevap;
            try
            {
                cevap = channel.DegisimleriGetir(versiyon);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }
         
        /// <summary>
        /// Requests one page of the same change-log result type, selected only by sayfaNumarasi.
        /// Whether pages count from zero or one, and what an out-of-range page returns, is decided
        /// by the service, because the value is passed through untouched.
        /// </summary>
        public static ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 AKSBelgeSayfala(long sayfaNumarasi, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<IYapiBelgeDegisenLogServisleri>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };
            ChannelFactoryOperations.ConfigureChannelFactory(factory); 

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis155_4.ServisSonucYapiBelgeDegisenLogListBilgi20130101 cevap;
            try
            {
                // The result type is the same as DegisimleriGetir's, so a caller can handle paged
                // and version-based results with the same code.
                cevap = channel.AKSBelgeSayfala(sayfaNumarasi);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;

        }

        /// <summary>
        /// Takes no query input apart from pKontrol and returns the latest version as a long inside
        /// a result wrapper. A caller needing the raw number has to read it out of the wrapper, and
        /// it is the same kind of long that DegisimleriGetir accepts as versiyon.
        /// </summary>
        public static ElbeDor.Lib.Servis155_4.ServisSonucLongBilgi20130101 SonVersiyon(ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<IYapiBelgeDegisenLogServisleri>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis155_4.ServisSonucLongBilgi20130101 cevap;
            try
            {
                // The operation has no arguments, so its answer depends only on service state at
                // call time. Two calls in a row can return different values if the log grows in
                // between.
                cevap = channel.SonVersiyon();
            }
            finally
            {
                KanalKapat(channel, factory);
            }


            return cevap;
        }


        /// <summary>
        /// Asks the ICstProviderBusiness contract for all parameter names as a plain string list.
        /// The list is returned exactly as deserialized from the reply, with no sorting or
        /// filtering here.
        /// </summary>
        public static List<string> TumParameterleriGetir(ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ICstProviderBusiness>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            List<string> cevap;
            try
            {
                cevap = channel.TumParameterleriGetir();
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Looks up the entries of one parameter through the same ICstProviderBusiness contract.
        /// The string is forwarded with no trimming or case change, so the service alone decides
        /// which names match.
        /// </summary>
        public static List<ParameterTypeContainer> ParametreleriGetir(String parametre, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ICstProviderBusiness>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            List<ParameterTypeContainer> cevap;
            try
            {
                // Returns one ParameterTypeContainer per item the service sends. An unknown
                // parametre produces whatever result the service chooses, because nothing here
                // checks the name.
                cevap = channel.ParametreleriGetir(parametre);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Sends the whole list of criteria to the Servis158 contract in a single Sorgula request.
        /// A longer list therefore makes one larger message rather than more round trips, and it
        /// stays within the message limits of the binding.
        /// </summary>
        public static ElbeDor.Lib.Servis158.IlceyeBagliTumMahalleVeSokakBilgisiSonucu AksIlceyeBagliTumMahalleVeSokakServis(List<ElbeDor.Lib.Servis158.IlceyeBagliTumMahalleVeSokakSorguKriteri> list, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis158.AksIlceyeBagliTumMahalleVeSokakServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis158.IlceyeBagliTumMahalleVeSokakBilgisiSonucu cevap;
            try
            {
                // Sorgula receives the caller's list object as it is. An empty list is still sent,
                // and the service decides what to return for it.
                cevap = channel.Sorgula(list);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Inside this class the bare name IlceNufusMudurluguAdres refers to this method, so the
        /// contract type in the factory and the criterion and result types are all written with
        /// their full namespace.
        /// </summary>
        public static ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSonucu IlceNufusMudurluguAdres(ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSorguKriteri kriteri, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguAdres>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSonucu cevap;
            try
            {
                // Listele takes a single criterion object, unlike the list-based Sorgula calls
                // elsewhere in this file. One call returns the result for one kriteri.
                cevap = channel.Listele(kriteri);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Runs the filtered change query of the AksOkuDegisenlerFiltreliServis contract with one
        /// criterion. The method, the namespace and the contract share a name, which is why every
        /// type here is fully qualified.
        /// </summary>
        public static ElbeDor.Lib.AksOkuDegisenlerFiltreliServis.AksFiltreliDegisimBilgisiSonucu AksOkuDegisenlerFiltreliServis(ElbeDor.Lib.AksOkuDegisenlerFiltreliServis.AksOkuDegisenlerFiltreliSorguKriteri kriter, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.AksOkuDegisenlerFiltreliServis.AksOkuDegisenlerFiltreliServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuDegisenlerFiltreliServis.AksFiltreliDegisimBilgisiSonucu cevap;
            try
            {
                cevap = channel.Listele(kriter);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Returns one page of changed records from the Servis170 contract. Sayfala receives only
        /// kriter, so any page selection must travel inside that object, and walking several pages
        /// means one full channel setup per page.
        /// </summary>
        public static ElbeDor.Lib.Servis170.VatandasDegisenListesiSonucu VatandasDegisenServis(ElbeDor.Lib.Servis170.VatandasDegisenListesiSorguKriteri kriter, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis170.VatandasDegisenServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis170.VatandasDegisenListesiSonucu cevap;
            try
            {
                // The criterion object is passed by reference to the proxy and serialized at this
                // point. Changes the caller makes to kriter after this call returns do not affect
                // the request already sent.
                cevap = channel.Sayfala(kriter);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Calls Listele on the Servis172 contract with one criterion and returns its result type
        /// unchanged. The factory's type argument decides which remote service is hit, because
        /// several contracts in this file expose an operation named Listele.
        /// </summary>
        public static ElbeDor.Lib.Servis172.TCKKBasvuruDetaySonucu TCKKBasvuruDetaySorgulamaServis(ElbeDor.Lib.Servis172.TCKKBasvuruDetaySorguKriteri kriter, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis172.TCKKBasvuruDetaySorgulamaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis172.TCKKBasvuruDetaySonucu cevap;
            try
            {
                cevap = channel.Listele(kriter);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Calls Sorgula on the Servis173 contract for one criterion. The reply is returned without
        /// inspection, so the message-size limits that apply to large replies come from the binding
        /// returned by DorlezaKpsBinding.
        /// </summary>
        public static ElbeDor.Lib.Servis173.TCKKFotografBilgisiSonucu TCKKFotografServis(ElbeDor.Lib.Servis173.TCKKFotografSorguKriteri kriter, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis173.TCKKFotografServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis173.TCKKFotografBilgisiSonucu cevap;
            try
            {
                cevap = channel.Sorgula(kriter);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Uses the Servis177 contract with a criterion object. This is a different route from
        /// ParametreleriGetir, which goes through ICstProviderBusiness with a plain string and
        /// returns a different result type.
        /// </summary>
        public static ElbeDor.Lib.Servis177.ParametreBilgisiSonucu ParametreSorgulamaServis(ElbeDor.Lib.Servis177.ParametreSorgulamaSorguKriteri kriter, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis177.ParametreSorgulamaServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis177.ParametreBilgisiSonucu cevap;
            try
            {
                // The result is a single ParametreBilgisiSonucu for the whole criterion, not a
                // list, so any per-item breakdown sits inside that object.
                cevap = channel.Sorgula(kriter);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Passes the full kriterListesi to the Servis178 contract's Sorgula in one request and
        /// returns a single combined result. Matching result entries back to individual criteria is
        /// left to the caller.
        /// </summary>
        public static ElbeDor.Lib.Servis178.BilesenNoIleAdresBilgisiSonucu BilesenNoSorgulaAdresServis(List<ElbeDor.Lib.Servis178.BilesenNoSorgulaAdresSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis178.BilesenNoSorgulaAdresServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis178.BilesenNoIleAdresBilgisiSonucu cevap;
            try
            {
                cevap = channel.Sorgula(kriterListesi);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Sends every criterion in kriterListesi to the Sorgula operation of the
        /// TCKKveCuzdanSorgulaTCKimlikNoServis contract in one request. Duplicate criteria in the
        /// list are sent as they are, because no de-duplication happens here.
        /// </summary>
        public static ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis.TCKKveCuzdanBilgisiSonucu TCKKveCuzdanSorgulaTCKimlikNoServis(List<ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis.TCKKveCuzdanSorgulaTCKimlikNoSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis.TCKKveCuzdanSorgulaTCKimlikNoServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis.TCKKveCuzdanBilgisiSonucu cevap;
            try
            {
                cevap = channel.Sorgula(kriterListesi);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Takes a list of criteria for the Servis180 contract. Unlike the single-criterion Listele
        /// methods, it goes through ListeleCoklu, the contract's list-taking operation.
        /// </summary>
        public static ElbeDor.Lib.Servis180.TCKKAktifBasvuruBilgisiSonucu TCKKAktifBasvuruServis(List<ElbeDor.Lib.Servis180.TCKKAktifBasvuruSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis180.TCKKAktifBasvuruServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis180.TCKKAktifBasvuruBilgisiSonucu cevap;
            try
            {
                // Calling Listele here instead would not match the list argument. The operation
                // name and the argument shape must change together if this method is switched to
                // single-criterion use.
                cevap = channel.ListeleCoklu(kriterListesi);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Uses the same paging shape as VatandasDegisenServis but against the Servis196 contract
        /// and its own criterion and result types. The page position likewise has to be carried in
        /// kriter.
        /// </summary>
        public static ElbeDor.Lib.Servis196.MaviKartDegisenListesiSonucu MaviKartDegisenServis(ElbeDor.Lib.Servis196.MaviKartDegisenListesiSorguKriteri kriter, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis196.MaviKartDegisenServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis196.MaviKartDegisenListesiSonucu cevap;
            try
            {
                // Each page request creates and configures its own factory, token and channel, so
                // fetching n pages costs n complete setups.
                cevap = channel.Sayfala(kriter);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Returns one page from the Servis197 contract through Sayfala, following the same
        /// single-criterion paging pattern as the Servis170 and Servis196 methods.
        /// </summary>
        public static ElbeDor.Lib.Servis197.YabanciDegisenListesiSonucu YabanciDegisenServis(ElbeDor.Lib.Servis197.YabanciDegisenListesiSorguKriteri kriter, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis197.YabanciDegisenServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis197.YabanciDegisenListesiSonucu cevap;
            try
            {
                cevap = channel.Sayfala(kriter);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Passes kriterListesi to the Servis200 contract's Sorgula in one request. The Servis200
        /// types are fully qualified, so the criterion and result types used here are unambiguous
        /// in this file.
        /// </summary>
        public static ElbeDor.Lib.Servis200.KisiTarihceliAdresBilgileriSonucu TCKimlikNoSorgulaTarihceliAdresServis(List<ElbeDor.Lib.Servis200.TCKimlikNoileTarihceliAdresSorguKriteri> kriterListesi, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.Servis200.TCKimlikNoSorgulaTarihceliAdresServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.Servis200.KisiTarihceliAdresBilgileriSonucu cevap;
            try
            {
                // The reply is returned as one KisiTarihceliAdresBilgileriSonucu holding whatever
                // the service produced for the whole list. An exception from any part of the
                // remote call fails the method as a whole.
                cevap = channel.Sorgula(kriterListesi);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Lists results from the VatandasOlayTarihServis contract for one criterion through
        /// Listele. As with the other same-named methods, the namespace-qualified types keep the
        /// contract type distinct from this method's name.
        /// </summary>
        public static ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihSonucu VatandasOlayTarihServis(ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihSorguKriteri kriteri, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihSonucu cevap;
            try
            {
                // kriteri is forwarded untouched. Validation of its fields, such as required
                // values or ranges, happens only on the service side.
                cevap = channel.Listele(kriteri);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }
        /// <summary>
        /// This overload of AksIlceyeBagliBeldeOlmKoyServis takes an AksIlceyeBagliKoyServis
        /// criterion and talks to the AksIlceyeBagliKoyServis contract. The overload further down
        /// takes the AksIlceyeBagliBeldeOlmKoyServis criterion, and the compiler chooses between
        /// the two only by the type of kriteri.
        /// </summary>
        public static ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySonucu AksIlceyeBagliBeldeOlmKoyServis(ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            // The factory's type argument picks the remote contract. Changing it to the
            // BeldeOlmKoy contract while keeping this method's criterion type would make the
            // Listele call below fail to compile.
            var factory = new ChannelFactory<ElbeDor.Lib.AksIlceyeBagliKoyServis.AksIlceyeBagliKoyServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySonucu cevap;
            try
            {
                // Listele here belongs to the AksIlceyeBagliKoyServis contract. The criterion and
                // the result type must come from that same namespace for this line to compile.
                cevap = channel.Listele(kriteri);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }

        /// <summary>
        /// Lists results from the AksIlceyeBagliBeldeServis contract for one criterion. This method
        /// has a single signature, so no overload choice is involved.
        /// </summary>
        public static ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSonucu AksIlceyeBagliBeldeServis(ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.AksIlceyeBagliBeldeServis.AksIlceyeBagliBeldeServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSonucu cevap;
            try
            {
                cevap = channel.Listele(kriteri);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }


        /// <summary>
        /// This overload is reached when the argument is an AksIlceyeBagliBeldeOlmKoyServis
        /// criterion. It returns that namespace's IlceyeBagliKoySonucu, which is a different type
        /// from the one the other overload returns despite the identical simple name.
        /// </summary>
        public static ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.IlceyeBagliKoySonucu AksIlceyeBagliBeldeOlmKoyServis(ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.IlceyeBagliBeldeOlmKoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            var factory = new ChannelFactory<ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.AksIlceyeBagliBeldeOlmKoyServis>(
                DorlezaBinding.DorlezaKpsBinding(),
                DorlezaBinding.DorlezaKpsEndpointAddress()
                )
            { Credentials = { SupportInteractive = false } };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var channel = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.IlceyeBagliKoySonucu cevap;
            try
            {
                // Because both overloads return a type named IlceyeBagliKoySonucu, a caller that
                // stores the result with var gets whichever namespace's type the chosen overload
                // returns. Mixing the two results in one variable needs an explicit type.
                cevap = channel.Listele(kriteri);
            }
            finally
            {
                KanalKapat(channel, factory);
            }

            return cevap;
        }
    }

}
