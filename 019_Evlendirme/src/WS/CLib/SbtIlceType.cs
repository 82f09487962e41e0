using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// SbtIlceType
    /// </summary>
    public class SbtIlceType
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
        /// sbtilceBean
        /// </summary>
        public SbtIlceBean sbtilceBean = new SbtIlceBean();

        /// <summary>
        /// Liste
        /// </summary>
        public List<SbtIlceBean> Liste = new List<SbtIlceBean>();

        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// SbtIlceType
        /// </summary>
        public SbtIlceType()
        {
            // Zero and empty values mean no search filter has been given.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // Each request gets its own bean, list and status, so results do not carry over
            // between searches.
            sbtilceBean = new SbtIlceBean();
            Liste = new List<SbtIlceBean>();
            ServisKontrol = new CIstek.ServisIstek();
        }
    }
}
