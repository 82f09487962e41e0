/*
 * Carries a link number, user identity and password fields, client IP and MAC strings, two
 * nullable timestamps and a Belediye record, plus three cache settings. Every member is a plain
 * get/set with no checks or logic.
 */
using System;
using BelmeRo.Lib.CLisans;

namespace BelmeRo.Lib.CIstek
{
    /// <summary>
    /// [Serializable] makes the runtime serializers copy every field, including the auto-property
    /// backing fields. Serializing with BinaryFormatter succeeds only if the Belediye object held
    /// in _belediyeBilgisi is serializable as well.
    /// </summary>
    [Serializable]
    public class Link
    {
        private long _linkNo;
        private long _kullaniciId;
        private string _kullaniciAdi;
        private string _ipNo;
        private string _macId;
        private DateTime? _tarih;
        private DateTime? _sistemTarih;
        private BelmeRo.Lib.CLisans.Belediye _belediyeBilgisi;
        private string _kullaniciSifre;
        private string _kullaniciKodu;
        //--Cache
        public short YetkiOnbellek { get; set; }
        public bool KullaniciProgramYetkisi { get; set; }
        public TimeSpan YetkiOnbellekSuresi { get; set; }

        public long LinkNo { get => _linkNo; set => _linkNo = value; }
        public long KullaniciId { get => _kullaniciId; set => _kullaniciId = value; }
        public string KullaniciAdi { get => _kullaniciAdi; set => _kullaniciAdi = value; }
        public string IpNo { get => _ipNo; set => _ipNo = value; }
        public string MacId { get => _macId; set => _macId = value; }
        public DateTime? Tarih { get => _tarih; set => _tarih = value; }
        public DateTime? SistemTarih { get => _sistemTarih; set => _sistemTarih = value; }
        public Belediye BelediyeBilgisi { get => _belediyeBilgisi; set => _belediyeBilgisi = value; }
        public string KullaniciSifre { get => _kullaniciSifre; set => _kullaniciSifre = value; }
        public string KullaniciKodu { get => _kullaniciKodu; set => _kullaniciKodu = value; }

    }
}
