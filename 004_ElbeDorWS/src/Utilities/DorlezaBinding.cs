/*
 * Builds the WCF bindings and endpoint addresses for two services. One is a WS-Trust issuer
 * reached over HTTPS with a username credential in the message. The other is the KPS service,
 * which expects an issued token endorsing each message. Both binding methods start from WCF
 * defaults and override limits only for appSettings keys that are present, so the
 * MaxBufferPoolSize and MaxReceivedMessageSize keys shape both bindings at once. Each result is
 * wrapped in a CustomBinding; the issuer address is fixed in code, while the KPS address comes
 * from KpsConfiguration.
 */
using BelmeRo.Lib.CIstek;
using ElbeDor.WS.KPSPublic;
using Kent.Common;
using System;
using System.Collections.Concurrent;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;

namespace ElbeDor.WS.Utilities
{
    public class DorlezaBinding
    {
        #region Any

        /// <summary>
        /// Each key is applied only when present. Timeout values go through TimeSpan.Parse, so
        /// "00:02:00" gives two minutes, and a malformed string throws FormatException out of this
        /// method.
        /// </summary>
        internal static Binding DorlezaWsTrustBinding()
        {
            WSHttpBinding binding = new WSHttpBinding();

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"] != null)
            {
                binding.MaxBufferPoolSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"] != null)
            {
                binding.MaxReceivedMessageSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["CloseTimeout"] != null)
            {
                binding.CloseTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["CloseTimeout"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["OpenTimeout"] != null)
            {
                binding.OpenTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["OpenTimeout"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["ReceiveTimeout"] != null)
            {
                binding.ReceiveTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["ReceiveTimeout"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["SendTimeout"] != null)
            {
                binding.SendTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["SendTimeout"]);
            }

            // The reader quota keys limit how large and deep an incoming XML message may be when
            // read; for example, MaxStringContentLength caps a single string element.
            if (System.Configuration.ConfigurationSettings.AppSettings["MaxArrayLength"] != null)
            {
                binding.ReaderQuotas.MaxArrayLength = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxArrayLength"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBytesPerRead"] != null)
            {
                binding.ReaderQuotas.MaxBytesPerRead = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxBytesPerRead"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxDepth"] != null)
            {
                binding.ReaderQuotas.MaxDepth = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxDepth"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxStringContentLength"] != null)
            {
                binding.ReaderQuotas.MaxStringContentLength = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxStringContentLength"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxNameTableCharCount"] != null)
            {
                binding.ReaderQuotas.MaxNameTableCharCount = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxNameTableCharCount"]);
            }

            // HTTPS secures the channel, and the client proves itself with a username token in the
            // SOAP header, with no HTTP-level client credential. With EstablishSecurityContext
            // off, no secure conversation session is set up, so each message carries the
            // credential itself.
            binding.Security.Mode = SecurityMode.TransportWithMessageCredential;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            binding.Security.Message.EstablishSecurityContext = false;

            // Wrapping copies the WSHttpBinding's binding elements into a CustomBinding, which is
            // returned as a plain Binding.
            return new CustomBinding(binding);
        }

        /// <summary>
        /// The issuer address is fixed in code and, unlike the KPS endpoint, cannot be changed
        /// through configuration.
        /// </summary>
        internal static EndpointAddress DorlezaWsEndpointAddress()
        {
            return new EndpointAddress("https://kimlikdogrulama.nvi.gov.tr/Services/Issuer.svc/IWSTrust13");
        }

        #endregion

        #region Kps

        internal static Binding DorlezaKpsBinding()
        {
            // A custom binding needs its transport element last. Security and encoding go in
            // first, and the HTTPS transport is added after its quotas are set.
            // Mono has no SecurityBindingElement.CreateIssuedTokenOverTransportBindingElement, so the
            // element is built here: transport security, with the issued token endorsing each message.
            TransportSecurityBindingElement issuedTokenOverTransport = new TransportSecurityBindingElement();
            // The endorsing token signs the message on top of transport security, so the service
            // sees proof of the issued token. The parameters use their defaults, and no issuer is
            // set in this method.
            issuedTokenOverTransport.EndpointSupportingTokenParameters.Endorsing.Add(new IssuedSecurityTokenParameters());
            BindingElementCollection bec = new BindingElementCollection
            {
                issuedTokenOverTransport,
                new TextMessageEncodingBindingElement()
            };

            // Only the three buffer and size keys are read here; the timeout and reader quota keys
            // used by the trust binding do not affect this transport.
            HttpsTransportBindingElement httpsBinding = new HttpsTransportBindingElement();

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"] != null)
            {
                httpsBinding.MaxBufferPoolSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"]);
            }

            // In WCF's default buffered transfer mode, MaxBufferSize must equal
            // MaxReceivedMessageSize, so set both keys together. Setting only one can make the
            // binding fail when a channel is built.
            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBufferSize"] != null)
            {
                httpsBinding.MaxBufferSize = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxBufferSize"]);
            }

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"] != null)
            {
                httpsBinding.MaxReceivedMessageSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"]);
            }

            bec.Add(httpsBinding);

            return new CustomBinding(bec);
        }

        /// <summary>
        /// KpsConfiguration.Instance.EndPoint is read on each call rather than cached here.
        /// </summary>
        internal static EndpointAddress DorlezaKpsEndpointAddress()
        {
            return new EndpointAddress(KpsConfiguration.Instance.EndPoint);
        }

        #endregion
    }
}
