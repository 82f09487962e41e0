using BelmeRo.Lib.CIstek;
using EMobil.Lib.CLib;
using System;
using System.Data;

namespace EMobil.Lib.CInterface
{
    /// <summary>
    /// Carrier of IEMobKullaniciGirisSV: one login record, or the filters of the login list (user
    /// code and an inclusive login date range, each left open when unset) with the list in Data.
    /// </summary>
    public class EMobKullaniciGirisType
    {
        #region Public Değişkenler
        public long Kodu = 0;
        public DateTime? GirisTarihiBas = null;
        public DateTime? GirisTarihiBitis = null;
        #endregion

        #region Kullanılanlar
        public EMobKullaniciGirisCL KullaniciHareketClib = new EMobKullaniciGirisCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        #endregion

        public EMobKullaniciGirisType()
        {
            this.KullaniciHareketClib = new EMobKullaniciGirisCL();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
