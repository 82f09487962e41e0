/*
 * Builds a fixed description of one module in the nested ModObje constructor: a version string, a
 * module number, a sequence number and a flat list of entries that form a tree through ParentId.
 * The tree has one module root, with menus under it and forms under the menus. Every Tanitim form
 * except FrmDetsisTopluKurumAktarim has two children: a KayitButon named btnKayit and a Buton
 * named btnSil. The report, parameter, service and process forms have no children. Every value is
 * a literal, so each new ModObje carries the same tree, and the module's menus or forms change
 * only by editing this list.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// Serves only as a wrapper around the nested ModObje. It declares no fields or methods of its
    /// own, so callers reach the nested type as ModulObje.ModObje and need no instance of this
    /// class to do so.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Empty public parameterless constructor. The class holds no state, so creating an
        /// instance sets nothing up and has no effect on ModObje.
        /// </summary>
        public ModulObje() { }

        /// <summary>
        /// Marked serializable so this object can be passed or stored with the .NET serializers
        /// that require the attribute. Under those serializers, base-class fields travel only if
        /// DorlezaNesneleri is marked as well.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// The base type's parameterless constructor runs before these assignments, so the
            /// values set here replace whatever it gave these members. Each call builds its own new
            /// list, so adding to or removing from Nesneler on one instance does not change
            /// another. Ids do not rise with list order: 3011769417124 is listed after its parent
            /// 3011769417126. Every Id except the root's 301 is beyond the int range, so those
            /// literals are long, and Id and ParentId must hold 64-bit values.
            /// </summary>
            public ModObje()
            {
                // Versiyon is set as the text "1.2". It is the only version value in this file,
                // and no entry in Nesneler carries one of its own.
                Versiyon = "1.2";
                // ModulId matches two things: the Id of the root entry (301, whose ParentId is 0)
                // and the ParentId of the six top-level menus Genel, Tanimlamalar, Raporlar,
                // Parametre, Kep and Servis. Every entry Id in the list also begins with the
                // digits 301. Changing the module number therefore means changing the root entry
                // and each top-level ParentId, and also the Id prefixes if that pattern is to
                // hold.
                ModulId = 301;
                // SiraNo is set to 271 beside ModulId and Versiyon, and no entry in Nesneler
                // refers to it.
                SiraNo = 271;
                // Only ParentId places an entry in the tree; indentation, #region blocks and list
                // position do not. The Evrak Tür form sits under the Döküman menu 3011733231371
                // even though it is indented less. The Raporlar menu 3011714939235 is top-level
                // because its ParentId is 301, although it is written among the Tanimlamalar
                // entries. A full path from the root runs 301 → 3011412938982 → 3011769400552 →
                // 3011516855860 (FrmTntEbysPersonel) → 3011516855874 (btnKayit). Ad values repeat,
                // for example Tanimlamalar, FrmRapor and RapDosyaTasnifPlaniSeriKlasor, so only Id
                // tells entries apart. TurDetayKod is set only on Form entries.
                Nesneler = new List<DorlezaNesneCL>
                {
                    new DorlezaNesneCL {Id = 301, ParentId = 0, TurId = NesneTur.Modul, Ad = "Ebys", Aciklama="Elektronik Belge Yönetim Sistemi"},
                        new DorlezaNesneCL {Id = 3011412939839, ParentId = 301, TurId = NesneTur.Menu, Ad = "Genel", Aciklama="Genel"},
                        new DorlezaNesneCL {Id = 3011412939111, ParentId = 3011412939839, TurId = NesneTur.Form, Ad = "FrmEbysMenu", Aciklama="Menü", TurDetayKod = FormTipi.IslemMenu},

                    new DorlezaNesneCL {Id = 3011412938982, ParentId = 301, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Tanımlamalar"},
                        #region Kullanıcı
                        new DorlezaNesneCL {Id = 3011769400552, ParentId = 3011412938982, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Personel İşlemleri"},
                            //Personel
                            new DorlezaNesneCL {Id = 3011516855860, ParentId = 3011769400552, TurId = NesneTur.Form, Ad = "FrmTntEbysPersonel", Aciklama="Personel Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011516855874, ParentId = 3011516855860, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011516855880, ParentId = 3011516855860, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Ünvan
                            new DorlezaNesneCL {Id = 3011516851234, ParentId = 3011769400552, TurId = NesneTur.Form, Ad = "FrmTntEbysUnvan", Aciklama="Ünvan Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011516851235, ParentId = 3011516851234, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011516851236, ParentId = 3011516851234, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Grup
                            new DorlezaNesneCL {Id = 3011769400733, ParentId = 3011769400552, TurId = NesneTur.Form, Ad = "FrmTntEbysKullaniciGrup", Aciklama="Grup Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011769400794, ParentId = 3011769400733, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011769400865, ParentId = 3011769400733, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Rol
                            new DorlezaNesneCL {Id = 3011769400936, ParentId = 3011769400552, TurId = NesneTur.Form, Ad = "FrmTntEbysKullaniciRol", Aciklama="Rol Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011769400987, ParentId = 3011769400936, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011769401048, ParentId = 3011769400936, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Rol Atama
                            new DorlezaNesneCL {Id = 3011769417126, ParentId = 3011769400552, TurId = NesneTur.Form, Ad = "FrmTntEbysKullaniciRolYetkilendirme", Aciklama="Rol Yetki Atama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011769417124, ParentId = 3011769417126, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011769417128, ParentId = 3011769417126, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},
                        #endregion

                        #region Saklama Dosya Planı
                        new DorlezaNesneCL {Id = 3011745360402, ParentId = 3011412938982, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Dosya Tasnif Planı İşlemleri"},
                            new DorlezaNesneCL {Id = 3011418159634, ParentId = 3011745360402, TurId = NesneTur.Form, Ad = "FrmTntEbysSdpSaklamaPlani", Aciklama="Saklama Planı Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011418159635, ParentId = 3011418159634, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011418159636, ParentId = 3011418159634, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Sdp
                            new DorlezaNesneCL {Id = 3011418153544, ParentId = 3011745360402, TurId = NesneTur.Form, Ad = "FrmTntSdp", Aciklama="Dosya Tasnif Planı Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011418153551, ParentId = 3011418153544, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011418153559, ParentId = 3011418153544, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},
                        #endregion

                        #region Kurum
                        new DorlezaNesneCL {Id = 3011745355642, ParentId = 3011412938982, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Kurum - Kişi İşlemleri"},
                            //Kurum
                            new DorlezaNesneCL {Id = 3011516036583, ParentId = 3011745355642, TurId = NesneTur.Form, Ad = "FrmTntEbysKurum", Aciklama="Kurum Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011516036604, ParentId = 3011516036583, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011516036613, ParentId = 3011516036583, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //GercekKisiler
                            new DorlezaNesneCL {Id = 3011516037063, ParentId = 3011745355642, TurId = NesneTur.Form, Ad = "FrmTntEbysGercekKisiler", Aciklama="Gerçek Kişi Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011516037068, ParentId = 3011516037063, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011516037073, ParentId = 3011516037063, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Kurum Aktar
                            new DorlezaNesneCL {Id = 301151603663, ParentId = 3011745355642, TurId = NesneTur.Form, Ad = "FrmDetsisTopluKurumAktarim", Aciklama="Detsisden Kurum Aktar", TurDetayKod = FormTipi.Tanitim},
                        #endregion

                        #region Evrak - Belge
                        new DorlezaNesneCL {Id = 3011745370683, ParentId = 3011412938982, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Evrak - Belge  İşlemleri"},
                            //Belge Tur
                            new DorlezaNesneCL {Id = 3011745371169, ParentId = 3011745370683, TurId = NesneTur.Form, Ad = "FrmTntEbysBelgeTur", Aciklama="Belge Tür Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011745371275, ParentId = 3011745371169, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011745371337, ParentId = 3011745371169, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Belge Format
                            new DorlezaNesneCL {Id = 3011745396663, ParentId = 3011745370683, TurId = NesneTur.Form, Ad = "FrmTntEbysArsivFormat", Aciklama="Belge Formatı Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011745396665, ParentId = 3011745396663, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011745396666, ParentId = 3011745396663, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            //Belge Dil
                            new DorlezaNesneCL {Id = 3011785625963, ParentId = 3011745370683, TurId = NesneTur.Form, Ad = "FrmTntEbysBelgeDil", Aciklama="Belge Dil Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011785625964, ParentId = 3011785625963, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011785625965, ParentId = 3011785625963, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},
                        #endregion

                        #region Üst Veri
                        new DorlezaNesneCL {Id = 3011748358228, ParentId = 3011412938982, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Üst Veri İşlemleri"},
                            new DorlezaNesneCL {Id = 3011748358383, ParentId = 3011748358228, TurId = NesneTur.Form, Ad = "FrmTntEbysUstVeri", Aciklama="Belge Türü Üst Veri Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011748358465, ParentId = 3011748358383, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011748358557, ParentId = 3011748358383, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},
                        #endregion

                        #region Döküman
                        new DorlezaNesneCL {Id = 3011733231371, ParentId = 3011412938982, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Döküman  İşlemleri"},
                            new DorlezaNesneCL {Id = 3011733231376, ParentId = 3011733231371, TurId = NesneTur.Form, Ad = "FrmDokumanTur", Aciklama="Döküman Tür Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011733231383, ParentId = 3011733231376, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011733231391, ParentId = 3011733231376, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            new DorlezaNesneCL {Id = 3011733231396, ParentId = 3011733231371, TurId = NesneTur.Form, Ad = "FrmTntEbysDokumanUstVeri", Aciklama="Döküman Üst Veri Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011733231404, ParentId = 3011733231396, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011733231410, ParentId = 3011733231396, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},
                        #endregion

                        #region Evrak
                        new DorlezaNesneCL {Id = 3011733236511, ParentId = 3011733231371, TurId = NesneTur.Form, Ad = "FrmTntEbysEvrakTur", Aciklama="Evrak Tür Tanımlama", TurDetayKod = FormTipi.Tanitim},
                        new DorlezaNesneCL {Id = 3011733236512, ParentId = 3011733236511, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                        new DorlezaNesneCL {Id = 3011733236513, ParentId = 3011733236511, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},
                        #endregion

                        #region Birim
                        new DorlezaNesneCL {Id = 3011617442707, ParentId = 3011412938982, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama="Birim İşlemleri"},
                            new DorlezaNesneCL {Id = 3011516655868, ParentId = 3011617442707, TurId = NesneTur.Form, Ad = "FrmTntEbysBirimSema", Aciklama="Birim Tanımlama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011516655878, ParentId = 3011516655868, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011516655887, ParentId = 3011516655868, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            new DorlezaNesneCL {Id = 3011617443236, ParentId = 3011617442707, TurId = NesneTur.Form, Ad = "FrmTntEbysBirimSdp", Aciklama="Birim-Sdp Atama", TurDetayKod = FormTipi.Tanitim},
                            new DorlezaNesneCL {Id = 3011617443259, ParentId = 3011617443236, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama="Kayıt butonu"},
                            new DorlezaNesneCL {Id = 3011617443265, ParentId = 3011617443236, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama="Silme butonu"},

                            #endregion

                        #region Rapor
                        new DorlezaNesneCL {Id = 3011714939235, ParentId = 301, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Kurum Raporlar"},
                            new DorlezaNesneCL {Id = 3011714943011, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Gelen Evrak Raporları"},
                            new DorlezaNesneCL {Id = 3011714943033, ParentId = 3011714943011, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Gelen Evrak Raporu", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011714942222, ParentId = 3011714943011, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Döküman  Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011714943039, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Giden Evrak Raporları"},
                            new DorlezaNesneCL {Id = 3011714960580, ParentId = 3011714943039, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Giden Evrak Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011714960593, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Havale Raporları"},
                            new DorlezaNesneCL {Id = 3011714960600, ParentId = 3011714960593, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Birim Havele Raporu", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011714966000, ParentId = 3011714960593, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Personel Havele Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011716447896, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="İmza - Paraf - Onay Raporları"},
                            new DorlezaNesneCL {Id = 3011716447904, ParentId = 3011716447896, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Onay Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011716450000, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Yönetici Kontrol Raporları"},
                            new DorlezaNesneCL {Id = 3011716450001, ParentId = 3011716450000, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Kontrol Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011716447911, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Posta Raporları"},
                            new DorlezaNesneCL {Id = 3011716447917, ParentId = 3011716447911, TurId = NesneTur.Form, Ad = "FrmRapor", Aciklama="Postaya Gönderim Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011714943053, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Dosya Tasnif Planı Raporları"},
                            new DorlezaNesneCL {Id = 3011714943058, ParentId = 3011714943053, TurId = NesneTur.Form, Ad = "RapDosyaTasnifPlaniHiyarasi", Aciklama="Dosya Tasnif Planı Hiyaraşi", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011715133647, ParentId = 3011714943053, TurId = NesneTur.Form, Ad = "RapDosyaTasnifPlaniSeriKlasor", Aciklama="Seri-Klasör Raporu", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011715133636, ParentId = 3011714943053, TurId = NesneTur.Form, Ad = "RapDosyaTasnifPlaniSeriKlasor", Aciklama="Saklama Planı Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011716447776, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Personel Raporları"},
                            new DorlezaNesneCL {Id = 3011716447804, ParentId = 3011716447776, TurId = NesneTur.Form, Ad = "RapPersonel", Aciklama="Personel Raporu", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011716447815, ParentId = 3011716447776, TurId = NesneTur.Form, Ad = "RapPersonelBirim", Aciklama="Personel Birim Yetki Raporu", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011716487585, ParentId = 3011716447776, TurId = NesneTur.Form, Ad = "RapPersonelGrup", Aciklama="Personel Grup Yetki Raporu", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011716447822, ParentId = 3011716447776, TurId = NesneTur.Form, Ad = "RapPersonelRol", Aciklama="Personel Rol Yetki Raporu", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011716447828, ParentId = 3011716447776, TurId = NesneTur.Form, Ad = "RapPersonelBelgeErisim", Aciklama="Personel Erişim Yetki Raporu", TurDetayKod = FormTipi.Rapor},

                            new DorlezaNesneCL {Id = 3011715134302, ParentId = 3011714939235, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama="Log Raporları"},
                            new DorlezaNesneCL {Id = 3011715134540, ParentId = 3011715134302, TurId = NesneTur.Form, Ad = "RapSistemGirisLog", Aciklama="Sistem Giriş-Çıkış Logları", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011715134993, ParentId = 3011715134302, TurId = NesneTur.Form, Ad = "RapSitemLog", Aciklama="Sistem Logları", TurDetayKod = FormTipi.Rapor},
                            new DorlezaNesneCL {Id = 3011715134444, ParentId = 3011715134302, TurId = NesneTur.Form, Ad = "RapSitemLogDetay", Aciklama="Sistem Detay Logları", TurDetayKod = FormTipi.Rapor},
                        #endregion

                    #region Parametre
                    new DorlezaNesneCL {Id = 3011532878888, ParentId = 301, TurId = NesneTur.Menu, Ad = "Parametre", Aciklama="Parametreler"},
                        new DorlezaNesneCL {Id = 3011532878878, ParentId = 3011532878888, TurId = NesneTur.Form, Ad = "FrmEbysParametre", Aciklama="Genel Parametre", TurDetayKod = FormTipi.Parametre},
                        new DorlezaNesneCL {Id = 3011532899999, ParentId = 3011532878888, TurId = NesneTur.Form, Ad = "FrmEImzaParametre", Aciklama="E-imza Parametre", TurDetayKod = FormTipi.Parametre},
                    #endregion

                    #region KEP
                    new DorlezaNesneCL { Id = 3011611851602, ParentId = 301, TurId = NesneTur.Menu, Ad = "Kep", Aciklama = "Kep" },
                        new DorlezaNesneCL { Id = 3011611851623, ParentId = 3011611851602, TurId = NesneTur.Menu, Ad = "Servis", Aciklama = "Kep İşlemleri" },
                            new DorlezaNesneCL { Id = 3011611851654, ParentId = 3011611851623, TurId = NesneTur.Form, Ad = "FrmPTTKepGelen", Aciklama = "Gelen Kutusu", TurDetayKod = FormTipi.Islem },
                    #endregion

                    #region Servis
                    new DorlezaNesneCL {Id = 3011532876463, ParentId = 301, TurId = NesneTur.Menu, Ad = "Servis", Aciklama="Servis"},
                        //Yetkilendirme
                        new DorlezaNesneCL {Id = 3011532876493, ParentId = 3011532876463, TurId = NesneTur.Menu, Ad = "Servis", Aciklama="Yetkilendirme"},
                            new DorlezaNesneCL {Id = 3011532876500, ParentId = 3011532876493, TurId = NesneTur.Form, Ad = "FrmTntEbysBirimYetki", Aciklama="Ebys Yetkilendirme", TurDetayKod = FormTipi.Servis},
                            new DorlezaNesneCL {Id = 3011532876511, ParentId = 3011532876493, TurId = NesneTur.Form, Ad = "FrmTntEbysArsivYetki", Aciklama="Arşiv Yetkilendirme", TurDetayKod = FormTipi.Servis},

                        //Birim Aktar
                        new DorlezaNesneCL {Id = 3011532876508, ParentId = 3011532876463, TurId = NesneTur.Menu, Ad = "Servis", Aciklama="Detsis Aktarım"},
                            new DorlezaNesneCL {Id = 3011532876525, ParentId = 3011532876508, TurId = NesneTur.Form, Ad = "FrmBirim", Aciklama="Birim Aktarım", TurDetayKod = FormTipi.Servis},

                        //Veri Tabanı Güncelle
                        new DorlezaNesneCL {Id = 3011532876471, ParentId = 3011532876463, TurId = NesneTur.Menu, Ad = "Servis", Aciklama="Veritabanı Güncelle"},
                            new DorlezaNesneCL {Id = 3011532876478, ParentId = 3011532876471, TurId = NesneTur.Form, Ad = "frmSrvVtDuzenle", Aciklama="Veritabanı Güncelleme", TurDetayKod = FormTipi.Servis},
                    #endregion
                };
            }
        }
    }
}
