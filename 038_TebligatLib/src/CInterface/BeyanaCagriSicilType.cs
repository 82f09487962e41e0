/*
 * Serializable holder that pairs a BvkSicilCL record and a ReklamDosyaNo with a ServisIstek; the
 * constructor replaces both object fields with new instances and sets ReklamDosyaNo to 0.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class BeyanaCagriSicilType
    {
        public long ReklamDosyaNo { get; set; }
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public BeyanaCagriSicilType()
        {
            ServisKontrol = new ServisIstek();
            Sicil = new BvkSicilCL();
            ReklamDosyaNo = 0;
        }
    }
}
