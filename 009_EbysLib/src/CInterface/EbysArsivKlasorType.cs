/*
 * Public fields that other code fills and reads: arama* values starting at 0 or empty, IslemSonuc
 * false with empty text, and a fresh bean, list, ServisIstek and two empty DataSets per instance.
 */
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysArsivKlasorType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysArsivKlasorBean EbysArsivKlasorBilgisi = new EbysArsivKlasorBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public int aramaAktif = 0;
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public long aramaArsivId = 0;
        public long aramaBirimId = 0;
        public int aramaTuru=0;

        public List<EbysArsivKlasorBean> Liste = new List<EbysArsivKlasorBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Sets the listed arama* fields back to their initializer values and builds a new bean,
        /// list and ServisIstek; aramaKullaniciId and both DataSets keep what their initializers
        /// gave.
        /// </summary>
        public EbysArsivKlasorType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaBirimId = 0;
            aramaArsivId = 0;
            aramaAdi = "";
            aramaAktif = 0;

            EbysArsivKlasorBilgisi = new EbysArsivKlasorBean();            
            Liste = new List<EbysArsivKlasorBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
