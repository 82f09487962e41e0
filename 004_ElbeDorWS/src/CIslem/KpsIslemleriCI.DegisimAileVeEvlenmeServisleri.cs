/*
 * Queries a set of remote services, one per static method, and gives each call its own short-lived
 * WCF channel. Every method builds a ChannelFactory for its service contract from the shared
 * binding and endpoint in DorlezaBinding and turns off interactive credential prompts. It then
 * prepares the factory for issued tokens and opens a channel that carries a token from
 * KpsServiceFactory.Instance.CreateToken(). The single service call runs inside try/finally, so
 * KanalKapat gets the channel and factory whether the call returns or throws. Two methods, the
 * composite register query and the relatives lookup, also write a KpsVeri log record after the
 * call, built from the caller's ServisIstek and the first criterion's identity number.
 */
namespace ElbeDor.WS.CIslem
{
    using BelmeRo.Lib.CIstek;
    using ElbeDor.Lib.AdresDegisimSorgulaYetkiliIdareServis;
    using ElbeDor.Lib.AdresDogrulamaServis;
    using ElbeDor.Lib.AdresteOturanDegisenServis;
    using ElbeDor.Lib.AksOkuYetkiliDegisenlerServis;
    using ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis;
    using ElbeDor.Lib.EvlenmeBeyannameSorgulaServis;
    using ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis;
    using ElbeDor.Lib.KisiDurumDegisimServis;
    using ElbeDor.Lib.YabanciStatuDegisenServis;
    using ElbeDor.Lib.YakinlikListesiAraTCNoServis;
    using ElbeDor.WS.Utilities;
    using Microsoft.IdentityModel.Protocols.WSTrust;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using static BelmeRo.Lib.CIstek.KanalIslem;

    public partial class KpsIslemleriCI
    {
        public static BilesikKutukBilgileriSonucu BilesikKutukSorgulaKimlikNoServis(List<BilesikKutukSorgulaKimlikNoSorguKriteri> list, ServisIstek pKontrol)
        {
            // A new factory is built on every call, so no channel state is shared between calls or
            // threads. SupportInteractive = false stops the client credentials from prompting a
            // user, which a service process could not answer.
            var factory = new ChannelFactory<BilesikKutukSorgulaKimlikNoServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            // This must run before CreateChannelWithIssuedToken, because it prepares the factory
            // so a channel can carry an issued token.
            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            // The token is requested from KpsServiceFactory.Instance on every call, and the
            // channel presents it to the service.
            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            BilesikKutukBilgileriSonucu sonuc = new BilesikKutukBilgileriSonucu();

            try
            {
                // If Sorgula throws, the exception leaves the method once the finally block has
                // run, so the log region below is skipped and no record is written.
                sonuc = client.Sorgula(list);
            }
            finally
            {
                // Runs on success and on failure alike, so the channel and factory opened above
                // are always passed to KanalKapat.
                KanalKapat(client, factory);
            }


            #region log
            KpsVeri iKps = new KpsVeri();
            iKps.IstekCL = pKontrol;
            iKps.SorgulananServisAdi = "BilesikKutukSorgulaKimlikNoServis(266)";
            // Only the first criterion is logged. A list with three entries logs one number, and
            // an empty list throws ArgumentOutOfRangeException here, after the query has already
            // run.
            var gelen = list[0];
            // Convert.ToInt64 turns the criterion's number into a long. If it is held as text,
            // non-numeric text throws FormatException and null gives 0.
            iKps.KimlikNo = Convert.ToInt64(gelen.KimlikNo);
            iKps.GType = "KimlikNo:" + Kent.Common.ObjeDonustur.KentString(iKps.KimlikNo);
            // The reply's ToString() text is stored as the logged result, so the reply must not be
            // null at this point.
            iKps.CType = sonuc.ToString();
            new KpsLogCI().Log(iKps);
            #endregion

            return sonuc;

        }
        /// <summary>
        /// Adres Dogrulama (212)
        /// </summary>
        public static AdresDogrulamaBilgileriSonucu AdresDegisimSorgulaYetkiliIdareServis(AdresDogrulamaSorguKriteri list, ServisIstek pKontrol)
        {
            // This overload shares its name with the one further down but takes an address
            // verification criterion and opens a channel for AdresDogrulamaServis.
            var factory = new ChannelFactory<AdresDogrulamaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            AdresDogrulamaBilgileriSonucu sonuc = new AdresDogrulamaBilgileriSonucu();

            try
            {
                // The criterion is passed to the service as is, with no checks on this side.
                sonuc = client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, factory);
            }

            // No log record is written for this service, so the reply goes straight back to the
            // caller.
            return sonuc;
        }
        /// <summary>
        /// Kisi Durum ve Degisim Listesi (218)
        /// </summary>
        public static KisiDurumDegisimListesiSonucu KisiDurumDegisimServis(KisiDurumDegisimListesiSorguKriteri list, ServisIstek pKontrol)
        {
            // The same factory setup as above, typed to the KisiDurumDegisimServis contract.
            var factory = new ChannelFactory<KisiDurumDegisimServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            KisiDurumDegisimListesiSonucu sonuc = new KisiDurumDegisimListesiSonucu();

            try
            {
                // This contract is called through Sayfala rather than Sorgula.
                sonuc = client.Sayfala(list);
            }
            finally
            {
                // Closes the channel even when Sayfala throws.
                KanalKapat(client, factory);
            }

            return sonuc;
        }
        /// <summary>
        /// EvlenmeBildirimFormuSorgulaServis (FORM SORGULA) (210)
        /// </summary>
        public static EvlenmeBildirimFormSonucu EvlenmeBildirimFormuSorgulaServis(EvlenmeBildirimSorguKriteri list, ServisIstek pKontrol)
        {
            // The factory is typed to the marriage notification form contract, while the binding
            // and endpoint stay the shared ones.
            var factory = new ChannelFactory<EvlenmeBildirimFormuSorgulaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            EvlenmeBildirimFormSonucu sonuc = new EvlenmeBildirimFormSonucu();

            try
            {
                // Any fault from the service propagates to the caller after the channel is closed.
                sonuc = client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, factory);
            }

            return sonuc;
        }
        /// <summary>
        /// EvlenmeBeyannameSorgulaServis (KASK EVLENDİ)(209)
        /// </summary>
        public static EvlenmeBeyannameBilgisiSonucu EvlenmeBeyannameSorgulaServis(EvlenmeBeyannameSorguKriteri list, ServisIstek pKontrol)
        {
            // The same pattern again, for the marriage declaration query contract.
            var factory = new ChannelFactory<EvlenmeBeyannameSorgulaServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            EvlenmeBeyannameBilgisiSonucu sonuc = new EvlenmeBeyannameBilgisiSonucu();

            try
            {
                // The reply replaces the empty instance created above.
                sonuc = client.Sorgula(list);
            }
            finally
            {
                KanalKapat(client, factory);
            }

            return sonuc;
        }
        /// <summary>
        /// YabanciStatuDegisenServis (217)
        /// </summary>
        public static YabanciStatuDegisenListesiSonucu YabanciStatuDegisenServis(YabanciStatuDegisenListesiSorguKriteri list, ServisIstek pKontrol)
        {
            // Built for the YabanciStatuDegisenServis contract, with the same binding and endpoint
            // as every other method here.
            var factory = new ChannelFactory<YabanciStatuDegisenServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            YabanciStatuDegisenListesiSonucu sonuc = new YabanciStatuDegisenListesiSonucu();

            try
            {
                // A paged query through Sayfala; the criterion object carries whatever paging the
                // service expects.
                sonuc = client.Sayfala(list);
            }
            finally
            {
                KanalKapat(client, factory);
            }

            return sonuc;
        }
        /// <summary>
        /// AdresDegisimSorgulaYetkiliIdareServis (247)
        /// </summary>
        public static AdresDegisimYetkiliIdareSonucu AdresDegisimSorgulaYetkiliIdareServis(AdresDegisimYetkiliIdareSorguKriteri list, ServisIstek pKontrol)
        {
            // This overload takes an AdresDegisimYetkiliIdareSorguKriteri, which is what sets it
            // apart from the overload that shares its name.
            var factory = new ChannelFactory<AdresDegisimSorgulaYetkiliIdareServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            AdresDegisimYetkiliIdareSonucu sonuc = new AdresDegisimYetkiliIdareSonucu();

            try
            {
                // This contract's operation is Listele.
                sonuc = client.Listele(list);
            }
            finally
            {
                KanalKapat(client, factory);
            }

            return sonuc;
        }
        /// <summary>
        /// AksOkuYetkiliDegisenlerServis (216)
        /// </summary>
        public static AksYetkiliDegisimListesiSonucu AksOkuYetkiliDegisenlerServis(AksOkuYetkiliDegisenlerSorguKriteri list, ServisIstek pKontrol)
        {
            // The factory is typed to the AksOkuYetkiliDegisenlerServis contract.
            var factory = new ChannelFactory<AksOkuYetkiliDegisenlerServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            AksYetkiliDegisimListesiSonucu sonuc = new AksYetkiliDegisimListesiSonucu();

            try
            {
                // Called through Sayfala. Errors propagate once the finally block below has run.
                sonuc = client.Sayfala(list);
            }
            finally
            {
                KanalKapat(client, factory);
            }

            return sonuc;
        }
        /// <summary>
        /// AdresteOturanDegisenServis (211)
        /// </summary>
        public static AdresteOturanDegisenListesiSonucu AdresteOturanDegisenServis(AdresteOturanDegisenListesiSorguKriteri list, ServisIstek pKontrol)
        {
            // The factory is typed to the AdresteOturanDegisenServis contract.
            var factory = new ChannelFactory<AdresteOturanDegisenServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            AdresteOturanDegisenListesiSonucu sonuc = new AdresteOturanDegisenListesiSonucu();

            try
            {
                // Called through Sayfala. There is no logging for this service.
                sonuc = client.Sayfala(list);
            }
            finally
            {
                KanalKapat(client, factory);
            }

            return sonuc;
        }
        /// <summary>
        /// YakinlikListesiAraTCNoServis (474)
        /// </summary>
        public static YakinlikServisiAileBilgisiSonucu YakinlikListesiAraTCNoServis(List<YakinlikListesiAraTCNoSorguKriteri> cokluTCler, ServisIstek pKontrol)
        {
            // Takes a list of criteria, so several identity numbers can be sent in one request.
            var factory = new ChannelFactory<YakinlikListesiAraTCNoServis>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress())
            {
                Credentials = { SupportInteractive = false }
            };

            ChannelFactoryOperations.ConfigureChannelFactory(factory);

            var client =
                Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(factory, KpsServiceFactory.Instance.CreateToken());

            YakinlikServisiAileBilgisiSonucu sonuc = new YakinlikServisiAileBilgisiSonucu();

            try
            {
                // The whole list goes in a single request, and one result object comes back for
                // all of it.
                sonuc = client.Sorgula(cokluTCler);
            }
            finally
            {
                // Runs before the log region, so a failed call never reaches the logging below.
                KanalKapat(client, factory);
            }

            #region log

            KpsVeri iKps = new KpsVeri();
            iKps.IstekCL = pKontrol;
            // The log record is stored under this fixed label, which does not come from the
            // method's own name.
            iKps.SorgulananServisAdi = "NkoSorgulaTCKimlikNoServis_(27)";
            // The list must hold at least one criterion, because only the first TCKimlikNo is
            // read. An empty list throws here, after the service has already answered.
            iKps.KimlikNo = Convert.ToInt64(cokluTCler[0].TCKimlikNo);
            iKps.GType = "KimlikNo:" + Kent.Common.ObjeDonustur.KentString(iKps.KimlikNo);
            // The reply must be non-null for ToString() to give the logged result text.
            iKps.CType = sonuc.ToString();
            new KpsLogCI().Log(iKps);

            #endregion

            return sonuc;

        }
    }
}
