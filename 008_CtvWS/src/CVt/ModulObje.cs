/*
 * Supplies, as data, a tree describing the Ctv module: its menus, the forms under each menu and
 * the buttons on some of those forms. Everything happens in the ModObje constructor, which fills
 * four members inherited from DorlezaNesneleri: a version string, the module number, a SiraNo
 * value and the Nesneler list. Each entry points to its parent through ParentId. The module row
 * (Id 109, ParentId 0) is the root, the eight menus hang from 109, forms hang from menus and
 * buttons hang from forms. No code here walks or checks the tree, so a ParentId naming a missing
 * Id would go unnoticed in this file.
 */
namespace Ctv.WS.CVt
{
    /// <summary>
    /// Has no fields, properties or methods of its own; it only encloses ModObje, which callers
    /// reach as ModulObje.ModObje. A nested class is a separate type, so building a ModulObje
    /// creates no ModObje and no entry list; code that needs the entries must construct ModObje
    /// directly. ModulObje itself carries no Serializable attribute. That does not affect ModObje,
    /// because the attribute on a nested type applies to that type whatever its enclosing class is.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Does nothing. A class that declares no constructor receives the same public
        /// parameterless one from the compiler, so this body adds no behaviour and initialises no
        /// ModObje.
        /// </summary>
        public ModulObje()
        {
        }

        /// <summary>
        /// Marks ModObje for .NET runtime serialization, which writes out the fields of the object
        /// graph, including the list built in the constructor. The attribute is not inherited and
        /// covers only this type. Serializing an instance therefore succeeds only if the
        /// DorlezaNesneleri base and the DorlezaNesneCL entries are serializable types too. A field
        /// of a non-serializable type added here would make serialization throw at run time rather
        /// than at compile time.
        /// </summary>
        [System.Serializable]
        public class ModObje : BelmeRo.Lib.DorlezaNesne.DorlezaNesneleri
        {
            /// <summary>
            /// Runs only after the DorlezaNesneleri base constructor, since C# completes base
            /// construction first, so the four assignments below replace anything the base set for
            /// these members. Each call creates a new List, so instances never share entries, and
            /// editing one instance's Nesneler leaves the others unchanged. It takes no arguments
            /// and reads no outside state, so every instance starts with identical values. The
            /// resulting tree is at most four levels deep: module, menu, form, button. No button
            /// has children, and no form has a form beneath it.
            /// </summary>
            public ModObje()
            {
                // Stored as the literal string "1.2" and not computed from the list. Adding,
                // removing or renumbering entries in Nesneler leaves it unchanged unless it is
                // edited here as well. Like the other assignments, it runs on every construction,
                // so each new ModObje reports the same version.
                Versiyon = "1.2";
                // Module number 109. The same value appears as the Id of the root Modul entry and
                // as the ParentId of each Menu entry in Nesneler. Every other Id in the list is
                // thirteen digits long and begins with 109: for example, 1091412858147 for the
                // Beyanlar menu and 1091412858229 for RapTahsilat. These copies are written out as
                // literals, not computed from ModulId. Changing this number alone would leave the
                // root entry and the menu links still pointing at 109.
                ModulId = 109;
                // Set to the fixed value 131. Nothing in this file reads it, derives it from the
                // entries or ties it to ModulId, and no entry uses 131 as an Id or ParentId.
                // Editing the list therefore has no effect on it, and it has none on the list.
                SiraNo = 131;
                // The collection initializer calls Add for each element in written order, so list
                // order matches source order; as written, each parent appears before its children.
                // An example trace runs from btnOnay 1091412858184 to FrmTahakkukIptalOnay
                // 1091412858179, to menu 1091412858163, to module 109, then to ParentId 0. Ad
                // values repeat, with btnKayit under four forms, so only Id tells entries apart.
                // Ids beyond Int32 range need properties that accept long values. Only Form
                // entries set TurDetayKod (Islem, Analiz, Liste, Parametre or Servis), and
                // FrmBeyanTahakkuk has fourteen buttons.
                Nesneler = new System.Collections.Generic.List<BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL>()
                {
                    // Çevre Temizlik Vergisi modülleri ve aciklamaları

                    #region Çevre Temizlik Vergisi

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {Id = 109, ParentId = 0, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Modul, Ad = "Ctv", Aciklama = "Çevre Temizlik Vergisi"},

                    #region Çevre Temizlik Vergisi Beyan

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858147L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Beyanlar", Aciklama = "Çtv Beyanlar"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858153L, ParentId = 1091412858147L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "FrmBeyanTahakkuk", Aciklama = "Çtv Beyan Tahakkuk", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Islem
                    },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {Id = 1091412858158L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091505433598L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnDosyaNo", Aciklama = "Dosya no butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091506955520L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnThkIptal", Aciklama = "Tahakkuk iptal butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412133785L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnTahakkukKayit", Aciklama = "Tahakkuk Ekleme Kayıt butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091417633433L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnCezaKayit", Aciklama = "Ceza Kayıt butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091415454675L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnUsulsüzlükKayit", Aciklama = "Usulsüzlük Kayıt butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091428953470L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "Beyan iptal butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091500354234L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanDuzemleme", Aciklama = "Beyan Düzenleme"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091415454676L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnEmlakİşyeriBulmakayit", Aciklama = "Emlak İşyeri Bulma"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091434488947L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnAdresTasım", Aciklama = "Adres No Taşıma Kayit butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412943980L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "BelgeEkle", Aciklama = "Belge Ekleme ve Güncelleme"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412943987L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "Belgesil", Aciklama = "Belge Silme"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412943993L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "BelgeGoster", Aciklama = "Belge Görüntüleme"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412944000L, ParentId = 1091412858153L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "BelgeIndir", Aciklama = "Belge İndirme"},

                    #endregion

                    #region Çevre Temizlik Vergisi Tahakkuk İptal

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858163L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "TahakkukIptal", Aciklama = "Çtv Tahakkuk İptal İşlemleri"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858168L, ParentId = 1091412858163L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "FrmTahakkukIptal", Aciklama = "Çtv Tahakkuk İptali", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Islem
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858173L, ParentId = 1091412858168L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858179L, ParentId = 1091412858163L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "FrmTahakkukIptalOnay", Aciklama = "Çtv Tahakkuk İptal Onayı", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Islem
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858184L, ParentId = 1091412858179L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"},

                    #endregion

                    #region Çevre Temizlik Vergisi İşlemler

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858189L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Islemler", Aciklama = "Çtv İşlemler"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091417622444L, ParentId = 1091412858189L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "FrmCtvBeyanKapatma", Aciklama = "Çtv  Beyan Kapanış", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Islem
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091417633425L, ParentId = 1091417622444L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanKapatmaKayit", Aciklama = "Beyan Kapatma butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091428953041L, ParentId = 1091417622444L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanKapatmaKayitIptal", Aciklama = "Beyan Kapatma iptal butonu"},

                    #endregion
                    #region Çevre Temizlik Vergisi Analiz ve Raporları

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858204L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "AnalizLer", Aciklama = "Çtv Analizler"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412859207L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzGrupDereceBeyan",
                        Aciklama = "Çtv Grup Derece Beyan Analizi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412859208L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "AnlzBeyanMahalleDagilim", Aciklama = "Çtv Beyan Mahalle Dağılım Analizi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412859209L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzYeniBeyan", Aciklama = "Çtv Yeni Alınan Beyan Analizi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412859210L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzMukellefSayisi", Aciklama = "Çtv Mükellef Sayısı Analizi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412859211L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzSicilBeyanDurumu", Aciklama = "Çtv Beyan-Sicil Analizi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412859212L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzFaaliyetTuru", Aciklama = "Çtv Faaliyet Türü Analizi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091730649202L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzCtvBuyukSehirPayi", Aciklama = "Çtv Büyük Şehir %20 Payı", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412332389L, ParentId = 1091412858204L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "AnlzTahakkukKontrol", Aciklama = "Tahakkuk Kontrol", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858203L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Raporlar", Aciklama = "Çtv Raporlar"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091426861120L, ParentId = 1091412858203L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "FrmBeyanDokumu", Aciklama = "Çtv Beyan Dökümü", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858207L, ParentId = 1091412858203L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapBeyanListesi", Aciklama = "Çtv Beyan Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858208L, ParentId = 1091412858203L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapCtvDosyaNoListesi", Aciklama = "Çtv Dosya No Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858209L, ParentId = 1091412858203L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapBeyanDurumuListesi", Aciklama = "Çtv Beyan Durumu Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858210L, ParentId = 1091412858203L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapGenelBeyan", Aciklama = "Çtv Genel Beyan Raporu", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091417666723L, ParentId = 1091412858203L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapBeyanKapamaListesi", Aciklama = "Çtv Beyan Kapama Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091417656723L, ParentId = 1091412858203L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapEmlakBeyaniOlmayanCtvBeyanlari", Aciklama = "Çtv Emlak Beyanı Olmayan Çtv Beyan Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858211L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "TahakkukRaporlari", Aciklama = "Çtv Tahakkuk Raporları"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858216L, ParentId = 1091412858211L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapTahakkuk", Aciklama = "Çtv Tahakkuk Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858221L, ParentId = 1091412858211L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapTahakkukIptal", Aciklama = "Çtv Tahakkuk İptal Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858225L, ParentId = 1091412858211L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapTahakkukTahsilatBakiye", Aciklama = "Çtv Tahakkuk Tahsilat Bakiye Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858229L, ParentId = 1091412858211L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapTahsilat",
                        Aciklama = "Çtv Tahsilat Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858234L, ParentId = 1091412858211L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapTahakkukBorclular", Aciklama = "Çtv Borçlular Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091924830556L, ParentId = 1091412858211L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form,
                        Ad = "RapGrupDereceTahakkuk", Aciklama = "Çtv Grup Derece Tahakkuk Tahsilat Bakiye Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste
                    },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858239L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "MuhasebeRaporu", Aciklama = "Çtv Muhasebe Gelir Raporları"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858243L, ParentId = 1091412858239L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhTahakkuk", Aciklama = "Çtv Tahakkuk Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858247L, ParentId = 1091412858239L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhTahakkukIptal", Aciklama = "Çtv Tahakkuk İptal Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858251L, ParentId = 1091412858239L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhTahsilat", Aciklama = "Çtv Tahsilat Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858255L, ParentId = 1091412858239L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhBakiye", Aciklama = "Çtv Bakiye Listesi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Liste},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858259L, ParentId = 109, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Servis", Aciklama = "Çtv Servis"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                    {
                        Id = 1091412858264L, ParentId = 1091412858259L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmGenelParametre",
                        Aciklama = "Çtv Genel Parametre", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Parametre
                    },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858270L, ParentId = 1091412858264L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091417322353L, ParentId = 1091412858259L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmCtvYetki", Aciklama = "Çtv Yetki Parametre", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091414345323L, ParentId = 1091417322353L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858206L, ParentId = 1091412858259L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapCtvKontroller", Aciklama = "Çtv Kontrolleri", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091500531555L, ParentId = 1091412858259L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmYeniYilTahakkuk", Aciklama = "Çtv Yeni Yıl Tahakkuk İşlemi", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091500531567L, ParentId = 1091500531555L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnIslem", Aciklama = "Tahakkuk yap butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091500531571L, ParentId = 1091500531555L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnIptal", Aciklama = "Tahakkuk iptal butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL
                        {Id = 1091412858274L, ParentId = 1091412858259L, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmVtDuzenle", Aciklama = "Çtv Veritabanı Güncelleme", TurDetayKod = BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},

                    #endregion

                    #endregion
                };
            }
        }
    }
}
