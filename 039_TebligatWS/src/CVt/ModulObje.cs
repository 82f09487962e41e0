/*
 * Describes the Tebligat module to the DorlezaNesne library as a fixed, hard-coded tree of
 * objects: one module node, its menus, the forms under each menu and the buttons under some forms.
 * Nothing is read from outside. Constructing ModObje fills Versiyon, ModulId, SiraNo and the
 * Nesneler list in one step, and the outer ModulObje class only hosts that nested type. Entries
 * link to each other solely through Id and ParentId, so the flat list encodes the hierarchy, and
 * the order of declaration follows that hierarchy from the top down.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace Tebligat.WS.CVt
{
    /// <summary>
    /// Holds no state and no logic of its own; apart from an empty constructor it only serves as
    /// the enclosing scope for ModObje, so that type's full name is ModulObje.ModObje.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Does nothing. Creating a ModulObje neither creates a ModObje nor builds any entry list,
        /// so the nested type has to be constructed on its own.
        /// </summary>
        public ModulObje()
        {
        }

        /// <summary>
        /// The attribute lets runtime serializers such as BinaryFormatter handle this class. The
        /// whole object graph must be serializable for that to work: DorlezaNesneleri,
        /// DorlezaNesneCL and every other type reachable from their fields each need the mark,
        /// because SerializableAttribute is not inherited between base and derived classes.
        /// </summary>
        [Serializable()]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// Sets every value at construction, so a ModObje is complete as soon as it exists and
            /// needs no further setup call. Each instance gets a new list of new entries, so
            /// adding, removing or editing entries on one object leaves any other ModObje
            /// unchanged. In the list, Form entries set TurDetayKod to Rapor, Parametre or Islem,
            /// while Menu, Buton and KayitButon entries leave it at its default. Every Parametre
            /// form has a KayitButon child named btnKayit, and the ten Menu entries all hang
            /// directly off the module node.
            /// </summary>
            public ModObje()
            {
                // Versiyon is a plain string set to a fixed literal here. Nothing in this class
                // reads, compares or parses it.
                this.Versiyon = "1.2";
                // ModulId equals the Id of the root entry in Nesneler, 121, which is the only
                // entry with ParentId 0; each Menu entry points back to it through ParentId 121.
                // Every other Id in the list also starts with the digits 121, so a new entry can
                // keep that prefix to match the pattern the list already follows.
                this.ModulId =       121;
                // A plain int. Since it sets the order, 180 means something only when compared
                // with the SiraNo values of other modules, not on its own.
                this.SiraNo = 180; //Modul-ust menu da siralama icin 
                // Flat list that encodes a tree through ParentId: the module points to 0, menus
                // point to the module, forms point to a menu, and Buton or KayitButon entries
                // point to a form. For example, btnKayit 1211439242323 has parent 1211432350195
                // (FrmBeyanaCagriGonderimi), whose parent is 1211432348561 (BeyanaCagri menu),
                // whose parent is 121. Each entry comes after its parent. Ad does not pick out an
                // entry: btnKayit appears under many forms, even twice under
                // FrmHacizVarakasiGonderim. So entries are told apart only by Id, and a new Id
                // must not repeat an existing one, or a ParentId would point to two entries.
                this.Nesneler = new List<DorlezaNesneCL>()
                {
                    new DorlezaNesneCL() { Id = 121, ParentId = 0, TurId = NesneTur.Modul, Ad = "Tebligat", Aciklama = "Tebligatlar"},
                    new DorlezaNesneCL() { Id = 1211435948222, ParentId = 121, TurId = NesneTur.Menu, Ad = "GenelListe", Aciklama = "Genel Liste"},
                    new DorlezaNesneCL() { Id = 1211432226666, ParentId = 1211435948222, TurId = NesneTur.Form, Ad = "FrmGenelListe", Aciklama = "Vergi-Ödeme-Haciz Liste", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432348561, ParentId = 121, TurId = NesneTur.Menu, Ad = "BeyanaCagri", Aciklama = "Beyana Çağrı"},
                    new DorlezaNesneCL() { Id = 1211432350195, ParentId = 1211432348561, TurId = NesneTur.Form, Ad = "FrmBeyanaCagriGonderimi", Aciklama = "Beyana Çağrı Gönderimi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211423242323, ParentId = 1211432350195, TurId = NesneTur.Buton, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new DorlezaNesneCL() { Id = 1211423242423, ParentId = 1211432350195, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "Kayıt İptal"},
                    new DorlezaNesneCL() { Id = 1211439242323, ParentId = 1211432350195, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                     new DorlezaNesneCL() { Id = 1211433348561, ParentId = 1211432348561, TurId = NesneTur.Form, Ad = "FrmTebligBeyanaCagri", Aciklama = "Beyana Çağrı Tebliğ-İade Girişi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211419423523, ParentId = 1211432348561, TurId = NesneTur.Form, Ad = "FrmBeyanaCagriParametre", Aciklama = "Beyana Çağrı Parametreleri", TurDetayKod = FormTipi.Parametre},
                     new DorlezaNesneCL() { Id = 1211423232323, ParentId = 1211419423523, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211435948561, ParentId = 121, TurId = NesneTur.Menu, Ad = "Vergiihbarnamesi", Aciklama = "Vergi İhbarnamesi"},
                    new DorlezaNesneCL() { Id = 1211433150195, ParentId = 1211435948561, TurId = NesneTur.Form, Ad = "FrmIhbarnameGonderim", Aciklama = "Vergi İhbarnamesi Gönderimi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211420232323, ParentId = 1211433150195, TurId = NesneTur.Buton, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new DorlezaNesneCL() { Id = 1211420332323, ParentId = 1211433150195, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new DorlezaNesneCL() { Id = 1211429242323, ParentId = 1211433150195, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211431750166, ParentId = 1211435948561, TurId = NesneTur.Form, Ad = "FrmGonderilecekIhbarname", Aciklama = "Vergi İhbarnamesi Gönderilecekler", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432150177, ParentId = 1211435948561, TurId = NesneTur.Form, Ad = "FrmTopluIhbarname", Aciklama = "Vergi İhbarnamesi Toplu Gönderim", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432350171, ParentId = 1211435948561, TurId = NesneTur.Form, Ad = "FrmTebligIhbarname", Aciklama = "Vergi İhbarnamesi Tebliğ Alındı Giriş", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211442150171, ParentId = 1211435948561, TurId = NesneTur.Form, Ad = "FrmTopluIptalIhbarname", Aciklama = "Vergi İhbarnamesi Toplu İptal İşlemi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211419142323, ParentId = 1211442150171, TurId = NesneTur.Buton, Ad = "btnIslemYap", Aciklama = "İşlem Yap Butonu"},
                    new DorlezaNesneCL() { Id = 1211419423423, ParentId = 1211435948561, TurId = NesneTur.Form, Ad = "FrmVergiIhbarnamesiParametre", Aciklama = "Vergi İhbarnamesi Parametreleri", TurDetayKod = FormTipi.Parametre},
                    new DorlezaNesneCL() { Id = 1211419242323, ParentId = 1211419423423, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211435948586, ParentId = 121, TurId = NesneTur.Menu, Ad = "OdemeyeCagri", Aciklama = "Ödemeye Çağrı"},
                    new DorlezaNesneCL() { Id = 1211432151202, ParentId = 1211435948586, TurId = NesneTur.Form, Ad = "FrmOdemeyeCagriGonderim", Aciklama = "Ödemeye Çağrı Gönderimi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211423202323, ParentId = 1211432151202, TurId = NesneTur.Buton, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new DorlezaNesneCL() { Id = 1211420432323, ParentId = 1211432151202, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new DorlezaNesneCL() { Id = 1211449242323, ParentId = 1211432151202, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211432150167, ParentId = 1211435948586, TurId = NesneTur.Form, Ad = "FrmTebligatOdemeyeCagriListesi", Aciklama = "Ödemeye Çağrı İşlem Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432350178, ParentId = 1211435948586, TurId = NesneTur.Form, Ad = "FrmTopluOdemeyeCagri", Aciklama = "Ödemeye Çağrı Toplu Gönderim", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432151184, ParentId = 1211435948586, TurId = NesneTur.Form, Ad = "FrmTebligOdemeyeCagri", Aciklama = "Ödemeye Çağrı Tebliğ Alındı Giriş", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211442160171, ParentId = 1211435948586, TurId = NesneTur.Form, Ad = "FrmTopluIptalOdemeyeCagri", Aciklama = "Ödemeye Çağrı Toplu İptal İşlemi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211419342323, ParentId = 1211442160171, TurId = NesneTur.Buton, Ad = "btnIslemYap", Aciklama = "İşlem Yap Butonu"},
                    new DorlezaNesneCL() { Id = 1211419423023, ParentId = 1211435948586, TurId = NesneTur.Form, Ad = "FrmOdemeyeCagriParametre", Aciklama = "Ödemeye Çağrı Parametreleri", TurDetayKod = FormTipi.Parametre},
                    new DorlezaNesneCL() { Id = 1211419202323, ParentId = 1211419423023, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211435948585, ParentId = 121, TurId = NesneTur.Menu, Ad = "OdemeEmri", Aciklama = "Ödeme Emri"},
                    new DorlezaNesneCL() { Id = 1211432350201, ParentId = 1211435948585, TurId = NesneTur.Form, Ad = "FrmOdemeEmriGonderim", Aciklama = "Ödeme Emri Gönderimi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211423242023, ParentId = 1211432350201, TurId = NesneTur.Buton, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new DorlezaNesneCL() { Id = 1211420532323, ParentId = 1211432350201, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new DorlezaNesneCL() { Id = 1211459242323, ParentId = 1211432350201, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211432150176, ParentId = 1211435948585, TurId = NesneTur.Form, Ad = "FrmTebligatOdemeEmriListesi", Aciklama = "Ödeme Emri İşlem Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432150178, ParentId = 1211435948585, TurId = NesneTur.Form, Ad = "FrmTopluOdemeEmri", Aciklama = "Ödeme Emri Toplu Gönderim", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211433150183, ParentId = 1211435948585, TurId = NesneTur.Form, Ad = "FrmTebligOdemeEmri", Aciklama = "Ödeme Emri Tebliğ Alındı Giriş", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211442260171, ParentId = 1211435948585, TurId = NesneTur.Form, Ad = "FrmTopluIptalOdemeEmri", Aciklama = "Ödeme Emri Toplu İptal İşlemi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211419442323, ParentId = 1211442260171, TurId = NesneTur.Buton, Ad = "btnIslemYap", Aciklama = "İşlem Yap Butonu"},
                    new DorlezaNesneCL() { Id = 1211419423323, ParentId = 1211435948585, TurId = NesneTur.Form, Ad = "FrmOdemeEmriParametre", Aciklama = "Ödeme Emri Parametreleri", TurDetayKod = FormTipi.Parametre},
                    new DorlezaNesneCL() { Id = 1211419252323, ParentId = 1211419423323, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211435948592, ParentId = 121, TurId = NesneTur.Menu, Ad = "HacizVarkasi", Aciklama = "Haciz Varakası"},
                    new DorlezaNesneCL() { Id = 1211432238139, ParentId = 1211435948592, TurId = NesneTur.Form, Ad = "FrmHacizVarakasiGonderim", Aciklama = "Haciz Varakası", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211423200323, ParentId = 1211432238139, TurId = NesneTur.Buton, Ad = "btnKurumRaporDizayn", Aciklama = "Dizayn Butonu"},
                     new DorlezaNesneCL() { Id = 1211420632323, ParentId = 1211432238139, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new DorlezaNesneCL() { Id = 1211469242323, ParentId = 1211432238139, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211924961188, ParentId = 1211432238139, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Bildiri Olustur Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211432150189, ParentId = 1211435948592, TurId = NesneTur.Form, Ad = "FrmTebligatHacizVarakasiListesi", Aciklama = "Haciz Varakası İşlem Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432251466, ParentId = 1211435948592, TurId = NesneTur.Form, Ad = "FrmTebligHaciz", Aciklama = "Haciz Varakası Tebliğ Alındı Giriş", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432144446, ParentId = 1211435948592, TurId = NesneTur.Form, Ad = "FrmHacizBankaGönderimGiris", Aciklama = "Haciz Banka Gönderim Giriş", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211432144444, ParentId = 1211435948592, TurId = NesneTur.Form, Ad = "FrmHacizBildirisiGonderim", Aciklama = "Haciz Bildirisi Gönderimi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211469242563, ParentId = 1211432144444, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211432144445, ParentId = 1211435948592, TurId = NesneTur.Form, Ad = "FrmHacizVarakasiKurumTanitimi", Aciklama = "Haciz Varakası Kurum Tanıtımı", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211410423323, ParentId = 1211435948592, TurId = NesneTur.Form, Ad = "FrmHacizVarakasiParametre", Aciklama = "Haciz Varakası Parametreleri", TurDetayKod = FormTipi.Parametre},
                    new DorlezaNesneCL() { Id = 1211411252323, ParentId = 1211410423323, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211435949565, ParentId = 121, TurId = NesneTur.Menu, Ad = "IlanenTebligat", Aciklama = "İlanen Tebligat"},
                    new DorlezaNesneCL() { Id = 1211444558141, ParentId = 1211435949565, TurId = NesneTur.Form, Ad = "FrmIlanenOdemeEmri", Aciklama = "İlanen Ödeme Emri Gönderimi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211420632343, ParentId = 1211444558141, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "İptal Butonu"},
                    new DorlezaNesneCL() { Id = 1211469242353, ParentId = 1211444558141, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211427533467, ParentId = 121, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama = "Raporlar"},
                    new DorlezaNesneCL() { Id = 1211427533478, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapOdemeVeEmri", Aciklama = "Vergi İhbarnamesi,Ödeme Emri ve Haciz Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211427535555, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapHacizVergiCetveli", Aciklama = "Haciz Takip Cetveli Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211427535666, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapIcraKutukDefteri", Aciklama = "İcra Kütük Defteri Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211427534423, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapTebligatGonderilenBorclarinDurumu", Aciklama = "Tebligat Gönderilen Borçların Durumu", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211420034423, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapTebligatGonderilenBorclarinIptalDurumu", Aciklama = "Tebligat Gönderilen Borçların İptal Durumu", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211420032323, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapBeyanaCagri", Aciklama = "Beyana Çağrı Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211420034138, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapTebligatPusulaListesi", Aciklama = "Tebligat Pusula Listesi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211420032223, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapTebligatGenelListe", Aciklama = "Tebligat Genel Listesi", TurDetayKod = FormTipi.Rapor},               
                    new DorlezaNesneCL() { Id = 1211520052223, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapTebBorclarinGenelDurumu", Aciklama = "Tebligat Borçlarının Genel Durumu", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211520061443, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapZamanAsiminaUgrayacakSicilListe", Aciklama = "Zaman Aşımına Uğrayacak Sicil-Thk", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211520052323, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "FBorcDurumu", Aciklama = "Borçlarının Genel Durumu", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211520061333, ParentId = 1211427533467, TurId = NesneTur.Form, Ad = "RapVadeYilinaGoreBorcListe", Aciklama = "Vade Yılına Göre Borc Raporu", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211427534474, ParentId = 121, TurId = NesneTur.Menu, Ad = "Analiz", Aciklama = "Analiz"},
                    new DorlezaNesneCL() { Id = 1211427534486, ParentId = 1211427534474, TurId = NesneTur.Form, Ad = "RapOdemeEmriVergiGrubuAnaliz", Aciklama = "Vergi İhbarnamesi,Ödeme Emri ve Haciz Analizi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211427534576, ParentId = 1211427534474, TurId = NesneTur.Form, Ad = "RapVergiGrubuBorcAnalizi", Aciklama = "Tebligatların Vergi Grubu Borç Analizi", TurDetayKod = FormTipi.Rapor},
                    new DorlezaNesneCL() { Id = 1211325253824, ParentId = 121, TurId = NesneTur.Menu, Ad = "Servis", Aciklama = "Servis"},
                    new DorlezaNesneCL() { Id = 1211419453323, ParentId = 1211325253824, TurId = NesneTur.Form, Ad = "FrmTebligatGenelParametre", Aciklama = "Tebigat Genel Parametre", TurDetayKod = FormTipi.Parametre},
                    new DorlezaNesneCL() { Id = 1211419452323, ParentId = 1211419453323, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new DorlezaNesneCL() { Id = 1211419453423, ParentId = 1211325253824, TurId = NesneTur.Form, Ad = "FrmKullaniciRaporTemizleme", Aciklama = "Kullanıcı Rapor Sıfırlama", TurDetayKod = FormTipi.Islem},
                    new DorlezaNesneCL() { Id = 1211419453440, ParentId = 1211325253824, TurId = NesneTur.Form, Ad = "FrmVtDuzenle", Aciklama = "Veritabanı Güncelleme", TurDetayKod = FormTipi.Islem},
                };
            }
        }
    }
}
