/*
 * WCF service, held as one instance for all calls, for general client needs: building links,
 * returning binding limits and service addresses from configuration, permission checks, the active
 * task table and a reachability check. The permission and task methods first pass the request to
 * ServisIstekIslemCI.IstekKontrol and then delegate to YetkiIslemCI or CommonCI. The configuration
 * methods read appSettings on each call and keep no state in this class.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Security.Cryptography;
using Kent.Common;
using System.Configuration;
using System.Data;
using BelmeRo.Lib.DorlezaNesne;

namespace BelmeRo.WS.BelmeRoServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvGenelSV : ISrvGenelSV
    {
        /// <summary>
        /// Hands the link to a fresh DorlezaLinkIslemCI and returns whatever its LinkUret returns,
        /// which need not be the object passed in.
        /// </summary>
        public Link LinkUret(Link link)
        {
            DorlezaLinkIslemCI servis = new DorlezaLinkIslemCI();
            link = servis.LinkUret(link);
            return link;
        }

        /// <summary>
        /// Starts from a new DorlezaHttpBindingCL and overrides a property only when its
        /// appSettings key is present, so a missing key leaves that property at the class's
        /// default. Timeouts go through TimeSpan.Parse: a value such as 00:10:00 gives ten minutes,
        /// and a badly formed value throws FormatException. Size limits go through
        /// ObjeDonustur.KentLong or KentInt.
        /// </summary>
        public DorlezaHttpBindingCL KentBasicHttpBindingBilileri()
        {
            DorlezaHttpBindingCL retVal = new DorlezaHttpBindingCL();

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"] != null)
                retVal.MaxBufferPoolSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxBufferPoolSize"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBufferSize"] != null)
                retVal.MaxBufferSize = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxBufferSize"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"] != null)
                retVal.MaxReceivedMessageSize = ObjeDonustur.KentLong(System.Configuration.ConfigurationSettings.AppSettings["MaxReceivedMessageSize"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["CloseTimeout"] != null)
                retVal.CloseTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["CloseTimeout"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["OpenTimeout"] != null)
                retVal.OpenTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["OpenTimeout"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["ReceiveTimeout"] != null)
                retVal.ReceiveTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["ReceiveTimeout"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["SendTimeout"] != null)
                retVal.SendTimeout = TimeSpan.Parse(System.Configuration.ConfigurationSettings.AppSettings["SendTimeout"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxArrayLength"] != null)
                retVal.MaxArrayLength = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxArrayLength"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxBytesPerRead"] != null)
                retVal.MaxBytesPerRead = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxBytesPerRead"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxDepth"] != null)
                retVal.MaxDepth = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxDepth"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxStringContentLength"] != null)
                retVal.MaxStringContentLength = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxStringContentLength"]);

            if (System.Configuration.ConfigurationSettings.AppSettings["MaxNameTableCharCount"] != null)
                retVal.MaxNameTableCharCount = ObjeDonustur.KentInt(System.Configuration.ConfigurationSettings.AppSettings["MaxNameTableCharCount"]);

            return retVal;
        }

        /// <summary>
        /// Returns the address list chosen by local (CommonCI.ServisAdresleri when true,
        /// ServisAdresleriRemote when false), together with the license code passed through
        /// KentCommon.Sifrele with a fixed second argument.
        /// </summary>
        public DorlezaServisCType GetAdress(bool local)
        {
            DorlezaServisCType retVal = new DorlezaServisCType { Url = new ServiceUrl(), LisansNo = KentCommon.Sifrele(CommonCI.LisansKodu, "<SIFRELEME_ANAHTARI>") };
            List<ServiceUrl> srvUrl = local ? CommonCI.ServisAdresleri : CommonCI.ServisAdresleriRemote;

            retVal.Url.ServiceUrls = srvUrl;

            return retVal;
        }

        #region Yetki

        public bool KentYetki(ServisIstek istek, long kullaniciId, int nesneTur, long nesneId)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            return YetkiIslemCI.KentYetki(kullaniciId, nesneTur, nesneId);
        }

        public bool KayitButonYetki(ServisIstek istek, long kullaniciId, ButonYetkiTur butonTur, long nesneId)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            return YetkiIslemCI.KayitButonYetki(kullaniciId, butonTur, nesneId);
        }

        /// <summary>
        /// Joins the two configured paths with a semicolon. With ServisUpdatePath A and
        /// ServisIISPath B the result is A;B; with only ServisIISPath B it is ;B; with only A it is
        /// A; and with neither it is an empty string.
        /// </summary>
        public string ServerPath(ServisIstek istek)
        {
            string retVal = "";

            if (System.Configuration.ConfigurationSettings.AppSettings["ServisUpdatePath"] != null)
                retVal = System.Configuration.ConfigurationSettings.AppSettings["ServisUpdatePath"];

            if (System.Configuration.ConfigurationSettings.AppSettings["ServisIISPath"] != null)
                retVal = retVal + ";" + System.Configuration.ConfigurationSettings.AppSettings["ServisIISPath"];

            return retVal;
        }

        #endregion

        #region Aktif Gorev

        public DataTable AktifGorev(ServisIstek istek)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            // The task table is chosen by the KullaniciId carried in the request, not by a
            // separate argument.
            return CommonCI.AktifGorev(istek.KullaniciId);
        }

        #endregion

        /// <summary>
        /// Returns true without any check, so a successful call shows only that the service
        /// answers.
        /// </summary>
        public bool ServisKontrol()
        {
            return true;
        }
    }
}
