/*
 * Serializable property bag of query criteria that travels with a ServisIstek. It runs no checks
 * of its own, so the meaning of each filter lives in the code that reads it. A fresh instance has
 * Istek and every string null, every long and int at 0, and every nullable date null. Only
 * UstVeriKolonVeri is created up front, and it starts empty.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Ebys.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Serializable puts the hidden backing fields of every auto-property, and the dictionary
    /// field, into the serialized state, so a member added here has to be serializable as well.
    /// </summary>
    [Serializable]   
    public class EbysSorguKriteri
    {         
        /// <summary>
        /// There is no initializer, so Istek stays null until the caller assigns it before handing
        /// the object on.
        /// </summary>
        public ServisIstek Istek { get; set; }
        public long BirimParametreArsiveKaldirAktif { get; set; }
        public long EvrakTipi { get; set; }
        public long ImzaTuru { get; set; }
        public long RaporNo { get; set; }
        public long calisanKontrolGondermesin { get; set; }
        public long yoneticiyeGelenHavaleleriGorsun { get; set; }
        /// <summary>
        /// This one is text, unlike the long flags around it, and it defaults to null rather than
        /// an empty string.
        /// </summary>
        public string yoneticiyeGelenHavaleGosterilecekEvraklar { get; set; }

        public long YetkiliOlduguBirimID { get; set; }

        public long PersonelBirimID { get; set; }
        public long YoneticiMi { get; set; }
        public long YaziIsleriMi { get; set; }
        public long BirimPostacisi { get; set; }
        public long PersonelID { get; set; }
        /// <summary>
        /// PersonelIDler, like BirimIDler and the other IDler strings, is one caller-composed
        /// string and not a collection, so its layout is settled between whoever writes it and
        /// whoever reads it.
        /// </summary>
        public string PersonelIDler { get; set; }
        public int SorguTur { get; set; }
        public long VekaletAlanPersonelID { get; set; }

        public int KurumRaporu { get; set; }
        public int Ay { get; set; }
        public int Yil { get; set; }
        public int TurGelenGiden { get; set; }
        public int RaporTipi { get; set; }

        /// <summary>
        /// KullaniciIdler and KullaniciOnayIdler are single ints, unlike the string-typed IDler
        /// members.
        /// </summary>
        public int KullaniciIdler { get; set; }
        public int KullaniciOnayIdler { get; set; }


        public long EbysEvrakID { get; set; }

        /// <summary>
        /// Giden evraklar sorgulanırken değişen parametre
        /// </summary>
        public long GidenGonderimTipi { get; set; }
        /// <summary>
        /// Nullable date pairs like this one and BtsIslemTarihi let null mean that no date was
        /// given, which a plain DateTime could not tell apart from its default value.
        /// </summary>
        public DateTime? BslIslemTarihi { get; set; }
        public DateTime? BtsIslemTarihi { get; set; }
        public DateTime? BslHavaleTarihi { get; set; }
        public DateTime? BtsHavaleTarihi { get; set; }
        public long KurumTipi { get; set; }
        public long SdpID { get; set; }
        public string BirimIDler { get; set; }
        public long KurumID { get; set; }
        public string KurumIcerik { get; set; }
        public string Konusu { get; set; }
        public string Ozet { get; set; }
        public string Icerik { get; set; }
        public string Ocr { get; set; }
        public DateTime? GelenEvrakTarihi { get; set; }
        public string GelenEvrakNo { get; set; }
        public long EvrakTurID { get; set; }
        public string BelgeTurIDler { get; set; }
        public long GelisTipiID { get; set; }
        public long AciliyetID { get; set; }
        public long GizlilikID { get; set; }
        public long GeregiBilgi { get; set; }
        public long KayitYapanID { get; set; }
        public long HavaleEdilenBirimID { get; set; }
        public string HavaleGonderenBirimIDler { get; set; }
        public string HavaleAlanBirimIDler { get; set; }
        public long SayiYili { get; set; }
        public long BslSayi { get; set; }
        public long BtsSayi { get; set; }
        public DateTime? BslNumaratajTarihi { get; set; }
        public DateTime? BtsNumaratajTarihi { get; set; }
        public DateTime? BslImzaTarihiTarihi { get; set; }
        public DateTime? BtsImzaTarihiTarihi { get; set; }
        public DateTime? BslKontrolTarihi { get; set; }
        public DateTime? BtsKontrolTarihi { get; set; }
        public long EvrakTasima { get; set; }
        /// <summary>
        /// Evrak Arşive geçipte takibi klasörlerinde olmayan, sadece ArşivKonumu atanan evrakları arıyoruz.
        /// </summary>
        public long EbysArsivKonumID { get; set; }
        /// <summary>
        /// EbysKlasorTakibi'nde KlasorTur 8'de olanlar evraklar Şahsi Arşiv klasörünün alt klasörü
        /// </summary>
        public long EbysKiseselArsivKlasorID { get; set; }
        public long DataSayisi { get; set; }

        public int HavaleYetkisiVar { get; set; }
        public int GidenEvrakYetkisiVar { get; set; }

        /// <summary>
        /// A public field created inline, so a new instance never starts with a null dictionary.
        /// Its values are typed as object, so readers must cast each one, and reassigning the field
        /// to null removes that guarantee.
        /// </summary>
        public Dictionary<string, Object> UstVeriKolonVeri = new Dictionary<string, object>();
    }
}
