/*
 * Public fields that other code fills and reads, with no logic: arama* values, nullable log dates,
 * IslemSonuc and its text, a bean, a list, a ServisIstek and three empty DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysBirimYetkiType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysBirimYetkiBean EbysBirimYetkiBilgisi = new EbysBirimYetkiBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;

        public List<EbysBirimYetkiBean> Liste = new List<EbysBirimYetkiBean>();
        /// <summary>
        /// Three DataSets, gridKullanici, gridListe and gridPersonel, take the place of the single
        /// grid the sibling types have.
        /// </summary>
        public DataSet gridKullanici = new DataSet();
        public DataSet gridListe = new DataSet();
        public DataSet gridPersonel = new DataSet();

        public DateTime? aramaLogTarih1;        
        public DateTime? aramaLogTarih2;
        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;


        /// <summary>
        /// Only aramaTuru, aramaKodu and aramaAdi are reset; the DataSets and log fields keep their
        /// initializer values.
        /// </summary>
        public EbysBirimYetkiType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysBirimYetkiBilgisi = new EbysBirimYetkiBean();            
            Liste = new List<EbysBirimYetkiBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
