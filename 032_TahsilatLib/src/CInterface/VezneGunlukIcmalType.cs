using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Vezne için günlük icmal raporu
    /// </summary>
    [Serializable]
    public class VezneGunlukIcmalType
    {
        /// <summary>
        /// Makbuzun Tarihi (Tarihten itibaren..)
        /// </summary>
        public DateTime? BslMakbuzTarihi { get; set; }

        /// <summary>
        /// Makbuzun Tarihi (Tarihe kadar..)
        /// </summary>
        public DateTime? BtsMakbuzTarihi { get; set; }

        /// <summary>
        /// Makbuz Vezne
        /// </summary>
        public string VezneId { get; set; }

        /// <summary>
        /// Servis Üzerinde kullanıcı Kaydı Control
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Holds the daily summary result; its shape matches the monthly and general summary types.
        /// </summary>
        public DataSet Data = new DataSet();

        /// <summary>
        /// Only ServisKontrol is set here, and VezneId stays null until a caller sets it.
        /// </summary>
        public VezneGunlukIcmalType()
        {
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
