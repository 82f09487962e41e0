/*
 * Groups the inputs and outputs of an EBYSEVRAKSDP query: the arama fields carry filter values,
 * EbysEvrakSdpBilgisi and Liste hold one row or many, and IslemSonuc with IslemSonucAciklama carry
 * the outcome.
 */
using System;
using System.Collections.Generic;
using Ebys.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// EBYSEVRAKSDP tablosu kullanılarak Servis ile sorgulama yapmak için oluşturulmuştur.
    /// </summary>
    public class EbysEvrakSdpType
    {
        #region Class Degiskenleri
        public EbysEvrakSdpBean EbysEvrakSdpBilgisi = new EbysEvrakSdpBean();
        public List<EbysEvrakSdpBean> Liste = new List<EbysEvrakSdpBean>();
        public Boolean IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public int aramaTuru = 0;
        public Int64 aramaBirim = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        public Int64 aramaYil = 0;
        public Int64 aramaEvrakID = 0;
        public Int64 aramaBirimHavaleID = 0;

        public ServisIstek ServisKontrol = new ServisIstek();
        public System.Data.DataSet grid = new System.Data.DataSet();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        #endregion

        /// <summary>
        /// Sets the same defaults the field initializers already gave and creates new bean, list
        /// and service objects; aramaEvrakID, aramaBirimHavaleID, the result fields and both
        /// DataSets keep their initializer values.
        /// </summary>
        public EbysEvrakSdpType()
        {
            aramaTuru = 0;
            aramaBirim = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaYil = 0;
            EbysEvrakSdpBilgisi = new EbysEvrakSdpBean();
            Liste = new List<EbysEvrakSdpBean>();
            ServisKontrol = new ServisIstek();
        }
    }
}
