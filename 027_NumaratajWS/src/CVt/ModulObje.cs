/*
 * Defines the module's menu, form and button catalogue as a flat list of DorlezaNesneCL entries,
 * built by the constructor of the nested serializable ModObje class. Each entry's ParentId points
 * at another entry's Id, so the list encodes a tree. The root module entry (Id 104, ParentId 0)
 * sits at the top, with four menus beneath it, forms under the menus and buttons under their
 * forms. The list is not in parent-first order: the first form entry comes before the "Genel" menu
 * it belongs to.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Modul Objesi
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Marks ModObje for runtime serialization; the outer ModulObje class only contains it and
        /// holds no members of its own.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// Fills the inherited Versiyon, ModulId, SiraNo and Nesneler members, so a new
            /// instance already holds the whole catalogue.
            /// </summary>
            public ModObje()
            {
                // The version is kept as the text "1.2", not as a number.
                Versiyon = "1.2";
                // Must equal the Id of the root entry in Nesneler and the ParentId of the
                // top-level menus; changing one without the others breaks the links.
                ModulId = 104;
                SiraNo = 102;
                // Ids above 104 exceed the 32-bit integer range, so Id's type must be wider. Names
                // such as btnKayit repeat under several forms, so only Id tells entries apart, and
                // each new Id must be unique. Example trace: btnKayit 1041421640227 points to
                // FrmBinaOzellik 1041421633458, which points to the Genel menu 1041313452393,
                // which points to module 104, which has parent 0. Forms carry TurDetayKod for
                // their form type, while menus and buttons leave it unset.
                Nesneler = new List<DorlezaNesneCL>()
                {
                    new DorlezaNesneCL { Id = 104, ParentId = 0, TurId = NesneTur.Modul, Ad = "Numarataj", Aciklama = "Numarataj" },

                    

                    //GENEL

                    new DorlezaNesneCL { Id = 1041157931731, ParentId = 1041313452393, TurId = NesneTur.Form, Ad = "FrmAdresTanitim", Aciklama = "Adres Tanitim ", TurDetayKod = FormTipi.Liste },
                    new DorlezaNesneCL { Id = 1041313452393, ParentId = 104, TurId = NesneTur.Menu , Ad="Genel", Aciklama="Genel" },
                    new DorlezaNesneCL { Id = 1041421633458, ParentId = 1041313452393, TurId = NesneTur.Form, Ad = "FrmBinaOzellik", Aciklama = "Bina Tanıtım Özellikleri", TurDetayKod = FormTipi.Liste },
                    new DorlezaNesneCL { Id = 1041421640227, ParentId =1041421633458 , TurId = NesneTur.KayitButon , Ad="btnKayit", Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL { Id = 1041421642322, ParentId =1041421633458 , TurId = NesneTur.Buton , Ad="btnAdresTanitim", Aciklama="Adres Tanıtımı"},
                    new DorlezaNesneCL { Id = 1041412943980, ParentId =1041421633458 , TurId = NesneTur.KayitButon , Ad="BelgeEkle", Aciklama="Belge Ekleme ve Güncelleme"},
                    new DorlezaNesneCL { Id = 1041412943987, ParentId =1041421633458 , TurId = NesneTur.Buton , Ad="Belgesil", Aciklama="Belge Silme"},
                    new DorlezaNesneCL { Id = 1041412943993, ParentId =1041421633458 , TurId = NesneTur.Buton , Ad="BelgeGoster", Aciklama="Belge Görüntüleme"},
                    new DorlezaNesneCL { Id = 1041412944000, ParentId =1041421633458 , TurId = NesneTur.Buton , Ad="BelgeIndir", Aciklama="Belge İndirme"},

                    new DorlezaNesneCL { Id = 1041421633467, ParentId = 1041313452393, TurId = NesneTur.Form, Ad = "FrmBagimsizBolumOzellik", Aciklama = "Bağımsız Bölüm Tanıtım Özellikleri ", TurDetayKod = FormTipi.Liste },
                    new DorlezaNesneCL { Id = 1041421640246, ParentId =1041421633467 , TurId = NesneTur.KayitButon , Ad="btnKayit", Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL { Id = 1041421642232, ParentId =1041421633467 , TurId = NesneTur.Buton , Ad="btnAdresTanitim", Aciklama="Adres Tanıtımı"},
                    
                    

                    //İŞLEMLER

                    new DorlezaNesneCL { Id = 1041313343332, ParentId = 104, TurId = NesneTur.Menu , Ad="İşlemler", Aciklama="İşlemler" },
                    
                    new DorlezaNesneCL { Id = 1041423434223, ParentId = 1041313343332, TurId = NesneTur.Form, Ad = "FrmSokakBirlestirme", Aciklama = "Sokak Birleştirme", TurDetayKod = FormTipi.Liste },
                    new DorlezaNesneCL { Id = 1041421454333, ParentId = 1041423434223 , TurId = NesneTur.KayitButon , Ad="btnKayit", Aciklama="Kayıt butonu"},

                    new DorlezaNesneCL { Id = 1041423434233, ParentId = 1041313343332, TurId = NesneTur.Form, Ad = "Frm571AdresleriSilme", Aciklama = "Uavt Kayıt Dış Adresleri Silme", TurDetayKod = FormTipi.Liste },
                    new DorlezaNesneCL { Id = 1041421454343, ParentId = 1041423434233 , TurId = NesneTur.Buton , Ad="btnSil", Aciklama="Silme butonu"},

                    new DorlezaNesneCL { Id = 1041423434545, ParentId = 1041313343332, TurId = NesneTur.Form, Ad = "FrmHarita", Aciklama = "Mahalle Sokak Harita", TurDetayKod = FormTipi.Liste },

                    //TANITIM

                    new DorlezaNesneCL { Id = 1041418237033, ParentId = 104, TurId = NesneTur.Menu , Ad="Tanıtım", Aciklama="Tanıtım" },
                    
                    new DorlezaNesneCL { Id = 1041418237051, ParentId = 1041418237033, TurId = NesneTur.Form, Ad = "FrmTntCadde", Aciklama = "Cadde Tanıtımı", TurDetayKod = FormTipi.TanitimMenu },
                    new DorlezaNesneCL { Id = 1041418237063, ParentId = 1041418237051 , TurId = NesneTur.KayitButon , Ad="btnKayit", Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL { Id = 1041418237069, ParentId = 1041418237051 , TurId = NesneTur.Buton , Ad="btnSil", Aciklama="Silme butonu"},

                    //SERVIS

                    new DorlezaNesneCL { Id = 1041313453824, ParentId = 104, TurId = NesneTur.Menu , Ad="Servis", Aciklama="Servis" },
                    
                    new DorlezaNesneCL { Id = 1041416835430, ParentId = 1041313453824, TurId = NesneTur.Form, Ad = "FrmNumGenelParametre", Aciklama = "Genel Parametre", TurDetayKod = FormTipi.ParametreMenu },
                    new DorlezaNesneCL { Id = 1041313453868, ParentId = 1041313453824, TurId = NesneTur.Form, Ad = "FrmVtDuzenle", Aciklama = "Veritabanı Güncelleme", TurDetayKod = FormTipi.ServisMenu },
                };
            }
        }
    }
}
