/*
 * Serializable holder for a ServisIstek and a BvkSicilCL record; the constructor creates fresh
 * instances of both, so neither is null on a new object.
 */
using System;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class HacizBildiriSicilType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public HacizBildiriSicilType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        }
    }
}
