/*
 * Holds the values for parameter and receipt-number calls: user id, last operation number, a
 * string of user ids, operation year, id and receipt number. It also holds a Boolean result, a
 * DataSet and a parameter object.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class ParametersType
    {
        #region parametreler

        //arama parametreleri

        public long KullaniciId { get; set; }
        public long SonIslemNo { get; set; }
        /// <summary>
        /// Several user ids travel in one string; the constructor sets it to "" rather than leaving
        /// it null.
        /// </summary>
        public string KullaniciIdlerString { get; set; }
        public long IslemYili { get; set; }
        public int Id { get; set; }
        public Boolean IslemSonucu { get; set; }
        public long MakbuzNo { get; set; }

        // sonuç parametreleri
        public System.Data.DataSet Data { get; set; }
        public MobilTahsilatM01ParametreCL ParametreCl = new MobilTahsilatM01ParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametersType()
        {
            // Data is an auto-property with no initializer, so this assignment is what makes it
            // non-null after construction.
            Data = new DataSet();
            ParametreCl = new MobilTahsilatM01ParametreCL();
            ServisKontrol = new ServisIstek();

            // These assignments restate the CLR defaults for long, int and Boolean and set the
            // string to "".
            KullaniciId = 0;
            SonIslemNo = 0;
            KullaniciIdlerString = "";
            IslemYili = 0;
            Id = 0;
            IslemSonucu = false;
            MakbuzNo = 0;
        }
    }
}
