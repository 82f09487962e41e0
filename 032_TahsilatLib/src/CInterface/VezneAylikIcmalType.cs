using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Vezne için aylık icmal raporu
    /// </summary>
    [Serializable]
    public class VezneAylikIcmalType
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
        /// Holds the monthly summary result.
        /// </summary>
        public DataSet Data = new DataSet();

        /// <summary>
        /// VezneId is a string rather than a long, and the constructor leaves it null.
        /// </summary>
        public VezneAylikIcmalType()
        {
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
