/*
 * Holds the input and output of one archive-location operation: a single EbysArsivKonumBean, a
 * list of such beans, a result flag with its message, two DataSets and the search filters, all
 * starting empty or zero. The constructor sets the search values and builds a new bean, list and
 * ServisKontrol again, repeating what the field initializers already did.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Ebys.Lib.CLib
{
    public class EbysArsivKonumType
    {
        public EbysArsivKonumBean EbysArsivKonumBilgisi = new EbysArsivKonumBean();
        public List<EbysArsivKonumBean> Liste = new List<EbysArsivKonumBean>();
        /// <summary>
        /// Starts false and stays false until an operation sets it.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public String aramaAdi = "";
        public int aramaAktif = 0;// 0-Hepsi 1 Aktif 2 Pasif
        public long aramaKodu = 0;
        public long aramaBirimID = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public EbysArsivKonumType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaAktif = 0;
            this.EbysArsivKonumBilgisi = new EbysArsivKonumBean();
            this.Liste = new List<EbysArsivKonumBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
