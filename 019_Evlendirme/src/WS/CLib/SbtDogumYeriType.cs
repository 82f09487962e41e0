using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// SbtDogumYeriType
    /// </summary>
    public class SbtDogumYeriType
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
        /// SbtDogumYeriBean
        /// </summary>
        public SbtDogumYeriBean sbtDogumYeriBean = new SbtDogumYeriBean();

        /// <summary>
        /// Liste
        /// </summary>
        public List<SbtDogumYeriBean> Liste = new List<SbtDogumYeriBean>();

        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// SbtDogumYeriType
        /// </summary>
        public SbtDogumYeriType()
        {
            // Zero and empty values mean no search filter has been given.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // Each request gets its own bean, list and status, so results from one search do not
            // appear in the next.
            sbtDogumYeriBean = new SbtDogumYeriBean();
            Liste = new List<SbtDogumYeriBean>();
            ServisKontrol = new CIstek.ServisIstek();
        }
    }
}
