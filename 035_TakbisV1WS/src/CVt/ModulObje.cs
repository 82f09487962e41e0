/*
 * Declares, as data, the entries this module registers: a root module record, two groups under it,
 * eight forms spread across those groups and two save buttons. ModObje fills every value in its
 * constructor and inherits the rest of its behaviour from DorlezaNesneleri. VtOlustur creates a
 * new instance after building the tables and executes its SqlInsert, so the Nesneler list here is
 * what gets registered at setup. The entries form a tree through ParentId, rooted at the record
 * whose ParentId is 0.
 */
using System.Collections.Generic;
using System;
using BelmeRo.Lib.DorlezaNesne;


namespace TakbisV1.WS.CVt
{
    /// <summary>
    /// Acts only as an outer container; callers reach the nested type as ModulObje.ModObje.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Marked [Serializable]; binary serialization also needs the base class and the field
        /// types to be serializable.
        /// </summary>
        [Serializable]
        public class ModObje : BelmeRo.Lib.DorlezaNesne.DorlezaNesneleri
        {
            /// <summary>
            /// All values are set here, so each new ModObje carries the same complete set of
            /// entries and reads nothing from outside.
            /// </summary>
            public ModObje()
            {

                #region "Takbis Lib" 

                Versiyon = "1.2";
                // ModulId 911 equals the Id of the root entry below, and every other Id in the
                // list begins with the digits 911.
                ModulId = 911;
                SiraNo = 989;

                // Each ParentId points at an Id listed earlier in this list. The two groups hang
                // off 911, the five search forms (TurDetayKod Islem) hang off the first group, and
                // the three service forms (TurDetayKod Servis) hang off the second. Each btnKayit
                // entry (TurId KayitButon) hangs off the form just before it. Every Id is distinct
                // even where Ad repeats, as with the two btnKayit entries and the two entries
                // named TakbisV1, so Id rather than Ad tells entries apart.
                Nesneler = new List<DorlezaNesneCL>
                            {
                                new DorlezaNesneCL  //Seviye 2
                                {
                                    // ParentId 0 marks this entry as the root; no other entry in
                                    // the list has that parent.
                                    Id = 911, ParentId = 0, TurId = NesneTur.Modul,
                                    Ad = "TakbisV1", Aciklama = "Takbis Sistemi V1"
                                },
                                new DorlezaNesneCL //Seviye 3
                                {
                                    Id = 9111435948222, 
                                    ParentId = 911, 
                                    TurId = NesneTur.Grup ,
                                    Ad ="TakbisV1", Aciklama = "İşlemleri"
                                },
                                 //Seviye 4
                                new DorlezaNesneCL //FRMKISIYENIARAMA
                                {
                                    Id = 9111432226662, ParentId = 9111435948222, TurId = NesneTur.Form,
                                    Ad = "FrmKisiYeniArama", Aciklama = "Gerçek Kişi Arama",
                                    TurDetayKod = FormTipi.Islem
                                },
                                new DorlezaNesneCL //FRMTUZELYENIARAMA
                                {
                                    Id = 9111505131445, ParentId = 9111435948222, TurId = NesneTur.Form,
                                    Ad = "FrmTuzelYeniArama", Aciklama = "Tüzel Kişi Arama",
                                    TurDetayKod = FormTipi.Islem
                                },
                                new DorlezaNesneCL //FRMADAPARSELARAMA
                                {
                                    Id = 9111505131459, ParentId = 9111435948222, TurId = NesneTur.Form,
                                    Ad = "FrmAdaParselArama", Aciklama = "Ada Parsel Arama",
                                    TurDetayKod = FormTipi.Islem
                                },
                                new DorlezaNesneCL //FRMAdaParselAramaMegsis
                                {
                                    Id = 9111505131533, ParentId = 9111435948222, TurId = NesneTur.Form,
                                    Ad = "FrmAdaParselAramaMegsis", Aciklama = "Ada Parsel Arama (Megsis)",
                                    TurDetayKod = FormTipi.Islem
                                },
                                new DorlezaNesneCL //FRMKOORDİNATAdaParselAramaMegsis
                                {
                                    Id = 9111505131534, ParentId = 9111435948222, TurId = NesneTur.Form,
                                    Ad = "FrmKoordinatAdaParselAramaMegsis", Aciklama = "Koordinat Ada Parsel Arama (Megsis)",
                                    TurDetayKod = FormTipi.Islem
                                },
                                    //Seviye 3
                                new DorlezaNesneCL  
                                {
                                    Id = 9111505855697, 
                                    ParentId = 911, 
                                    TurId = NesneTur.Grup ,
                                    Ad ="Servis", Aciklama = "Takbis Servis"
                                },
                                new DorlezaNesneCL 
                                {
                                    Id = 9111505931755, ParentId = 9111505855697, TurId = NesneTur.Form,
                                    Ad = "FrmGenelParametre", Aciklama = "Genel Parametre",
                                    TurDetayKod = FormTipi.Servis
                                },
                                new DorlezaNesneCL
                                {
                                    Id = 9111505931762, ParentId = 9111505931755, TurId = NesneTur.KayitButon,
                                    Ad = "btnKayit", Aciklama = "Kayıt butonu"
                                },
                                new DorlezaNesneCL //frmAdaparselGuncelleme
                                {
                                    Id = 9111505954534, ParentId = 9111505855697, TurId = NesneTur.Form,
                                    Ad = "FrmAdaParselGuncelleme", Aciklama = "Ada Parsel Guncelleme",
                                    TurDetayKod = FormTipi.Servis
                                },
                                 new DorlezaNesneCL
                                {
                                    Id = 9111505954535, ParentId = 9111505954534, TurId = NesneTur.KayitButon,
                                    Ad = "btnKayit", Aciklama = "Kayıt butonu"
                                },
                                new DorlezaNesneCL
                                {
                                    Id = 9111505855709, ParentId = 9111505855697, TurId = NesneTur.Form,
                                    Ad = "FrmVtDuzenle", Aciklama = "Takbis Veritabanı Güncelleme",
                                    TurDetayKod = FormTipi.Servis
                                }
                            };



                #endregion

            }
        }
    }
}
