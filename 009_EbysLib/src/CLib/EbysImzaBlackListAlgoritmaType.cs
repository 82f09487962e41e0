/*
 * Groups search fields, including aramaKullaniciId, with a result flag and message, one
 * EbysImzaBlackListAlgoritmaBean, a bean list, two DataSets and a ServisIstek as public fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Ebys.Lib.CLib
{
    public class EbysImzaBlackListAlgoritmaType
    {
        public Int32 aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public Int64 aramaKullaniciId = 0;
        public String aramaAdi = "";

        public Boolean IslemSonuc = false;
        public String IslemSonucAciklama = "";

        public EbysImzaBlackListAlgoritmaBean EbysImzaBlackListAlgoritmaBilgisi = new EbysImzaBlackListAlgoritmaBean();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public List<EbysImzaBlackListAlgoritmaBean> Liste = new List<EbysImzaBlackListAlgoritmaBean>();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Repeats the initializer values for the search fields, bean, list and ServisIstek.
        /// aramaKullaniciId, grid and gridListe are not touched here and keep what their
        /// initializers set: 0 and two empty DataSets.
        /// </summary>
        public EbysImzaBlackListAlgoritmaType()
        {
            this.aramaTuru = 0;
            this.aramaKodu = 0;
            this.aramaAdi = "";
            this.EbysImzaBlackListAlgoritmaBilgisi = new EbysImzaBlackListAlgoritmaBean();
            this.Liste = new List<EbysImzaBlackListAlgoritmaBean>();
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
