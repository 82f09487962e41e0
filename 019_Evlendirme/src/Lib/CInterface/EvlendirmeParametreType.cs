/*
 * Holds the arama* criteria, one EvlendirmeParametreBean in parametreBean, a list of those beans,
 * a CIstek.ServisIstek instance and two DataSets as public mutable fields. There are no methods:
 * callers set fields and read them back, so the instance is plain shared state.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib;
using System.Data;
using Evlendirme.WS.CLib;

namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// All members are public fields, so any holder of the instance can replace or change them
    /// without notice to the others.
    /// </summary>
    public class EvlendirmeParametreType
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
        /// EvlendirmeParametreBean
        /// </summary>
        public EvlendirmeParametreBean parametreBean = new EvlendirmeParametreBean();

        /// <summary>
        /// Liste
        /// </summary>
        public List<EvlendirmeParametreBean> Liste = new List<EvlendirmeParametreBean>();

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
        /// EvlendirmeParametreType
        /// </summary>
        public EvlendirmeParametreType()
        {
            // The constructor repeats the initializers; aramaKullaniciId, gridListe and grid are
            // left to their initializers (0 and empty DataSets).
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // A new bean and a new list per instance keep separate instances from sharing them.
            parametreBean = new EvlendirmeParametreBean();
            Liste = new List<EvlendirmeParametreBean>();
            ServisKontrol = new CIstek.ServisIstek();
        }
       

    }
}
