using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.Lib.CInterface
{
    /// <summary>
    /// Başvuru Belge Bilgileri
    /// </summary>
    /// <remarks>
    /// Bu sınıf Ruhsat Lib servislerindeki fonksiyonların metodu gereği aldığı parametrelerdir.
    /// HTML' den gelen veriyi php den servis'e servis den php'ye dolaşmasını kolaylaştırmak için geliştirilmiştir.
    /// </remarks>
    public class RhBasvuruBelgeType
    {
        /// <summary>Hangi Ruhsat Başvurusuna ait olduğunu belirten ID.</summary>
        public Int64 aramaRuhsatBasvuruID = 0;

        /// <summary>Servisten istenilen veri tipi. Örnek : 1</summary>
        public int aramaTuru = 0;
        /// <summary>Servisten istenen veri'nin kodu(Ruhsat ıçın ıd). Örnek : 231561</summary>
        public Int64 aramaKodu = 0;
        /// <summary>Servisten istenen veri'nin adıdır. Örnek : 2011 - 02005</summary>
        public String aramaAdi = "";

        /// <summary>Başvuru ile ilgili evraklar tipine göre dataseti</summary>
        public DataSet dsTurBelge = new DataSet();

        /// <summary>Servisten dönen sonuç</summary>
        public bool IslemSonuc = false;
        /// <summary>Servisten dönen sonucun açıklaması. Bir sorun varsa bunun içine yazılır, istenirse ekranda gösterilebilir.</summary>
        public String IslemSonucAciklama = "";
        /// <summary>Servise hangi Başvuru Belge Bilgi istenirse ona ait bilgiler burada gönderilir. Veya geriye servis Başvuru Belge Bilgi dönerse burada döner.</summary>
        public RhBasvuruBelgeCL BelgeBilgisi = new RhBasvuruBelgeCL();

        // Dikkat ServisKontrol daima INyksTum'da olsun
        /// <summary>Servise hangi veritabanı cons ile bağlanacak bilgisi .</summary>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>Sınıf kurucusu bütün niteliklere null atar.</summary>
        public RhBasvuruBelgeType()
        {
            // Zero is the starting value for the application id before the caller sets the search.
            aramaRuhsatBasvuruID = 0;

            // The search type, code and name start at zero and empty, and callers set only the
            // ones their search needs.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            // The per-type document DataSet is new for each request, so no document lists are
            // shared between requests.
            dsTurBelge = new DataSet();

            // The new record has an empty change list until the caller records changed columns.
            BelgeBilgisi = new RhBasvuruBelgeCL();
            // Every request carries a fresh ServisIstek; callers fill in the connection details
            // before calling the service.
            ServisKontrol = new ServisIstek();
        }
    }
}
