using System;
using System.Collections.Generic;
using BelmeRo.Lib;
using System.Data;
using Evlendirme.WS.CLib;

namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// Carrier for marriage records: search by type, id, code, year, book and book sequence, plus
    /// one record, a list, grids and forms.
    /// </summary>
    public class EvlendirmeType
    {
        /// <summary>
        /// aramaTuru
        /// </summary>
        public int aramaTuru = 0;

        /// <summary>
        /// aramaID
        /// </summary>
        public int aramaID = 0;
        
        /// <summary>
        /// aramaKodu
        /// </summary>
        public Int64 aramaKodu = 0;

        /// <summary>
        /// aramaYil
        /// </summary>
        public Int64 aramaYil = 0;

        /// <summary>
        /// aramadefter
        /// </summary>
        public Int64 aramadefter = 0;

        /// <summary>
        /// aramadefterSiraNo
        /// </summary>
        public Int64 aramadefterSiraNo = 0;

        /// <summary>
        /// aramaAdi
        /// </summary>
        public string aramaAdi = "";

        /// <summary>
        /// aramaKullaniciId
        /// </summary>
        public Int64 aramaKullaniciId = 0;

        /// <summary>
        /// evlendirmeBean
        /// </summary>
        public EvlendirmeBean evlendirmeBean = new EvlendirmeBean();

        /// <summary>
        /// Liste
        /// </summary>
        public List<EvlendirmeBean> Liste = new List<EvlendirmeBean>();

        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// formlar
        /// </summary>
        public DataSet formlar = new DataSet();


        /// <summary>
        /// EvlendirmeType
        /// </summary>
        public EvlendirmeType()
        {
            // Every criterion starts at zero or empty, which means no filter; a search has to set
            // at least the ones it relies on.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaYil = 0;
            aramadefter = 0;
            aramadefterSiraNo = 0;
            // The id is a 32-bit int while code and year are 64-bit, so it cannot hold ids above
            // int.MaxValue.
            aramaID = 0;
            // Each request gets its own record bean, list and status, so results do not carry over
            // between calls.
            evlendirmeBean = new EvlendirmeBean();
            Liste = new List<EvlendirmeBean>();
            ServisKontrol = new CIstek.ServisIstek();
        }
       

    }
}
