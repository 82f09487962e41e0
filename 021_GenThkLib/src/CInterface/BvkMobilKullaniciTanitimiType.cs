/*
 * Holds one mobile user request together with its outcome: a code, a service code and a DataSet,
 * plus a Boolean result and a text result. [Serializable] requires every field type, including the
 * two user record classes, to be serializable.
 */
using System;
using System.Data;
using GenThk.Lib.CLib;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CInterface;
using BelmeRo.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class BvkMobilKullaniciTanitimiType
    {
        /// <summary>
        /// parametreler
        /// </summary>
        #region Serializable Tanımlar
        public System.Data.DataSet Data = new DataSet();
        public long Kodu { get; set; }
        public String ServisKodu { get; set; }
        /// <summary>
        /// This auto-property has no initializer, so the constructor is the only place it is set. A
        /// runtime formatter skips the constructor and restores the value from the stream.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public Boolean IslemSonuc { get; set; }
        public String IslemSonucAciklama { get; set; }
        #endregion

        //Serilize edilemiyor o yüzden tip olark değil de DataSet tipinde olanlar Transfer classlarından bakılıyordu tarih dönüşüm
        public BireyKurum.Lib.CLib.BvkMobilKullaniciCL MobilKullanici = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
        public KullaniciCL Kullanici = new KullaniciCL();

        /// <summary>
        /// Constructor
        /// </summary>
        public BvkMobilKullaniciTanitimiType()
        {
            // A result starts as false with "" rather than null, so reading it before any
            // operation runs is safe. ServisKodu is not set and stays null.
            IslemSonuc = false;
            IslemSonucAciklama = "";
            MobilKullanici = new BireyKurum.Lib.CLib.BvkMobilKullaniciCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
