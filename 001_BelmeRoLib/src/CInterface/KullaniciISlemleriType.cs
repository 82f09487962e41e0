/*
 * Password change request for ISrvKullaniciSV.SifreDegistir: the request context with the new and
 * old passwords.
 */
using System;
using Kent.Common;
using System.ServiceModel;
using System.Data.SqlClient;
using BelmeRo.Lib.CIstek;

namespace BelmeRo.Lib.CInterface
{
    [System.Serializable()]
    public class KullaniciISlemleriType
    {
        public ServisIstek Istek { get; set; }
        public string YeniSifre { get; set; }
        public string EskiSifre { get; set; }
    }
}
