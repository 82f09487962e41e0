/*
 * Holds the fixed catalogue of items for module 302 as one serializable object. Its constructor
 * fills in a version, a module number, an order value and a flat list of entries. The list is read
 * as a tree through ParentId: the module entry sits at the top, four groups (general operations,
 * definitions, reports, service) hang from it, forms hang from groups, and save and delete buttons
 * hang from the form they belong to. Every value is a literal and nothing is computed, so the
 * catalogue changes only by editing this constructor.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace EncumenMeclis.WS.CVt
{
    /// <summary>
    /// The outer class has no members of its own and only nests ModObje, so other code refers to
    /// the catalogue as ModulObje.ModObje.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Marked Serializable so the runtime can serialize a ModObje instance together with its
        /// inherited state and the list built below. Every object reachable from Nesneler must also
        /// be serializable for that to succeed.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// Takes no input and sets all state here, so every new instance holds an identical
            /// catalogue. The properties it assigns are inherited from DorlezaNesneleri.
            /// </summary>
            public ModObje()
            {
                // Held as the text 1.2, not as a numeric value.
                Versiyon = "1.2";
                // Must equal the Id of the module entry below and the ParentId of the four group
                // entries, which are all 302. Changing only one of these would leave the groups
                // pointing at an entry that no longer exists.
                ModulId = 302;
                SiraNo = 272;
                // The list is flat, and the hierarchy exists only through ParentId. Each Id
                // therefore has to stay distinct, while names such as btnKayit and btnSil repeat
                // under several forms. Tracing one entry: delete button 3021412939147 points to
                // form 3021412939145 (FrmEncumenGundem), which points to group 3021412939839
                // (Genel), which points to 302, whose ParentId 0 ends the chain. Forms carry
                // TurDetayKod to tell operation, definition, report and service screens apart;
                // groups and buttons leave it unset. In this list every parent is written before
                // its children.
                Nesneler = new List<DorlezaNesneCL>()
                {
                    new DorlezaNesneCL() 
                        { 
                            // Root entry. ParentId 0 matches no Id in the list, and that is what
                            // ends every upward walk. Every other entry reaches this one through
                            // one of the four Grup entries whose ParentId is 302. Report forms
                            // such as RapEncumenMeclisKararOzeti attach straight to the Raporlar
                            // group and have no buttons of their own.
                            Id=302, 
                            ParentId = 0, 
                            TurId = NesneTur.Modul, 
                            Ad = "EncumenMeclis",
                            Aciklama = "Encümen Meclis İşlemleri"
                        },
                    #region Islem
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939839, 
                            ParentId = 302, 
                            TurId = NesneTur.Grup, 
                            Ad = "Genel",
                            Aciklama = "Genel"
                        }, 
                        #region Meclis Gündemi
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939145, 
                            ParentId = 3021412939839,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Islem,
                            Ad = "FrmEncumenGundem",
                            Aciklama = "Meclis Gündemi İşlem", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939146, 
                            ParentId = 3021412939145,  
                            TurId = NesneTur.Buton,
                            Ad = "btnKayit",
                            Aciklama = "Kayıt butonu", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939147, 
                            ParentId = 3021412939145,  
                            TurId = NesneTur.Buton,
                            Ad = "btnSil",
                            Aciklama = "Silme butonu", 
                        }, 
                        #endregion 
                        #region Meclis Karar
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939545, 
                            ParentId = 3021412939839,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Islem,
                            Ad = "FrmEncumenMeclisKararlari",
                            Aciklama = "Yeni Meclis Karar İşlem", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939546, 
                            ParentId = 3021412939545,  
                            TurId = NesneTur.Buton,
                            Ad = "btnKayit",
                            Aciklama = "Kayıt butonu", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939547, 
                            ParentId = 3021412939545,  
                            TurId = NesneTur.Buton,
                            Ad = "btnSil",
                            Aciklama = "Silme butonu", 
                        }, 
                        #endregion 
                        #region Meclis Karar Raporu
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939846, 
                            ParentId = 3021412939839,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Islem,
                            Ad = "FrmEncumenMeclis",
                            Aciklama = "Meclis Karar İşlem", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939852, 
                            ParentId = 3021412939846,  
                            TurId = NesneTur.Buton,
                            Ad = "btnKayit",
                            Aciklama = "Kayıt butonu", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939859, 
                            ParentId = 3021412939846,  
                            TurId = NesneTur.Buton,
                            Ad = "btnSil",
                            Aciklama = "Silme butonu", 
                        }, 
                        #endregion 

                    #endregion
                #region Tanimlamalar
                    new DorlezaNesneCL() 
                        { 
                            Id=3021412938982, 
                            ParentId = 302, 
                            TurId = NesneTur.Grup, 
                            Ad = "Tanimlamalar",
                            Aciklama = "Tanımlamalar"
                        }, 
                    #region TntEncumenPersonelTanım
                        new DorlezaNesneCL() 
                        { 
                            Id=3021418153544, 
                            ParentId = 3021412938982,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Tanitim,
                            Ad = "FrmTntEncumenPersonelTanim",
                            Aciklama = "Personel Tanıtımı", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021418153551, 
                            ParentId = 3021418153544,  
                            TurId = NesneTur.Buton,
                            Ad = "btnKayit",
                            Aciklama = "Kayıt butonu", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021418153559, 
                            ParentId = 3021418153544,  
                            TurId = NesneTur.Buton,
                            Ad = "btnSil",
                            Aciklama = "Silme butonu", 
                        }, 
                    #endregion 
                    #endregion
                #region Raporlar
                    new DorlezaNesneCL() 
                        { 
                            Id=3021412939935, 
                            ParentId = 302, 
                            TurId = NesneTur.Grup, 
                            Ad = "Raporlar",
                            Aciklama = "Raporlar"
                        }, 
                    #region MeclisGundemRaporu
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939940, 
                            ParentId = 3021412939935,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Rapor,
                            Ad = "RapEncumenMeclisGundem",
                            Aciklama = "Meclis Gündem Raporu", 
                        }, 
                    #endregion 
                    #region MeclisKararRaporu
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939947, 
                            ParentId = 3021412939935,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Rapor,
                            Ad = "RapEncumenMeclis",
                            Aciklama = "Meclis Karar Raporu", 
                        }, 
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412939948, 
                            ParentId = 3021412939935,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Rapor,
                            Ad = "RapEncumenMeclisKararOzeti",
                            Aciklama = "Meclis Karar Özeti Raporu", 
                        }, 
                    #endregion 
                #endregion
                #region Servis
                    new DorlezaNesneCL() 
                        { 
                            Id=3021412940011, 
                            ParentId = 302, 
                            TurId = NesneTur.Grup, 
                            Ad = "Servis",
                            Aciklama = "Servis"
                        }, 
                    #region SrvVtDuzenle
                        new DorlezaNesneCL() 
                        { 
                            Id=3021412940046, 
                            ParentId = 3021412940011,  
                            TurId = NesneTur.Form,
                            TurDetayKod = FormTipi.Servis,
                            Ad = "frmSrvVtDuzenle",
                            Aciklama = "Veritabanı Güncelleme", 
                        }, 
                    #endregion 
                #endregion 
                };
            }
        }
    }
}
