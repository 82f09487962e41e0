/*
 * Declares the Evlendirme module's navigation and permission tree as a flat list of nodes. Each
 * node names its parent through ParentId, and the root's ParentId is 0. The root holds menus,
 * menus hold sub-menus or forms, and some forms hold buttons. Source order and indentation do not
 * decide where a node sits. For example, the "Randevu İşlemleri" menu hangs off "Genel", and
 * FrmSmsGonderim hangs off the "Evlendirme İşlemleri" menu.
 */
using BelmeRo.Lib.DorlezaNesne;
using BelsoftNesneCL = BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL;
using System;
using System.Collections.Generic;

namespace Evlendirme.WS.CVt
{
    /// <summary>
    /// Outer class that only wraps ModObje, so the module definition is reached as
    /// ModulObje.ModObje.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Marked serializable so the whole definition, with its node list, can be serialized
        /// through the DorlezaNesneleri base type.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// All of the module's data is set here, so each new instance carries the same complete
            /// tree.
            /// </summary>
            public ModObje()
            {
                // The version is held as a string, so it is compared as text rather than as a
                // number.
                Versiyon = "1.2";
                // ModulId equals the Id of the root node in the list, and the top-level menus use
                // it as their ParentId.
                ModulId = 901;
                // Set together with ModulId and Versiyon; it takes no part in building the tree
                // below.
                SiraNo = 301;
                // Every ParentId must match the Id of a node in this list, or be 0 for the root.
                // Ad is not unique: there are three menus named "Raporlar" and two named
                // "Parametreler", and btnKayit and btnSil appear under several forms. Only Id
                // tells nodes apart. TurDetayKod is set only on Form nodes, using Islem, Tanitim,
                // Rapor, Parametre or Servis. Forms with no child nodes, such as the report forms,
                // carry no button entries. FrmEvlendirmeParametreler has only a btnKayit child.
                // Every Id after the root starts with the digits of ModulId (901), and new Ids
                // should keep that pattern and not repeat an existing Id.
                Nesneler = new List<BelsoftNesneCL>()
                {
                    new BelsoftNesneCL() { Id = 901, ParentId = 0, TurId = NesneTur.Modul, Ad = "Evlendirme", Aciklama = "Evlendirme ve Randevu İşlemleri" },
                    // Genel
                    new BelsoftNesneCL() { Id = 9011412938937, ParentId = 901, TurId = NesneTur.Menu, Ad = "Genel", Aciklama = "Genel" },
                        // Evlendirme İşlemleri
                        new BelsoftNesneCL() { Id = 9011412922356, ParentId = 9011412938937, TurId = NesneTur.Menu, Ad = "Evlendirme İşlemleri", Aciklama = "Evlendirme İşlemleri" },
                            new BelsoftNesneCL() { Id = 9011412938944, ParentId = 9011412922356, TurId = NesneTur.Form, Ad = "FrmEvlendirme", Aciklama = "Evlendirme Giriş", TurDetayKod = FormTipi.Islem },
                                new BelsoftNesneCL() { Id = 9011412938952, ParentId = 9011412938944, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                                new BelsoftNesneCL() { Id = 9011412938958, ParentId = 9011412938944, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama = "Silme butonu" },
                            // Randevu İşlemleri
                            new BelsoftNesneCL() { Id = 9011412932223, ParentId = 9011412938937, TurId = NesneTur.Menu, Ad = "Randevu İşlemleri", Aciklama = "Randevu İşlemleri" },
                            new BelsoftNesneCL() { Id = 9011412938964, ParentId = 9011412932223, TurId = NesneTur.Form, Ad = "FrmRandevu", Aciklama = "Randevu Giriş", TurDetayKod = FormTipi.Islem },
                                new BelsoftNesneCL() { Id = 9011412938971, ParentId = 9011412938964, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                                new BelsoftNesneCL() { Id = 9011412938977, ParentId = 9011412938964, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama = "Silme butonu" },
                            new BelsoftNesneCL() { Id = 9011412778911, ParentId = 9011412932223, TurId = NesneTur.Form, Ad = "FrmRandevuTakvim", Aciklama = "Takvimden Randevu Giriş", TurDetayKod = FormTipi.Islem },
                            // Sms Gönderimi
                            new BelsoftNesneCL() { Id = 9011412778912, ParentId = 9011412922356, TurId = NesneTur.Form, Ad = "FrmSmsGonderim", Aciklama = "Tebrik Sms Gönderimi", TurDetayKod = FormTipi.Islem },

                    // Tanımlamalar
                    new BelsoftNesneCL() { Id = 9011412938982, ParentId = 901, TurId = NesneTur.Menu, Ad = "Tanimlamalar", Aciklama = "Tanımlamalar" },
                        new BelsoftNesneCL() { Id = 9011418153544, ParentId = 9011412938982, TurId = NesneTur.Form, Ad = "FrmTntEvlendirmePersonel", Aciklama = "Personel Tanıtımı", TurDetayKod = FormTipi.Tanitim },
                            new BelsoftNesneCL() { Id = 9011418153551, ParentId = 9011418153544, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                            new BelsoftNesneCL() { Id = 9011418153559, ParentId = 9011418153544, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama = "Silme butonu" },
                        new BelsoftNesneCL() { Id = 9011412938988, ParentId = 9011412938982, TurId = NesneTur.Form, Ad = "FrmTntSaglikOcagi", Aciklama = "Sağlık Ocağı Tanıtımı", TurDetayKod = FormTipi.Tanitim },
                            new BelsoftNesneCL() { Id = 9011412938995, ParentId = 9011412938988, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                            new BelsoftNesneCL() { Id = 9011412939001, ParentId = 9011412938988, TurId = NesneTur.Buton, Ad = "btnSil", Aciklama = "Silme butonu" },

                    // Raporlar
                    new BelsoftNesneCL() { Id = 9011412939008, ParentId = 901, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama = "Raporlar" },
                        new BelsoftNesneCL() { Id = 9011412939017, ParentId = 9011412939008, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama = "Listeler" },
                            new BelsoftNesneCL() { Id = 9011412939023, ParentId = 9011412939017, TurId = NesneTur.Form, Ad = "RapBeyanname", Aciklama = "Beyanname Listesi", TurDetayKod = FormTipi.Rapor },
                            new BelsoftNesneCL() { Id = 9011412939030, ParentId = 9011412939017, TurId = NesneTur.Form, Ad = "RapMernis", Aciklama = "Mernis Listesi", TurDetayKod = FormTipi.Rapor },
                            new BelsoftNesneCL() { Id = 9011412632147, ParentId = 9011412939017, TurId = NesneTur.Form, Ad = "RapRandevu", Aciklama = "Randevu Listesi", TurDetayKod = FormTipi.Rapor },
                        new BelsoftNesneCL() { Id = 9011412939056, ParentId = 9011412939008, TurId = NesneTur.Menu, Ad = "Raporlar", Aciklama = "Analizler" },
                            new BelsoftNesneCL() { Id = 9011412939082, ParentId = 9011412939056, TurId = NesneTur.Form, Ad = "RapEvlendirmeYilAnazli", Aciklama = "Yıllara Göre Evlenme Analizi", TurDetayKod = FormTipi.Rapor },

                    // Parametreler
                    new BelsoftNesneCL() { Id = 9011412939089, ParentId = 901, TurId = NesneTur.Menu, Ad = "Parametreler", Aciklama = "Parametreler" },
                        new BelsoftNesneCL() { Id = 9011412939222, ParentId = 9011412939089, TurId = NesneTur.Menu, Ad = "Parametreler", Aciklama = "Randevu Ayarları" },
                            new BelsoftNesneCL() { Id = 9011412992632, ParentId = 9011412939222, TurId = NesneTur.Form, Ad = "FrmTntNikahYeri", Aciklama = "Randevu Nikah Yeri Tanımlama", TurDetayKod = FormTipi.Parametre },
                            new BelsoftNesneCL() { Id = 9011412939865, ParentId = 9011412939222, TurId = NesneTur.Form, Ad = "FrmRandevuTatilGunleri", Aciklama = "Randevu Tatil Günleri Tanımlama", TurDetayKod = FormTipi.Parametre },
                            new BelsoftNesneCL() { Id = 9011412937521, ParentId = 9011412939222, TurId = NesneTur.Form, Ad = "FrmRandevuSaatAyarlari", Aciklama = "Randevu Saat Ayarları Tanımlama", TurDetayKod = FormTipi.Parametre },
                            new BelsoftNesneCL() { Id = 9011412939999, ParentId = 9011412939222, TurId = NesneTur.Form, Ad = "FrmRandevuOlustur", Aciklama = "Randevu Oluştur", TurDetayKod = FormTipi.Parametre },

                        new BelsoftNesneCL() { Id = 9011412939095, ParentId = 9011412939089, TurId = NesneTur.Form, Ad = "FrmEvlendirmeParametreler", Aciklama = "Genel Parametre", TurDetayKod = FormTipi.Parametre },
                            new BelsoftNesneCL() { Id = 9011412939101, ParentId = 9011412939095, TurId = NesneTur.KayitButon, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    // Servis
                    new BelsoftNesneCL() { Id = 9011412939105, ParentId = 901, TurId = NesneTur.Menu, Ad = "Servis", Aciklama = "Servis" },
                        new BelsoftNesneCL() { Id = 9011412939110, ParentId = 9011412939105, TurId = NesneTur.Form, Ad = "frmSrvVtDuzenle", Aciklama = "Veritabanı Güncelleme", TurDetayKod = FormTipi.Servis },
                };
            }
        }
    }
}
