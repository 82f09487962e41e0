/*
 * Public fields other code fills and reads: aramaKepID and aramaTuru, IslemSonuc with its text, a
 * bean, a ServisIstek and two empty DataSets, with no list field.
 */
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysKepKayitType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysKepKayitBean EbysKepKayitBilgisi = new EbysKepKayitBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaKepID = "";
        public int aramaTuru=0;

        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();


        /// <summary>
        /// Resets both arama* fields and builds a new bean and ServisIstek; the DataSets stay as
        /// initialized.
        /// </summary>
        public EbysKepKayitType()
        {           
            aramaTuru = 0;
            aramaKepID = "";

            EbysKepKayitBilgisi = new EbysKepKayitBean();            
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
