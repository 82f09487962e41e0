/*
 * Describes the BelmeRo module's object tree as seed data. A nested serializable class fills its
 * inherited fields with a version, a module number, an order number and a flat list of nodes. Each
 * node names its parent through ParentId, so the list forms a tree rooted at the module node,
 * whose ParentId is 0: menus hang under it, forms under menus, and a record button under one form.
 * VtOlustur.GetVtOlustur builds a ModObje and executes its SqlInsert to write this data.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.DorlezaNesne;
using System;
using System.Collections.Generic;

namespace BelmeRo.WS.CVt
{
    [Serializable]
    public class ModulObje
    {
        /// <summary>
        /// ModObje has no logic beyond its constructor, so each new instance carries its own fresh
        /// copy of the same tree.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            public ModObje()
            {
                Versiyon = "1.0";
                // ModulId 999 equals the Id of the root node below and the module number 999 that
                // the permission functions in VtOlustur.cs test against.
                ModulId = 999;
                SiraNo = 991;
                // Every non-root ParentId must equal an Id in this list, or the upward walks in
                // FN_SERVISKENTNESNEFULLAD and FN_YETKISIRANO never reach the ParentId 0 node. Ids
                // must stay unique because those functions look nodes up by ID. Form nodes also
                // carry a FormTipi in TurDetayKod, which the menus and the button leave unset.
                Nesneler = new List<DorlezaNesneCL>()
                {
                    new DorlezaNesneCL() { Id = 999 , ParentId = 0 , TurId = NesneTur.Modul , Ad = "BelmeRo" , Aciklama = "BelmeRo Modülü"},
                    new DorlezaNesneCL() { Id = 9991313452393 , ParentId = 999 , TurId = NesneTur.Menu , Ad = "KullaniciRol" , Aciklama = "Kullanıcı Rol İşlemleri"},
                    new DorlezaNesneCL() { Id = 9991313452453 , ParentId = 9991313452393 , TurId = NesneTur.Menu , Ad = "mKullaniciIslem" , Aciklama = "Kullanıcı İşlemleri"},
                    new DorlezaNesneCL() { Id = 9991314953793 , ParentId = 9991313452393 , TurId = NesneTur.Menu , Ad = "mRoller" , Aciklama = "Roller"},
                    new DorlezaNesneCL() { Id = 9991313452392 , ParentId = 999 , TurId = NesneTur.Menu , Ad = "TeknikIslemler" , Aciklama = "Teknik İşlemler"},
                    new DorlezaNesneCL() { Id = 9991313452454 , ParentId = 9991313452392 , TurId = NesneTur.Form , Ad = "FrmGuncelle" , Aciklama = "Dorleza Servis Veri Tabanı Güncelle" , TurDetayKod = FormTipi.Admin },
                    new DorlezaNesneCL() { Id = 9991313452455 , ParentId = 9991313452392 , TurId = NesneTur.Form , Ad = "FrmModulGuncelle" , Aciklama = "Dorleza Modül Güncelleme" , TurDetayKod = FormTipi.Admin },
                    new DorlezaNesneCL() { Id = 9991313452456 , ParentId = 9991313452392 , TurId = NesneTur.Form , Ad = "FrmKurumModulGuncelle" , Aciklama = "Dorleza Kurum Güncelleme" , TurDetayKod = FormTipi.Admin },
                    new DorlezaNesneCL() { Id = 9991313452457 , ParentId = 9991313452392 , TurId = NesneTur.Form , Ad = "VeriTabaniKontrol" , Aciklama = "Dorleza Veri Tabanı Kontrol" , TurDetayKod = FormTipi.Admin },
                    new DorlezaNesneCL() { Id = 9991313422457 , ParentId = 9991313452392 , TurId = NesneTur.Form , Ad = "FrmSmsParametre" , Aciklama = "Dorleza Sms Parametreleri" , TurDetayKod = FormTipi.Admin },
                    new DorlezaNesneCL() { Id = 9991435664237 , ParentId = 999 , TurId = NesneTur.Menu , Ad = "DorlezaYetkilendirme" , Aciklama = "Dorleza Yetkilendirme" },
                    new DorlezaNesneCL() { Id = 9991435664259 , ParentId = 9991435664237 , TurId = NesneTur.Form , Ad = "FrmKullaniciBolgeYetki" , Aciklama = "Bölge Bazında Kullanıcı Yetkilendirme" , TurDetayKod = FormTipi.FormBolge },
                    new DorlezaNesneCL() { Id = 9991435665956 , ParentId = 9991435664259 , TurId = NesneTur.KayitButon , Ad = "btnKayit" , Aciklama = "Kayıt butonu" },
                    new DorlezaNesneCL() { Id = 9991435664233 , ParentId = 999 , TurId = NesneTur.Menu , Ad = "Raporlar" , Aciklama = "Raporlar" },
                    new DorlezaNesneCL() { Id = 9991435664263 , ParentId = 9991435664233 , TurId = NesneTur.Form , Ad = "FrmYetkiRaporlari" , Aciklama = "Kullanıcı ve Grup Yetkileri Raporu" , TurDetayKod = FormTipi.Rapor },
                };
            }
        }
    }
}
