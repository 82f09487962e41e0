/*
 * Picks one entry from a list of named service addresses, with a fallback to an entry named
 * default.
 */
using System;
using System.Collections.Generic;

namespace BelmeRo.Lib.CIstek
{
    public class ServiceUrl
    {
        public string UrlAd { get; set; }
        public string Url { get; set; }
        public List<ServiceUrl> ServiceUrls { get; set; }

        /// <summary>
        /// A case-sensitive exact name match returns at once. Otherwise the last entry named
        /// default in any case wins, and failing that a new empty ServiceUrl is returned.
        /// </summary>
        public ServiceUrl GetUrl(string url)
        {
            ServiceUrl s = new ServiceUrl();

            foreach (ServiceUrl item in ServiceUrls)
            {
                if (item.UrlAd.ToLower() == "default") s = item;

                if (item.UrlAd == url)
                { s = item; return s; }
            }

            return s;
        }
    }
}
