/*
 * Reads the license number and the web service root URL from application settings once, when the
 * class is first used, and builds one shared BasicHttpBinding for web service clients.
 */
using Kent.Common;
using System;
using System.Configuration;
using System.ServiceModel;

namespace BelmeRo.Lib.CIstek
{
    public static class ConfigWebCL
    {
        public static string LisansKodu = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["LisansNo"]);
        public static string WebServisRootUrl = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["WebServisRootUrl"]);
        public static BasicHttpBinding Binding = BindingParametre();

        #region Web servis

        /// <summary>
        /// Raises every message and reader quota to int.MaxValue and keeps MaxBufferSize equal to
        /// MaxReceivedMessageSize, as buffered transfer requires. Open, send and close allow 11
        /// minutes, receive 10. The one object is shared through Binding, so changing it affects
        /// every later user.
        /// </summary>
        private static BasicHttpBinding BindingParametre()
        {
            BasicHttpBinding b = new BasicHttpBinding();
            b.MaxBufferPoolSize = int.MaxValue;
            b.MaxBufferSize = int.MaxValue;
            b.MaxReceivedMessageSize = int.MaxValue;
            b.CloseTimeout = new TimeSpan(0, 11, 0);
            b.SendTimeout = new TimeSpan(0, 11, 0);
            b.OpenTimeout = new TimeSpan(0, 11, 0);
            b.ReceiveTimeout = new TimeSpan(0, 10, 0);
            b.ReaderQuotas.MaxDepth = int.MaxValue;
            b.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            b.ReaderQuotas.MaxArrayLength = int.MaxValue;
            b.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            b.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            return b;
        }
        #endregion
    }
}
