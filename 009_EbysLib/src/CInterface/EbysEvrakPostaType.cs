/*
 * Public fields that other code fills and reads: aramaTuru, aramaBirim, aramaYil at 0 and aramaAdi
 * empty, IslemSonuc false with its text, and a new bean, list, ServisIstek and two empty DataSets
 * per instance.
 */
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysEvrakPostaType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysEvrakPostaBean EbysEvrakPostaBilgisi = new EbysEvrakPostaBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaBirim = 0;
        public int aramaTuru=0;
        public long aramaYil = 0;

        public List<EbysEvrakPostaBean> Liste = new List<EbysEvrakPostaBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();


        /// <summary>
        /// Resets all four arama* fields to their initializer values and builds a new bean, list
        /// and ServisIstek; grid and gridListe are not replaced.
        /// </summary>
        public EbysEvrakPostaType()
        {           
            aramaTuru = 0;
            aramaBirim = 0;
            aramaAdi = "";
            aramaYil = 0;

            EbysEvrakPostaBilgisi = new EbysEvrakPostaBean();            
            Liste = new List<EbysEvrakPostaBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
