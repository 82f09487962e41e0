/*
 * Declares the ZabitaRuhsat module's object tree as plain data. The nested ModObje, derived from
 * DorlezaNesneleri, fills four values in its constructor: a version string, module id 904, order
 * number 305 and a flat list of DorlezaNesneCL entries. The list encodes a hierarchy only through
 * ParentId: the module entry with ParentId 0 on top, nine menus beneath it, forms beneath the
 * menus, and save, delete and lock buttons beneath the forms. Nothing in this file reads or walks
 * the tree; code that needs it gets the data by constructing ModObje, so adding or moving a menu,
 * form or button means editing the list below.
 */
using BelmeRo.Lib.DorlezaNesne;
using System;
using System.Collections.Generic;

namespace ZabitaRuhsat.WS.CVt
{
    /// <summary>
    /// Serves only as a container: apart from its empty constructor, its sole member is the nested
    /// ModObje, so other code names that type as ModulObje.ModObje.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Has nothing to set up; a nested C# class holds no reference to an instance of its outer
        /// class, so ModObje can be built without ever creating a ModulObje.
        /// </summary>
        public ModulObje()
        {
        }


        //--------------------------------------------
        //Modul nesnelerinin guncellenmesi
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// All state is assigned here, so every new instance carries the same fixed values and
            /// its own freshly built list. Because the class is marked Serializable, a serializer
            /// that honours that attribute also needs every field type added to this class, and the
            /// types held in the list, to be serializable. Otherwise the object cannot be written
            /// out.
            /// </summary>
            public ModObje()
            {
                // Versiyon is a string literal, not a number, and nothing derives it from the
                // entries below. After an edit to the list it still reads "1.2" unless this
                // literal is changed as well.
                Versiyon = "1.2";
                // ModulId 904 equals the Id of the root entry with ParentId 0. Every other Id in
                // the list begins with the digits 904, for example 9041431540775, so a new Id that
                // follows the pattern begins with 904 too. These Ids are far above int.MaxValue
                // (2147483647), so DorlezaNesneCL.Id cannot be a 32-bit int, and code that reads
                // it must not narrow it to one.
                ModulId = 904;
                // SiraNo is a fixed 305 with no link to any value in the list; nothing in this
                // class computes or checks it.
                SiraNo = 305;
                // Each entry points at its parent by Id, and every parent appears above its
                // children; for example btnKilitAc 9041424153069 points to FrmRuhsatIsyeri
                // 9041426149604 listed above it. Ad does not identify an entry: several menus
                // share Ad "Ruhsat", and many forms each have a child named btnKayit, so only Id
                // with ParentId places an item. Ids are not sorted in list order. Only Form
                // entries set TurDetayKod (Islem, Rapor, Tanitim or Servis). Save buttons use
                // NesneTur.KayitButon, while delete and lock buttons use NesneTur.Buton.
                Nesneler = new List<DorlezaNesneCL>
                {
                    new DorlezaNesneCL {Id= 904, ParentId= 0, TurId = NesneTur.Modul, Ad="ZabitaRuhsat", Aciklama="Zabıta Ruhsat İşlemleri"},

                    new DorlezaNesneCL {Id= 9041431540775, ParentId= 904, TurId = NesneTur.Menu, Ad="Ruhsat", Aciklama="Ruhsat Başvuru İşlemleri"},
                    new DorlezaNesneCL {Id= 9041431540747, ParentId= 9041431540775, TurId = NesneTur.Form, Ad="FrmRuhsatBasvuru", Aciklama="Ruhsat Başvuru", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041431540757, ParentId= 9041431540747,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041431540762, ParentId= 9041431540747,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041424153039, ParentId= 904, TurId = NesneTur.Menu, Ad="Ruhsat", Aciklama="Ruhsat İşlemleri"},
                    new DorlezaNesneCL {Id= 9041426149604, ParentId= 9041424153039, TurId = NesneTur.Form, Ad="FrmRuhsatIsyeri", Aciklama="İşyeri Açma Ruhsatı", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149615, ParentId= 9041426149604,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149621, ParentId= 9041426149604,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },
                    new DorlezaNesneCL {Id= 9041424153069, ParentId= 9041426149604, TurId = NesneTur.Buton, Ad="btnKilitAc", Aciklama="Kilit Açma butonu"},
                    new DorlezaNesneCL {Id= 9041426149627, ParentId= 9041426149604, TurId = NesneTur.Buton, Ad="btnKilitKapat", Aciklama="Kilit Kapat butonu"},

                    new DorlezaNesneCL {Id= 9041426149634, ParentId= 9041424153039, TurId = NesneTur.Form, Ad="FrmTatilGunleri", Aciklama="Tatil Günleri Çalışma Ruhsatı", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149640, ParentId= 9041426149634,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149646, ParentId= 9041426149634,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041426149653, ParentId= 9041424153039, TurId = NesneTur.Form, Ad="FrmMesulMudur", Aciklama="Mesul Müdür Belgesi", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149658, ParentId= 9041426149653,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149663, ParentId= 9041426149653,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041426149888, ParentId= 9041424153039, TurId = NesneTur.Form, Ad="FrmCanliMuzik", Aciklama="Canlı Müzik Ruhsatı", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149881, ParentId= 9041426149888,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149882, ParentId= 9041426149888,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041426149668, ParentId= 9041424153039, TurId = NesneTur.Form, Ad="FrmGidaSicil", Aciklama="Gıda Sicil Belgesi", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149673, ParentId= 9041426149668,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149678, ParentId= 9041426149668,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041426149684, ParentId= 9041424153039, TurId = NesneTur.Form, Ad="FrmGuzergah", Aciklama="Servis İzin Belgesi", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149689, ParentId= 9041426149684,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149695, ParentId= 9041426149684,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },
                    new DorlezaNesneCL {Id= 9041426149700, ParentId= 9041426149684, TurId = NesneTur.Buton, Ad="btnKilitAc", Aciklama="Kilit Açma butonu"},
                    new DorlezaNesneCL {Id= 9041426149709, ParentId= 9041426149684, TurId = NesneTur.Buton, Ad="btnKilitKapat", Aciklama="Kilit Kapat butonu"},

                    new DorlezaNesneCL {Id= 9041426149714, ParentId= 9041424153039, TurId = NesneTur.Form, Ad="FrmAracUygunluk", Aciklama="Araç Uygunluk Belgesi", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149723, ParentId= 9041426149714,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149732, ParentId= 9041426149714,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },
                    new DorlezaNesneCL {Id= 9041426149738, ParentId= 9041426149714, TurId = NesneTur.Buton, Ad="btnKilitAc", Aciklama="Kilit Açma butonu"},
                    new DorlezaNesneCL {Id= 9041426149744, ParentId= 9041426149714, TurId = NesneTur.Buton, Ad="btnKilitKapat", Aciklama="Kilit Kapat butonu"},


                    new DorlezaNesneCL {Id= 9041424153040, ParentId= 904, TurId = NesneTur.Menu, Ad="Ruhsat", Aciklama="Zabıta Ceza İşlemleri"},
                    new DorlezaNesneCL {Id= 9041426149651, ParentId= 9041424153040, TurId = NesneTur.Form, Ad="FrmZabitaCeza", Aciklama="Zabıta Ceza", TurDetayKod= FormTipi.Islem},
                    new DorlezaNesneCL {Id= 9041426149652, ParentId= 9041426149651,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149693, ParentId= 9041426149651,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },



                    new DorlezaNesneCL {Id= 9041426149753, ParentId= 904, TurId = NesneTur.Menu, Ad="Ruhsat", Aciklama="Ruhsat Raporlar"},
                    new DorlezaNesneCL {Id= 9041426149758, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapRuhsatIsyeri", Aciklama="Ruhsat Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149765, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="Rap5510RuhsatIsyeri", Aciklama="5510 Sayılı Ruhsat Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426148888, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapRuhsatIsyeriIptal", Aciklama="Ruhsat İptal Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149799, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapRuhsatDevir", Aciklama="Ruhsat Devir Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149770, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapTatilGunleri", Aciklama="Tatil Günleri Ruhsat Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149774, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapCanliMuzik", Aciklama="Canli Müzik Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149775, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapMesulMudur", Aciklama="Mesul Müdür Belgesi Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149779, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapGidaSicil", Aciklama="Gıda Sicil Belgesi Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149785, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RapServisIzin", Aciklama="Servis İzin Belgesi Listesi", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426149791, ParentId= 9041426149753, TurId = NesneTur.Form, Ad="RaServisAraciUygunluk", Aciklama="Servis Aracı Uygunluk Belgesi Listesi", TurDetayKod= FormTipi.Rapor},

                    new DorlezaNesneCL {Id= 9041426149792, ParentId= 904, TurId = NesneTur.Menu, Ad="Ruhsat", Aciklama="Zabıta Raporlar"},
                    new DorlezaNesneCL {Id= 9041426149769, ParentId= 9041426149792, TurId = NesneTur.Form, Ad="RapZabitaCeza", Aciklama="Zabıta Ceza Listesi", TurDetayKod= FormTipi.Rapor},

                    new DorlezaNesneCL {Id= 9041426149798, ParentId= 904, TurId = NesneTur.Menu, Ad="Ruhsat", Aciklama="Tanımlamalar"},
                    new DorlezaNesneCL {Id= 9041431436528, ParentId= 9041426149798, TurId = NesneTur.Form, Ad="TntFrmRhTuru", Aciklama="Ruhsat Türleri Tanıtımı", TurDetayKod= FormTipi.Tanitim},
                    new DorlezaNesneCL {Id= 9041431455750, ParentId= 9041431436528,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041431455755, ParentId= 9041431436528,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041431453683, ParentId= 9041426149798, TurId = NesneTur.Form, Ad="TntFrmRhTuruBelge", Aciklama="Ruhsat Türleri Belgeleri Tanıtımı", TurDetayKod= FormTipi.Tanitim},
                    new DorlezaNesneCL {Id= 9041431455798, ParentId= 9041431453683,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041431455803, ParentId= 9041431453683,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041426149804, ParentId= 9041426149798, TurId = NesneTur.Form, Ad="TntFrmIsyeriSinifi", Aciklama="İşyeri Sınıfı Tanıtımı", TurDetayKod= FormTipi.Tanitim},
                    new DorlezaNesneCL {Id= 9041426149809, ParentId= 9041426149804,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149815, ParentId= 9041426149804,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041426149821, ParentId= 9041426149798, TurId = NesneTur.Form, Ad="TntFrmVerilisNedeni", Aciklama="Veriliş Nedeni Tanıtımı", TurDetayKod= FormTipi.Tanitim},
                    new DorlezaNesneCL {Id= 9041426149827, ParentId= 9041426149821,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },
                    new DorlezaNesneCL {Id= 9041426149833, ParentId= 9041426149821,  TurId = NesneTur.Buton, Ad="btnSil", Aciklama="Silme butonu" },

                    new DorlezaNesneCL {Id= 9041426541435, ParentId= 904, TurId = NesneTur.Menu, Ad="Parametreler", Aciklama="Parametreler"},
                    new DorlezaNesneCL {Id= 9041426541448, ParentId= 9041426541435, TurId = NesneTur.Form, Ad="FrmParametreler", Aciklama="Genel Parametre", TurDetayKod= FormTipi.Rapor},
                    new DorlezaNesneCL {Id= 9041426541454, ParentId= 9041426541448,  TurId = NesneTur.KayitButon, Ad="btnKayit", Aciklama="Kayıt butonu" },

                    new DorlezaNesneCL {Id= 9041426548888, ParentId= 904, TurId = NesneTur.Menu, Ad="Parametreler", Aciklama="Toplu Ruhsat Kilitleme"},
                    new DorlezaNesneCL {Id= 9041426541999, ParentId= 9041426548888, TurId = NesneTur.Form, Ad="RapRuhsatIsyeriKilit", Aciklama="Ruhsat Kilitleme", TurDetayKod= FormTipi.Rapor},

                    new DorlezaNesneCL {Id= 9041426149838, ParentId= 904, TurId = NesneTur.Menu, Ad="Servis", Aciklama="Servis"},
                    new DorlezaNesneCL {Id= 9041426149843, ParentId= 9041426149838, TurId = NesneTur.Form, Ad="FrmVtDuzenle", Aciklama="Veritabanı Güncelleme", TurDetayKod= FormTipi.Servis},
                };
            }
        }
    }
}
