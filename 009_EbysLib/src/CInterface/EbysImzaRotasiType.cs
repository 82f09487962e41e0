/*
 * Two public-field holders with the same layout, one for EbysImzaRotasiBean and one for
 * EbysImzaRotasiDetayBean. Each has IslemSonuc and its text, arama* fields, a list, a ServisIstek
 * and two empty DataSets, and other code fills and reads them. Neither refers to the other.
 */
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysImzaRotasiType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysImzaRotasiBean EbysImzaRotasiBilgisi = new EbysImzaRotasiBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaBirimId = 0;
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;

        public List<EbysImzaRotasiBean> Liste = new List<EbysImzaRotasiBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();


        /// <summary>
        /// Resets aramaTuru, aramaKodu and aramaAdi and builds a new bean, list and ServisIstek;
        /// aramaBirimId, aramaKullaniciId and the DataSets keep their initializer values.
        /// </summary>
        public EbysImzaRotasiType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysImzaRotasiBilgisi = new EbysImzaRotasiBean();            
            Liste = new List<EbysImzaRotasiBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }

    /// <summary>
    /// Same shape as EbysImzaRotasiType without aramaBirimId.
    /// </summary>
    public class EbysImzaRotasiDetayType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// Named like the field in EbysImzaRotasiType but typed as the Detay bean, so the same name
        /// yields a different type in each class.
        /// </summary>
        public EbysImzaRotasiDetayBean EbysImzaRotasiBilgisi = new EbysImzaRotasiDetayBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;

        public List<EbysImzaRotasiDetayBean> Liste = new List<EbysImzaRotasiDetayBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();


        /// <summary>
        /// Same reset pattern as above: three arama* fields plus a new bean, list and ServisIstek.
        /// </summary>
        public EbysImzaRotasiDetayType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysImzaRotasiBilgisi = new EbysImzaRotasiDetayBean();
            Liste = new List<EbysImzaRotasiDetayBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }



    }
}
