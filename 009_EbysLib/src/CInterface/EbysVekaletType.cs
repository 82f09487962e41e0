/*
 * Public fields that other code fills and reads: arama* values, nullable log dates, IslemSonuc
 * with its text, a bean, a list, a ServisIstek and two empty DataSets, with no logic beyond
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysVekaletType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysVekaletBean EbysVekaletBilgisi = new EbysVekaletBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;
        public long aramaVerenPersonelId = 0;

        public List<EbysVekaletBean> Liste = new List<EbysVekaletBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Null until a caller sets them, so no date is assumed by default.
        /// </summary>
        public DateTime? aramaLogTarih1;        
        public DateTime? aramaLogTarih2;
        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;
        public long aramaLogPersonelID = 0;

        /// <summary>
        /// Resets aramaTuru, aramaKodu and aramaAdi and builds a new bean, list and ServisIstek;
        /// aramaVerenPersonelId, aramaKullaniciId, the log fields and both DataSets keep their
        /// initializer values.
        /// </summary>
        public EbysVekaletType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysVekaletBilgisi = new EbysVekaletBean();            
            Liste = new List<EbysVekaletBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
