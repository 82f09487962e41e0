/*
 * Loads license and Oracle connection settings from appSettings, and parses the configured service
 * address lists. The properties are empty until DorlezaConfigOku has run, which
 * OracleConnections.VtBaglantiString does before it builds its connection string. GetServiceUrl
 * reads the configuration directly each time and does not depend on DorlezaConfigOku.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using BelmeRo.Lib.CIstek;

namespace BelmeRo.WS.Vt
{
    public class DorlezaConfig
    {
        string _lisansKodu;
        string _host;
        string _port;
        string _serviceName;
        string _user;
        string _password;
        public void DorlezaConfigOku()
        {         
            // A missing key leaves the matching property null, and the null is then concatenated
            // into the connection string as-is.
            LisansKodu = ConfigurationSettings.AppSettings["LisansNo"];
            Host = ConfigurationSettings.AppSettings["Host"];
            Port = ConfigurationSettings.AppSettings["Port"];
            ServiceName = ConfigurationSettings.AppSettings["HostserviceName"];
            User = ConfigurationSettings.AppSettings["User"];
            Password = ConfigurationSettings.AppSettings["Password"];
        }
        /// <summary>
        /// Chooses the local list ("ServisAdresleri") or the remote one ("ServisAdresleriUzak"). A
        /// missing key gives an empty result.
        /// </summary>
        public List<ServiceUrl> GetServiceUrl(bool local = true)
        {
            string[] uzakServisUrl = new string[0];
            string[] yerelServisUrl = new string[0];

            if (ConfigurationSettings.AppSettings["ServisAdresleri"] != null)
                yerelServisUrl = ConfigurationSettings.AppSettings["ServisAdresleri"].Replace("\r\n", "").Replace(" ", "").Split(',');
            if (ConfigurationSettings.AppSettings["ServisAdresleriUzak"] != null)
                uzakServisUrl = ConfigurationSettings.AppSettings["ServisAdresleriUzak"].Replace("\r\n", "").Replace(" ", "").Split(',');

            List<ServiceUrl> srUrl = new List<ServiceUrl>();
            var url = local ? yerelServisUrl : uzakServisUrl;
            foreach (var item in url)
            {
                string[] ad = item.Split(new[] { '=' }, 2);
                if (ad.Length < 2)
                    continue;

                var sUrl = new ServiceUrl
                {
                    UrlAd = ad[0],
                    Url = ad[1]
                };
                srUrl.Add(sUrl);
            }
            return srUrl;
        }
        public string LisansKodu
        {
            get
            {
                return _lisansKodu;
            }

            set
            {
                _lisansKodu = value;
            }
        }

        public string Host
        {
            get
            {
                return _host;
            }

            set
            {
                _host = value;
            }
        }

        public string Port
        {
            get
            {
                return _port;
            }

            set
            {
                _port = value;
            }
        }

        public string ServiceName
        {
            get
            {
                return _serviceName;
            }

            set
            {
                _serviceName = value;
            }
        }

        public string User
        {
            get
            {
                return _user;
            }

            set
            {
                _user = value;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                _password = value;
            }
        }
    }
}
