/*
 * Builds the WCF binding and endpoint address that the TAKBIS clients use, all from appSettings.
 * TakbisV2Binding stacks a SOAP 1.2 UTF-8 text encoder, then either a plain http transport or a
 * username security element plus an https transport. The scheme of the TakbisV2EndPoint address
 * decides which. Timeouts and reader quotas are changed only when their key exists, so otherwise
 * WCF defaults stay. The binding and the address read the same endpoint setting, which keeps the
 * transport in step with the URI.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net;
using System.ServiceModel.Security;
using System.Configuration;
using Kent.Common;

namespace TakbisV2.WS.Utilities
{
    public class DorlezaTakbisBinding
    {
        public static Binding TakbisV2Binding()
        {
            // Built before the scheme is known because its MaxReceivedMessageSize of 655360 bytes
            // (640 × 1024) is also copied to the http transport.
            var httpsTransport = new HttpsTransportBindingElement
            {
                AuthenticationScheme = AuthenticationSchemes.Negotiate,
                RequireClientCertificate = false,
                MaxReceivedMessageSize = 655360,
                Realm = "",
            };

            CustomBinding binding = new CustomBinding();
            binding.Name = "myCustomBinding";
            // A present but malformed value such as "1 minute" makes TimeSpan.Parse throw
            // FormatException while the binding is built; a value like "00:01:00" sets one minute.
            if (ConfigurationSettings.AppSettings["CloseTimeout"] != null)
                binding.CloseTimeout = TimeSpan.Parse(ConfigurationSettings.AppSettings["CloseTimeout"]);

            if (ConfigurationSettings.AppSettings["OpenTimeout"] != null)
                binding.OpenTimeout = TimeSpan.Parse(ConfigurationSettings.AppSettings["OpenTimeout"]);

            if (ConfigurationSettings.AppSettings["ReceiveTimeout"] != null)
                binding.ReceiveTimeout = TimeSpan.Parse(ConfigurationSettings.AppSettings["ReceiveTimeout"]);

            if (ConfigurationSettings.AppSettings["SendTimeout"] != null)
                binding.SendTimeout = TimeSpan.Parse(ConfigurationSettings.AppSettings["SendTimeout"]);

            var messageEncoding = new TextMessageEncodingBindingElement(MessageVersion.Soap12, UTF8Encoding.UTF8);

            // Quota values go through ObjeDonustur.KentInt, and an absent key leaves the encoder's
            // default quota.
            if (ConfigurationSettings.AppSettings["MaxDepth"] != null)
                messageEncoding.ReaderQuotas.MaxDepth = ObjeDonustur.KentInt(ConfigurationSettings.AppSettings["MaxDepth"]);

            if (ConfigurationSettings.AppSettings["MaxArrayLength"] != null)
                messageEncoding.ReaderQuotas.MaxArrayLength = ObjeDonustur.KentInt(ConfigurationSettings.AppSettings["MaxArrayLength"]);

            if (ConfigurationSettings.AppSettings["MaxBytesPerRead"] != null)
                messageEncoding.ReaderQuotas.MaxBytesPerRead = ObjeDonustur.KentInt(ConfigurationSettings.AppSettings["MaxBytesPerRead"]);

            if (ConfigurationSettings.AppSettings["MaxStringContentLength"] != null)
                messageEncoding.ReaderQuotas.MaxStringContentLength = ObjeDonustur.KentInt(ConfigurationSettings.AppSettings["MaxStringContentLength"]);

            if (ConfigurationSettings.AppSettings["MaxNameTableCharCount"] != null)
                messageEncoding.ReaderQuotas.MaxNameTableCharCount = ObjeDonustur.KentInt(ConfigurationSettings.AppSettings["MaxNameTableCharCount"]);

            binding.Elements.Add(messageEncoding);
            // The user name travels in a WS-Security header over https; a plain http endpoint takes
            // the messages without either.
            if (DorlezaTakbisV2EndpointAddress().Uri.Scheme != Uri.UriSchemeHttps)
            {
                // In both branches the transport element is added last, because a CustomBinding
                // needs its transport at the bottom of the stack.
                binding.Elements.Add(new HttpTransportBindingElement { MaxReceivedMessageSize = httpsTransport.MaxReceivedMessageSize });
                return binding;
            }
            binding.Elements.Add(UserNameGuvenlik());
            binding.Elements.Add(httpsTransport);
            return binding;
        }

        /// <summary>
        /// Carries the user name and password set on ServiceSoapClient.ClientCredentials as a
        /// WS-Security 1.1 username token, with strict header layout, no timestamp and no derived
        /// keys.
        /// </summary>
        static SecurityBindingElement UserNameGuvenlik()
        {
            var ts = SecurityBindingElement.CreateUserNameOverTransportBindingElement();
            ts.AllowInsecureTransport = true;
            ts.EnableUnsecuredResponse = true;
            ts.MessageSecurityVersion = MessageSecurityVersion.WSSecurity11WSTrust13WSSecureConversation13WSSecurityPolicy12;
            ts.SecurityHeaderLayout = SecurityHeaderLayout.Strict;
            ts.IncludeTimestamp = false;
            ts.SetKeyDerivation(false);
            return ts;
        }

        internal static EndpointAddress DorlezaTakbisV2EndpointAddress()
        {
            // Read on every call; a missing key passes null, and the EndpointAddress constructor
            // throws ArgumentNullException.
            return new EndpointAddress(ConfigurationSettings.AppSettings["TakbisV2EndPoint"]);
        }

    }
}
