/*
 * Wraps the operations of three remote service contracts as static methods of KpsIslemleriCI:
 * IYapiRuhsatServisleri, IYapiKullanmaIzniServisleri and IYananYikilanServisleri. Every method
 * runs the same sequence. It builds a ChannelFactory for its contract from the shared binding and
 * endpoint and turns off interactive credential selection. It lets the WIF extension configure the
 * factory, then opens a channel that carries the token from
 * KpsServiceFactory.Instance.CreateToken. It forwards its arguments to one service operation and
 * closes the channel and factory in a finally block. No state survives between calls, because each
 * call builds and tears down its own factory and channel.
 */
namespace ElbeDor.WS.CIslem
{
    using System;
    using System.ServiceModel;
    using Microsoft.IdentityModel.Protocols.WSTrust;
    using BelmeRo.Lib.CIstek;
    using ElbeDor.Lib.Servis155_1;
    using ElbeDor.Lib.Servis155_2;
    using ElbeDor.Lib.Servis155_3;
    using ElbeDor.WS.Utilities;
    using RuhsatServis = ElbeDor.Lib.Servis155_1;
    using IzinServis = ElbeDor.Lib.Servis155_2;
    using YananServis = ElbeDor.Lib.Servis155_3;
    using static BelmeRo.Lib.CIstek.KanalIslem;

    public partial class KpsIslemleriCI
    {
        /// <summary>
        /// Sends the whole ruhsat model to the service's update operation and returns the service's
        /// result object as received. Nothing in the model is checked or altered here, so a null
        /// model reaches the remote call as is.
        /// </summary>
        public static ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatGuncelle(YapiRuhsatModelBilgi20130101 yapiRuhsatModel, ServisIstek pKontrol)
        {

            // The binding and endpoint come from DorlezaBinding and are the same for all three
            // contracts. Only the contract type differs between the groups below.
            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            // Disables interactive credential selection on the factory's client credentials, so
            // obtaining credentials for this channel never tries to prompt a user.
            ch.Credentials.SupportInteractive = false;
            // The WIF extension that prepares the factory's credentials for an issued token. It
            // has to run after the credential setting above and before
            // CreateChannelWithIssuedToken on the next line, which works with the configured
            // factory.
            ch.ConfigureChannelFactory();
            // Creates the channel with the token from KpsServiceFactory attached, so the service
            // call authenticates with that token. CreateToken is called once for every wrapper
            // call. The channel is created before the try block, so the finally below only ever
            // receives a channel that exists.
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The service's return value is computed before the finally block runs, so closing
                // the channel afterwards does not change what is returned. A fault or
                // communication exception raised by the call passes to the caller once the finally
                // block has run.
                return client.YapiRuhsatGuncelle(yapiRuhsatModel);
            }
            finally
            {
                // Runs on both normal return and exception. It hands the channel and its factory
                // to KanalKapat, which is imported through the using static of KanalIslem, so each
                // call releases what it opened.
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Same channel sequence as YapiRuhsatGuncelle, but it forwards the model to the save
        /// operation. Which remote operation runs is fixed by the wrapper chosen, not by anything
        /// inside the model.
        /// </summary>
        public static ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatKaydet(YapiRuhsatModelBilgi20130101 yapiRuhsatModel, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiRuhsatKaydet(yapiRuhsatModel);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Reads a ruhsat record by bultenNo alone. The long is passed through without range
        /// checks, so zero or negative values are left for the service to accept or reject.
        /// </summary>
        public static ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatOku(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiRuhsatOku(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// The RuhsatServis prefix is required because ServisSonucLongBilgi20130101 exists in all
        /// three imported service namespaces; this file also uses it with the IzinServis and
        /// YananServis prefixes. An unqualified name would be ambiguous. The method takes the same
        /// approval values as YapiRuhsatOnayla plus islemGerekcesi, and forwards them in the same
        /// order.
        /// </summary>
        public static RuhsatServis.ServisSonucLongBilgi20130101 EskiYapiRuhsatOnayla(long bultenNo, string ruhsatNo, DateTime onayTarihi, DateTime gecerlilikTarihi, string islemGerekcesi, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.EskiYapiRuhsatOnayla(bultenNo, ruhsatNo, onayTarihi, gecerlilikTarihi, islemGerekcesi);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Forwards bultenNo, tutanakSayi and insaatBaslamaTarih to the service. The DateTime is
        /// sent exactly as given, with no conversion of its Kind or time zone in this method.
        /// </summary>
        public static RuhsatServis.ServisSonucBooleanBilgi20130101 InsaatSureciniBaslat(long bultenNo, string tutanakSayi, DateTime insaatBaslamaTarih, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.InsaatSureciniBaslat(bultenNo, tutanakSayi, insaatBaslamaTarih);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Counterpart of InsaatSureciniBaslat that takes only the record number and the end date.
        /// It returns the same boolean result wrapper from the ruhsat namespace.
        /// </summary>
        public static RuhsatServis.ServisSonucBooleanBilgi20130101 InsaatSureciniBitir(long bultenNo, DateTime insaatBitisTarih, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.InsaatSureciniBitir(bultenNo, insaatBitisTarih);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Returns the byte result wrapper from the ruhsat contract's RaporOku. The usage-permit
        /// contract has an operation with the same name. Its wrapper is YapiKullanmaIzniRaporOku
        /// further down, because two static methods named RaporOku with identical (long,
        /// ServisIstek) parameters cannot coexist in one class.
        /// </summary>
        public static RuhsatServis.ServisSonucByteBilgi20130101 RaporOku(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.RaporOku(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }                     
        /// <summary>
        /// The cancellation details must be the RuhsatServis variant of
        /// YapiBelgeOnayIptalBilgi20130101. The usage-permit and yanan-yikilan groups each use a
        /// same-named type from their own namespace, and the three are not interchangeable at
        /// compile time.
        /// </summary>
        public static RuhsatServis.ServisSonucStringBilgi20130101 YapiRuhsatOnayIptal(long bultenNo, RuhsatServis.YapiBelgeOnayIptalBilgi20130101 onayIptal, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiRuhsatOnayIptal(bultenNo, onayIptal);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Deletes by bultenNo and returns the service's string result wrapper, which is passed
        /// back without any interpretation here.
        /// </summary>
        public static RuhsatServis.ServisSonucStringBilgi20130101 YapiRuhsatSil(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiRuhsatSil(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Forwards the approval values in the order bultenNo, ruhsatNo, onayTarihi,
        /// gecerlilikTarihi. Swapping the two DateTime arguments would still compile, so callers
        /// must keep that order.
        /// </summary>
        public static RuhsatServis.ServisSonucLongBilgi20130101 YapiRuhsatOnayla(long bultenNo, string ruhsatNo, DateTime onayTarihi, DateTime gecerlilikTarihi, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiRuhsatServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiRuhsatOnayla(bultenNo, ruhsatNo, onayTarihi, gecerlilikTarihi);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// First of the usage-permit group. From here to YapiKullanmaIzinSil the factory is built
        /// for IYapiKullanmaIzniServisleri, while the binding, endpoint, token and closing steps
        /// stay the same as in the ruhsat group.
        /// </summary>
        public static ServisSonucYapiKullanmaIzinModelBilgi20130101 EskiYapiKullanmaIzinKaydet(YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.EskiYapiKullanmaIzinKaydet(yapiKullanmaIzinModel);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Takes the same model type as both Kaydet variants and forwards it to the update
        /// operation. The channel steps are identical; only the remote operation differs.
        /// </summary>
        public static ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinGuncelle(YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiKullanmaIzinGuncelle(yapiKullanmaIzinModel);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Forwards the model to the save operation. Compared with EskiYapiKullanmaIzinKaydet, only
        /// the remote operation that is called differs.
        /// </summary>
        public static ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinKaydet(YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiKullanmaIzinKaydet(yapiKullanmaIzinModel);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Reads a usage-permit record by bultenNo and returns the model result wrapper from the
        /// service unchanged.
        /// </summary>
        public static ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinOku(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiKullanmaIzinOku(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Unlike the ruhsat approvals, this takes no validity date. After bultenNo it sends
        /// belgeNo, onayTarihi and islemGerekcesi, in that order. The IzinServis prefix selects
        /// that namespace's long result type out of the three with the same name.
        /// </summary>
        public static IzinServis.ServisSonucLongBilgi20130101 EskiYapiKullanmaIzinOnayla(long bultenNo, string belgeNo, DateTime onayTarihi, string islemGerekcesi, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.EskiYapiKullanmaIzinOnayla(bultenNo, belgeNo, onayTarihi, islemGerekcesi);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }

        /// <summary>
        /// Calls the RaporOku operation of IYapiKullanmaIzniServisleri. The wrapper carries a
        /// longer name so it does not clash with the ruhsat RaporOku above, which has identical
        /// parameters.
        /// </summary>
        public static IzinServis.ServisSonucByteBilgi20130101 YapiKullanmaIzniRaporOku(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                // The client is typed as IYapiKullanmaIzniServisleri here, so this RaporOku
                // reaches the usage-permit report operation, not the ruhsat one.
                return client.RaporOku(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }

        /// <summary>
        /// Expects the IzinServis variant of the cancellation type. Passing a RuhsatServis or
        /// YananServis instance does not compile.
        /// </summary>
        public static IzinServis.ServisSonucStringBilgi20130101 YapiKullanmaIzinOnayIptal(long bultenNo, IzinServis.YapiBelgeOnayIptalBilgi20130101 onayIptal, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiKullanmaIzinOnayIptal(bultenNo, onayIptal);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Last usage-permit wrapper. It deletes by bultenNo and returns the string result wrapper
        /// from the IzinServis namespace.
        /// </summary>
        public static IzinServis.ServisSonucStringBilgi20130101 YapiKullanmaIzinSil(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYapiKullanmaIzniServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YapiKullanmaIzinSil(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Start of the third group, built on IYananYikilanServisleri with the same binding,
        /// endpoint, token and closing steps as the other groups. This one reads the record for
        /// bultenNo.
        /// </summary>
        public static ServisSonucYananYikilanModelBilgi20130101 YananYikilanOku(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYananYikilanServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YananYikilanOku(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Forwards the model to the save operation and returns the service's model result wrapper
        /// as received.
        /// </summary>
        public static ServisSonucYananYikilanModelBilgi20130101 YananYikilanKaydet(YananYikilanModelBilgi20130101 yananYikilanModel, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYananYikilanServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YananYikilanKaydet(yananYikilanModel);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Same shape as YananYikilanKaydet, but it forwards the model to the update operation
        /// instead.
        /// </summary>
        public static ServisSonucYananYikilanModelBilgi20130101 YananYikilanGuncelle(YananYikilanModelBilgi20130101 yananYikilanModel, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYananYikilanServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YananYikilanGuncelle(yananYikilanModel);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Beyond bultenNo it takes only belgeNo and onayTarihi. There is no validity date and no
        /// islemGerekcesi, unlike the ruhsat approvals. The YananServis prefix picks this
        /// namespace's long result type.
        /// </summary>
        public static YananServis.ServisSonucLongBilgi20130101 YananYikilanOnayla(long bultenNo, string belgeNo, DateTime onayTarihi, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYananYikilanServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YananYikilanOnayla(bultenNo, belgeNo, onayTarihi);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        
        /// <summary>
        /// Requires the YananServis variant of the cancellation type, which is separate from the
        /// types used by the other two groups.
        /// </summary>
        public static YananServis.ServisSonucStringBilgi20130101 YananYikilanOnayIptal(long bultenNo, YananServis.YapiBelgeOnayIptalBilgi20130101 onayIptal, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYananYikilanServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YananYikilanOnayIptal(bultenNo, onayIptal);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }
        /// <summary>
        /// Deletes the record for bultenNo and returns the string result wrapper from the
        /// YananServis namespace.
        /// </summary>
        public static YananServis.ServisSonucStringBilgi20130101 YananYikilanSil(long bultenNo, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYananYikilanServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.YananYikilanSil(bultenNo);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }

        /// <summary>
        /// Takes the same model type as YananYikilanKaydet. The channel sequence matches every
        /// other wrapper; only the remote operation that is called differs.
        /// </summary>
        public static ServisSonucYananYikilanModelBilgi20130101 EskiYananYikilanKaydet(YananYikilanModelBilgi20130101 yananYikilanModel, ServisIstek pKontrol)
        {

            var ch = new ChannelFactory<IYananYikilanServisleri>(DorlezaBinding.DorlezaKpsBinding(), DorlezaBinding.DorlezaKpsEndpointAddress());
            ch.Credentials.SupportInteractive = false;
            ch.ConfigureChannelFactory();
            var client = Microsoft.IdentityModel.Protocols.WSTrust.ChannelFactoryOperations.CreateChannelWithIssuedToken(ch, KpsServiceFactory.Instance.CreateToken());
            try
            {
                return client.EskiYananYikilanKaydet(yananYikilanModel);
            }
            finally
            {
                KanalKapat(client, ch);
            }
        }

    }
}
