/*
 * Defines the numeric error codes of the e-municipality services in three enums: 16xxx in
 * EMobilEBelediyeException, 15xxx in CSicilException and 24xxx to 25xxx in EMobilEBordroException.
 * Every member has an explicit value, so the number is what callers see, and renaming a member
 * leaves it unchanged.
 */
namespace EMobil.Lib.CInterface
{
    /// <summary>
    /// Error codes of the e-municipality services, read by EMobilEBelediyeCI.HataAciklama. Each
    /// code is distinct across the three lists; 0 is success, 15011 is an unknown registry record
    /// (the code the other modules' mobile services return for it) and 25001 means no debt falls
    /// under a restructuring.
    /// </summary>
    public class EMobilEbelediyeType
    {
        /// <summary>
        /// Values leave gaps at 16017 to 16020 and 16025 to 16030.
        /// </summary>
        public enum EMobilEBelediyeException
        {
            Basarili = 0,
            KullanciTCalaniYanlis = 16001,
            KullanciAdalaniBos = 16002,
            KullanciSoyAdalaniBos = 16003,
            KullanciAnaAdaSoyadAlaniBos = 16004,
            KullanciBabaAdaSoyadAlaniBos = 16005,
            KullanciDogumYerAlaniBos = 16006,
            KullanciDogumTarihAlaniBos = 16007,
            KullanciSifreAlaniBos = 16008,
            KullanciTCAlanı = 16009,
            KullanciUnvanAlaniBos = 16010,
            KullanciVergiDairesiAlaniBos = 16011,
            KullanciGirisiBasarili = 16012,
            KullaniciTipTanimsiz = 16013,
            PersonelKullanciEposta = 16014,
            KullanciTelefonAlaniBos = 16015,
            KullaniciBasvuruKaydiAlinamadi = 16016,
            ButunOnayliVeRedMevcut = 16021,
            OnayliMevcut = 16022,
            KullaniciMevcut = 16023,
            BirdenFazlaBasvuruKaydıMevcut = 16024,
            KullanciTanimsiz = 16031,
            KullanciGirisiSIfre = 16032,
            KullanciGirisiHata = 16033,
            MenuListesiOkunamadi = 16034,
            BoyleBirKulTanim = 16035,
            MailGonderim = 16036,
            SifreHatirlatmaHata = 16037,
            KullaniciGuncellemeHata = 16038,
            SifreGuncellemeHata = 16039,
            GizlilikIlkesiHata = 16040,
            KullanimSartiOkumaHata = 16041,
            HavaleHata = 16042,
            AnaMenuMesajiHata = 16043,
            KurumTanimsiz = 16044,
            KullanciPersonelSIfre = 16045,
            CepTelefonuKayitli = 16046,
            SicilVeyaTelEslesmiyor = 16047,
            GecersizCepTelefonu = 16048,
            KvkkOkumaHata = 16049
        }

        /// <summary>
        /// No member is 0, so default(CSicilException) holds a value with no name here.
        /// </summary>
        public enum CSicilException
        {
            SicilTanimsiz = 15011,
            SicilNotPersonel = 15081,
            SicilTcKimlikNallErr = 15082
        }

        /// <summary>
        /// Also has no 0 member; casting any int to one of these enums keeps the number even when
        /// no member has it, so compare against members rather than assume a name exists.
        /// </summary>
        public enum EMobilEBordroException
        {
            PersonelTanimsiz = 24001,
            KullanciSicilKaydiYok = 24002,
            PersonelTipTanimsiz = 24003,
            PersonelBordroIdTanimsiz = 24004,
            BordroKaydiYok = 24005,
            /// <summary>
            /// The codes jump from 24005 to 24011 and from 24013 to 25001.
            /// </summary>
            BorcSmsIdErr = 24011,
            BorSmsKodErr = 24012,
            SmsKodDoglamadErr = 24013,
            YapilandirmaYokErr = 25001,
            BorcSmsCepTelUyumsuzErr = 25002
        }
    }
}
