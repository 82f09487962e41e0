/*
 * Builds the module descriptor for this web service as a DorlezaNesneleri subclass. Its
 * constructor sets the inherited Versiyon, ModulId and SiraNo, then fills Nesneler with 32
 * DorlezaNesneCL nodes. Those nodes form one tree under a single Modul root: four Menu groups hold
 * 13 forms, and 13 buttons sit under those forms. Nothing is computed, since every value is a
 * literal. Each new instance gets its own new list. ModulObje itself only wraps the nested type.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace EMobil.WS.CVt
{
    /// <summary>
    /// Has no members of its own and acts only as an outer scope, so the descriptor type is reached
    /// as ModulObje.ModObje.
    /// </summary>
    public class ModulObje
    {
        #region ModObje

        /// <summary>
        /// Binary serialization of a ModObje also needs every type reachable from its fields,
        /// including the DorlezaNesneCL entries, to be serializable.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// This constructor is the only member ModObje declares, so Versiyon, ModulId, SiraNo
            /// and Nesneler must all be inherited from DorlezaNesneleri. Each construction builds
            /// the whole tree again, so editing one instance's Nesneler does not affect any other
            /// instance.
            /// </summary>
            public ModObje()
            {
                // Versiyon is a string, so "1.2" is kept as text, not as a number. The three
                // scalar fields are set before the list, and none of them reads another, so their
                // order among themselves does not matter.
                Versiyon = "1.2";
                // ModulId is 700, the same value as the Id of the root node below, and every other
                // Id in the list begins with the digits 700. The two are separate literals, so
                // changing ModulId does not change the root entry's Id.
                ModulId = 700;
                // SiraNo equals ModulId here, but it is its own field with its own literal;
                // changing one leaves the other as it is.
                SiraNo = 700;
                // Each entry is one node. Id is unique across the list, but Ad is not: btnKayit
                // and btnSil recur under several forms, so only the Id tells them apart. ParentId
                // must name an Id in this same list, or 0 for the module root. Below the root the
                // tree is three levels deep: groups (Menu), then forms, then buttons. Only
                // forms set TurDetayKod. Save and delete buttons are both typed Buton.
                // Some forms have no buttons, and FrmEMobParametre has only btnKayit. Grouping
                // comes from ParentId alone, not from the #region blocks. FrmMakbuzDokum,
                // FrmBasvuru and FrmBordroDokum come after the İşlemler region closes, yet they
                // still hang under its group, 7001512647412. List order does not follow Id order
                // either: 7002033738962 comes before 7001800842040.
                Nesneler = new List<DorlezaNesneCL>
                {
                    new DorlezaNesneCL
                        {
                            // The root is the only entry with ParentId 0 and the only one typed
                            // Modul; the four Menu entries (İşlemler, Tanıtımlar, Raporlar,
                            // Servis) point at its Id 700. In every entry, a child's Id is larger
                            // than its parent's, e.g. btnKayit 7001512647432 under form
                            // 7001512647423 under group 7001512647412. TurDetayKod follows the
                            // group for most forms: Islem for all eight İşlemler forms, Tanitim
                            // for both Tanıtımlar forms, Rapor for the single report. The Servis
                            // group mixes Parametre (FrmEMobParametre) and Servis (FrmVtDuzenle).
                            // Seven forms have buttons.
                            Id = 700, ParentId = 0, TurId = NesneTur.Modul, Ad = "EMobil",
                            Aciklama = "E-Mobil İşlemleri"
                        },
                    #region İşlemler

                    new DorlezaNesneCL
                        {
                            Id = 7001512647412, ParentId = 700, TurId = NesneTur.Menu, Ad = "İşlemler",
                            Aciklama = "İşlemler"
                        },
                    new DorlezaNesneCL
                    {
                        Id = 7001512647423, ParentId = 7001512647412, TurId = NesneTur.Form, Ad = "FrmEMobBasvuru",
                        Aciklama = "Başvuru Onay", TurDetayKod = FormTipi.Islem
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001512647432, ParentId = 7001512647423, TurId = NesneTur.Buton, Ad = "btnKayit",
                        Aciklama = "Kayıt butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001512647438, ParentId = 7001512647423, TurId = NesneTur.Buton, Ad = "btnSil",
                        Aciklama = "Silme butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001729965377, ParentId = 7001512647412, TurId = NesneTur.Form,
                        Ad = "FrmEMobKullaniciKayit",
                        Aciklama = "Kullanıcı Kayıt", TurDetayKod = FormTipi.Islem
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001729965403, ParentId = 7001729965377, TurId = NesneTur.Buton, Ad = "btnKayit",
                        Aciklama = "Kayıt butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001729965412, ParentId = 7001729965377, TurId = NesneTur.Buton, Ad = "btnSil",
                        Aciklama = "Silme butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001730448988, ParentId = 7001512647412, TurId = NesneTur.Form,
                        Ad = "FrmEMobSifreHatirlatma",
                        Aciklama = "Şifre Hatırlatma", TurDetayKod = FormTipi.Islem
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001730449008, ParentId = 7001730448988, TurId = NesneTur.Buton, Ad = "btnKayit",
                        Aciklama = "Kayıt butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001730449017, ParentId = 7001730448988, TurId = NesneTur.Buton, Ad = "btnSil",
                        Aciklama = "Silme butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001733340155, ParentId = 7001512647412, TurId = NesneTur.Form,
                        Ad = "FrmEMobBankaEksikOdemeKontol",
                        Aciklama = "Banka Ödeme Kontrol", TurDetayKod = FormTipi.Islem
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001733340179, ParentId = 7001733340155, TurId = NesneTur.Buton, Ad = "btnKayit",
                        Aciklama = "Kayıt butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001733340189, ParentId = 7001733340155, TurId = NesneTur.Buton, Ad = "btnSil",
                        Aciklama = "Silme butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001733531585, ParentId = 7001512647412, TurId = NesneTur.Form, Ad = "FrmEMobServisTest",
                        Aciklama = "Servis Test", TurDetayKod = FormTipi.Islem
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001734749903, ParentId = 7001512647412, TurId = NesneTur.Form,
                        Ad = "FrmBordroEbelediyeSicilKaydi",
                        Aciklama = "Bordro Ebelediye Sicil Kaydı",
                        TurDetayKod = FormTipi.Islem
                    },
                    #endregion
                    new DorlezaNesneCL
                    {
                        Id = 7001800643630, ParentId = 7001512647412, TurId = NesneTur.Form, Ad = "FrmMakbuzDokum",
                        Aciklama = "Makbuz Mail Gönderme ve Döküm",
                        TurDetayKod = FormTipi.Islem
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7002033738962, ParentId = 7001512647412, TurId = NesneTur.Form, Ad = "FrmBasvuru",
                        Aciklama = "Yapılandırma Başvuru Listesi ",
                        TurDetayKod = FormTipi.Islem
                    },
                     new DorlezaNesneCL
                    {
                        Id = 7001800842040, ParentId = 7001512647412, TurId = NesneTur.Form, Ad = "FrmBordroDokum",
                        Aciklama = "Bordro SMS ve Mail Gönderme ",
                        TurDetayKod = FormTipi.Islem
                    },

                    #region Tanıtımlar

                    new DorlezaNesneCL
                        {
                            Id = 7001313452393, ParentId = 700, TurId = NesneTur.Menu, Ad = "Tanıtımlar",
                            Aciklama = "Tanıtımlar"
                        },
                    new DorlezaNesneCL
                    {
                        Id = 7001313452855, ParentId = 7001313452393, TurId = NesneTur.Form, Ad = "FrmEMobKurum",
                        Aciklama = "Kurum Tanıtımı",
                        TurDetayKod = FormTipi.Tanitim
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001319835513, ParentId = 7001313452855, TurId = NesneTur.Buton, Ad = "btnKayit",
                        Aciklama = "Kayıt butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001319835517, ParentId = 7001313452855, TurId = NesneTur.Buton, Ad = "btnSil",
                        Aciklama = "Silme butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001731235765, ParentId = 7001313452393, TurId = NesneTur.Form, Ad = "FrmEMobMenu",
                        Aciklama = "Menu Yetkilendirme Listesi",
                        TurDetayKod = FormTipi.Tanitim
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001731235800, ParentId = 7001731235765, TurId = NesneTur.Buton, Ad = "btnKayit",
                        Aciklama = "Kayıt butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001731235807, ParentId = 7001731235765, TurId = NesneTur.Buton, Ad = "btnSil",
                        Aciklama = "Silme butonu"
                    },

                    #endregion

                    #region Raporlar
                    new DorlezaNesneCL
                        {
                            Id = 7001730440421, ParentId = 700, TurId = NesneTur.Menu, Ad = "Raporlar",
                            Aciklama = "Raporlar"
                        },
                    new DorlezaNesneCL
                    {
                        Id = 7001730440479, ParentId = 7001730440421, TurId = NesneTur.Form,
                        Ad = "RapEMobilKullaniciGiris",
                        Aciklama = "Kullanıcı Giriş Listesi",
                        TurDetayKod = FormTipi.Rapor
                    },
                    #endregion
                    #region Servis

                    new DorlezaNesneCL
                        {
                            Id = 7001313453824, ParentId = 700, TurId = NesneTur.Menu, Ad = "Servis",
                            Aciklama = "Servis"
                        },
                    new DorlezaNesneCL
                    {
                        Id = 7001313453847, ParentId = 7001313453824, TurId = NesneTur.Form, Ad = "FrmEMobParametre",
                        Aciklama = "Genel Parametre",
                        TurDetayKod = FormTipi.Parametre
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001325336389, ParentId = 7001313453847, TurId = NesneTur.Buton, Ad = "btnKayit",
                        Aciklama = "Kayıt butonu"
                    },
                    new DorlezaNesneCL
                    {
                        Id = 7001313453868, ParentId = 7001313453824, TurId = NesneTur.Form, Ad = "FrmVtDuzenle",
                        Aciklama = "Veritabanı Güncelleme",
                        TurDetayKod = FormTipi.Servis
                    }
                    #endregion
                };
            }
        }

        #endregion
    }
}
