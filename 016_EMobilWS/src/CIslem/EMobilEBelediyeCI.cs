/*
 * Serves two lookups. MenuList turns the menu table from EMobMenuCI into a list that holds only
 * active entries. The static HataAciklama turns a numeric error code into a Turkish message by
 * comparing it against members of EMobilEBelediyeException, CSicilException and
 * EMobilEBordroException, so the three enums share one integer space here.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib;
using EMobil.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using static EMobil.Lib.CInterface.EMobilEbelediyeType;
using static EMobil.Lib.CInterface.EMobKullaniciGirisType;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using Tahsilat.Lib.CLib;

namespace EMobil.WS.CIslem
{
    /// <summary>
    /// Has no fields; MenuList creates a new EMobMenuCI on every call.
    /// </summary>
    public class EMobilEBelediyeCI
    {
        /// <summary>
        /// Reads every menu row through MenuListe with a null argument and keeps, in table order,
        /// the rows whose AKTIF is 1, so Aktif is 1 on every returned item. ID, ADI, KODU, NESNEID
        /// and PARENTID go through the KentDb converters, while LOGIN and AKTIF use KentInt.
        /// </summary>
        public List<EMobMenuCL> MenuList()
        {
            List<EMobMenuCL> retList = new List<EMobMenuCL>();

            DataTable menuTable = new EMobMenuCI().MenuListe(null);

            foreach (DataRow dr in menuTable.Rows)
            {
                EMobMenuCL retEl = new EMobMenuCL();

                // Rows whose AKTIF converts to any value other than 1 are skipped.
                if (ObjeDonustur.KentDbInt(dr["AKTIF"]) == 1)
                {
                    retEl.Id = ObjeDonustur.KentDbLong(dr["ID"]);
                    retEl.Adi = ObjeDonustur.KentDbString(dr["ADI"]);
                    retEl.Kodu = ObjeDonustur.KentDbLong(dr["KODU"]);
                    retEl.NesneId = ObjeDonustur.KentDbLong(dr["NESNEID"]);
                    retEl.ParentId = ObjeDonustur.KentDbLong(dr["PARENTID"]);
                    retEl.Login = ObjeDonustur.KentInt(dr["LOGIN"]);
                    retEl.Aktif = ObjeDonustur.KentInt(dr["AKTIF"]);
                    retList.Add(retEl);
                }
            }
            return retList;
        }
        /// <summary>
        /// Tests the code against each enum member in turn with no else, so if members of different
        /// enums share an integer, the last matching check decides. A code that matches nothing
        /// returns an empty string. Example: the value of EMobilEBordroException.BordroKaydiYok
        /// yields "Kullanıcıya Ait Bordro Kaydı Bulunamadı " including its trailing space.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string hataIcerik = "";

            if (pHataKodu == (int)EMobilEBelediyeException.Basarili)
                hataIcerik = "Başarılı";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciTCalaniYanlis)
                hataIcerik = "TC alanı 11 haneli olmalıdır!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciAdalaniBos)
                hataIcerik = "Adı alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciSoyAdalaniBos)
                hataIcerik = "Soyadı alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciAnaAdaSoyadAlaniBos)
                hataIcerik = "Ana Adı alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciBabaAdaSoyadAlaniBos)
                hataIcerik = "Baba Adı alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciDogumYerAlaniBos)
                hataIcerik = "Doğum Yeri alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciDogumTarihAlaniBos)
                hataIcerik = "Doğum Tarihi alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciSifreAlaniBos)
                hataIcerik = "Şifre alanı boş geçilemez!";

            // KullanciTCAlanı maps to the 10-digit tax number message, while KullanciTCalaniYanlis
            // maps to the 11-digit one.
            if (pHataKodu == (int)EMobilEBelediyeException.KullanciTCAlanı)
                hataIcerik = "Vergi Numarası alanı 10 haneli olmalıdır!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciUnvanAlaniBos)
                hataIcerik = "Ünvan alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciVergiDairesiAlaniBos)
                hataIcerik = "Vergi Dairesi alanı boş geçilemez!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciGirisiBasarili)
                hataIcerik = "Giriş Başarılı!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullaniciTipTanimsiz)
                hataIcerik = "Tip tanımsız!";

            if (pHataKodu == (int)EMobilEBelediyeException.PersonelKullanciEposta)
                hataIcerik = "Eposta Tanımsız!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciTelefonAlaniBos)
                hataIcerik = "Telefonu alanı boş geçilemez!";
            if (pHataKodu == (int)EMobilEBelediyeException.KullaniciBasvuruKaydiAlinamadi)
                hataIcerik = "Başvuru alınamadı!";

            /************************** Kullanici Onay/Red ************************/
            if (pHataKodu == (int)EMobilEBelediyeException.ButunOnayliVeRedMevcut)
                hataIcerik = "Bu koda ait onaylanmış başvuru Mevcut!";
            if (pHataKodu == (int)EMobilEBelediyeException.OnayliMevcut)
                hataIcerik = "Bu koda ait diğer bir başvuru Mevcut!";
            if (pHataKodu == (int)EMobilEBelediyeException.KullaniciMevcut)
                hataIcerik = "Bu koda ait Kullanıcı kaydı mevcut !";
            if (pHataKodu == (int)EMobilEBelediyeException.BirdenFazlaBasvuruKaydıMevcut)
                hataIcerik = "Bu koda ait Birden Fazla Başvuru Kaydı Mevcut!";
            /*****************************************************************/

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciTanimsiz)
                hataIcerik = "Kullanıcı Tanımsız!";

            // KullanciGirisiSIfre and KullanciPersonelSIfre are separate members, and both yield a
            // wrong-password text that differs only in capitalisation.
            if (pHataKodu == (int)EMobilEBelediyeException.KullanciGirisiSIfre)
                hataIcerik = "Şifre Yanlış!";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciGirisiHata)
                hataIcerik = "Kullanıcı Girişi Başarısız!";

            if (pHataKodu == (int)EMobilEBelediyeException.MenuListesiOkunamadi)
                hataIcerik = "Menü Listesi Okunamadı!";

            if (pHataKodu == (int)EMobilEBelediyeException.BoyleBirKulTanim)
                hataIcerik = "Böyle Bir Kullanıcı Tanımlı Değil!";

            if (pHataKodu == (int)EMobilEBelediyeException.MailGonderim)
                hataIcerik = "Mail için parametreler Tanımlı Degil";

            if (pHataKodu == (int)EMobilEBelediyeException.SifreHatirlatmaHata)
                hataIcerik = "Şifre Hatırlatma Başarız";

            if (pHataKodu == (int)EMobilEBelediyeException.KullaniciGuncellemeHata)
                hataIcerik = "Kullanıcı Güncelleme Başarısız";

            if (pHataKodu == (int)EMobilEBelediyeException.SifreGuncellemeHata)
                hataIcerik = "Şifre Güncelleme Başarısız";

            if (pHataKodu == (int)EMobilEBelediyeException.GizlilikIlkesiHata)
                hataIcerik = "Gizlilik İlkesi Alınamadı";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanimSartiOkumaHata)
                hataIcerik = "Kullanım Şartları Alınamadı ";

            if (pHataKodu == (int)EMobilEBelediyeException.HavaleHata)
                hataIcerik = "Havale Bilgisi Alınamadı";

            if (pHataKodu == (int)EMobilEBelediyeException.AnaMenuMesajiHata)
                hataIcerik = "AnaMenu Mesajı Alınamadı";

            if (pHataKodu == (int)EMobilEBelediyeException.KurumTanimsiz)
                hataIcerik = "Kurum tanımlı degil ";

            if (pHataKodu == (int)EMobilEBelediyeException.KullanciPersonelSIfre)
                hataIcerik = "Şifre yanlış";

            if (pHataKodu == (int)EMobilEBelediyeException.CepTelefonuKayitli)
                hataIcerik = "Cep Telefonu sistemde Kayıtlı değil veya Geçersiz";

            // Several texts, like this one, end in a space that is returned as part of the
            // message.
            if (pHataKodu == (int)EMobilEBelediyeException.SicilVeyaTelEslesmiyor)
                hataIcerik = "Sicil Kodu veya Cep Telefonu Eşleşmiyor ";

            if (pHataKodu == (int)EMobilEBelediyeException.GecersizCepTelefonu)
                hataIcerik = "Gönderilen Cep Telefonu Bilgisi Geçersiz";

            if (pHataKodu == (int)EMobilEBelediyeException.KvkkOkumaHata)
                hataIcerik = "Kvkk Bilgisi Alınmadı";

            /************************* Sicil *************/
            if (pHataKodu == (int)CSicilException.SicilTanimsiz)
                hataIcerik = "Sicil Tanımlı değil";

            // CSicilException members sit in the same chain, so their values are compared against
            // the same integer as the codes above.
            if (pHataKodu == (int)CSicilException.SicilNotPersonel)
                hataIcerik = "Sicil Personel Değil";


            if (pHataKodu == (int)CSicilException.SicilTcKimlikNallErr)
                hataIcerik = "Sicil TCkimlikNo Alanı Boş";



            ////************* Bordro ****************/
            if (pHataKodu == (int)EMobilEBordroException.PersonelTanimsiz)
                hataIcerik = "Kullanıcı Kodu Geçersiz ";

            // From here on the codes come from EMobilEBordroException, including the later groups
            // for debt and restructuring.
            if (pHataKodu == (int)EMobilEBordroException.KullanciSicilKaydiYok)
                hataIcerik = "Kullanıcıya ait Sicil Kaydı Bulunamadı ";

            if (pHataKodu == (int)EMobilEBordroException.PersonelTipTanimsiz)
                hataIcerik = "Personel Tipi Tanımsız";

            if (pHataKodu == (int)EMobilEBordroException.PersonelBordroIdTanimsiz)
                hataIcerik = "Bordro Id Tanımsız";

            if (pHataKodu == (int)EMobilEBordroException.BordroKaydiYok)
                hataIcerik = "Kullanıcıya Ait Bordro Kaydı Bulunamadı ";


            /***********< EMobilEBorc >****************************/

            if (pHataKodu == (int)EMobilEBordroException.BorcSmsIdErr)
                hataIcerik = "Borc SmsId Tanımsız ";

            if (pHataKodu == (int)EMobilEBordroException.BorSmsKodErr)
                hataIcerik = "Borc SmsKodu Tanımsız ";

            if (pHataKodu == (int)EMobilEBordroException.SmsKodDoglamadErr)
                hataIcerik = "Sms Doğrulama Kodu Geçersiz ";
            /***********</EMobilEBorc>************************************/

            /***********<EMobilEBorcYapilandirma>************************************/

            if (pHataKodu == (int)EMobilEBordroException.YapilandirmaYokErr)
                hataIcerik = "Yapılandırma kapsamına giren borç bulunamadı";

            // As the last check in the chain, this member's text wins over any earlier member with
            // the same integer value.
            if (pHataKodu == (int)EMobilEBordroException.BorcSmsCepTelUyumsuzErr)
                hataIcerik = "Sicile Ait Cep Telefonu Bilgisi Uyumsuz. Lütfen Cep telefonu bilgisini güncelleyeniz.";
            /***********</EMobilEBorcYapilandirma>************************************/

            return hataIcerik;
        }


    }
}
