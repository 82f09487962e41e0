/*
 * Public fields for other code to fill and read: only aramaTuru as an arama* field, IslemSonuc
 * with its text, a bean, a list and a ServisIstek, with no DataSets.
 */
using System.Collections.Generic;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysEImzaParametreType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysEImzaParametreBean EbysEImzaParametreBilgisi = new EbysEImzaParametreBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru=0;

        public List<EbysEImzaParametreBean> Liste = new List<EbysEImzaParametreBean>();

        /// <summary>
        /// Builds the bean, list and ServisIstek a second time after the initializers;
        /// ArsivDosyalarType builds one of these per instance.
        /// </summary>
        public EbysEImzaParametreType()
        {           
            aramaTuru = 0;

            EbysEImzaParametreBilgisi = new EbysEImzaParametreBean();            
            Liste = new List<EbysEImzaParametreBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
