/*
 * Gives each registry query operation its own static method that opens a token-secured WCF
 * channel, makes exactly one remote call and hands the channel and factory to KanalKapat in a
 * finally block. Every method builds a ChannelFactory from the shared DorlezaBinding binding and
 * endpoint, turns off interactive credentials, configures the factory for WS-Trust and creates a
 * channel with a freshly issued token, in that order. Only the identity-number batch query builds
 * an audit record from the reply and writes it through KpsLogCI before returning. The other
 * methods return the proxy's reply unchanged. Nothing is kept between calls; the only shared
 * pieces are the static binding helpers and KpsServiceFactory.Instance, which every method calls
 * anew.
 */
using BelmeRo.Lib.CIstek;
using ElbeDor.WS.Utilities;
using Kent.Common;
using System.Collections.Generic;
using static BelmeRo.Lib.CIstek.KanalIslem;

namespace ElbeDor.WS.CIslem
{
    public partial class KpsIslemleriCI
    {
        //Servis İşlem 

        public static ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSonucu NkoSorgulaTCKimlikNoServis(
       System.Collections.Generic.List<ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoTCKimlikNoSorguKriteri>
       cokluTCler,  ServisIstek pKontrol)
        {
            // A new ChannelFactory is built on each call from the shared registry binding and
            // endpoint address. Nothing is reused between calls.
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSorgulaTCKimlikNoServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSorgulaTCKimlikNoServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            // This turns off the interactive identity selector. The method runs on a server with
            // no user present, so token acquisition must never wait for UI.
            factory.Credentials.SupportInteractive = false;
            // The WIF channel-factory configuration must run before CreateChannelWithIssuedToken.
            // That extension works only on a factory configured this way.
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            // The channel is created with a token from KpsServiceFactory for this call. Every
            // method in this class repeats this factory, configuration and token sequence against
            // the same binding and endpoint. Only the service contract type differs.
            ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSorgulaTCKimlikNoServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());

            // sonuc is declared before the try so that it stays in scope after the finally block,
            // where both the audit record and the return statement read it.
            ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSonucu sonuc = new ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSonucu();
            // The audit record is built only after this call returns. A query that faults or times
            // out throws out of this method and leaves no log entry. Moving the logging above this
            // line would change that. The result created on the line above is replaced here, so
            // the registry's reply is what gets logged and returned.
            try
            {
                // The whole criterion list goes to the registry in one Sorgula call and comes back
                // as one NkoSonucu. If this throws, the exception leaves the method once the
                // finally block has run.
                sonuc = proxy.Sorgula(cokluTCler);
            }
            finally
            {
                // KanalKapat receives the proxy and the factory whether Sorgula returned or threw.
                // An exception thrown from it replaces any exception from Sorgula. After a
                // successful query, it stops the method before any audit data is gathered.
                KanalKapat(proxy, factory);
            }
            // The audit record is filled only from values already in hand at this point: the
            // caller's request, the first criterion and the reply.
            KpsVeri KpsLogda = new KpsVeri();
            // The caller's ServisIstek is stored as given, so whatever request context pKontrol
            // carries goes into the log entry unchanged.
            KpsLogda.IstekCL = pKontrol;
            // This service name is the key the audit log is stored under. Changing the text would
            // separate new entries from older ones for the same service.
            KpsLogda.SorgulananServisAdi = "NkoSorgulaTCKimlikNoServis_(27)";
            // Only the first criterion's identity number goes into the audit record. In a batch
            // query the other numbers are sent to the registry but are not named in the log. An
            // empty list fails here with ArgumentOutOfRangeException, after the remote query has
            // already run, so nothing is logged for it.
            ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoTCKimlikNoSorguKriteri cokluIlk = cokluTCler[0];
            // This converts the identity number to Int64 for the log record. If it cannot be
            // converted, the exception is thrown after the registry has answered, and the caller
            // gets no result.
            KpsLogda.KimlikNo = System.Convert.ToInt64(cokluIlk.TCKimlikNo);
            // The readable "KimlikNo:" text is built from the converted number, not the raw
            // criterion. Both fields in the record therefore carry the same value.
            KpsLogda.GType = "KimlikNo:" + ObjeDonustur.KentString(KpsLogda.KimlikNo);
            // The result's ToString() text is what gets stored, not the structured reply. Whatever
            // that type's ToString() produces is all the log keeps of the answer.
            KpsLogda.CType = sonuc.ToString();
            // A new KpsLogCI is created for this one entry. The class keeps no logger between
            // calls.
            KpsLogCI kpsLogIslem = new KpsLogCI();
            // Logging is synchronous and runs before the result is returned. A failure inside Log
            // therefore reaches the caller even though the registry query succeeded.
            kpsLogIslem.Log(KpsLogda);
            // Reaching this line means the remote query, the channel close and the log write all
            // finished without throwing. The reply is returned as the registry sent it, not as the
            // ToString text stored in CType.
            return sonuc;
        }
        /// <summary>
        /// This looks up a register volume's name from its code. It passes the criterion straight
        /// through and writes no audit record.
        /// </summary>
        public static ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.CiltSonucu PrmCiltKodundanCiltAdiServis(ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.PrmCiltSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.PrmCiltKodundanCiltAdiServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.PrmCiltKodundanCiltAdiServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            // This is set before ConfigureChannelFactory and channel creation. Creating a channel
            // opens the factory, and after that its credential settings can no longer be changed,
            // so every method keeps this order.
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            // The token is requested before the try block. If CreateToken or channel creation
            // throws, the exception goes straight to the caller and no Listele call is made.
            ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.PrmCiltKodundanCiltAdiServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The Listele reply is evaluated before the finally block runs, so the value to
                // return is already fixed when KanalKapat is called.
                return proxy.Listele(kriteri);
            }
            finally
            {
                // This runs after the return value has been captured. If KanalKapat throws, the
                // caller gets that exception instead of the CiltSonucu.
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Looks up municipalities through Listele and returns the BelediyeSonucu unchanged, with
        /// no audit record.
        /// </summary>
        public static ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSonucu AksOkuBelediyeServis(ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuBelediyeServis.AksOkuBelediyeServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuBelediyeServis.AksOkuBelediyeServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuBelediyeServis.AksOkuBelediyeServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Reads buildings through Listele and passes the caller's BinaSorguKriteri as is. Nothing
        /// in this method checks or fills the criterion, so an empty or null criterion reaches
        /// Listele unchanged.
        /// </summary>
        public static ElbeDor.Lib.AksOkuBinaServis.BinaSonucu AksOkuBinaServis(ElbeDor.Lib.AksOkuBinaServis.BinaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuBinaServis.AksOkuBinaServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuBinaServis.AksOkuBinaServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuBinaServis.AksOkuBinaServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // Like every single-criterion reader here, one call returns one BinaSonucu. No
                // retry is made if Listele faults.
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Looks up sub-districts through Listele. The BucakSonucu comes back without any
        /// conversion or audit entry.
        /// </summary>
        public static ElbeDor.Lib.AksOkuBucakServis.BucakSonucu AksOkuBucakServis(ElbeDor.Lib.AksOkuBucakServis.BucakSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuBucakServis.AksOkuBucakServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuBucakServis.AksOkuBucakServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuBucakServis.AksOkuBucakServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                // The finally block means KanalKapat still receives this proxy and factory when
                // Listele throws, so a failed lookup does not skip the KanalKapat call.
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Unlike the other address lookups, this one takes a list of criteria and calls
        /// ListeleCoklu, so several entries are resolved in one round trip.
        /// </summary>
        public static ElbeDor.Lib.AksOkuCsbmServis.CsbmSonucu AksOkuCsbmServis(List<ElbeDor.Lib.AksOkuCsbmServis.CsbmSorguKriteri> kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuCsbmServis.AksOkuCsbmServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuCsbmServis.AksOkuCsbmServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuCsbmServis.AksOkuCsbmServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // ListeleCoklu receives the caller's list object itself. The method does not
                // filter the list or remove duplicates, so repeated criteria reach ListeleCoklu as
                // repeated entries.
                return proxy.ListeleCoklu(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Changed address records are read page by page through Sayfala. The caller must supply
        /// the paging fields in the criterion and loop over the pages.
        /// </summary>
        public static ElbeDor.Lib.AksOkuDegisenlerServis.AksDegisimListesiSonucu AksOkuDegisenlerServis(ElbeDor.Lib.AksOkuDegisenlerServis.AksOkuDegisenlerSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuDegisenlerServis.AksOkuDegisenlerServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuDegisenlerServis.AksOkuDegisenlerServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuDegisenlerServis.AksOkuDegisenlerServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // Each page the caller fetches costs a full factory build, WS-Trust configuration
                // and token request, because nothing here is reused between page calls.
                return proxy.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Works in the opposite direction to PrmCiltKodundanCiltAdiServis: the volume name goes in
        /// through PrmCiltKoduSorguKriteri. The CiltSonucu returned belongs to this service's own
        /// namespace and is a different type from the other method's CiltSonucu.
        /// </summary>
        public static ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.CiltSonucu PrmCiltAdindanCiltKoduServis(ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.PrmCiltKoduSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.PrmCiltAdindanCiltKoduServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.PrmCiltAdindanCiltKoduServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.PrmCiltAdindanCiltKoduServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Reads districts through Listele and returns the IlceSonucu as received.
        /// </summary>
        public static ElbeDor.Lib.AksOkuIlceServis.IlceSonucu AksOkuIlceServis(ElbeDor.Lib.AksOkuIlceServis.IlceSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuIlceServis.AksOkuIlceServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuIlceServis.AksOkuIlceServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuIlceServis.AksOkuIlceServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The reply is not checked, so empty or partial results reach the caller as they
                // are.
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Looks up provinces with the same single Listele call. The IlSorguKriteri is forwarded
        /// untouched.
        /// </summary>
        public static ElbeDor.Lib.AksOkuIlServis.IlSonucu AksOkuIlServis(ElbeDor.Lib.AksOkuIlServis.IlSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuIlServis.AksOkuIlServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuIlServis.AksOkuIlServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuIlServis.AksOkuIlServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Reads special provincial administrations through Listele. IlOzelIdaresiSonucu comes from
        /// this service's namespace, so it is not interchangeable with the other address result
        /// types.
        /// </summary>
        public static ElbeDor.Lib.AksOkuIlOzelIdaresiServis.IlOzelIdaresiSonucu AksOkuIlOzelIdaresiServis(ElbeDor.Lib.AksOkuIlOzelIdaresiServis.IlOzelIdaresiSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuIlOzelIdaresiServis.AksOkuIlOzelIdaresiServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuIlOzelIdaresiServis.AksOkuIlOzelIdaresiServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuIlOzelIdaresiServis.AksOkuIlOzelIdaresiServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Looks up villages through Listele. This KoySonucu belongs to the AksOkuKoyServis
        /// namespace and is a different type from the KoySonucu returned by
        /// AksOkuTumBucBaglBeldeOlmKoyServis below.
        /// </summary>
        public static ElbeDor.Lib.AksOkuKoyServis.KoySonucu AksOkuKoyServis(ElbeDor.Lib.AksOkuKoyServis.KoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuKoyServis.AksOkuKoyServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuKoyServis.AksOkuKoyServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuKoyServis.AksOkuKoyServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Reads institutions for one criterion through Listele. AksOkuTumKurumServis below uses
        /// Sayfala instead and returns its results page by page.
        /// </summary>
        public static ElbeDor.Lib.AksOkuKurumServis.KurumSonucu AksOkuKurumServis(ElbeDor.Lib.AksOkuKurumServis.KurumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuKurumServis.AksOkuKurumServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuKurumServis.AksOkuKurumServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuKurumServis.AksOkuKurumServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Looks up neighbourhoods through Listele and returns the MahalleSonucu without change.
        /// </summary>
        public static ElbeDor.Lib.AksOkuMahalleServis.MahalleSonucu AksOkuMahalleServis(ElbeDor.Lib.AksOkuMahalleServis.MahalleSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuMahalleServis.AksOkuMahalleServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuMahalleServis.AksOkuMahalleServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuMahalleServis.AksOkuMahalleServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Reads records through the AksOkuOsbServis Listele operation and returns the OsbSonucu as
        /// received.
        /// </summary>
        public static ElbeDor.Lib.AksOkuOsbServis.OsbSonucu AksOkuOsbServis(ElbeDor.Lib.AksOkuOsbServis.OsbSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuOsbServis.AksOkuOsbServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuOsbServis.AksOkuOsbServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuOsbServis.AksOkuOsbServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// This is also a paged call. One call returns only the page the criterion asks for, not
        /// every institution.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumKurumServis.KurumlarSonucu AksOkuTumKurumServis(ElbeDor.Lib.AksOkuTumKurumServis.AksOkuTumKurumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuTumKurumServis.AksOkuTumKurumServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuTumKurumServis.AksOkuTumKurumServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuTumKurumServis.AksOkuTumKurumServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The result type is KurumlarSonucu, not the KurumSonucu of AksOkuKurumServis.
                // Callers of the two methods therefore handle different types.
                return proxy.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Listele here takes AksOkuTumBucBaglBeldeOlmKoySorguKriteri and returns this namespace's
        /// own KoySonucu. Code that consumes AksOkuKoyServis results cannot take this value without
        /// conversion.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.KoySonucu AksOkuTumBucBaglBeldeOlmKoyServis(ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoySorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoyServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoyServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoyServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Several open-address criteria go out in one Sorgula call. The reply is one combined
        /// result for the whole list.
        /// </summary>
        public static ElbeDor.Lib.AksAcikAdresServis.AcikAdresSonucu AksAcikAdresServis(List<ElbeDor.Lib.AksAcikAdresServis.AcikAdresSorguKriteri> list, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksAcikAdresServis.AksAcikAdresServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.AksAcikAdresServis.AksAcikAdresServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.AksAcikAdresServis.AksAcikAdresServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The list is handed to Sorgula as is. Unlike the identity batch, no element is
                // read here, so this method does not reject an empty list and passes it on to
                // Sorgula.
                return proxy.Sorgula(list);
            }
            finally
            {
                // If Sorgula throws, KanalKapat still runs before the exception reaches the
                // caller.
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Volume search is paged through Sayfala, like the other paged reads in this class.
        /// </summary>
        public static ElbeDor.Lib.PrmCiltSorgulaServis.CiltListeSonucu PrmCiltSorgulaServis(ElbeDor.Lib.PrmCiltSorgulaServis.PrmCiltSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.PrmCiltSorgulaServis.PrmCiltSorgulaServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.PrmCiltSorgulaServis.PrmCiltSorgulaServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.PrmCiltSorgulaServis.PrmCiltSorgulaServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // Each invocation makes one Sayfala call. CiltListeSonucu is a different type from
                // the CiltSonucu returned by the two volume lookups above.
                return proxy.Sayfala(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// The divorce, birth, marriage and death statistics methods below all follow the same
        /// pattern. Each returns the service's Listele result unchanged.
        /// </summary>
        public static ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSonucu BosanmaIstatistikSorgulaServis(ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSorgulaServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSorgulaServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSorgulaServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Queries birth statistics through Listele. The caller's DogumIstatistikSorguKriteri is
        /// forwarded without any fields being added or changed.
        /// </summary>
        public static ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSonucu DogumIstatistikSorgulaServis(ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorgulaServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorgulaServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorgulaServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The result is returned as received. The statistics are not totalled or reshaped
                // here.
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Queries marriage statistics with the same single Listele call and writes no log entry.
        /// </summary>
        public static ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSonucu EvlenmeIstatistikSorgulaServis(ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorgulaServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorgulaServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorgulaServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Queries death statistics. The OlumIstatistikSonucu is returned exactly as Listele
        /// produced it.
        /// </summary>
        public static ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSonucu OlumIstatistikSorgulaServis(ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSorguKriteri kriteri, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSorgulaServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSorgulaServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSorgulaServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                return proxy.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy, factory);
            }
        }
        /// <summary>
        /// Marriage registration places are queried as a batch list. Unlike the identity batch,
        /// this call is not audit-logged.
        /// </summary>
        public static ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSonucu EvlenmeKayitYerSorgulaServis(List<ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSorguKriteri> list, ServisIstek pKontrol)
        {
            System.ServiceModel.ChannelFactory<ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSorgulaServis> factory = new System.ServiceModel.ChannelFactory<ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSorgulaServis>(ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsBinding(), ElbeDor.WS.Utilities.DorlezaBinding.DorlezaKpsEndpointAddress());
            factory.Credentials.SupportInteractive = false;
            Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(factory);
            ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSorgulaServis proxy = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, ElbeDor.WS.Utilities.KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The caller's list goes to Sorgula in one request. As with the other methods that
                // take a list, the criteria are not inspected, counted or logged here.
                return proxy.Sorgula(list);
            }
            finally
            {
                // As in every method of the class, the factory built at the top of the method is
                // handed to KanalKapat here and is not stored anywhere else by this class.
                KanalKapat(proxy, factory);
            }
        }
    }
}
