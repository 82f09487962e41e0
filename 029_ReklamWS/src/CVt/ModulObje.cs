/*
 * Describes the Reklam module's objects as data. Constructing ModObje sets the version and module
 * numbers on the inherited DorlezaNesneleri members, and fills Nesneler with one flat list of
 * DorlezaNesneCL entries. Those entries form a tree only through ParentId. A single Modul root
 * with Id 110 has ten Grup entries beneath it. Form entries sit under the groups, and KayitButon
 * or Buton entries sit under forms. The constructor is the only code here, so the result depends
 * solely on the literal values it assigns.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace Reklam.WS.CVt
{
    /// <summary>
    /// ModulObje has no members of its own and only encloses ModObje, so callers reach the
    /// declarations as ModulObje.ModObje.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Serializable lets runtime serializers such as BinaryFormatter write ModObje instances
        /// together with their Nesneler list, which works only if the base class and DorlezaNesneCL
        /// are serializable as well.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// Every call builds a new list of new entries, so two instances never share
            /// DorlezaNesneCL objects. The nesting is usually Grup, then Form, then buttons, but
            /// there are exceptions. The two WebMobilYetki Buton entries hang directly on the
            /// Servis group. Several forms have no children at all, such as FrmReklamBorcDurumu,
            /// FrmVtDuzenle, FrmEBelediyeIslemleri and every report or analysis form. Code walking
            /// this tree therefore cannot assume that each Form has buttons or that each button has
            /// a Form parent.
            /// </summary>
            public ModObje()
            {
                // Versiyon, ModulId and SiraNo come from DorlezaNesneleri, since none is declared
                // here, and get the same fixed values on every construction. Versiyon is held as
                // the text "1.2", not as a number.
                Versiyon = "1.2";
                // The value 110 is repeated in three other places. It is also the Id of the root
                // Modul entry and the ParentId of every Grup entry. Every other Id in the list
                // also begins with the digits 110, as in 1101412854661 or 1101999000001. Changing
                // this number alone would leave ModulId disagreeing with the root entry and with
                // the group parents below.
                ModulId = 110;
                // SiraNo is set to 132 as given; nothing in this file reads it or relates it to
                // the Ids in the list.
                SiraNo = 132;

                // Each entry names its parent by ParentId, and every parent appears earlier in the
                // list than its children. The Ids, however, are not in numeric order: form
                // 1101412854623 sits under group 1101412854723, a larger number. The Ids are
                // 13-digit literals above Int32.MaxValue (2,147,483,647), so Id must be a 64-bit
                // or wider type. Ad repeats across parents (btnKayit, btnOnay, btnBeyanKayit), and
                // the two WebMobilYetki entries share both Ad and parent, so only Id and Aciklama
                // tell them apart. Every Form entry sets TurDetayKod, while group and button
                // entries do not set it.
                Nesneler = new List<DorlezaNesneCL>
                {
                    new DorlezaNesneCL { Id = 110, ParentId = 0, TurId = NesneTur.Modul, Ad = "Reklam", Aciklama = "İlan Reklam Tahakkuk" },

                    // Modul beyanlar
                    new DorlezaNesneCL { Id = 1101412854661, ParentId = 110, TurId = NesneTur.Grup, Ad = "Beyanlar", Aciklama = "Reklam Beyanlar" },
                    // Reklam Beyan Tahakkuk
                    new DorlezaNesneCL { Id = 1101412854667, ParentId = 1101412854661, TurId = NesneTur.Form, Ad = "FrmBeyanTahakkuk", Aciklama = "Reklam Beyan Tahakkuk", TurDetayKod = FormTipi.Islem},
                    new DorlezaNesneCL { Id = 1101412854673, ParentId = 1101412854667, TurId = NesneTur.KayitButon, Ad = "btnBeyanKayit", Aciklama = "Beyan Kayıt butonu"},
                    new DorlezaNesneCL { Id = 1101412854679, ParentId = 1101412854667, TurId = NesneTur.KayitButon, Ad = "btnReklamTahakkukKayit", Aciklama = "Tahakkuk Kayıt butonu"},
                    new DorlezaNesneCL { Id = 1101500841252, ParentId = 1101412854667, TurId = NesneTur.Buton, Ad = "btnDosyaNo", Aciklama = "Dosya no butonu"},
                    new DorlezaNesneCL { Id = 1101500841253, ParentId = 1101412854667, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "Beyan iptal butonu" },
                    new DorlezaNesneCL { Id = 1101434488947, ParentId = 1101412854667, TurId = NesneTur.KayitButon, Ad = "btnAdresTasım", Aciklama = "Adres No Taşıma Kayit butonu" },
                    new DorlezaNesneCL { Id = 1101417633434, ParentId = 1101412854667, TurId = NesneTur.KayitButon, Ad = "btnBeyanKapatmaKayit", Aciklama = "Beyan Alt Kapatma butonu"},
                    new DorlezaNesneCL { Id = 1101804358884, ParentId = 1101412854667, TurId = NesneTur.Buton, Ad = "btnReklamSil", Aciklama = "Reklam İptal butonu" },
                    new DorlezaNesneCL { Id = 1101412856966, ParentId = 1101412854667, TurId = NesneTur.Buton, Ad = "btnThkTabloVazgec", Aciklama = "Tahakkuk İptal butonu" },
                    new DorlezaNesneCL { Id = 1101412943980, ParentId = 1101412854667, TurId = NesneTur.KayitButon, Ad = "BelgeEkle", Aciklama = "Belge Ekleme ve Güncelleme" },
                    new DorlezaNesneCL { Id = 1101412943987, ParentId = 1101412854667, TurId = NesneTur.Buton, Ad = "Belgesil", Aciklama = "Belge Silme" },
                    new DorlezaNesneCL { Id = 1101412943993, ParentId = 1101412854667, TurId = NesneTur.Buton, Ad = "BelgeGoster", Aciklama = "Belge Görüntüleme" },
                    new DorlezaNesneCL { Id = 1101412944000, ParentId = 1101412854667, TurId = NesneTur.Buton, Ad = "BelgeIndir", Aciklama = "Belge İndirme" },

                    new DorlezaNesneCL { Id = 1102014244577, ParentId = 110, TurId = NesneTur.Grup, Ad = "KesinlesmemisBynIslemleri", Aciklama = "Kesinleşmemiş Beyanlar İşlemleri" },
                    // Kesinlesmemis Reklam Beyan Tahakkuk
                    new DorlezaNesneCL { Id = 1102014244588, ParentId = 1102014244577, TurId = NesneTur.Form, Ad = "FrmKesinlesmemisBeyanTahakkuk", Aciklama = "Kesinleşmemiş Reklam Beyan Tahakkuk", TurDetayKod = FormTipi.Islem},
                    new DorlezaNesneCL { Id = 1102014244605, ParentId = 1102014244588, TurId = NesneTur.KayitButon, Ad = "btnBeyanKayit", Aciklama = "Beyan Kayıt butonu"},
                    new DorlezaNesneCL { Id = 1102014244617, ParentId = 1102014244588, TurId = NesneTur.KayitButon, Ad = "btnReklamTahakkukKayit", Aciklama = "Tahakkuk Kayıt butonu"},
                    new DorlezaNesneCL { Id = 1102014244644, ParentId = 1102014244588, TurId = NesneTur.Buton, Ad = "btnReklamSil", Aciklama = "Reklam İptal butonu" },
                    
                    //Tahakkuk Islemleri
                    new DorlezaNesneCL { Id = 1101412854685, ParentId = 110, TurId = NesneTur.Grup, Ad = "TahakkukIptal", Aciklama = "Reklam Tahakkuk İptal İşlemleri" },
                    // Reklam Tahakkuk İptal
                    new DorlezaNesneCL { Id = 1101412854690, ParentId = 1101412854685, TurId = NesneTur.Form, Ad = "FrmTahakkukIptal", Aciklama = "Reklam Tahakkuk İptali", TurDetayKod = FormTipi.Islem},
                    new DorlezaNesneCL { Id = 1101412854695, ParentId = 1101412854690, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    // Reklam Tahakkuk İptali Onay
                    new DorlezaNesneCL { Id = 1101412854701, ParentId = 1101412854685, TurId = NesneTur.Form, Ad = "FrmTahakkukIptalOnay", Aciklama = "Reklam Tahakkuk İptal Onayı", TurDetayKod = FormTipi.Islem},
                    new DorlezaNesneCL { Id = 1101412854705, ParentId = 1101412854701, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu" },
                    // Islemler
                    new DorlezaNesneCL { Id = 1101412854713, ParentId = 110, TurId = NesneTur.Grup, Ad = "Islemler", Aciklama = "İşlemler" },
                    // Reklam Beyan Kapama
                    new DorlezaNesneCL { Id = 1101417622444, ParentId = 1101412854713, TurId = NesneTur.Form, Ad = "FrmReklamBeyanKapatma", Aciklama = "Reklam Beyan Kapanış", TurDetayKod = FormTipi.Islem},
                    new DorlezaNesneCL { Id = 1101417633425, ParentId = 1101417622444, TurId = NesneTur.KayitButon, Ad = "btnBeyanKapatmaKayit", Aciklama = "Beyan Kapatma butonu"},
                    new DorlezaNesneCL { Id = 1101428953041, ParentId = 1101417622444, TurId = NesneTur.Buton, Ad = "btnBeyanKapatmaKayitIptal", Aciklama = "Beyan Kapatma iptal butonu" },
                    // Reklam Beyan Tasıma
                    new DorlezaNesneCL { Id = 1101419167662, ParentId = 1101412854713, TurId = NesneTur.Form, Ad = "FrmBeyanTasima", Aciklama = "Reklam Beyan Tasıma", TurDetayKod = FormTipi.Islem},
                    new DorlezaNesneCL { Id = 1101419167674, ParentId = 1101419167662, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu" },
                    // Reklam Borc Durumu
                    new DorlezaNesneCL { Id = 1101412931551, ParentId = 1101412854713, TurId = NesneTur.Form, Ad = "FrmReklamBorcDurumu", Aciklama = "İlan Reklam Borç Durumu", TurDetayKod = FormTipi.Islem},

                    new DorlezaNesneCL { Id = 1101412854728, ParentId = 110, TurId = NesneTur.Grup, Ad = "Raporlar", Aciklama = "Raporlar" },
                    // Beyan Listesi
                    new DorlezaNesneCL { Id = 1101412854733, ParentId = 1101412854728, TurId = NesneTur.Form, Ad = "RapBeyanListesi", Aciklama = "Reklam Beyan Listesi", TurDetayKod = FormTipi.Rapor  },
                    new DorlezaNesneCL { Id = 1101425956247, ParentId = 1101412854728, TurId = NesneTur.Form, Ad = "RapSicilReklamBilgileri", Aciklama = "Sicil Reklam Bilgileri", TurDetayKod = FormTipi.Rapor  },
                    new DorlezaNesneCL { Id = 1101425956248, ParentId = 1101412854728, TurId = NesneTur.Form, Ad = "RapDosyaNoListesi", Aciklama = "Reklam Dosya No Listesi", TurDetayKod = FormTipi.Rapor  },
                    // Genel Beyan Listesi
                    new DorlezaNesneCL { Id = 1101412854734, ParentId = 1101412854728, TurId = NesneTur.Form, Ad = "RapGenelBeyan", Aciklama = "Reklam Genel Beyan Raporu", TurDetayKod = FormTipi.Rapor  },
                    new DorlezaNesneCL { Id = 1101425438012, ParentId = 1101412854728, TurId = NesneTur.Form, Ad = "RapBeyanKapamaListesi", Aciklama = "Reklam Beyan Kapama Listesi", TurDetayKod = FormTipi.Rapor  },
                    new DorlezaNesneCL { Id = 1101425438112, ParentId = 1101412854728, TurId = NesneTur.Form, Ad = "RapDetayliBeyanListesi", Aciklama = "Reklam Detaylı Beyan Listesi", TurDetayKod = FormTipi.Rapor  },

                    new DorlezaNesneCL { Id = 1101425437979, ParentId = 110, TurId = NesneTur.Grup, Ad = "Analizler", Aciklama = "Analizler" },
                    // Analiz 
                    new DorlezaNesneCL { Id = 1101425438009, ParentId = 1101425437979, TurId = NesneTur.Form, Ad = "RapGenelAnaliz", Aciklama = "Reklam Genel Analiz", TurDetayKod = FormTipi.Analiz  },
                    new DorlezaNesneCL { Id = 1101425566085, ParentId = 1101425437979, TurId = NesneTur.Form, Ad = "RapReklamKodunaGoreAnaliz", Aciklama = "Reklam Koduna Göre Analiz", TurDetayKod = FormTipi.Analiz  },
                    new DorlezaNesneCL { Id = 1101425438011, ParentId = 1101425437979, TurId = NesneTur.Form, Ad = "RapMukellefAnalizi", Aciklama = "Reklam Mükellef Analizi", TurDetayKod = FormTipi.Analiz  },
                    new DorlezaNesneCL { Id = 1102031531986, ParentId = 1101425437979, TurId = NesneTur.Form, Ad = "RapTahakkukAnaliz", Aciklama = "Reklam Tahakkuk Analizi", TurDetayKod = FormTipi.Analiz  },

                    new DorlezaNesneCL { Id = 1101412854746, ParentId = 110, TurId = NesneTur.Grup, Ad = "TahakkukRaporlari", Aciklama = "Tahakkuk Raporları" },
                    // Beyan-Tahakkuk Tahakkuk
                    new DorlezaNesneCL { Id = 1101412854752, ParentId = 1101412854746, TurId = NesneTur.Form, Ad = "RapTahakkuk", Aciklama = "Reklam Tahakkuk Listesi", TurDetayKod = FormTipi.Rapor  },
                    // Beyan-Tahakkuk Tahakkuk İptal
                    new DorlezaNesneCL { Id = 1101412854757, ParentId = 1101412854746, TurId = NesneTur.Form, Ad = "RapTahakkukIptal", Aciklama = "Reklam Tahakkuk İptal Listesi", TurDetayKod = FormTipi.Rapor },
                    // Beyan-Tahakkuk Tahsilat Bakiye
                    new DorlezaNesneCL { Id = 1101412854761, ParentId = 1101412854746, TurId = NesneTur.Form, Ad = "RapTahakkukTahsilatBakiye", Aciklama = "Reklam Tahakkuk Tahsilat Bakiye Listesi", TurDetayKod = FormTipi.Rapor },
                    // Beyan-Tahakkuk Tahsilat Islemleri
                    new DorlezaNesneCL { Id = 1101412854766, ParentId = 1101412854746, TurId = NesneTur.Form, Ad = "RapTahsilat", Aciklama = "Reklam Tahsilat Listesi", TurDetayKod = FormTipi.Rapor},
                    // Beyan-Tahakkuk Borc Miktarlari
                    new DorlezaNesneCL { Id = 1101412854770, ParentId = 1101412854746, TurId = NesneTur.Form, Ad = "RapTahakkukBorclular", Aciklama = "Reklam Borçlular Listesi", TurDetayKod = FormTipi.Rapor },

                    new DorlezaNesneCL { Id = 1101412854775, ParentId = 110, TurId = NesneTur.Grup, Ad = "MuhasebeRaporu", Aciklama = "Muhasebe Gelir Raporları" },
                    // Muhasebe Rapor
                    new DorlezaNesneCL { Id = 1101412854780, ParentId = 1101412854775, TurId = NesneTur.Form, Ad = "RapMuhTahakkuk", Aciklama = "Reklam Tahakkuk Listesi", TurDetayKod = FormTipi.Rapor  },
                    new DorlezaNesneCL { Id = 1101412854784, ParentId = 1101412854775, TurId = NesneTur.Form, Ad = "RapMuhTahakkukIptal", Aciklama = "Reklam Tahakkuk İptal Listesi", TurDetayKod = FormTipi.Rapor },
                    new DorlezaNesneCL { Id = 1101412854789, ParentId = 1101412854775, TurId = NesneTur.Form, Ad = "RapMuhTahsilat", Aciklama = "Reklam Tahsilat Listesi", TurDetayKod = FormTipi.Rapor },
                    new DorlezaNesneCL { Id = 1101412854794, ParentId = 1101412854775, TurId = NesneTur.Form, Ad = "RapMuhBakiye", Aciklama = "Reklam Bakiye Listesi", TurDetayKod = FormTipi.Rapor },

                    //Elektronik Belediye Giden
                    new DorlezaNesneCL {Id = 1101412854723, ParentId = 110, TurId = NesneTur.Grup, Ad = "EbelediyeIslemleri", Aciklama = "E-Belediye İşlemleri"},
                    new DorlezaNesneCL {Id = 1101412854623, ParentId = 1101412854723, TurId = NesneTur.Form, Ad = "FrmEBelediyeIslemleri", Aciklama = "E-Belediye Beyan Listesi", TurDetayKod = FormTipi.Islem },
                    new DorlezaNesneCL { Id = 1101420439162, ParentId = 1101412854723, TurId = NesneTur.Form, Ad = "FrmEBelediyeKullaniciIlce", Aciklama = "İlçe Bazında Kullanıcı Yetkilendirme", TurDetayKod = FormTipi.Islem },
                    new DorlezaNesneCL { Id = 1101420439175, ParentId = 1101420439162, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu" },


                    new DorlezaNesneCL { Id = 1101412854799, ParentId = 110, TurId = NesneTur.Grup, Ad = "Servis", Aciklama = "Servis" },
                    // Genel Parametre
                    new DorlezaNesneCL { Id = 1101412854804, ParentId = 1101412854799, TurId = NesneTur.Form, Ad = "FrmGenelParametre", Aciklama = "Reklam Genel Parametre", TurDetayKod = FormTipi.Parametre},
                    new DorlezaNesneCL { Id = 1101412854808, ParentId = 1101412854804, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},

                    // Sicil Beyan/Tahakkuk Iptal
                    new DorlezaNesneCL { Id = 1101503557486, ParentId = 1101412854799, TurId = NesneTur.Form, Ad = "FrmSicilBeyanTahakkukIptal", Aciklama = "Sicil Beyan/Tahakkuk İptal İşlemi", TurDetayKod = FormTipi.Servis },
                    new DorlezaNesneCL { Id = 1101503561085, ParentId = 1101503557486, TurId = NesneTur.Buton, Ad = "btnIptal", Aciklama = "Beyan/Tahakkuk iptal"},
                    // Yeni Yil Aktarim
                    new DorlezaNesneCL { Id = 1101500148134, ParentId = 1101412854799, TurId = NesneTur.Form, Ad = "FrmYeniYilTahakkuk", Aciklama = "Yeni Yıl Tahakkuk İşlemi", TurDetayKod = FormTipi.Servis },
                    new DorlezaNesneCL { Id = 1101500148145, ParentId = 1101500148134, TurId = NesneTur.Buton, Ad = "btnIslem", Aciklama = "Tahakkuk yap butonu" },
                    new DorlezaNesneCL { Id = 1101500148150, ParentId = 1101500148134, TurId = NesneTur.Buton, Ad = "btnIptal", Aciklama = "Tahakkuk iptal butonu" },
                    // Veritabani Yapisini Guncelle
                    new DorlezaNesneCL { Id = 1101412854812, ParentId = 1101412854799, TurId = NesneTur.Form, Ad = "FrmVtDuzenle", Aciklama = "Reklam Veritabanı Güncelleme", TurDetayKod = FormTipi.Servis },
                    // Tablet Yetkileri
                    new DorlezaNesneCL { Id = 1101999000001, ParentId = 1101412854799, TurId = NesneTur.Buton, Ad = "WebMobilYetki", Aciklama = "Tablet(Web) Reklam Sicil Tespit" },
                    new DorlezaNesneCL { Id = 1101999000002, ParentId = 1101412854799, TurId = NesneTur.Buton, Ad = "WebMobilYetki", Aciklama = "Tablet(Web) Reklam Adres Tespit" }
                    
                };//new List... sonu
            }//ModObje ctor sonu
        }//ModObje sonu
    }//clas
}//namespace
