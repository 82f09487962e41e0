/*
 * Public fields that other code fills and reads, with no logic: arama* values at 0 or empty,
 * nullable log dates at null, IslemSonuc false, a bean, a list, a ServisIstek and two empty
 * DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysEvrakTurType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysEvrakTurBean EbysEvrakTurBilgisi = new EbysEvrakTurBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;

        public List<EbysEvrakTurBean> Liste = new List<EbysEvrakTurBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Null when not set, so 0 is not used to mean no date here.
        /// </summary>
        public DateTime? aramaLogTarih1;        
        public DateTime? aramaLogTarih2;
        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;


        /// <summary>
        /// Resets aramaTuru, aramaKodu and aramaAdi and builds a new bean, list and ServisIstek;
        /// aramaKullaniciId, log fields and DataSets keep their initializer values.
        /// </summary>
        public EbysEvrakTurType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysEvrakTurBilgisi = new EbysEvrakTurBean();            
            Liste = new List<EbysEvrakTurBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
