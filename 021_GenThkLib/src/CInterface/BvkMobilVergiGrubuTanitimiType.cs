/*
 * Holds the numeric keys, a text series value and the outcome of an operation on a mobile
 * tax-group record. It also carries that record and a tax item record as objects. [Serializable]
 * makes every field part of the copied state, so each field type must itself be serializable.
 */
using System;
using System.Data;
using GenThk.Lib.CLib;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CInterface;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class BvkMobilVergiGrubuTanitimiType
    {
        /// <summary>
        /// parametreler
        /// </summary>
        #region Serializable Tanımlar
        public System.Data.DataSet Data = new DataSet();
        /// <summary>
        /// All long keys default to 0 because the constructor does not assign them; 0 is the only
        /// "not given" value they can hold.
        /// </summary>
        public long VergiKodu { get; set; }
        public long VergiGrubu { get; set; }
        public long SicilKodu { get; set; }
        /// <summary>
        /// Seri has no initializer and the constructor leaves it alone, so it is null until
        /// assigned.
        /// </summary>
        public String Seri { get; set; }
        public long Sifre { get; set; }
        public long BolgeId { get; set; }
        public long Yili { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public Boolean IslemSonuc { get; set; }
        public String IslemSonucAciklama { get; set; }
        #endregion

        //Serilize edilemiyor o yüzden tip olark değil de DataSet tipinde olanlar Transfer classlarından bakılıyordu tarih dönüşüm
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        /// <summary>
        /// Both record objects are created at declaration. The constructor creates a new one of
        /// this type again, but not of VergiKalemi.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkMobilVergiGrubuCL MobilTahsilatVergiGrubu = new BireyKurum.Lib.CLib.BvkMobilVergiGrubuCL();

        /// <summary>
        /// Constructor
        /// </summary>
        public BvkMobilVergiGrubuTanitimiType()
        {
            // The result flag starts false and the text starts empty, and each instance gets a new
            // DataSet and service object.
            IslemSonuc = false;
            IslemSonucAciklama = "";
            MobilTahsilatVergiGrubu = new BireyKurum.Lib.CLib.BvkMobilVergiGrubuCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
