/*
 * Bundles the inputs and outputs of a tahakkuk cancellation call. The sicil identifiers and the
 * Bsl/Bts pairs for BeyanSira, VadeYili and TaksitNo define the request. The cancellation header,
 * the detail list and two KullaniciCL users carry the data, and IslemSonuc and IslemSonucAciklama
 * report the outcome.
 */
using BelmeRo.Lib.CLib;
using BireyKurum.Lib.CLib;

using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace BireyKurum.Lib.CInterface
{
    public class BvkTahakkukIptalType
    {
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long Id = 0;
        public long IslemNosu = 0;
        public long SonIslemNosu = 0;
        public int Yili = 0;
        public int BolumTipi = 0;
        public string BolumTipileri = "";
        public long SicilBeyanSiraBsl = 0;
        public long SicilBeyanSiraBts = 0;
        public long sicilDosyaNo = 0;
        public long BeyanTipi = 0;
        public long BslVadeYili = 0;
        public long BtsVadeYili = 0;
        public long BslTaksitNo = 0;
        public long BtsTaksitNo = 0;
        public string Durum = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();
        public BvkTahakkukIptalBaslikCL TahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
        public BvkTahakkukIptalDetayCL TahakkukIptalDetay = new BvkTahakkukIptalDetayCL();
        public List<BvkTahakkukIptalDetayCL> TahakkukIptalDetayList = new List<BvkTahakkukIptalDetayCL>();
        public KullaniciCL IptalKullanici = new KullaniciCL();
        public KullaniciCL OnayKullanici = new KullaniciCL();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Replaces Sicil, the header, the detail list and both users with new empty objects and
        /// clears the result. TahakkukIptalDetay and Data keep their initializer instances, and the
        /// numeric fields stay 0.
        /// </summary>
        public BvkTahakkukIptalType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BvkSicilCL();
            TahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
            TahakkukIptalDetayList = new List<BvkTahakkukIptalDetayCL>();
            IptalKullanici = new KullaniciCL();
            OnayKullanici = new KullaniciCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
