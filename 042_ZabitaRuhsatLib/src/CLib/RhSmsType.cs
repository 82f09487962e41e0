using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace ZabitaRuhsat.Lib.CLib
{
    /// <summary>
    /// Ruhsat başvurularına Gönderilen SMS'ler Bilgileri
    /// </summary>
    /// <remarks>
    /// Bu sınıf Ruhsat Lib servislerindeki fonksiyonların metodu gereği aldığı parametrelerdir.
    /// HTML' den gelen veriyi php den servis'e servis den php'ye dolaşmasını kolaylaştırmak için geliştirilmiştir.
    /// </remarks>
    public class RhSmsType
    {
        /// <summary>Servisten istenilen veri tipi. Örnek : 1</summary>
        public int aramaTuru = 0;
        /// <summary>Servisten istenen veri'nin kodu(Ruhsat ıçın ıd). Örnek : 231561</summary>
        public Int64 aramaKodu = 0;
        /// <summary>Servisten istenen veri'nin adıdır. Örnek : 2011 - 02005</summary>
        public String aramaAdi = "";

        /// <summary>Servisten dönen bilgilerin dataset'i</summary>
        public DataSet dsSms = new DataSet();

        /// <summary>Servisten dönen sonuç</summary>
        public bool IslemSonuc = false;
        /// <summary>Servisten dönen sonucun açıklaması. Bir sorun varsa bunun içine yazılır, istenirse ekranda gösterilebilir.</summary>
        public String IslemSonucAciklama = "";
        /// <summary>Servise hangi SMS istenirse ona ait bilgiler burada gönderilir. Veya geriye servis SMS dönerse burada döner.</summary>
        public RhSmsCL SmsBilgisi = new RhSmsCL();

        // Dikkat ServisKontrol daima INyksTum'da olsun
        /// <summary>Servise hangi veritabanı cons ile bağlanacak bilgisi .</summary>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>Sınıf kurucusu bütün niteliklere null atar.</summary>
        public RhSmsType()
        {
            // The constructor sets the same values as the field initializers, so each new object
            // has its own empty DataSet and objects.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            dsSms = new DataSet();
            // A new RhSmsCL has an empty change list, so the service gets no changed columns
            // unless the caller records them.
            SmsBilgisi = new RhSmsCL();
            // Every request carries a fresh ServisIstek; callers fill in the connection details
            // before calling the service.
            ServisKontrol = new ServisIstek();
        }
    }
}
