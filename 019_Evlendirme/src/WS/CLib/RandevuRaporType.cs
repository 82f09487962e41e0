/*
 * Groups one RandevuRaporBean, a CIstek.ServisIstek instance and a DataSet as public mutable
 * fields, with no behaviour of its own.
 */
using System.Data;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// RandevuRaporType
    /// </summary>
    public class RandevuRaporType
    {
        /// <summary>
        /// raporDegisken
        /// </summary>
        public RandevuRaporBean raporDegisken = new RandevuRaporBean();

        /// <summary>
        /// ServisKontrol
        /// </summary>
        public CIstek.ServisIstek ServisKontrol = new CIstek.ServisIstek();

        /// <summary>
        /// gridListe
        /// </summary>
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// RandevuRaporType
        /// </summary>
        public RandevuRaporType()
        {
            // The constructor replaces the initializer-made bean and ServisKontrol with new ones;
            // gridListe keeps its initializer DataSet.
            raporDegisken = new RandevuRaporBean();
            ServisKontrol = new CIstek.ServisIstek();
        }
    }
}
