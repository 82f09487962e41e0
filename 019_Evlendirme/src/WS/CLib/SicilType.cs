using System;
using System.Data;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// SicilType
    /// </summary>
    public class SicilType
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
        /// sicilBean
        /// </summary>
        public SicilBean sicilBean = new SicilBean();

        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// SicilType
        /// </summary>
        public SicilType()
        {
            // Zero and empty values mean no search filter has been given.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // A fresh person bean and status per request keep results of earlier calls out.
            sicilBean = new SicilBean();
            ServisKontrol = new CIstek.ServisIstek();
        }
    }
}
