/*
 * Public fields that other code fills and reads, set only to defaults here: arama* numbers at 0,
 * aramaAdi and aramaTamKodu empty, IslemSonuc false, and a fresh bean, list, ServisIstek and two
 * empty DataSets.
 */
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysBirimSdpYetkiType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysBirimSdpYetkiBean EbysBirimSdpYetkiBilgisi = new EbysBirimSdpYetkiBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaBirimId = 0;
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public string aramaTamKodu = "";
        public int aramaTuru=0;

        public List<EbysBirimSdpYetkiBean> Liste = new List<EbysBirimSdpYetkiBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();


        /// <summary>
        /// Resets aramaTamKodu along with the usual arama* fields; aramaBirimId and
        /// aramaKullaniciId are not touched and keep 0 from their initializers.
        /// </summary>
        public EbysBirimSdpYetkiType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaTamKodu = "";

            EbysBirimSdpYetkiBilgisi = new EbysBirimSdpYetkiBean();            
            Liste = new List<EbysBirimSdpYetkiBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
