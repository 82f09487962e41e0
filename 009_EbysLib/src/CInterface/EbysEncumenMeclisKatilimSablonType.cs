/*
 * Three public-field holders for other code to fill and read, each with IslemSonuc and its text,
 * arama* fields, a bean, a list, a ServisIstek and two empty DataSets. Only the first has
 * aramaBirimId and only the third has aramaAktif; none of the three holds a reference to another.
 */
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
   public class EbysEncumenMeclisKatilimSablonType
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public EbysEncumenMeclisKatilimSablonBean EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaBirimId = 0;
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru=0;

        public List<EbysEncumenMeclisKatilimSablonBean> Liste = new List<EbysEncumenMeclisKatilimSablonBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();


        /// <summary>
        /// Resets aramaTuru, aramaKodu and aramaAdi and builds a new bean, list and ServisIstek;
        /// aramaBirimId and aramaKullaniciId keep their initializer 0.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonType()
        {           
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonBean();            
            Liste = new List<EbysEncumenMeclisKatilimSablonBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Matches the holder above but stores an EbysEncumenMeclisKatilimSablonDetayBean and has no
    /// aramaBirimId.
    /// </summary>
    public class EbysEncumenMeclisKatilimSablonDetayType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// The field name matches the one in EbysEncumenMeclisKatilimSablonType, but its type is
        /// the Detay bean, so code using this name here receives a different type than it does
        /// there.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonDetayBean EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonDetayBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;

        public List<EbysEncumenMeclisKatilimSablonDetayBean> Liste = new List<EbysEncumenMeclisKatilimSablonDetayBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();



        /// <summary>
        /// Same reset pattern as the holder above: three arama* fields, a new bean, list and
        /// ServisIstek; the DataSets are left as initialized.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonDetayType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonDetayBean();
            Liste = new List<EbysEncumenMeclisKatilimSablonDetayBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Holds an EbysEncumenMeclisKatilimPersonelBean and, alone in this file, an aramaAktif field.
    /// </summary>
    public class EbysEncumenMeclisKatilimPersonelType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysEncumenMeclisKatilimPersonelBean EbysEncumenMeclisKatilimPersonelBilgisi = new EbysEncumenMeclisKatilimPersonelBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public string aramaAdi = "";
        public int aramaAktif = 0;
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;

        public List<EbysEncumenMeclisKatilimPersonelBean> Liste = new List<EbysEncumenMeclisKatilimPersonelBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Of the three constructors here, only this one re-creates gridListe; grid and aramaAktif
        /// keep their initializer values.
        /// </summary>
        public EbysEncumenMeclisKatilimPersonelType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            gridListe = new DataSet();
            EbysEncumenMeclisKatilimPersonelBilgisi = new EbysEncumenMeclisKatilimPersonelBean();
            Liste = new List<EbysEncumenMeclisKatilimPersonelBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
