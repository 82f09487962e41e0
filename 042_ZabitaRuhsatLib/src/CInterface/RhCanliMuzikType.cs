using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.Lib.CInterface
{
    /// <summary>
    /// Canlı Müzik Arama Bilgileri
    /// </summary>
    /// <remarks>
    /// Bu sınıf Ruhsat Lib servislerindeki fonksiyonların metodu gereği aldığı parametrelerdir.
    /// HTML' den gelen veriyi php den servis'e servis den php'ye dolaşmasını kolaylaştırmak için geliştirilmiştir.
    /// </remarks>
    public class RhCanliMuzikType
    {
        /// <summary>Servisten istenilen veri tipi. Örnek : 1</summary>
        public int aramaTuru = 0;
        /// <summary>Servisten istenen veri'nin kodu(Ruhsat ıçın ıd). Örnek : 231561</summary>
        public Int64 aramaKodu = 0;
        /// <summary>Servisten istenen veri'nin adıdır. Örnek : 2011 - 02005</summary>
        public String aramaAdi = "";

        /// <summary>Servisten dönen sonuç</summary>
        public bool IslemSonuc = false;
        /// <summary>Servisten dönen sonucun açıklaması. Bir sorun varsa bunun içine yazılır, istenirse ekranda gösterilebilir.</summary>
        public String IslemSonucAciklama = "";
        /// <summary>Servise HER YIL artış oldu olamadı. Hangisi servise istenirse ona ait bilgiler burada gönderilir.</summary>
        public int aramaHerYilArtisOlmasin = 0;
        /// <summary>Servise hangi canlı müzik istenirse ona ait bilgiler burada gönderilir. Veya geriye servis canlı müzik dönerse burada döner.</summary>
        public RhCanliMuzikCL CanliMuzikBilgisi = new RhCanliMuzikCL();

        // Dikkat ServisKontrol daima INyksTum'da olsun
        /// <summary>Servise hangi veritabanı cons ile bağlanacak bilgisi .</summary>
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>Servisten dönen bilgilerin dataset'i</summary>
        public DataSet dsListe = new DataSet();

        /// <summary>Sınıf kurucusu bütün niteliklere null atar.</summary>
        public RhCanliMuzikType()
        {
            // The constructor sets the same values as the field initializers, so each request
            // starts with zero search values and an empty name.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            // Zero is the starting value of this flag; the service reads it together with the
            // search type.
            aramaHerYilArtisOlmasin = 0;


            // Each request gets its own empty DataSet, so no result list is shared between
            // requests.
            dsListe = new DataSet();
            // The new record has an empty change list until the caller records changed columns.
            CanliMuzikBilgisi = new RhCanliMuzikCL();
            // Every request carries a fresh ServisIstek; callers fill in the connection details
            // before calling the service.
            ServisKontrol = new ServisIstek();
        }
    }
}
