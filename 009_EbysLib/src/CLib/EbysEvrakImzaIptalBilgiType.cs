/*
 * Groups search fields, a result flag with its message, one EbysEvrakImzaIptalBilgiBean, a list of
 * such beans, two DataSets and a ServisIstek as public fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Ebys.Lib.CLib
{
    public class EbysEvrakImzaIptalBilgiType
    {
        public Int32 aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public String aramaAdi = "";

        public Boolean IslemSonuc = false;
        public String IslemSonucAciklama = "";

        public EbysEvrakImzaIptalBilgiBean EbysEvrakImzaIptalBilgiBilgisi = new EbysEvrakImzaIptalBilgiBean();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public List<EbysEvrakImzaIptalBilgiBean> Liste = new List<EbysEvrakImzaIptalBilgiBean>();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Assigns again the values the field initializers already gave, so each new instance has
        /// its own empty bean, list and ServisIstek. grid and gridListe come only from the
        /// initializers.
        /// </summary>
        public EbysEvrakImzaIptalBilgiType()
        {
            this.aramaTuru = 0;
            this.aramaAdi = "";
            this.aramaKodu = 0;
            this.EbysEvrakImzaIptalBilgiBilgisi = new EbysEvrakImzaIptalBilgiBean();
            this.Liste = new List<EbysEvrakImzaIptalBilgiBean>();
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
