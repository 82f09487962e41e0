using System;
using System.Data;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Container for mail detail rows (EBYSEVRAKPOSTADETAY); aramaKodu carries the document or
    /// detail id the operation reads by.
    /// </summary>
    public class EbysEvrakPostaDetayType
    {
        public EbysEvrakPostaDetayBean EbysEvrakPostaDetayBilgisi = new EbysEvrakPostaDetayBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long aramaKodu = 0;

        public DataSet gridListe = new DataSet();

        public EbysEvrakPostaDetayType()
        {
            EbysEvrakPostaDetayBilgisi = new EbysEvrakPostaDetayBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
