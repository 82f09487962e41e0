using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using EMobil.Lib.CLib;
using System;
using System.Data;

namespace EMobil.Lib.CInterface
{
    /// <summary>
    /// Carrier of IEMobBasvuruSV: the application, the user made from it and the sicil, the
    /// filters of the application list, and the result fields.
    /// </summary>
    [Serializable]
    public class EMobBasvuruType
    {
        #region Public Değişkenler
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public long Id = 0;
        public long Kodu = 0;
        public long BvkSicilId = 0;
        /// <summary>
        /// Plain password that Kontrol encrypts and compares with the application's.
        /// </summary>
        public string BasvuruKontrol = "";

        /// <summary>
        /// List filters: selectors of approval state, type and place, not the stored values.
        /// </summary>
        public int IslemTuru = 0;
        public int Tip = 0;
        public int BasvuruYer = 0;
        public string Adi = "";
        public string Soyadi = "";
        public DateTime? BaslangicBasvuruTarihi = null;
        public DateTime? BitisBasvuruTarihi = null;
        #endregion

        #region Kullanılanlar
        public EMobBasvuruCL BasvuruClib = new EMobBasvuruCL();
        public EMobKullaniciCL KullaniciClib = new EMobKullaniciCL();
        public BvkSicilCL SicilClib = new BvkSicilCL();

        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        public EMobBasvuruType()
        {
            this.BasvuruClib = new EMobBasvuruCL();
            this.KullaniciClib = new EMobKullaniciCL();
            this.SicilClib = new BvkSicilCL();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
