/*
 * Bundles a RaporBvkAboneBean, a ServisIstek and two DataSets as public fields; the constructor
 * swaps in a new bean and ServisIstek, while both DataSets keep their initializer instances and
 * start empty.
 */
using System.Data;

namespace BireyKurum.Lib.CLib
{
    public class RaporBvkAboneType
    {
        public RaporBvkAboneBean raporDegisken = new RaporBvkAboneBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public System.Data.DataSet Data = new System.Data.DataSet();
        public RaporBvkAboneType()
        {
            raporDegisken = new RaporBvkAboneBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
