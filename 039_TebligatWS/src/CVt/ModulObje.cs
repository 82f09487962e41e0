using System;
using System.Collections.Generic;
using BelmeRo.Lib.BelsoftNesne;

namespace Tebligat.WS.CVt
{
    /// <summary>
    /// Outer holder for the module's registration object. It carries no state of its own.
    /// </summary>
    public class ModulObje
    {
        public ModulObje()
        {
        }

        /// <summary>
        /// Marked serializable so the whole catalogue, list included, can be serialized as one
        /// object.
        /// </summary>
        [Serializable()]
        public class ModObje : BelsoftNesneleri
        {
            /// <summary>
            /// All registration data is set here, so every new instance carries the full catalogue
            /// for this module and nothing is added later.
            /// </summary>
            public ModObje()
            {
                // Kept as a string rather than a number.
                this.Versiyon = "1.2";
                // Must equal the Id of the root entry in Nesneler (121), whose ParentId is 0. The
                // group nodes hang from this number, so changing one without the other leaves the
                // tree without a root.
                this.ModulId =       121;
                this.SiraNo = 180; //Modul-ust menu da siralama icin 
                // Every node points to its parent through ParentId, and each parent appears
                // earlier in the list than its children. Keep that order when adding entries, so a
                // reader that builds the tree in one pass always finds the parent already present.
                this.Nesneler = new List<BelsoftNesneCL>()
                {
                    new BelsoftNesneCL() { Id = 121, ParentId = 0, TurId = NesneTur.MODUL, Ad = "Tebligat", Aciklama = "Tebligatlar"},
                    new BelsoftNesneCL() { Id = 1211435948222, ParentId = 121, TurId = NesneTur.AGAC, Ad = "GenelListe", Aciklama = "Genel Liste"},
                    new BelsoftNesneCL() { Id = 1211432226666, ParentId = 1211435948222, TurId = NesneTur.FORM, Ad = "FrmGenelListe", Aciklama = "Vergi-Ödeme-Haciz Liste", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432348561, ParentId = 121, TurId = NesneTur.AGAC, Ad = "BeyanaCagri", Aciklama = "Beyana Çağrı"},
                    new BelsoftNesneCL() { Id = 1211432350195, ParentId = 1211432348561, TurId = NesneTur.FORM, Ad = "FrmBeyanaCagriGonderimi", Aciklama = "Beyana Çağrı Gönderimi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211423242323, ParentId = 1211432350195, TurId = NesneTur.BUTON, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new BelsoftNesneCL() { Id = 1211423242423, ParentId = 1211432350195, TurId = NesneTur.BUTON, Ad = "btnKayitSil", Aciklama = "Kayıt İptal"},
                    new BelsoftNesneCL() { Id = 1211439242323, ParentId = 1211432350195, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                     new BelsoftNesneCL() { Id = 1211433348561, ParentId = 1211432348561, TurId = NesneTur.FORM, Ad = "FrmTebligBeyanaCagri", Aciklama = "Beyana Çağrı Tebliğ-İade Girişi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211419423523, ParentId = 1211432348561, TurId = NesneTur.FORM, Ad = "FrmBeyanaCagriParametre", Aciklama = "Beyana Çağrı Parametreleri", TurDetayKod = FormTipi.FORMA},
                     new BelsoftNesneCL() { Id = 1211423232323, ParentId = 1211419423523, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211435948561, ParentId = 121, TurId = NesneTur.AGAC, Ad = "Vergiihbarnamesi", Aciklama = "Vergi İhbarnamesi"},
                    new BelsoftNesneCL() { Id = 1211433150195, ParentId = 1211435948561, TurId = NesneTur.FORM, Ad = "FrmIhbarnameGonderim", Aciklama = "Vergi İhbarnamesi Gönderimi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211420232323, ParentId = 1211433150195, TurId = NesneTur.BUTON, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new BelsoftNesneCL() { Id = 1211420332323, ParentId = 1211433150195, TurId = NesneTur.BUTON, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new BelsoftNesneCL() { Id = 1211429242323, ParentId = 1211433150195, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211431750166, ParentId = 1211435948561, TurId = NesneTur.FORM, Ad = "FrmGonderilecekIhbarname", Aciklama = "Vergi İhbarnamesi Gönderilecekler", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432150177, ParentId = 1211435948561, TurId = NesneTur.FORM, Ad = "FrmTopluIhbarname", Aciklama = "Vergi İhbarnamesi Toplu Gönderim", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432350171, ParentId = 1211435948561, TurId = NesneTur.FORM, Ad = "FrmTebligIhbarname", Aciklama = "Vergi İhbarnamesi Tebliğ Alındı Giriş", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211442150171, ParentId = 1211435948561, TurId = NesneTur.FORM, Ad = "FrmTopluIptalIhbarname", Aciklama = "Vergi İhbarnamesi Toplu İptal İşlemi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211419142323, ParentId = 1211442150171, TurId = NesneTur.BUTON, Ad = "btnIslemYap", Aciklama = "İşlem Yap Butonu"},
                    new BelsoftNesneCL() { Id = 1211419423423, ParentId = 1211435948561, TurId = NesneTur.FORM, Ad = "FrmVergiIhbarnamesiParametre", Aciklama = "Vergi İhbarnamesi Parametreleri", TurDetayKod = FormTipi.FORMA},
                    new BelsoftNesneCL() { Id = 1211419242323, ParentId = 1211419423423, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211435948586, ParentId = 121, TurId = NesneTur.AGAC, Ad = "OdemeyeCagri", Aciklama = "Ödemeye Çağrı"},
                    new BelsoftNesneCL() { Id = 1211432151202, ParentId = 1211435948586, TurId = NesneTur.FORM, Ad = "FrmOdemeyeCagriGonderim", Aciklama = "Ödemeye Çağrı Gönderimi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211423202323, ParentId = 1211432151202, TurId = NesneTur.BUTON, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new BelsoftNesneCL() { Id = 1211420432323, ParentId = 1211432151202, TurId = NesneTur.BUTON, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new BelsoftNesneCL() { Id = 1211449242323, ParentId = 1211432151202, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211432150167, ParentId = 1211435948586, TurId = NesneTur.FORM, Ad = "FrmTebligatOdemeyeCagriListesi", Aciklama = "Ödemeye Çağrı İşlem Listesi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432350178, ParentId = 1211435948586, TurId = NesneTur.FORM, Ad = "FrmTopluOdemeyeCagri", Aciklama = "Ödemeye Çağrı Toplu Gönderim", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432151184, ParentId = 1211435948586, TurId = NesneTur.FORM, Ad = "FrmTebligOdemeyeCagri", Aciklama = "Ödemeye Çağrı Tebliğ Alındı Giriş", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211442160171, ParentId = 1211435948586, TurId = NesneTur.FORM, Ad = "FrmTopluIptalOdemeyeCagri", Aciklama = "Ödemeye Çağrı Toplu İptal İşlemi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211419342323, ParentId = 1211442160171, TurId = NesneTur.BUTON, Ad = "btnIslemYap", Aciklama = "İşlem Yap Butonu"},
                    new BelsoftNesneCL() { Id = 1211419423023, ParentId = 1211435948586, TurId = NesneTur.FORM, Ad = "FrmOdemeyeCagriParametre", Aciklama = "Ödemeye Çağrı Parametreleri", TurDetayKod = FormTipi.FORMA},
                    new BelsoftNesneCL() { Id = 1211419202323, ParentId = 1211419423023, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211435948585, ParentId = 121, TurId = NesneTur.AGAC, Ad = "OdemeEmri", Aciklama = "Ödeme Emri"},
                    new BelsoftNesneCL() { Id = 1211432350201, ParentId = 1211435948585, TurId = NesneTur.FORM, Ad = "FrmOdemeEmriGonderim", Aciklama = "Ödeme Emri Gönderimi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211423242023, ParentId = 1211432350201, TurId = NesneTur.BUTON, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new BelsoftNesneCL() { Id = 1211420532323, ParentId = 1211432350201, TurId = NesneTur.BUTON, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new BelsoftNesneCL() { Id = 1211459242323, ParentId = 1211432350201, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211432150176, ParentId = 1211435948585, TurId = NesneTur.FORM, Ad = "FrmTebligatOdemeEmriListesi", Aciklama = "Ödeme Emri İşlem Listesi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432150178, ParentId = 1211435948585, TurId = NesneTur.FORM, Ad = "FrmTopluOdemeEmri", Aciklama = "Ödeme Emri Toplu Gönderim", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211433150183, ParentId = 1211435948585, TurId = NesneTur.FORM, Ad = "FrmTebligOdemeEmri", Aciklama = "Ödeme Emri Tebliğ Alındı Giriş", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211442260171, ParentId = 1211435948585, TurId = NesneTur.FORM, Ad = "FrmTopluIptalOdemeEmri", Aciklama = "Ödeme Emri Toplu İptal İşlemi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211419442323, ParentId = 1211442260171, TurId = NesneTur.BUTON, Ad = "btnIslemYap", Aciklama = "İşlem Yap Butonu"},
                    new BelsoftNesneCL() { Id = 1211419423323, ParentId = 1211435948585, TurId = NesneTur.FORM, Ad = "FrmOdemeEmriParametre", Aciklama = "Ödeme Emri Parametreleri", TurDetayKod = FormTipi.FORMA},
                    new BelsoftNesneCL() { Id = 1211419252323, ParentId = 1211419423323, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211435948592, ParentId = 121, TurId = NesneTur.AGAC, Ad = "HacizVarkasi", Aciklama = "Haciz Varakası"},
                    new BelsoftNesneCL() { Id = 1211432238139, ParentId = 1211435948592, TurId = NesneTur.FORM, Ad = "FrmHacizVarakasiGonderim", Aciklama = "Haciz Varakası", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211423200323, ParentId = 1211432238139, TurId = NesneTur.BUTON, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new BelsoftNesneCL() { Id = 1211420632323, ParentId = 1211432238139, TurId = NesneTur.BUTON, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new BelsoftNesneCL() { Id = 1211469242323, ParentId = 1211432238139, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211924961188, ParentId = 1211432238139, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Bildiri Olustur Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211432150189, ParentId = 1211435948592, TurId = NesneTur.FORM, Ad = "FrmTebligatHacizVarakasiListesi", Aciklama = "Haciz Varakası İşlem Listesi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432251466, ParentId = 1211435948592, TurId = NesneTur.FORM, Ad = "FrmTebligHaciz", Aciklama = "Haciz Varakası Tebliğ Alındı Giriş", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432144446, ParentId = 1211435948592, TurId = NesneTur.FORM, Ad = "FrmHacizBankaGönderimGiris", Aciklama = "Haciz Banka Gönderim Giriş", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211432144444, ParentId = 1211435948592, TurId = NesneTur.FORM, Ad = "FrmHacizBildirisiGonderim", Aciklama = "Haciz Bildirisi Gönderimi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211469242563, ParentId = 1211432144444, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211432144445, ParentId = 1211435948592, TurId = NesneTur.FORM, Ad = "FrmHacizVarakasiKurumTanitimi", Aciklama = "Haciz Varakası Kurum Tanıtımı", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211410423323, ParentId = 1211435948592, TurId = NesneTur.FORM, Ad = "FrmHacizVarakasiParametre", Aciklama = "Haciz Varakası Parametreleri", TurDetayKod = FormTipi.FORMA},
                    new BelsoftNesneCL() { Id = 1211411252323, ParentId = 1211410423323, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211435949565, ParentId = 121, TurId = NesneTur.AGAC, Ad = "IlanenTebligat", Aciklama = "İlanen Tebligat"},
                    new BelsoftNesneCL() { Id = 1211444558141, ParentId = 1211435949565, TurId = NesneTur.FORM, Ad = "FrmIlanenOdemeEmri", Aciklama = "İlanen Ödeme Emri Gönderimi", TurDetayKod = FormTipi.RAPOR},
                    new BelsoftNesneCL() { Id = 1211420632343, ParentId = 1211444558141, TurId = NesneTur.BUTON, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new BelsoftNesneCL() { Id = 1211469242353, ParentId = 1211444558141, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211427533467, ParentId = 121, TurId = NesneTur.AGAC, Ad = "Raporlar", Aciklama = "Raporlar"},
                    new BelsoftNesneCL() { Id = 1211427533478, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapOdemeVeEmri", Aciklama = "Vergi İhbarnamesi,Ödeme Emri ve Haciz Listesi", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211427535555, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapHacizVergiCetveli", Aciklama = "Haciz Takip Cetveli Listesi", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211427535666, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapIcraKutukDefteri", Aciklama = "İcra Kütük Defteri Listesi", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211427534423, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapTebligatGonderilenBorclarinDurumu", Aciklama = "Tebligat Gönderilen Borçların Durumu", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211420034423, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapTebligatGonderilenBorclarinIptalDurumu", Aciklama = "Tebligat Gönderilen Borçların İptal Durumu", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211420032323, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapBeyanaCagri", Aciklama = "Beyana Çağrı Listesi", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211420034138, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapTebligatPusulaListesi", Aciklama = "Tebligat Pusula Listesi", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211420032223, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapTebligatGenelListe", Aciklama = "Tebligat Genel Listesi", TurDetayKod = FormTipi.RAPOR_SIM},               
                    new BelsoftNesneCL() { Id = 1211520052223, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapTebBorclarinGenelDurumu", Aciklama = "Tebligat Borçlarının Genel Durumu", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211520061443, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapZamanAsiminaUgrayacakSicilListe", Aciklama = "Zaman Aşımına Uğrayacak Sicil-Thk", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211520052323, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "FBorcDurumu", Aciklama = "Borçlarının Genel Durumu", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211520061333, ParentId = 1211427533467, TurId = NesneTur.FORM, Ad = "RapVadeYilinaGoreBorcListe", Aciklama = "Vade Yılına Göre Borc Raporu", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211427534474, ParentId = 121, TurId = NesneTur.AGAC, Ad = "Analiz", Aciklama = "Analiz"},
                    new BelsoftNesneCL() { Id = 1211427534486, ParentId = 1211427534474, TurId = NesneTur.FORM, Ad = "RapOdemeEmriVergiGrubuAnaliz", Aciklama = "Vergi İhbarnamesi,Ödeme Emri ve Haciz Analizi", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211427534576, ParentId = 1211427534474, TurId = NesneTur.FORM, Ad = "RapVergiGrubuBorcAnalizi", Aciklama = "Tebligatların Vergi Grubu Borç Analizi", TurDetayKod = FormTipi.RAPOR_SIM},
                    new BelsoftNesneCL() { Id = 1211325253824, ParentId = 121, TurId = NesneTur.AGAC, Ad = "Servis", Aciklama = "Servis"},
                    new BelsoftNesneCL() { Id = 1211419453323, ParentId = 1211325253824, TurId = NesneTur.FORM, Ad = "FrmTebligatGenelParametre", Aciklama = "Tebigat Genel Parametre", TurDetayKod = FormTipi.FORMA},
                    new BelsoftNesneCL() { Id = 1211419452323, ParentId = 1211419453323, TurId = NesneTur.KAYIT_BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL() { Id = 1211419453423, ParentId = 1211325253824, TurId = NesneTur.FORM, Ad = "FrmKullaniciRaporTemizleme", Aciklama = "Kullanıcı Rapor Sıfırlama", TurDetayKod = FormTipi.ISLEM},
                    new BelsoftNesneCL() { Id = 1211419453440, ParentId = 1211325253824, TurId = NesneTur.FORM, Ad = "FrmVtDuzenle", Aciklama = "Veritabanı Güncelleme", TurDetayKod = FormTipi.ISLEM},
                };
            }
        }
    }
}
