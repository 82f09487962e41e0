/*
 * Public fields that other code fills and reads: numeric arama* values at 0, aramaAdi empty,
 * nullable log dates at null, IslemSonuc false, plus a bean, list, ServisIstek and two empty
 * DataSets made per instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysBelgeTurType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysBelgeTurBean EbysBelgeTurBilgisi = new EbysBelgeTurBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public long aramaPersonelId = 0;
        public int aramaTuru=0;
        public long aramaBelgeTuru = 0;

        public List<EbysBelgeTurBean> Liste = new List<EbysBelgeTurBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Null until set, so an unset date differs from any real DateTime value.
        /// </summary>
        public DateTime? aramaLogTarih1;        
        public DateTime? aramaLogTarih2;
        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;


        /// <summary>
        /// Unlike most sibling types, this also resets aramaKullaniciId and aramaPersonelId; the
        /// log fields and DataSets keep their initializer values.
        /// </summary>
        public EbysBelgeTurType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaBelgeTuru = 0;
            aramaKullaniciId = 0;
            aramaPersonelId = 0;

            EbysBelgeTurBilgisi = new EbysBelgeTurBean();            
            Liste = new List<EbysBelgeTurBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
