/*
 * Wraps a set of remote query operations in static methods, each making exactly one call through a
 * WCF channel that carries an issued token. Every method runs the same sequence. It builds a
 * ChannelFactory for its service contract from the binding and endpoint address that
 * DorlezaBinding supplies, turns off interactive credential selection, and prepares the factory
 * with WIF's ChannelFactoryOperations. It then opens a channel with the token from
 * KpsServiceFactory.Instance.CreateToken() and calls either Listele with one criteria object or
 * ListeleCoklu with a list of criteria. The channel and factory are passed to KanalKapat in a
 * finally block whether the call returns or throws; nothing here catches exceptions, and no
 * factory, channel or result is kept between calls.
 */
using ElbeDor.Lib.AksOkuBagimsizServis;
using AksOkuBagimsizServisR = ElbeDor.Lib.AksOkuBagimsizServis;
using ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis;
using AksOkuTumBinayaBagliBgmszServisR = ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis;
using ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis;
using AksOkuTumBucagaBagliBeldeServisR = ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis;
using ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis;
using AksOkuTumBucagaBagliKoyServisR = ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis;
using ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis;
using AksOkuTumCsbmyeBagliBinaServisR = ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis;
using ElbeDor.Lib.AksOkuTumIleBagliIlceServis;
using AksOkuTumIleBagliIlceServisR = ElbeDor.Lib.AksOkuTumIleBagliIlceServis;
using ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis;
using AksOkuTumIlceyeBagliBucakServisR = ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis;
using ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis;
using AksOkuTumIlceyeBagliMahalleServisR = ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis;
using ElbeDor.Lib.AksOkuTumIlServis;
using AksOkuTumIlServisR = ElbeDor.Lib.AksOkuTumIlServis;
using ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis;
using AksOkuTumKoyeBagliMahalleServisR = ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis;
using ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis;
using AksOkuTumMahalleyeBagliCsbmServisR = ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis;
using ElbeDor.Lib.CuzdanAlimSorgulaServis;
using CuzdanAlimSorgulaServisR = ElbeDor.Lib.CuzdanAlimSorgulaServis;
using ElbeDor.Lib.CuzdanSatisYeriSorgulaServis;
using CuzdanSatisYeriSorgulaServisR = ElbeDor.Lib.CuzdanSatisYeriSorgulaServis;
using ElbeDor.Lib.CuzdanSorgulaSeriNoServis;
using CuzdanSorgulaSeriNoServisR = ElbeDor.Lib.CuzdanSorgulaSeriNoServis;
using ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis;
using HukukenGecersizCzdnSorgulaSeriNoServisR = ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis;
using ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis;
using HukukenGecersizCzdnSorgulaTCNoServisR = ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis;
using ElbeDor.Lib.KisiSorgulaKayitYeriServis;
using KisiSorgulaKayitYeriServisR = ElbeDor.Lib.KisiSorgulaKayitYeriServis;
using ElbeDor.Lib.KisiSorgulaKisiBilgiServis;
using KisiSorgulaKisiBilgiServisR = ElbeDor.Lib.KisiSorgulaKisiBilgiServis;
using ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis;
using MaviKartSorgulaKisiBilgiServisR = ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis;
using ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis;
using YbKisiSorgulaKisiBilgiServisR = ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis;
using ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis;
using YbKisiSorgulaYbKimlikNoServisR = ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis;
using ElbeDor.WS.Utilities;
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using Microsoft.IdentityModel.Protocols.WSTrust;
using WSTrust = Microsoft.IdentityModel.Protocols.WSTrust;
using static BelmeRo.Lib.CIstek.KanalIslem;
namespace ElbeDor.WS.CIslem
{
    public partial class KpsIslemleriCI
    {
        /// <summary>
        /// Sends the whole criteria list to the remote ListeleCoklu operation in a single request
        /// and returns the CuzdanBilgisiSonucu it produces unchanged. How many items the list
        /// holds, and what each contains, is left entirely to the caller.
        /// </summary>
        public static ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanBilgisiSonucu CuzdanSorgulaSeriNoServis(System.Collections.Generic.List<ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanSorgulaSeriNoSorguKriteri> list, ServisIstek pKontrol)
        {
            // The contract is named through the R alias because, inside this class, the bare name
            // CuzdanSorgulaSeriNoServis resolves to this method. For the same reason the parameter
            // and return types are spelled out from ElbeDor.Lib. A fresh factory is built on every
            // call from DorlezaKpsBinding() and DorlezaKpsEndpointAddress(), so a change to either
            // reaches every method here on its next call.
            ChannelFactory<CuzdanSorgulaSeriNoServisR.CuzdanSorgulaSeriNoServis> chanllenggepFact2 = new ChannelFactory<CuzdanSorgulaSeriNoServisR.CuzdanSorgulaSeriNoServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            // SupportInteractive is switched off before the factory is configured or used, so WCF
            // does not offer an interactive identity selector while gathering credentials for this
            // channel.
            chanllenggepFact2.Credentials.SupportInteractive = false;
            // ConfigureChannelFactory must run on the factory before CreateChannelWithIssuedToken
            // is called. It prepares the factory so that channels can be created with a
            // caller-supplied issued token, which is what the next line does.
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            // A token is requested from KpsServiceFactory.Instance on each call and bound to this
            // one channel. The Microsoft.IdentityModel.Protocols.WSTrust prefix names the same
            // ChannelFactoryOperations type as the WSTrust alias above. The channel is not opened
            // explicitly: WCF opens it on the first operation call, so connection and token
            // failures surface from the call inside the try.
            CuzdanSorgulaSeriNoServisR.CuzdanSorgulaSeriNoServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());
            ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanBilgisiSonucu sonuc = new ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanBilgisiSonucu();
            // Only the remote call is guarded. If ListeleCoklu throws, the finally still runs and
            // the exception then leaves this method unhandled.
            try
            {
                // Returning from inside the try still runs the finally first, so KanalKapat has
                // already received the channel by the time the caller gets the result.
                return proxy2.ListeleCoklu(list);
            }
            finally
            {
                // KanalKapat is reached through the static using of KanalIslem. It is given the
                // proxy first and then the factory that created it.
                KanalKapat(proxy2, chanllenggepFact2);
            }
        }
        /// <summary>
        /// Looks up AksOkuTumIlServis with one criteria object through Listele and returns the
        /// IlSonucu exactly as the service sent it.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumIlServis.IlSonucu AksOkuTumIlServis(ElbeDor.Lib.AksOkuTumIlServis.AksOkuTumIlSorguKriteri kriter, ServisIstek pKontrol)
        {
            // Each call builds its own factory for this contract; no factory is shared with the
            // other methods or with earlier calls to this one.
            ChannelFactory<AksOkuTumIlServisR.AksOkuTumIlServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumIlServisR.AksOkuTumIlServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuTumIlServisR.AksOkuTumIlServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            // sonuc is declared without a value and assigned only inside the try. The return after
            // the finally compiles because a throwing Listele leaves the method before that return
            // is reached.
            ElbeDor.Lib.AksOkuTumIlServis.IlSonucu sonuc;
            try
            {
                // Trace: if Listele returns, the result is held in sonuc while the finally runs.
                // If it throws, sonuc is never assigned, KanalKapat still runs, and the exception
                // propagates to the caller.
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                // This runs on both the success and the failure path, and always before sonuc is
                // returned.
                KanalKapat(proxy2, chanllenggepFact2);
            }
            // By this point the channel has already been handed to KanalKapat, and the result
            // object is returned without any further change.
            return sonuc;
        }
        /// <summary>
        /// Queries AksOkuTumIleBagliIlceServis with a single criteria object and returns its
        /// IlceSonucu unchanged.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumIleBagliIlceServis.IlceSonucu AksOkuTumIleBagliIlceServis(ElbeDor.Lib.AksOkuTumIleBagliIlceServis.AksOkuTumIleBagliIlceSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumIleBagliIlceServisR.AksOkuTumIleBagliIlceServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumIleBagliIlceServisR.AksOkuTumIleBagliIlceServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            // The channel is typed as this method's own contract, so Listele here accepts only an
            // AksOkuTumIleBagliIlceSorguKriteri.
            AksOkuTumIleBagliIlceServisR.AksOkuTumIleBagliIlceServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuTumIleBagliIlceServis.IlceSonucu sonuc;
            try
            {
                // Whatever Listele returns, including null, is passed back to the caller without
                // any check.
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                // The channel is handed over even when Listele throws, so a failed query does not
                // keep this call's channel out of KanalKapat.
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Runs the AksOkuTumIlceyeBagliBucakServis query with one criteria object and returns the
        /// BucakSonucu.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.BucakSonucu AksOkuTumIlceyeBagliBucakServis(ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.AksOkuTumIlceyeBagliBucakSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumIlceyeBagliBucakServisR.AksOkuTumIlceyeBagliBucakServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumIlceyeBagliBucakServisR.AksOkuTumIlceyeBagliBucakServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            // The token comes from KpsServiceFactory.Instance at this point, before the try, and
            // is used for this channel only.
            AksOkuTumIlceyeBagliBucakServisR.AksOkuTumIlceyeBagliBucakServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.BucakSonucu sonuc;
            try
            {
                // This is a single request with a single criteria object, unlike the ListeleCoklu
                // methods further down, which send a whole list.
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries AksOkuTumBucagaBagliBeldeServis. The parameter is named kriteri here, but the
        /// sequence is the same as in the kriter methods.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.BeldeSonucu AksOkuTumBucagaBagliBeldeServis(ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumBucagaBagliBeldeServisR.AksOkuTumBucagaBagliBeldeServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumBucagaBagliBeldeServisR.AksOkuTumBucagaBagliBeldeServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            // Configuration on the line above has to come before this call, which attaches the
            // token while creating the channel.
            AksOkuTumBucagaBagliBeldeServisR.AksOkuTumBucagaBagliBeldeServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.BeldeSonucu sonuc;
            try
            {
                // Any fault raised by the remote side reaches the caller after the finally has
                // run.
                sonuc = proxy2.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries AksOkuTumKoyeBagliMahalleServis and returns a MahalleSonucu. That type comes
        /// from its own namespace and is distinct from the MahalleSonucu returned by
        /// AksOkuTumIlceyeBagliMahalleServis.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.MahalleSonucu AksOkuTumKoyeBagliMahalleServis(ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.AksOkuTumKoyeBagliMahalleSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumKoyeBagliMahalleServisR.AksOkuTumKoyeBagliMahalleServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumKoyeBagliMahalleServisR.AksOkuTumKoyeBagliMahalleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuTumKoyeBagliMahalleServisR.AksOkuTumKoyeBagliMahalleServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            // The full ElbeDor.Lib path keeps this MahalleSonucu apart from the same-named type in
            // the AksOkuTumIlceyeBagliMahalleServis namespace.
            ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.MahalleSonucu sonuc;
            try
            {
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Runs the AksOkuTumMahalleyeBagliCsbmServis query with one criteria object and returns
        /// the CsbmSonucu unchanged.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.CsbmSonucu AksOkuTumMahalleyeBagliCsbmServis(ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.AksOkuTumMahalleyeBagliCsbmSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumMahalleyeBagliCsbmServisR.AksOkuTumMahalleyeBagliCsbmServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumMahalleyeBagliCsbmServisR.AksOkuTumMahalleyeBagliCsbmServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuTumMahalleyeBagliCsbmServisR.AksOkuTumMahalleyeBagliCsbmServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.CsbmSonucu sonuc;
            try
            {
                // Passes the caller's criteria object through as is; this method neither copies
                // nor inspects it.
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries AksOkuTumCsbmyeBagliBinaServis with one criteria object and returns the
        /// BinaSonucu.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.BinaSonucu AksOkuTumCsbmyeBagliBinaServis(ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.AksOkuTumCsbmyeBagliBinaSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumCsbmyeBagliBinaServisR.AksOkuTumCsbmyeBagliBinaServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumCsbmyeBagliBinaServisR.AksOkuTumCsbmyeBagliBinaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuTumCsbmyeBagliBinaServisR.AksOkuTumCsbmyeBagliBinaServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.BinaSonucu sonuc;
            try
            {
                // Exactly one remote request is made on this channel before it is handed to
                // KanalKapat.
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries AksOkuTumBinayaBagliBgmszServis and returns a BagimsizBolumSonucu. That type is
        /// distinct from the type of the same name returned by AksOkuBagimsizServis.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.BagimsizBolumSonucu AksOkuTumBinayaBagliBgmszServis(ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumBinayaBagliBgmszServisR.AksOkuTumBinayaBagliBgmszServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumBinayaBagliBgmszServisR.AksOkuTumBinayaBagliBgmszServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuTumBinayaBagliBgmszServisR.AksOkuTumBinayaBagliBgmszServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            // Fully qualified so it cannot be confused with the BagimsizBolumSonucu of the
            // AksOkuBagimsizServis namespace.
            ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.BagimsizBolumSonucu sonuc;
            try
            {
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries AksOkuTumIlceyeBagliMahalleServis, a separate contract from
        /// AksOkuTumKoyeBagliMahalleServis even though both return a type called MahalleSonucu.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.MahalleSonucu AksOkuTumIlceyeBagliMahalleServis(ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.AksOkuTumIlceyeBagliMahalleSorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumIlceyeBagliMahalleServisR.AksOkuTumIlceyeBagliMahalleServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumIlceyeBagliMahalleServisR.AksOkuTumIlceyeBagliMahalleServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuTumIlceyeBagliMahalleServisR.AksOkuTumIlceyeBagliMahalleServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.MahalleSonucu sonuc;
            try
            {
                // The criteria type is AksOkuTumIlceyeBagliMahalleSorguKriteri; an object built
                // for the Koye variant will not compile here.
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Runs the AksOkuTumBucagaBagliKoyServis query with one criteria object and returns the
        /// KoySonucu.
        /// </summary>
        public static ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.KoySonucu AksOkuTumBucagaBagliKoyServis(ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.AksOkuTumBucagaBagliKoySorguKriteri kriter, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuTumBucagaBagliKoyServisR.AksOkuTumBucagaBagliKoyServis> chanllenggepFact2 = new ChannelFactory<AksOkuTumBucagaBagliKoyServisR.AksOkuTumBucagaBagliKoyServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuTumBucagaBagliKoyServisR.AksOkuTumBucagaBagliKoyServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.KoySonucu sonuc;
            try
            {
                // A new channel with a new token is used for this single Listele call and is not
                // reused afterwards.
                sonuc = proxy2.Listele(kriter);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries AksOkuBagimsizServis with a BagimsizBolumSorguKriteri and returns that
        /// namespace's own BagimsizBolumSonucu.
        /// </summary>
        public static ElbeDor.Lib.AksOkuBagimsizServis.BagimsizBolumSonucu AksOkuBagimsizServis(ElbeDor.Lib.AksOkuBagimsizServis.BagimsizBolumSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<AksOkuBagimsizServisR.AksOkuBagimsizServis> chanllenggepFact2 = new ChannelFactory<AksOkuBagimsizServisR.AksOkuBagimsizServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            AksOkuBagimsizServisR.AksOkuBagimsizServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.AksOkuBagimsizServis.BagimsizBolumSonucu sonuc;
            try
            {
                // The parameter is named kriteri in this method; the call pattern is otherwise the
                // same as in the kriter methods above.
                sonuc = proxy2.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Sends every KisiSorgulaKisiBilgiSorguKriteri in the list to ListeleCoklu in one request
        /// and returns the KisiBilgilerindenKisiBilgisiSonucu.
        /// </summary>
        public static ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiBilgilerindenKisiBilgisiSonucu KisiSorgulaKisiBilgiServis(System.Collections.Generic.List<ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiSorgulaKisiBilgiSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<KisiSorgulaKisiBilgiServisR.KisiSorgulaKisiBilgiServis> chanllenggepFact2 = new ChannelFactory<KisiSorgulaKisiBilgiServisR.KisiSorgulaKisiBilgiServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            KisiSorgulaKisiBilgiServisR.KisiSorgulaKisiBilgiServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiBilgilerindenKisiBilgisiSonucu sonuc;
            try
            {
                // The list goes over as a single argument, so its items are not split into
                // separate requests here.
                sonuc = proxy2.ListeleCoklu(list);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries MaviKartSorgulaKisiBilgiServis with a list of criteria in one ListeleCoklu
        /// request and returns the MaviKartliKisiBilgisiSonucu.
        /// </summary>
        public static ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis.MaviKartliKisiBilgisiSonucu MaviKartSorgulaKisiBilgiServis(System.Collections.Generic.List<ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis.MaviKartSorgulaKisiBilgiSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<MaviKartSorgulaKisiBilgiServisR.MaviKartSorgulaKisiBilgiServis> chanllenggepFact2 = new ChannelFactory<MaviKartSorgulaKisiBilgiServisR.MaviKartSorgulaKisiBilgiServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            MaviKartSorgulaKisiBilgiServisR.MaviKartSorgulaKisiBilgiServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis.MaviKartliKisiBilgisiSonucu sonuc;
            try
            {
                // An empty or null list is passed on as is; how the remote side answers it is up
                // to that service.
                sonuc = proxy2.ListeleCoklu(list);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Sends the list of KisiBilgisiIleYbKisiSorguKriteri to YbKisiSorgulaKisiBilgiServis in
        /// one ListeleCoklu request and returns the result unchanged.
        /// </summary>
        public static ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis.KisiBilgisiIleYbKisiBilgisiSonucu YbKisiSorgulaKisiBilgiServis(System.Collections.Generic.List<ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis.KisiBilgisiIleYbKisiSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<YbKisiSorgulaKisiBilgiServisR.YbKisiSorgulaKisiBilgiServis> chanllenggepFact2 = new ChannelFactory<YbKisiSorgulaKisiBilgiServisR.YbKisiSorgulaKisiBilgiServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            YbKisiSorgulaKisiBilgiServisR.YbKisiSorgulaKisiBilgiServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis.KisiBilgisiIleYbKisiBilgisiSonucu sonuc;
            try
            {
                // The finally below runs before sonuc is returned, even when the result came back
                // successfully.
                sonuc = proxy2.ListeleCoklu(list);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries KisiSorgulaKayitYeriServis with a list of KayitYerindenKisiSorguKriteri and
        /// returns the KayitYerindenKisiBilgisiSonucu.
        /// </summary>
        public static ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiBilgisiSonucu KisiSorgulaKayitYeriServis(System.Collections.Generic.List<ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<KisiSorgulaKayitYeriServisR.KisiSorgulaKayitYeriServis> chanllenggepFact2 = new ChannelFactory<KisiSorgulaKayitYeriServisR.KisiSorgulaKayitYeriServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            KisiSorgulaKayitYeriServisR.KisiSorgulaKayitYeriServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiBilgisiSonucu sonuc;
            try
            {
                // Exactly one remote request carries the whole list, sent on a channel that was
                // created for this call alone.
                sonuc = proxy2.ListeleCoklu(list);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries YbKisiSorgulaYbKimlikNoServis with a list of criteria through ListeleCoklu and
        /// returns the YbKimlikNoIleYbKisiBilgisiSonucu.
        /// </summary>
        public static ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKimlikNoIleYbKisiBilgisiSonucu YbKisiSorgulaYbKimlikNoServis(System.Collections.Generic.List<ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKisiSorgulaYbKimlikNoSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<YbKisiSorgulaYbKimlikNoServisR.YbKisiSorgulaYbKimlikNoServis> chanllenggepFact2 = new ChannelFactory<YbKisiSorgulaYbKimlikNoServisR.YbKisiSorgulaYbKimlikNoServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            YbKisiSorgulaYbKimlikNoServisR.YbKisiSorgulaYbKimlikNoServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKimlikNoIleYbKisiBilgisiSonucu sonuc;
            try
            {
                // Faults raised during the call pass through the finally and on to the caller
                // without being handled here.
                sonuc = proxy2.ListeleCoklu(list);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Sends a list of CuzdanSatisYeriSorguKriteri to CuzdanSatisYeriSorgulaServis in one
        /// ListeleCoklu request and returns the CuzdanSatisYeriSonucu.
        /// </summary>
        public static ElbeDor.Lib.CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSonucu CuzdanSatisYeriSorgulaServis(System.Collections.Generic.List<ElbeDor.Lib.CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSorguKriteri> list, ServisIstek pKontrol)
        {
            ChannelFactory<CuzdanSatisYeriSorgulaServisR.CuzdanSatisYeriSorgulaServis> chanllenggepFact2 = new ChannelFactory<CuzdanSatisYeriSorgulaServisR.CuzdanSatisYeriSorgulaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            CuzdanSatisYeriSorgulaServisR.CuzdanSatisYeriSorgulaServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSonucu sonuc;
            try
            {
                // This is the last of the list-based methods. It assigns to sonuc instead of
                // returning inside the try, unlike CuzdanSorgulaSeriNoServis, but the finally runs
                // before the result leaves in either form.
                sonuc = proxy2.ListeleCoklu(list);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }

        /// <summary>
        /// Queries HukukenGecersizCzdnSorgulaSeriNoServis with a single
        /// SeriNoIleHukukenGecersizCuzdanSorgulaSorguKriteri and returns its
        /// HukukenGecersizCuzdanSonucu.
        /// </summary>
        public static ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCuzdanSonucu HukukenGecersizCzdnSorgulaSeriNoServis(ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.SeriNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<HukukenGecersizCzdnSorgulaSeriNoServisR.HukukenGecersizCzdnSorgulaSeriNoServis> chanllenggepFact2 = new ChannelFactory<HukukenGecersizCzdnSorgulaSeriNoServisR.HukukenGecersizCzdnSorgulaSeriNoServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            HukukenGecersizCzdnSorgulaSeriNoServisR.HukukenGecersizCzdnSorgulaSeriNoServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            // This HukukenGecersizCuzdanSonucu is a different type from the one returned by the
            // TCNo variant below; only the namespace tells them apart.
            ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCuzdanSonucu sonuc;
            try
            {
                // Uses the single-object Listele, so exactly one criteria object is sent per call.
                sonuc = proxy2.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries HukukenGecersizCzdnSorgulaTCNoServis with a
        /// TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri and returns that namespace's
        /// HukukenGecersizCuzdanSonucu.
        /// </summary>
        public static ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCuzdanSonucu HukukenGecersizCzdnSorgulaTCNoServis(ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<HukukenGecersizCzdnSorgulaTCNoServisR.HukukenGecersizCzdnSorgulaTCNoServis> chanllenggepFact2 = new ChannelFactory<HukukenGecersizCzdnSorgulaTCNoServisR.HukukenGecersizCzdnSorgulaTCNoServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            HukukenGecersizCzdnSorgulaTCNoServisR.HukukenGecersizCzdnSorgulaTCNoServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCuzdanSonucu sonuc;
            try
            {
                // Both the channel and the token were created for this call only and are not
                // shared with the SeriNo variant above.
                sonuc = proxy2.Listele(kriteri);
            }
            finally
            {
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
        /// <summary>
        /// Queries CuzdanAlimSorgulaServis with one CuzdanAlimSorguKriteri and returns the
        /// CuzdanAlimSonucu unchanged.
        /// </summary>
        public static ElbeDor.Lib.CuzdanAlimSorgulaServis.CuzdanAlimSonucu CuzdanAlimSorgulaServis(ElbeDor.Lib.CuzdanAlimSorgulaServis.CuzdanAlimSorguKriteri kriteri, ServisIstek pKontrol)
        {
            ChannelFactory<CuzdanAlimSorgulaServisR.CuzdanAlimSorgulaServis> chanllenggepFact2 = new ChannelFactory<CuzdanAlimSorgulaServisR.CuzdanAlimSorgulaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            chanllenggepFact2.Credentials.SupportInteractive = false;
            WSTrust.ChannelFactoryOperations.ConfigureChannelFactory(chanllenggepFact2);
            CuzdanAlimSorgulaServisR.CuzdanAlimSorgulaServis proxy2 = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(chanllenggepFact2, KpsServiceFactory.Instance.CreateToken());

            ElbeDor.Lib.CuzdanAlimSorgulaServis.CuzdanAlimSonucu sonuc;
            try
            {
                // As in every method here, the factory, channel and token live only for this one
                // call.
                sonuc = proxy2.Listele(kriteri);
            }
            finally
            {
                // Runs whether Listele returned or threw, so both objects created above always
                // reach KanalKapat before this method exits.
                KanalKapat(proxy2, chanllenggepFact2);
            }
            return sonuc;
        }
    }
}
