/*
 * Declares the fixed object tree of a module as a serializable DorlezaNesneleri subclass whose
 * constructor sets the version, module id, order number and node list. The nodes form a tree
 * through ParentId: the module root, two groups under it, forms under each group, and a save
 * button under two of the service forms. Every id is computed from the module id 912, so each
 * child's ParentId repeats the exact expression of its parent's Id.
 */
namespace TakbisV2.WS.CVt
{
    using System;
    using System.Collections.Generic;
    using BelmeRo.Lib.DorlezaNesne;


    public class ModulObje
    {
        /// <summary>
        /// The constructor is the only code in this class, and all of its data is set on inherited
        /// members.
        /// </summary>
        [Serializable()]
        public class ModObje : DorlezaNesneleri
        {
            public ModObje()
            {
                // Version, module id and order number are fixed values, and ModulId matches the
                // root node's Id of 912.
                Versiyon = "1.2";
                ModulId = 912;
                SiraNo = 989;

                // Ids are long values. 10000000000 does not fit in an int, so 912 * 10000000000 is
                // evaluated as long and every sum built on it stays long. The first group is 912 *
                // 10000000000 + 3522 = 9120000003522, and the person search form is 9120000000000
                // + 222600 + 6 = 9120000222606; leading zeros as in 006 or 09 are ordinary decimal
                // literals. A button id is its form id times 100 plus a small number, e.g.
                // 9120006456835 * 100 + 7 = 912000645683507, which still fits in a long; one more
                // factor of 100 would not fit.
                Nesneler = new List<DorlezaNesneCL>
                {
                    new DorlezaNesneCL { Id = 912, ParentId = 0, TurId = NesneTur.Modul, Ad = "TakbisV2", Aciklama = "Takbis Sistemi V2" },    
                    new DorlezaNesneCL { Id = 912 * 10000000000 + 3522, ParentId = 912, TurId = NesneTur.Grup, Ad = "TakbisV2", Aciklama = "İşlemleri" },    
                    new DorlezaNesneCL { Id = (912 * 10000000000 + 2226 * 100 + 006), ParentId = 912 * 10000000000 + 3522, TurId = NesneTur.Form, Ad = "FrmKisiYeniArama", Aciklama = "Gerçek Kişi Arama",TurDetayKod = FormTipi.Islem },

                    new DorlezaNesneCL { Id = (912 * 10000000000 + 3513 * 100 + 14), ParentId = 912 * 10000000000 + 3522, TurId = NesneTur.Form, Ad = "FrmTuzelYeniArama", Aciklama = "Tüzel Kişi Arama",TurDetayKod =FormTipi.Islem },
                    
                    new DorlezaNesneCL { Id = (912 * 10000000000 + 3513 * 100 + 28), ParentId = 912 * 10000000000 + 3522, TurId = NesneTur.Form, Ad = "FrmAdaParselArama", Aciklama = "Ada Parsel Arama",TurDetayKod =FormTipi.Islem },

                    new DorlezaNesneCL { Id = (912 * 10000000000 + 3513 * 100 + 102), ParentId = 912 * 10000000000 + 3522, TurId = NesneTur.Form, Ad = "FrmAdaParselAramaMegsis", Aciklama = "Ada Parsel Arama (Megsis)" ,TurDetayKod =FormTipi.Islem},

                    new DorlezaNesneCL { Id = (912 * 10000000000 + 3513 * 100 + 103), ParentId = 912 * 10000000000 + 3522, TurId = NesneTur.Form, Ad = "FrmKoordinatAdaParselAramaMegsis", Aciklama = "Koordinat Ada Parsel Arama (Megsis)" ,TurDetayKod =FormTipi.Islem},
                   
                    new DorlezaNesneCL { Id = (912 * 10000000000 + 5858 * 1000 + 41), ParentId = 912, TurId = NesneTur.Grup, Ad = "Servis", Aciklama = "Takbis Servis"},


                   
                    new DorlezaNesneCL { Id = (912 * 10000000000 + 5858 * 1000 + 5988 * 100 + 35), ParentId = 912 * 10000000000 + 5858 * 1000 + 41, TurId = NesneTur.Form, Ad = "FrmGenelParametre", Aciklama = "Genel Parametre",TurDetayKod =FormTipi.Servis },
                   
                    new DorlezaNesneCL { Id = ((912 * 10000000000 + 5858 * 1000 + 5988 * 100 + 35)*100) + 7, ParentId = 912 * 10000000000 + 5858 * 1000 + 5988 * 100 + 35, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                   
                    new DorlezaNesneCL { Id = (912 * 10000000000 + 5858 * 1000 + 5995 * 100 + 34), ParentId = 912 * 10000000000 + 5858 * 1000 + 41, TurId = NesneTur.Form, Ad = "FrmAdaParselGuncelleme", Aciklama = "Ada Parsel Guncelleme",TurDetayKod =FormTipi.Servis},
                   
                    new DorlezaNesneCL { Id = ((912 * 10000000000 + 5858 * 1000 + 5995 * 100 + 34) * 100) + 1, ParentId = 912 * 10000000000 + 5858 * 1000 + 5995 * 100 + 34, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    
                    new DorlezaNesneCL { Id = (912 * 10000000000 + 5858 * 1000 + 5570 * 100 + 09), ParentId = 912 * 10000000000 + 5858 * 1000 + 41, TurId = NesneTur.Form, Ad = "FrmVtDuzenle", Aciklama = "Takbis Veritabanı Güncelleme", TurDetayKod = FormTipi.Servis},
                };
            }
        }
    }
}
