/*
 * Public fields for other code to fill and read: only aramaTuru as an arama* field, IslemSonuc
 * with its text, a bean, a list and a ServisIstek, with no DataSets.
 */
using System.Collections.Generic;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysParametreType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysParametreBean EbysParametreBilgisi = new EbysParametreBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru=0;

        public List<EbysParametreBean> Liste = new List<EbysParametreBean>();

        /// <summary>
        /// Resets aramaTuru and builds a new bean, list and ServisIstek after the initializers have
        /// already made one of each.
        /// </summary>
        public EbysParametreType()
        {           
            aramaTuru = 0;

            EbysParametreBilgisi = new EbysParametreBean();            
            Liste = new List<EbysParametreBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
