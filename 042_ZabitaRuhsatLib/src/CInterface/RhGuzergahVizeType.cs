using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.Lib.CInterface
{
    /// <summary>
    /// Güzergah Vize Bilgileri
    /// </summary>
    /// <remarks>
    /// Bu sınıf Ruhsat Lib servislerindeki fonksiyonların metodu gereği aldığı parametrelerdir.
    /// HTML' den gelen veriyi php den servis'e servis den php'ye dolaşmasını kolaylaştırmak için geliştirilmiştir.
    /// </remarks>
    public class RhGuzergahVizeType
    {
        /// <summary>Servise hangi Ruhsat ID istenirse ona ait Vize bilgileri burada gönderilir.</summary>
        public Int64 paramRuhsatId = 0;

        /// <summary>Servisten istenilen veri tipi. Örnek : 0 - Ruhsata göre, 1 - Vize ID'ye yöre,...</summary>
        public int aramaTuru = 0;
        /// <summary>Servisten istenen veri'nin kodu(Ruhsat ıçın ıd). Örnek : 231561</summary>
        public Int64 aramaKodu = 0;
        /// <summary>Servisten istenen veri'nin adıdır. Örnek : 2011 - 02005</summary>
        public String aramaAdi = "";

        /// <summary>Servisten dönen sonuç</summary>
        public bool IslemSonuc = false;
        /// <summary>Servisten dönen sonucun açıklaması. Bir sorun varsa bunun içine yazılır, istenirse ekranda gösterilebilir.</summary>
        public String IslemSonucAciklama = "";
        /// <summary>Servise hangi Güzergah Vize istenirse ona ait bilgiler burada gönderilir. Veya geriye servis Güzergah Vize dönerse burada döner.</summary>
        public RhGuzergahVizeCL VizeBilgisi = new RhGuzergahVizeCL();

        // Dikkat ServisKontrol daima INyksTum'da olsun
        /// <summary>Servise hangi veritabanı cons ile bağlanacak bilgisi .</summary>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>Servisten dönen sonucun dataset'i</summary>
        public DataSet dsListe = new DataSet();

        /// <summary>Sınıf kurucusu bütün niteliklere null atar.</summary>
        public RhGuzergahVizeType()
        {
            // Zero is the starting value for the permit id before the caller sets the search.
            paramRuhsatId = 0;

            // The search type, code and name start at zero and empty, and callers set only the
            // ones their search needs.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            // Each request gets its own empty DataSet, so no result list is shared between
            // requests.
            dsListe = new DataSet();
            // The new record has an empty change list until the caller records changed columns.
            VizeBilgisi = new RhGuzergahVizeCL();
            // Every request carries a fresh ServisIstek; callers fill in the connection details
            // before calling the service.
            ServisKontrol = new ServisIstek();
        }
    }
}
