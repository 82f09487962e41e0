/*
 * Holds date-based criteria (aramaTarih, aramaYil, aramaAy, aramaNikahYeri), one
 * EvlendirmeRandevuSaatBean, a CIstek.ServisIstek instance and two DataSets as public mutable
 * fields. There is no behaviour beyond the constructor, which resets the criteria.
 */
using System;
using BelmeRo.Lib;
using System.Data;
using Evlendirme.WS.CLib;

namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// aramaTarih is the one nullable criterion; every other arama* field uses 0 as its starting
    /// value.
    /// </summary>
    public class EvlendirmeRandevuSaatType
    {
        /// <summary>
        /// aramaTarih
        /// </summary>
        public DateTime? aramaTarih;

        /// <summary>
        /// aramaYil
        /// </summary>
        public Int64 aramaYil = 0;

        /// <summary>
        /// aramaAy
        /// </summary>
        public Int64 aramaAy = 0;

        /// <summary>
        /// aramaNikahYeri
        /// </summary>
        public Int64 aramaNikahYeri = 0;

        /// <summary>
        /// EvlendirmeRandevuSaatBean
        /// </summary>
        public EvlendirmeRandevuSaatBean EvlendirmeRandevuSaatBean = new EvlendirmeRandevuSaatBean();
       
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
        /// EvlendirmeRandevuSaatType
        /// </summary>
        public EvlendirmeRandevuSaatType()
        {
            // Null here means no date has been set; readers must check HasValue before using
            // Value, or an InvalidOperationException follows.
            aramaTarih = null;
            aramaYil = 0;
            aramaAy = 0;
            aramaNikahYeri = 0;
            // gridListe and grid are not reset here and keep their empty DataSet initializers.
            EvlendirmeRandevuSaatBean = new EvlendirmeRandevuSaatBean();
            ServisKontrol = new CIstek.ServisIstek();
        }
       

    }
}
