/*
 * Builds the BasicHttpBinding and EndpointAddress used to reach the TakbisV1 service, with all
 * values read from appSettings. Each size, quota and timeout setting is applied only when its key
 * exists, and a missing key leaves the BasicHttpBinding default in place. Sizes are converted
 * through ObjeDonustur.KentLong or KentInt, and timeouts through TimeSpan.Parse. The security mode
 * follows the scheme of the configured endpoint address, so building a binding also reads the
 * TakbisV1EndPoint key.
 */
using System;
using System.ServiceModel;
using TakbisV1.WS.TakbisV1Servis;
using Kent.Common;

namespace TakbisV1.WS.Utilities
{
    public class DorlezaTakbisBinding
    {
        internal static BasicHttpBinding TakbisV1Binding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();

            // Only a missing key is skipped; a key that is present but empty is still passed to
            // the converter.
            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"] != null)
                binding.MaxBufferPoolSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"]);

            // In the default buffered transfer mode, WCF expects MaxBufferSize to equal
            // MaxReceivedMessageSize. Setting only one of these two keys can therefore make the
            // channel fail when it is built.
            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBufferSize"] != null)
                binding.MaxBufferSize = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxBufferSize"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"] != null)
                binding.MaxReceivedMessageSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"]);

            // TimeSpan.Parse reads "00:05:00" as five minutes but reads a bare "5" as five days,
            // and it throws FormatException on text such as "5 minutes".
            if (System.Configuration.ConfigurationSettings.AppSettings["CloseTimeout"] != null)
                binding.CloseTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["CloseTimeout"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["OpenTimeout"] != null)
                binding.OpenTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["OpenTimeout"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["ReceiveTimeout"] != null)
                binding.ReceiveTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["ReceiveTimeout"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["SendTimeout"] != null)
                binding.SendTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["SendTimeout"]);

            // These ReaderQuotas limit how the XML of incoming messages is read. They are separate
            // from the overall message size limits set above.
            if (System.Configuration.ConfigurationSettings.AppSettings["MaxArrayLength"] != null)
                binding.ReaderQuotas.MaxArrayLength = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxArrayLength"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBytesPerRead"] != null)
                binding.ReaderQuotas.MaxBytesPerRead = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxBytesPerRead"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxDepth"] != null)
                binding.ReaderQuotas.MaxDepth = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxDepth"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxStringContentLength"] != null)
                binding.ReaderQuotas.MaxStringContentLength = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxStringContentLength"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxNameTableCharCount"] != null)
                binding.ReaderQuotas.MaxNameTableCharCount = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxNameTableCharCount"]);

            // Transport mode requires an https address, so a plain http endpoint gets none.
            if (DorlezaTakbisV1EndpointAddress().Uri.Scheme == Uri.UriSchemeHttps)
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            return binding;
        }

        /// <summary>
        /// The address comes from the TakbisV1EndPoint appSetting.
        /// </summary>
        internal static EndpointAddress DorlezaTakbisV1EndpointAddress()
        {
            // A missing TakbisV1EndPoint key hands null to the EndpointAddress constructor, which
            // throws ArgumentNullException. Because TakbisV1Binding calls this method, building
            // the binding fails in the same way.
            return new EndpointAddress(System.Configuration.ConfigurationSettings.AppSettings["TakbisV1EndPoint"]);
        }
    }

}
