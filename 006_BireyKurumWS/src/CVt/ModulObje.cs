/*
 * Builds a fixed, serializable description of one module as a flat list of nodes that form a tree
 * through ParentId: one module node at the top, menus under it, forms under the menus and buttons
 * under some of the forms. All of the work happens in the ModObje constructor. It sets three
 * header values and then replaces Nesneler with a freshly built list, so every new instance
 * carries the same data and instances share no state. The entries are DorlezaNesneCL objects,
 * written under the local alias BelsoftNesneCL, and each one is filled by an object initializer
 * with no further logic.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;
using BelsoftNesneCL = BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// Declares no members of its own and serves only as the enclosing scope, so the description is
    /// reached as ModulObje.ModObje. Creating a ModulObje gives an object with no state; only the
    /// nested type carries data.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Marks ModObje for runtime serialization. SerializableAttribute is not inherited, so a
        /// type derived from ModObje would need the attribute again. ModObje declares no fields of
        /// its own: everything it carries is the inherited Versiyon, ModulId, SiraNo and Nesneler
        /// values that the constructor below sets.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// Takes no arguments and has no branches, so every call produces an identical
            /// description. Nothing is read from configuration, a database or parameters, so
            /// changing the module's content means editing the initializer below. The base
            /// DorlezaNesneleri constructor runs before this body, which means any values it gives
            /// Versiyon, ModulId, SiraNo or Nesneler are overwritten here. A new list is created on
            /// each call, so adding to or editing one instance's Nesneler leaves other instances
            /// untouched.
            /// </summary>
            public ModObje()
            {
                #region Ust Bilgiler
                // Stored as a string literal, not computed from the list. Adding, removing or
                // renumbering entries leaves it at 1.2 unless it is edited by hand alongside them.
                Versiyon = "1.2";
                // Equals the Id of the module node at the top of Nesneler, whose ParentId is 0. It
                // also equals the ParentId of each of the nine menu entries hung directly under
                // that node: Girisler, TahakkukIptal, Islemler, Analizler, Raporlar,
                // TahakkukGelirRaporu, MuhasebeGelirRaporu, LogRaporlari and Servis. Every Id in
                // the list also begins with the digits 105. Changing this value alone leaves the
                // root node and the menus at 105, so keeping them equal means editing the root's
                // Id and those nine ParentId values too.
                ModulId = 105;
                // A fixed literal of 103, not derived from ModulId or from any Id or ParentId in
                // the list. It can change without touching the tree below.
                SiraNo = 103;

                // Each entry is a node: Id identifies it, ParentId names its parent's Id, and
                // TurId gives its kind. A traced path: btnKayit 1051412931574 points to
                // 1051412931568 (FrmTahakkukIptal), which points to menu 1051412931560
                // (TahakkukIptal), which points to 105 (the module), whose ParentId 0 ends the
                // chain. Parents appear earlier in the list than their children. Only form entries
                // set TurDetayKod. Ad repeats (FrmSicil has three btnKayit and three btnSil), so
                // Id alone separates such entries, and renumbering one means updating its
                // children's ParentId.
                Nesneler = new List<BelsoftNesneCL>()
                {
                    new BelsoftNesneCL() {Id = 105, ParentId = 0, TurId = NesneTur.Modul, Ad = "BireyKurum", Aciklama = "Birey Kurum"},

                    new BelsoftNesneCL()
                        {Id = 1051412931484, ParentId = 105, TurId = NesneTur.Menu, Ad = "Girisler", Aciklama = "Girişler"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931527, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmSicil",
                        Aciklama = "Sicil Tanıtımı",
                        TurDetayKod = FormTipi.Islem
                    },
                    new BelsoftNesneCL()
                        {Id = 1051412931534, ParentId = 1051412931527, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931542, ParentId = 1051412931527, Ad = "btnSil", Aciklama = "Silme butonu",
                        TurId = NesneTur.Buton
                    },
                    new BelsoftNesneCL()
                        {Id = 1051412931544, ParentId = 1051412931527, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Plaka Kayıt butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931546, ParentId = 1051412931527, Ad = "btnSil",
                        Aciklama = "Plaka Silme butonu",
                        TurId = NesneTur.Buton
                    },
                    new BelsoftNesneCL()
                        {Id = 1051412931554, ParentId = 1051412931527, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Sube Kayıt butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931556, ParentId = 1051412931527, Ad = "btnSil", Aciklama = "Sube Silme butonu",
                        TurId = NesneTur.Buton
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931551, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmSicilBorcDurum",
                        Aciklama = "Sicil Borç Durumu",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1052005742242, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmAboneBorcDurum",
                        Aciklama = "Abone Borç Durumu",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931552, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmEmanetDurum", Aciklama = "Emanet Durumu",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931553, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmSicilTahsilatDurumu",
                        Aciklama = "Sicil Tahsilat Durumu",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931573, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmAboneTahsilatDurumu",
                        Aciklama = "Abone Tahsilat Durumu", TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931343, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmSicilBorcOmisDurum",
                        Aciklama = "Sicil Borç Durumu Omis",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931543, ParentId = 1051412931484, TurId = NesneTur.Form, Ad = "FrmSicilTahsilatOmisDurumu",
                        Aciklama = "Sicil Tahsilat Omis Durumu",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931560, ParentId = 105, TurId = NesneTur.Menu, Ad = "TahakkukIptal",
                        Aciklama = "Tahakkuk İptal İşlemleri"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931568, ParentId = 1051412931560, TurId = NesneTur.Form, Ad = "FrmTahakkukIptal",
                        Aciklama = "Tahakkuk İptal", TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931574, ParentId = 1051412931568, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931583, ParentId = 1051412931560, TurId = NesneTur.Form, Ad = "FrmTahakkukIptalOnay",
                        Aciklama = "Tahakkuk İptal Onay",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931591, ParentId = 1051412931583, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051504755472, ParentId = 1051412931560, TurId = NesneTur.Form, Ad = "FrmTahakkukIptalGeriDon",
                        Aciklama = "Tahakkuk İptal Onay Geri Dönüş",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051504755485, ParentId = 1051504755472, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931584, ParentId = 1051412931560, TurId = NesneTur.Form, Ad = "FrmTahakkukIptalOnaylamaListesi",
                        Aciklama = "Tahakkuk İptal Onaylama Listesi", TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931599, ParentId = 105, TurId = NesneTur.Menu, Ad = "Islemler", Aciklama = "İşlemler"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931606, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmBeyanKapanis",
                        Aciklama = "Beyan Kapanış İşlemi",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                        {Id = 1051412931614, ParentId = 1051412931606, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051419145609, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmBeyanTasima",
                        Aciklama = "Adres Beyan Taşıma İşlemi",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                        {Id = 1051419145620, ParentId = 1051419145609, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051419132469, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmSicilBeyanTasima",
                        Aciklama = "Sicil Beyan Taşıma İşlemi",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                        {Id = 1051419124100, ParentId = 1051419132469, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051419154871, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmSicilBirlestirme",
                        Aciklama = "Sicil Birleştirme İşlemi",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                        {Id = 1051419197830, ParentId = 1051419154871, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051153345353, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmBinaBirlestirme",
                        Aciklama = "Bina Birleştirme ", TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                        {Id = 1051419433422, ParentId = 1051153345353, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"},
                    new BelsoftNesneCL()
                    {
                        Id = 1051154322325, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmBagimsizBirlestirme",
                        Aciklama = "Bagımsız Bölüm Birleştirme ", TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412324642, ParentId = 1051154322325, Ad = "btnOnay", Aciklama = "Onay butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051154545455, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmVergiKalemiBirlestirme",
                        Aciklama = "Vergi Kalemi Birleştirme ", TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412323535, ParentId = 1051154545455, Ad = "btnOnay", Aciklama = "Onay butonu",
                        TurId = NesneTur.Buton
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931520, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmKpsSorgu", Aciklama = "T.C. Sorgulama",
                        TurDetayKod = FormTipi.Islem
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931528, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmKisiSorgulama", Aciklama = "Kişi Sorgulama",
                        TurDetayKod = FormTipi.Islem
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931538, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmNufusKayitOrnegi",
                        Aciklama = "Aile Nufus Kayit Örnegi",
                        TurDetayKod = FormTipi.Islem
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051154322315, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmTcKpsGuncelleme",
                        Aciklama = "T.C. Kps Güncelleme",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412324312, ParentId = 1051154322315, Ad = "btnOnay", Aciklama = "Onay butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051154323315, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmExcelTelefonAdresAlma",
                        Aciklama = "Excel Telefon Alma",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412323312, ParentId = 1051154323315, Ad = "btnOnay", Aciklama = "Onay butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051154344415, ParentId = 1051412931599, TurId = NesneTur.Form, Ad = "FrmExcelAdresAlma", Aciklama = "Excel Adres Alma",
                        TurDetayKod = FormTipi.Rapor
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412325512, ParentId = 1051154344415, Ad = "btnOnay", Aciklama = "Onay butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931637, ParentId = 105, TurId = NesneTur.Menu, Ad = "Analizler", Aciklama = "Analizler"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931649, ParentId = 1051412931637, TurId = NesneTur.Form, Ad = "AnlzTumGelir",
                        Aciklama = "Tüm Gelir Analizleri",
                        TurDetayKod = FormTipi.Analiz
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412932349, ParentId = 1051412931637, TurId = NesneTur.Form, Ad = "AnlzSicil",
                        Aciklama = "Sicil Analizi",
                        TurDetayKod = FormTipi.Analiz
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412332349, ParentId = 1051412931637, TurId = NesneTur.Form, Ad = "AnlzBeyanSicilSayisi", Aciklama = "Beyan-Sicil Sayısı Analizi",
                        TurDetayKod = FormTipi.Analiz
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412332389, ParentId = 1051412931637, TurId = NesneTur.Form, Ad = "AnlzTahakkukKontrol", Aciklama = "Tahakkuk Kontrol",
                        TurDetayKod = FormTipi.Analiz
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931636, ParentId = 105, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama = "Raporlar"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931643, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapSicil", Aciklama = "Sicil Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931719, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapSgkListesi", Aciklama = "SGK Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931705, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapSmsListesi", Aciklama = "SMS Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051736331659, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapSmsGonderiler", Aciklama = "SMS Gönderilenler Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931706, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapZamanAsimi", Aciklama = "Zaman Aşımı Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931707, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapSicilBeyanListesi",
                        Aciklama = "Sicil Beyan Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412932323, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapBeyanKapamaListesi",
                        Aciklama = "Beyan Kapama Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412232323, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapSicilTahakTahsBakiyeListesi",
                        Aciklama = "Sicil Tahakkuk Tahsilat Bakiye Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412032323, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapDosyaNoListesi",
                        Aciklama = "Dosya No Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412331707, ParentId = 1051412931636, TurId = NesneTur.Form, Ad = "RapBeyanListesi",
                        Aciklama = "Beyan Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931651, ParentId = 105, TurId = NesneTur.Menu, Ad = "TahakkukGelirRaporu",
                        Aciklama = "Tahakkuk Gelir Raporları"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931659, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahakkuk", Aciklama = "Tahakkuk Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931666, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahakkukIptal",
                        Aciklama = "Tahakkuk İptal Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931676, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahakkukTahsilatBakiye",
                        Aciklama = "Tahakkuk Tahsilat Bakiye Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931678, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahakkukTahsilatBakiyeGecikme",
                        Aciklama = "Tahakkuk Tahsilat Bakiye Gecikme Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931623, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahakkukaBagliTahsilat",
                        Aciklama = "Tahakkuka Bağlı Tahsilat Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931683, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahsilat", Aciklama = "Tahsilat Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1052025156794, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahsilatIade",
                        Aciklama = "Tahsilat İade Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931691, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapTahakkukBorclular",
                        Aciklama = "Borçlular Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931791, ParentId = 1051412931651, TurId = NesneTur.Form, Ad = "RapFaaliyetRaporu", Aciklama = "Faaliyet Raporu",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931710, ParentId = 105, TurId = NesneTur.Menu, Ad = "MuhasebeGelirRaporu",
                        Aciklama = "Muhasebe Gelir Raporları"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931716, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhTahakkuk",
                        Aciklama = "Muhasebe Tahakkuk Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931723, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhTahakkukIptal",
                        Aciklama = "Muhasebe Tahakkuk İptal Listesi", TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931730, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhTahsilat",
                        Aciklama = "Muhasebe Tahsilat Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1052012931530, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhTahsilatIade",
                        Aciklama = "Muhasebe Tahsilat İade Listesi", TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931737, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhTahakkukBakiye",
                        Aciklama = "Muhasebe Bakiye Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931781, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhTahakkukTahsilatBakiye",
                        Aciklama = "Muhasebe Tahakkuk Tahsilat Bakiye Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931783, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhKdvTahakkuk",
                        Aciklama = "Muhasebe Kdv Tahakkuk Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931782, ParentId = 1051412931710, TurId = NesneTur.Form, Ad = "RapMuhKdvTahsilat",
                        Aciklama = "Muhasebe Kdv Tahsilat Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412932336, ParentId = 105, TurId = NesneTur.Menu, Ad = "LogRaporlari", Aciklama = "Log Raporları"
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412031643, ParentId = 1051412932336, TurId = NesneTur.Form, Ad = "RapLogListesi",
                        Aciklama = "Log Kullanıcı Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412032643, ParentId = 1051412932336, TurId = NesneTur.Form, Ad = "RapLogBeyanListesi",
                        Aciklama = "Log Beyan Listesi",
                        TurDetayKod = FormTipi.Liste
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931746, ParentId = 105, TurId = NesneTur.Menu, Ad = "Servis", Aciklama = "Servis"
                    },
                    new BelsoftNesneCL()
                        {
                            Id = 1051412931755,
                            ParentId = 1051412931746,
                            TurId = NesneTur.Form,
                            Ad = "FrmGenelParametre",
                            Aciklama = "Genel Parametre",
                            TurDetayKod = FormTipi.Parametre
                        },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931762, ParentId = 1051412931755, Ad = "btnKayit", Aciklama = "Kayıt butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051417322353, ParentId = 1051412931746, TurId = NesneTur.Form, Ad = "FrmBireyKurumYetki",
                        Aciklama = "Birey Kurum Yetki Parametre",
                        TurDetayKod = FormTipi.Parametre
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051414345323, ParentId = 1051417322353, Ad = "btnKayit", Aciklama = "Kayıt butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051432032643, ParentId = 1051412931746, TurId = NesneTur.Form, Ad = "FrmBorclularaSmsGonderme",
                        Aciklama = "Borçlulara Sms Gönderim",
                        TurDetayKod = FormTipi.Parametre
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051805833414, ParentId = 1051432032643, Ad = "btnKayit", Aciklama = "Kayıt butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051432044643, ParentId = 1051412931746, TurId = NesneTur.Form, Ad = "FrmSmsKontrol",
                        Aciklama = "Borçlulara Sms Kontrol",
                        TurDetayKod = FormTipi.Parametre
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051805833214, ParentId = 1051432044643, Ad = "btnKayit", Aciklama = "Kayıt butonu",
                        TurId = NesneTur.KayitButon
                    },
                    new BelsoftNesneCL()
                    {
                        Id = 1051412931769, ParentId = 1051412931746, TurId = NesneTur.Form, Ad = "FrmVtDuzenle",
                        Aciklama = "Veritabanı Güncelleme",
                        TurDetayKod = FormTipi.Parametre
                    },
                };
                #endregion
            }
        }
    }
}
