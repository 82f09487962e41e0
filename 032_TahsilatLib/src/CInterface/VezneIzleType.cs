using System;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Vezne izleme
    /// </summary>
    [Serializable]
    public class VezneIzleType
    {
        /// <summary>
        /// Makbuzun Tarihi (Tarihten itibaren..)
        /// </summary>
        public DateTime? BslMakbuzTarihi { get; set; }

        /// <summary>
        /// Servis Üzerinde kullanıcı Kaydı Control
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Holds the monitoring result; only a start date is taken, with no end bound.
        /// </summary>
        public DataSet Data = new DataSet();

        /// <summary>
        /// ServisKontrol is assigned twice, once by its initializer and once here.
        /// </summary>
        public VezneIzleType()
        {
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
