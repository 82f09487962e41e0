/*
 * Holds the arama* criteria, one EvlendirmeNikahYeriBean, a list of such beans, a
 * CIstek.ServisIstek instance and two DataSets in one mutable object. It has no methods: callers
 * fill the public fields and read them back, so everything on an instance is state shared by every
 * holder of it.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib;
using System.Data;
using Evlendirme.WS.CLib;

namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// Every field is public and writable, so code that holds the same instance sees any change at
    /// once.
    /// </summary>
    public class EvlendirmeNikahYeriType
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
        /// EvlendirmeNikahYeriBean
        /// </summary>
        public EvlendirmeNikahYeriBean NikahYeriBean = new EvlendirmeNikahYeriBean();

        /// <summary>
        /// Liste
        /// </summary>
        public List<EvlendirmeNikahYeriBean> Liste = new List<EvlendirmeNikahYeriBean>();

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
        /// EvlendirmeNikahYeriType
        /// </summary>
        public EvlendirmeNikahYeriType()
        {
            // The constructor repeats the field initializers. aramaKullaniciId, gridListe and grid
            // are not reset here, so they keep their initializer values: 0 and two empty DataSets.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // The bean and the list are created per instance, so separate instances never share
            // them.
            NikahYeriBean = new EvlendirmeNikahYeriBean();
            Liste = new List<EvlendirmeNikahYeriBean>();
            ServisKontrol = new CIstek.ServisIstek();
        }
       

    }
}
