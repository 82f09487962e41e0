/*
 * Describes the module as a tree of DorlezaNesneCL entries, which ModObje fills in its constructor
 * along with Versiyon, ModulId and SiraNo. Each entry points to its parent through ParentId, and
 * ParentId 0 marks the root. The root's Id equals ModulId. VtOlustur creates a ModObje and runs
 * its SqlInsert text after the database objects are built.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace Emanet.WS.CVt
{
    /// <summary>
    /// Only a container; all of the content sits in the nested ModObje.
    /// </summary>
    public class ModulObje
    {
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// Settings are assigned before Nesneler is filled. ModulId 117 matches the root
            /// entry's Id, and the three Menu entries use that value as their ParentId.
            /// </summary>
            public ModObje()
            {
                Versiyon = "1.2";
                ModulId = 117; //Emanet Tahakkuk Modülü
                SiraNo = 138; //Genişleme oluyorsa kullanılmayan en büyük sıra No+1
                
                // Under the root there are three levels: Menu, then Form, then a KayitButon under
                // only the three forms that carry btnKayit. Every Id is distinct, and every
                // non-root Id begins with the digits 117. Ad values such as btnKayit repeat, so
                // entries are told apart by Id, not by Ad. Each parent appears before its
                // children. A new entry needs a fresh Id and a ParentId that matches an existing
                // entry.
                Nesneler = new List<DorlezaNesneCL>
                {
                    new DorlezaNesneCL { Id = 117, ParentId = 0, TurId = NesneTur.Modul, Ad = "Emanet", Aciklama = "Emanet Tahakkuk" },

                    //Emanet Tahakkuk Modülü - İşlemler
                    new DorlezaNesneCL { Id = 1171513957643, ParentId = 117, TurId = NesneTur.Menu, Ad = "Islemler", Aciklama = "Emanet İşlemler" },

                    new DorlezaNesneCL { Id = 1171513957658, ParentId = 1171513957643, TurId = NesneTur.Form, Ad = "FrmEmanetTahakkuk", Aciklama = "Emanet Tahakkuk İşlemi", TurDetayKod = FormTipi.Islem },
                    new DorlezaNesneCL { Id = 1171513957662, ParentId = 1171513957658, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },

                    new DorlezaNesneCL { Id = 1171514063737, ParentId = 1171513957643, TurId = NesneTur.Form, Ad = "FrmEmanetMahsup", Aciklama = "Emanet Mahsup İşlemi", TurDetayKod = FormTipi.Islem },
                    new DorlezaNesneCL { Id = 1171514063747, ParentId = 1171514063737, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },

                    //Emanet Tahakkuk Modülü - Raporlar
                    new DorlezaNesneCL { Id = 1171513957623, ParentId = 117, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama = "Emanet Raporlar" },
                    
                    new DorlezaNesneCL { Id = 1171514164723, ParentId = 1171513957623, TurId = NesneTur.Form, Ad = "RapTahakkuk", Aciklama = "Emanet Tahakkuk Listesi", TurDetayKod = FormTipi.Rapor },
                    new DorlezaNesneCL { Id = 1171514164623, ParentId = 1171513957623, TurId = NesneTur.Form, Ad = "RapBakiye", Aciklama = "Emanet Tahakkuk Tahsilat Bakiye Listesi", TurDetayKod = FormTipi.Rapor },
                    new DorlezaNesneCL { Id = 1171514164523, ParentId = 1171513957623, TurId = NesneTur.Form, Ad = "RapMahsupDurumu", Aciklama = "Emanet Mahsup Durumu Listesi", TurDetayKod = FormTipi.Rapor },

                    //Emanet Tahakkuk Modülü - Servis
                    new DorlezaNesneCL { Id = 1171513957668, ParentId = 117, TurId = NesneTur.Menu, Ad = "Servis", Aciklama = "Emanet Servis" },
                    new DorlezaNesneCL { Id = 1171514164718, ParentId = 1171513957668, TurId = NesneTur.Form, Ad = "FrmGenelParametre", Aciklama = "Emanet Genel Parametre", TurDetayKod = FormTipi.Parametre },
                    new DorlezaNesneCL { Id = 1171514164728, ParentId = 1171514164718, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    
                    new DorlezaNesneCL { Id = 1171513957675, ParentId = 1171513957668, TurId = NesneTur.Form, Ad = "FrmVtDuzenle", Aciklama = "Emanet Veritabanı Güncelleme", TurDetayKod = FormTipi.Servis }
                };
            }
        }
    }
}
