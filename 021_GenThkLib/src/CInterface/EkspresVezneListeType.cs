/*
 * Bundles filter values for a listing: region, name parts, ID numbers, a tax item code and an
 * optional date range. It also carries a result flag, a result text and a DataSet.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// This class has no [Serializable] attribute, so runtime formatters that require it reject
    /// instances.
    /// </summary>
    public class EkspresVezneListeType
    {
        #region parametreler
        public long BolgeId = 0;
        public string Adi = "";
        public string Soyadi = "";
        public string AdiIcinden = "";
        public string SoyadiIcinden = "";
        public long TCNosu = 0;
        public long VergiNosu = 0;
        public long VergikalemiKodu = 0;
        /// <summary>
        /// Both range ends are nullable; null means that end of the range is open.
        /// </summary>
        public DateTime? BslTarihi = null;
        public DateTime? BtsTarihi = null;

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        #endregion


        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public EkspresVezneListeType()
        {
            // These lines repeat the field defaults, giving each new instance its own DataSet and
            // service object.
            IslemSonuc = false;
            IslemSonucAciklama = "";

            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
