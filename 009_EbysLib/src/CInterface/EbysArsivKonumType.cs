/*
 * Public fields that other code fills and reads, with no behaviour beyond defaults: arama* numbers
 * at 0, strings empty, two nullable dates at null, a bean, a list, a ServisIstek and two empty
 * DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysArsivKonumType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysArsivKonumBean EbysArsivKonumBilgisi = new EbysArsivKonumBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaID = 0;
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public long aramaBirimID=0;
        public int aramaTuru=0;
        public int aramaKlasorTipi=0;
        public int aramaKontrol=0;

        public List<EbysArsivKonumBean> Liste = new List<EbysArsivKonumBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Being nullable, null here marks a date not supplied, while the numeric arama* fields use
        /// 0 for that.
        /// </summary>
        public DateTime? aramaLogTarih1;        
        public DateTime? aramaLogTarih2;
        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;


        /// <summary>
        /// Sets the listed arama* fields back to their defaults and builds a new bean, list and
        /// ServisIstek; aramaKullaniciId, the log fields and the DataSets stay as initialized.
        /// </summary>
        public EbysArsivKonumType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaBirimID = 0;
            aramaID = 0;
            aramaKontrol = 0;
            aramaKlasorTipi = 0;

            EbysArsivKonumBilgisi = new EbysArsivKonumBean();            
            Liste = new List<EbysArsivKonumBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
