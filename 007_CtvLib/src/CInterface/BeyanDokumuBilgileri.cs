/*
 * Serializable holder with no logic that groups a service request, registry code, file number,
 * year, a registry record and the numbering, Il and Ilce objects. The empty constructor leaves
 * every property at its default, so the reference members start null.
 */
using System;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using BelmeRo.Lib.CIstek;


namespace Ctv.Lib.CInterface
{
    [System.Serializable()]
    public class BeyanDokumuBilgileri
    {
        public BelmeRo.Lib.CIstek.ServisIstek  Istek { get; set; }

        public long SicilKodu { get; set; }
        public long DosyaNo { get; set; }
        public short VergiBilgilerininYili { get; set; }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilBilgileri { get; set; }

        public NumGenelParametreCL NumGenelParametre { get; set; }
        public NumIlCL Il { get; set; }
        public NumIlceCL Ilce { get; set; }
        public BeyanDokumuBilgileri() { }
    }
}
