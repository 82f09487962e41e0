using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Vezne icmal raporu
    /// </summary>
    [Serializable]
    public class VezneIcmalType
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
        /// Holds the general summary result; BtsMakbuzTarihi null leaves the end open.
        /// </summary>
        public DataSet Data = new DataSet();

        /// <summary>
        /// VezneId is a string and stays null after construction.
        /// </summary>
        public VezneIcmalType()
        {
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
