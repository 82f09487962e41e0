/*
 * Holds the arama* criteria, a single EvlendirmeRandevuTatilGunleriBean, a CIstek.ServisIstek
 * instance and two DataSets as public mutable fields, with no list and no methods. Callers set and
 * read the fields directly.
 */
using System;
using BelmeRo.Lib;
using System.Data;
using Evlendirme.WS.CLib;

namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// The bean field shares its type's name; on each assignment the left side is the field and the
    /// new expression names the type.
    /// </summary>
    public class EvlendirmeRandevuTatilGunleriType
    {
        /// <summary>
        /// aramaTuru
        /// </summary>
        public int aramaTuru = 0;

        /// <summary>
        /// aramaKodu
        /// </summary>
        public Int64 aramaKodu = 0;

        /// <summary>
        /// aramaAdi
        /// </summary>
        public string aramaAdi = "";

        /// <summary>
        /// aramaKullaniciId
        /// </summary>
        public Int64 aramaKullaniciId = 0;


        /// <summary>
        /// EvlendirmeRandevuTatilGunleriBean
        /// </summary>
        public EvlendirmeRandevuTatilGunleriBean EvlendirmeRandevuTatilGunleriBean = new EvlendirmeRandevuTatilGunleriBean();
       
        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// grid
        /// </summary>
        public DataSet grid = new DataSet();


        /// <summary>
        /// EvlendirmeRandevuTatilGunleriType
        /// </summary>
        public EvlendirmeRandevuTatilGunleriType()
        {
            // The constructor repeats the initializers; aramaKullaniciId, gridListe and grid are
            // left at their initializer values.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // Each instance gets its own bean, so instances never share one.
            EvlendirmeRandevuTatilGunleriBean = new EvlendirmeRandevuTatilGunleriBean();
            ServisKontrol = new CIstek.ServisIstek();
        }
       

    }
}
