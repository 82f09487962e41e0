/*
 * Public fields that other code fills and reads: arama* values at 0 or empty, IslemSonuc false
 * with empty text, and a bean, list, ServisIstek and two empty DataSets made per instance.
 */
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysKlasorTipType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysKlasorTipBean EbysKlasorTipBilgisi = new EbysKlasorTipBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;

        public List<EbysKlasorTipBean> Liste = new List<EbysKlasorTipBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Resets aramaTuru, aramaKodu and aramaAdi and builds a new bean, list and ServisIstek;
        /// aramaKullaniciId and both DataSets keep their initializer values.
        /// </summary>
        public EbysKlasorTipType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysKlasorTipBilgisi = new EbysKlasorTipBean();            
            Liste = new List<EbysKlasorTipBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
