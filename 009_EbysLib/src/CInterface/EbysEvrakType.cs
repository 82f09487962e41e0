/*
 * A serializable holder of public fields for other code to fill and read: arama* values,
 * EvrakDuzenleme, nullable log dates, IslemSonuc with its text, a bean, a list, a ServisIstek and
 * two empty DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// With serializers that honour this attribute, every field's type, including the bean and
    /// ServisIstek, must itself be serializable, or serializing an instance fails at run time.
    /// </summary>
    [Serializable()]
   public class EbysEvrakType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysEvrakBean EbysEvrakBilgisi = new EbysEvrakBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaBirimId = 0;
        public long aramaGidenKurumIciDisiBirdenBasla = 0;
        public string aramaKepID = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;
        /// <summary>
        /// Starts at 0 and is not reset by the constructor.
        /// </summary>
        public int EvrakDuzenleme = 0;

        public List<EbysEvrakBean> Liste = new List<EbysEvrakBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        public DateTime? aramaLogTarih1;        
        public DateTime? aramaLogTarih2;
        public long aramalogID = 0;
        public long aramalogBelgeID = 0;
        public long aramaLogKullaniciID = 0;


        /// <summary>
        /// Resets six arama* fields, aramaKepID and aramaGidenKurumIciDisiBirdenBasla among them,
        /// and builds a new bean, list and ServisIstek; aramaKullaniciId, EvrakDuzenleme, log
        /// fields and DataSets stay as initialized.
        /// </summary>
        public EbysEvrakType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaBirimId = 0;
            aramaAdi = "";
            aramaKepID = "";
            aramaGidenKurumIciDisiBirdenBasla = 0;

            EbysEvrakBilgisi = new EbysEvrakBean();            
            Liste = new List<EbysEvrakBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
