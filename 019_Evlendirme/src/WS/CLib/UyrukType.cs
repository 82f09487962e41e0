using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// UyrukType
    /// </summary>
    public class UyrukType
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
        /// sbtUyrukBean
        /// </summary>
        public SbtUyrukBean sbtUyrukBean = new SbtUyrukBean();

        /// <summary>
        /// Liste
        /// </summary>
        public List<SbtUyrukBean> Liste = new List<SbtUyrukBean>();

        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// UyrukType
        /// </summary>
        public UyrukType()
        {
            // Zero and empty values mean no search filter has been given.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // Each request gets its own bean, list and status, so results do not carry over
            // between searches.
            sbtUyrukBean = new SbtUyrukBean();
            Liste = new List<SbtUyrukBean>();
            ServisKontrol = new CIstek.ServisIstek();
        }
    }
}
