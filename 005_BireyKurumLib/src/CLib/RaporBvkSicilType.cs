/*
 * Bundles a RaporBvkSicilBean, a ServisIstek and two DataSets as public fields; the constructor
 * swaps in a new bean and ServisIstek, while both DataSets keep their initializer instances and
 * start empty.
 */
using System.Data;

namespace BireyKurum.Lib.CLib
{
    public class RaporBvkSicilType
    {
        public RaporBvkSicilBean raporDegisken = new RaporBvkSicilBean(); 
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public System.Data.DataSet Data = new System.Data.DataSet();

 
        public RaporBvkSicilType()
        {
         
            raporDegisken = new RaporBvkSicilBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
