/*
 * Pairs a GType holding only an EMobilKurumSorguCL with a CType that returns an error holder, a
 * BvkMobilKullaniciCL, and Makbuz and name fields.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;

using BelmeRo.Lib.EMobil.Lib;
using GenThk.Lib.EMobil.Lib;



namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazKulaniciGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public ECihazKulaniciGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }

    }
    public class ECihazKulaniciCType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }

        /// <summary>
        /// These members are public fields, not properties, so code that reflects only over
        /// properties will not see them. KurumCLib gets an instance here, and the constructor then
        /// replaces it with a new one.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkMobilKullaniciCL KurumCLib = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
        public string MakbuzSeri = "";
        public long MakbuzNosu = 0;
        public int MakbuzSatirSayisi = 0;
        public string BelediyeAdi = "";
        public string KullaniciAdi = "";
        public string VezneAdi = "";

        public ECihazKulaniciCType()
        {
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();
            KurumCLib = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
        }
    }
}
