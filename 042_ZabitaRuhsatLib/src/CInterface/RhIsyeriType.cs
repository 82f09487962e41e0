using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.Lib.CInterface
{
    /// <summary>
    /// İşyeri Arama Bilgileri
    /// </summary>
    /// <remarks>
    /// Bu sınıf Ruhsat Lib servislerindeki fonksiyonların metodu gereği aldığı parametrelerdir.
    /// HTML' den gelen veriyi php den servis'e servis den php'ye dolaşmasını kolaylaştırmak için geliştirilmiştir.
    /// </remarks>
    public class RhIsyeriType
    {
        /// <summary>Servise hangi işyeri ID istenirse ona ait bilgiler burada gönderilir.</summary>
        public Int64 paramId = 0;
        /// <summary>Servise hangi Sicil ID istenirse ona ait bilgiler burada gönderilir.</summary>
        public Int64 paramSicilId = 0;

        /// <summary>
        /// Servisten istenilen veri tipi. 
        /// Örnek :  0 - Sicile göre, 1 - Sicili evvelkilere göre, 2 - Sicili evvelkilere göre (Ana Kartlar) 3 - Tüm Kopyaları, 4 - Tüm Kopyaları (Ana Kartlar)
        /// 4 - Dizi Listesi.
        /// 5 - Dizi Listesi (Ana Kartlar).
        /// 6 - Dizi Listesi (Sicili Evvelkiler) (Ana Kartlar).
        /// </summary>
        public int aramaTuru = 0;
        /// <summary>Servisten istenen veri'nin kodu(Ruhsat ıçın ıd). Örnek : 231561</summary>
        public Int64 aramaKodu = 0;
        /// <summary>Servisten istenen veri'nin adıdır. Örnek : 2011 - 02005</summary>
        public String aramaAdi = "";
        /// <summary>Servise HER YIL artış oldu olamadı. Hangisi servise istenirse ona ait bilgiler burada gönderilir.</summary>
        public int aramaHerYilArtisOlmasin = 0;

        /// <summary>Servisten dönen sonuç</summary>
        public bool IslemSonuc = false;
        /// <summary>Servisten dönen sonucun açıklaması. Bir sorun varsa bunun içine yazılır, istenirse ekranda gösterilebilir.</summary>
        public String IslemSonucAciklama = "";
        /// <summary>Servise hangi IsyeriRuhsatiBilgisi istenirse ona ait bilgiler burada gönderilir. Veya geriye servis IsyeriRuhsatiBilgisi dönerse burada döner.</summary>
        public RhIsyeriCL IsyeriRuhsatiBilgisi = new RhIsyeriCL();

        // Dikkat ServisKontrol daima INyksTum'da olsun
        /// <summary>Servise hangi veritabanı cons ile bağlanacak bilgisi .</summary>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>Servisten dönen bilgilerin dataset'i</summary>
        public DataSet dsListe = new DataSet();

        /// <summary>Sınıf kurucusu bütün niteliklere null atar.</summary>
        public RhIsyeriType()
        {
            // The workplace id and the registry id both start at zero, and the search type decides
            // which of them the service uses.
            paramId =  0;
            paramSicilId = 0;

            // The search type starts at zero; the documented values run from 0 to 6, and 4 is
            // listed twice.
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
            IsyeriRuhsatiBilgisi = new RhIsyeriCL();
            // Every request carries a fresh ServisIstek; callers fill in the connection details
            // before calling the service.
            ServisKontrol = new ServisIstek();
        }
    }
}
