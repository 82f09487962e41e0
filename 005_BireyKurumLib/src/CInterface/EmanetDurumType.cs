using System;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    [System.Serializable]
    public class EmanetDurumType
    {
        /// <summary>
        /// This date has no initializer, so it holds DateTime.MinValue until a caller sets it.
        /// </summary>
        public DateTime aramaSonOdemeTarihi;
        /// <summary>
        /// aramaTuru chooses which of the search fields below is used.
        /// </summary>
        public int aramaTuru = 0;//0 hepsi,1 kodu 2 adı 3 vergi no 4 TC 
        public long aramaKodu = 0; //Sicil kodu aranıyor
        public string aramaAdi = ""; //sicil adı aranıyor
        public long aramaTcKimlikNo = 0; //tC kimlik no aranıyor
        public long aramaID = 0; //sicili ID aranıyor
        public long aramaVergiNo = 0; //vergi no aranıyor
        public long SicilKodu = 0; //hesaplamada kullanılacak olan sicil kodu
        public BvkSicilCL Sicil = new BvkSicilCL();
        public List<BvkSicilCL> Liste = new List<BvkSicilCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsSicilListesi = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// The DataSet fields are not built again here; their initializers already created them.
        /// </summary>
        public EmanetDurumType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;
            SicilKodu = 0;
            Sicil = new BvkSicilCL();
            Liste = new List<BvkSicilCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
