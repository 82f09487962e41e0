/*
 * Public fields that other code fills and reads: arama* values at 0 or empty, IslemSonuc false
 * with empty text, and a bean, list, ServisIstek and two empty DataSets per instance.
 */
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysKurumTipType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysKurumTipBean EbysKurumTipBilgisi = new EbysKurumTipBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;

        public List<EbysKurumTipBean> Liste = new List<EbysKurumTipBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Same pattern as the other holders: three arama* fields reset, new bean, list and
        /// ServisIstek; aramaKullaniciId and DataSets untouched.
        /// </summary>
        public EbysKurumTipType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysKurumTipBilgisi = new EbysKurumTipBean();            
            Liste = new List<EbysKurumTipBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
