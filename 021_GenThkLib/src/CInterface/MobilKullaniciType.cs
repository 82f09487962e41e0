/*
 * Carries one mobile user record, a DataSet and a service object between layers.
 */
using System;
using System.Data;
using GenThk.Lib.CLib;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class MobilKullaniciType
    {
        /// <summary>
        /// Data has no initializer, so the constructor assigns it. A runtime formatter does not run
        /// constructors and fills it from the stream instead.
        /// </summary>
        public DataSet Data { get; set; }
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkMobilKullaniciCL Kullanici = new BvkMobilKullaniciCL();

        /// <summary>
        /// Constructor
        /// </summary>
        public MobilKullaniciType()
        {
            Kullanici = new BvkMobilKullaniciCL();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
