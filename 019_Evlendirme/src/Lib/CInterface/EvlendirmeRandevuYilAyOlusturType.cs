/*
 * Holds two criteria, aramaYil and aramaNikahYerID, plus one EvlendirmeRandevuYilAyOlusturBean, a
 * CIstek.ServisIstek instance and two DataSets as public mutable fields. There are no methods
 * beyond the constructor.
 */
using System;
using BelmeRo.Lib;
using System.Data;
using Evlendirme.WS.CLib;
namespace Evlendirme.Lib.CInterface
{
    /// <summary>
    /// Unlike the other criteria holders, this one has no aramaTuru, aramaKodu or aramaAdi fields,
    /// only a year and an ID.
    /// </summary>
    public class EvlendirmeRandevuYilAyOlusturType
    {
        /// <summary>
        /// aramaYil
        /// </summary>
        public Int64 aramaYil = 0;

        /// <summary>
        /// aramaNikahYerID
        /// </summary>
        public Int64 aramaNikahYerID = 0;

        /// <summary>
        /// EvlendirmeRandevuYilAyOlusturBean
        /// </summary>
        public EvlendirmeRandevuYilAyOlusturBean EvlendirmeRandevuYilAyOlusturBean = new EvlendirmeRandevuYilAyOlusturBean();
       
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
        /// EvlendirmeRandevuYilAyOlusturType
        /// </summary>
        public EvlendirmeRandevuYilAyOlusturType()
        {
            // The two criteria are independent, so the order of these resets does not matter;
            // gridListe and grid keep their initializers.
            aramaNikahYerID = 0;
            aramaYil = 0;
            EvlendirmeRandevuYilAyOlusturBean = new EvlendirmeRandevuYilAyOlusturBean();
            ServisKontrol = new CIstek.ServisIstek();
        }
       

    }
}
