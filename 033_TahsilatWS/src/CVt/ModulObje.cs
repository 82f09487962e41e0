/*
 * Builds the fixed object tree of module 150 in code: one root Modul node, the Grup nodes under
 * it, the Form nodes under each group, and the button nodes under some of those forms. ModObje's
 * constructor sets every value the class carries (Versiyon, ModulId, SiraNo and the flat Nesneler
 * list, all inherited from DorlezaNesneleri) in one step, so a new instance is complete without
 * further calls. The tree exists only through ParentId links: each entry names the Id of its
 * parent, and the root names 0. Nothing in this file reads, sorts or walks the list; it only
 * declares it.
 */
using BelmeRo.Lib.DorlezaNesne;
using System;
using System.Collections.Generic;

namespace Tahsilat.WS.CVt
{
    /// <summary>
    /// ModulObje declares no members of its own and only encloses ModObje, so outside code refers
    /// to the type as ModulObje.ModObje; the module data lives entirely in the nested class.
    /// </summary>
    public class ModulObje
    {
    /// <summary>
    /// The attribute applies to ModObje only, not to the enclosing ModulObje. A .NET runtime
    /// serializer that honours it also writes the Nesneler list and every DorlezaNesneCL in it, so
    /// the base class and those element types must be serializable too for the whole object graph
    /// to be written.
    /// </summary>
    [Serializable]
    public class ModObje : DorlezaNesneleri
    {
        /// <summary>
        /// Takes no arguments and fixes every value itself, so all ModObje instances describe the
        /// same module. Each call builds its own new list, so adding or removing entries in
        /// Nesneler on one instance does not affect another. To add a screen or button, add an
        /// entry to the initializer below with a new Id not used elsewhere in the list, and set its
        /// ParentId to the Id of the form or group it belongs under.
        /// </summary>
        public ModObje()
        {
            // Versiyon is assigned a string literal, so anything that reads it gets the text
            // "1.2", not a number that can be compared arithmetically.
            this.Versiyon = "1.2";
            // ModulId 150 matches the root entry's Id (150L) and the ParentId of each of the seven
            // Grup entries below. Changing the module number therefore means changing this value,
            // the root Id and all seven group ParentIds together. Otherwise the groups would point
            // at a parent that is not in the list.
            this.ModulId = 150;
            // SiraNo is set to 190 and no entry in Nesneler refers to it; it is independent of the
            // Ids and of the order of the list.
            this.SiraNo = 190;

            // The list is flat, and the tree is rebuilt only through ParentId. Levels run Modul
            // (ParentId 0) to Grup (ParentId 150) to Form (ParentId is a group Id) to KayitButon
            // or Buton (ParentId is a form Id). Worked trace: btnGenThk has ParentId
            // 1501410648564, which is FrmTahsilat; that form's ParentId 1501410648555 is the
            // Islemler group, whose ParentId 150 is the root, and the root's ParentId 0 ends the
            // walk. Child Ids are not derived from the parent Id (btnSil under FrmTahsilatIade is
            // 1502016434448), so only ParentId links them. List order is not numeric
            // (1501410648745 precedes 1501410648744), though each parent appears before its
            // children.
            this.Nesneler = new List<DorlezaNesneCL>
      {
        new DorlezaNesneCL
        {
          // Every Id in this list is distinct, and every non-zero ParentId is an Id present in the
          // list. Ad is not unique: btnKayit, btnSil and btnOnay recur under different forms, so
          // an entry is identified by Id, or by Ad together with ParentId. TurDetayKod is set only
          // on Form entries (Islem, Rapor, Tanitim, Parametre or Servis); module, group and button
          // entries leave it unset. Each btnKayit uses NesneTur.KayitButon, while every other
          // button uses NesneTur.Buton, and no Rapor form has child buttons.
          Id = 150L,
          ParentId = 0L,
          TurId = NesneTur.Modul,
          Ad = "Tahsilat",
          Aciklama = "Tahsilat"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648555L,
          ParentId = 150L,
          TurId = NesneTur.Grup,
          Ad = "Islemler",
          Aciklama = "Tahsilat İşlemleri"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648564L,
          ParentId = 1501410648555L,
          TurId = NesneTur.Form,
          Ad = "FrmTahsilat",
          Aciklama = "Tahsilat Girişi",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501410648568L,
          ParentId = 1501410648564L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501501665370L,
          ParentId = 1501410648564L,
          TurId = NesneTur.Buton,
          Ad = "btnGenThk",
          Aciklama = "Genel tahakkuk butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648576L,
          ParentId = 1501410648555L,
          TurId = NesneTur.Form,
          Ad = "FrmMakbuzTekrari",
          Aciklama = "Tahsilat Makbuz Tekrarı",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501410648581L,
          ParentId = 1501410648555L,
          TurId = NesneTur.Form,
          Ad = "FrmMakbuzIptali",
          Aciklama = "Tahsilat Makbuz İptali",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501410648589L,
          ParentId = 1501410648581L,
          TurId = NesneTur.Buton,
          Ad = "btnOnay",
          Aciklama = "Onay butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648595L,
          ParentId = 1501410648581L,
          TurId = NesneTur.Buton,
          Ad = "btnIptalDon",
          Aciklama = "İptal geri dön butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648600L,
          ParentId = 1501410648555L,
          TurId = NesneTur.Form,
          Ad = "FrmMakbuzDuzenleme",
          Aciklama = "Tahsilat Makbuz Düzenleme/Güncelleme",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501410648605L,
          ParentId = 1501410648600L,
          TurId = NesneTur.Buton,
          Ad = "btnOnay",
          Aciklama = "Onay butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648610L,
          ParentId = 1501410648555L,
          TurId = NesneTur.Form,
          Ad = "FrmMakbuzDegistirme",
          Aciklama = "Tahsilat Makbuz Numarası Değiştirme",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501410648614L,
          ParentId = 1501410648610L,
          TurId = NesneTur.Buton,
          Ad = "btnOnay",
          Aciklama = "Onay butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648710L,
          ParentId = 1501410648555L,
          TurId = NesneTur.Form,
          Ad = "FrmTahsilatIade",
          Aciklama = "Tahsilat İade İşlemleri",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501410648714L,
          ParentId = 1501410648710L,
          TurId = NesneTur.Buton,
          Ad = "btnOnay",
          Aciklama = "Onay butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1502016434448L,
          ParentId = 1501410648710L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648738L,
          ParentId = 150L,
          TurId = NesneTur.Grup,
          Ad = "Irsaliye",
          Aciklama = "İrsaliyeler"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648746L,
          ParentId = 1501410648738L,
          TurId = NesneTur.Form,
          Ad = "RapVezneIrsaliye",
          Aciklama = "Vezne İrsaliyesi",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501410648750L,
          ParentId = 1501410648738L,
          TurId = NesneTur.Form,
          Ad = "RapVezneIrsaliyeIcmal",
          Aciklama = "Vezne İcmali(Teslimat Müzekkeresi)",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501410648724L,
          ParentId = 150L,
          TurId = NesneTur.Grup,
          Ad = "Raporlar",
          Aciklama = "Raporlar"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648732L,
          ParentId = 1501410648724L,
          TurId = NesneTur.Form,
          Ad = "RapVezneTahsilatListesi",
          Aciklama = "Vezne Tahsilat Listesi",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501410648734L,
          ParentId = 1501410648724L,
          TurId = NesneTur.Form,
          Ad = "RapVezneIcmal",
          Aciklama = "Vezne Icmal",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501410648745L,
          ParentId = 1501410648724L,
          TurId = NesneTur.Form,
          Ad = "RapVezneGunlukIcmal",
          Aciklama = "Vezne Günlük Icmal",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501410648744L,
          ParentId = 1501410648724L,
          TurId = NesneTur.Form,
          Ad = "RapVezneAylikIcmal",
          Aciklama = "Vezne Aylik Icmal",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501435834200L,
          ParentId = 1501410648724L,
          TurId = NesneTur.Form,
          Ad = "RapVezneIzleme",
          Aciklama = "Vezne Izleme",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501435834201L,
          ParentId = 1501410648724L,
          TurId = NesneTur.Form,
          Ad = "RapHacizliBorcTahsilatListesi",
          Aciklama = "Hacizli Borç Tahsilat Listesi",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950044L,
          ParentId = 150L,
          TurId = NesneTur.Grup,
          Ad = "KasaRaporlari",
          Aciklama = "Kasa Raporları"
        },
        new DorlezaNesneCL
        {
          Id = 1501434950078L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapKasaTahsilatIrsaliyesi",
          Aciklama = "Kasa Banka İrsaliyesi",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950062L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapKasaFaaliyetRaporu",
          Aciklama = "Kasa Faaliyet Raporu",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950084L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapKasaOdemeRaporu",
          Aciklama = "Kasa Ödeme Raporu",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950090L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapKasaDefteri",
          Aciklama = "Kasa Defteri",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950094L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapTeminatSayim",
          Aciklama = "Kasa Teminat Raporları",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950095L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapKasaSayim",
          Aciklama = "Kasa Sayım Tutanağı",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950096L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapBankaRaporu",
          Aciklama = "Banka Raporu",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501434950097L,
          ParentId = 1501434950044L,
          TurId = NesneTur.Form,
          Ad = "RapKasaBankaTransfer",
          Aciklama = "Kasa Banka Transfer Raporu",
          TurDetayKod = FormTipi.Rapor
        },
        new DorlezaNesneCL
        {
          Id = 1501430351052L,
          ParentId = 150L,
          TurId = NesneTur.Grup,
          Ad = "Kasa",
          Aciklama = "Kasa İşlemleri"
        },
        new DorlezaNesneCL
        {
          Id = 1501430351064L,
          ParentId = 1501430351052L,
          TurId = NesneTur.Form,
          Ad = "FrmKasaTanitimi",
          Aciklama = "Kasa Tanıtımı",
          TurDetayKod = FormTipi.Tanitim
        },
        new DorlezaNesneCL
        {
          Id = 1501430351072L,
          ParentId = 1501430351064L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501430351076L,
          ParentId = 1501430351064L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501433040815L,
          ParentId = 1501430351052L,
          TurId = NesneTur.Form,
          Ad = "FrmKasaTeminatIsTanitimi",
          Aciklama = "Kasa Teminat İş Tanıtımı",
          TurDetayKod = FormTipi.Tanitim
        },
        new DorlezaNesneCL
        {
          Id = 1501433040826L,
          ParentId = 1501433040815L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501433040831L,
          ParentId = 1501433040815L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501430740479L,
          ParentId = 1501430351052L,
          TurId = NesneTur.Form,
          Ad = "FrmKasaVezneMakbuzTransfer",
          Aciklama = "Kasa Vezne Makbuz Transfer",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501430740490L,
          ParentId = 1501430740479L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501430842587L,
          ParentId = 1501430740479L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501432151129L,
          ParentId = 1501430351052L,
          TurId = NesneTur.Form,
          Ad = "FrmKasaOdeme",
          Aciklama = "Kasa Ödeme İşlemi",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501432151147L,
          ParentId = 1501432151129L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501432151153L,
          ParentId = 1501432151129L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501432457020L,
          ParentId = 1501430351052L,
          TurId = NesneTur.Form,
          Ad = "FrmKasaBankaTransfer",
          Aciklama = "Kasa Banka Transfer",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501432457032L,
          ParentId = 1501432457020L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501432457037L,
          ParentId = 1501432457020L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501433539882L,
          ParentId = 1501430351052L,
          TurId = NesneTur.Form,
          Ad = "FrmKasaTeminat",
          Aciklama = "Kasa Teminat Girişi",
          TurDetayKod = FormTipi.Islem
        },
        new DorlezaNesneCL
        {
          Id = 1501433539895L,
          ParentId = 1501433539882L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501433539900L,
          ParentId = 1501433539882L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648697L,
          ParentId = 150L,
          TurId = NesneTur.Grup,
          Ad = "Tanitimlar",
          Aciklama = "Tanıtımlar"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648703L,
          ParentId = 1501410648697L,
          TurId = NesneTur.Form,
          Ad = "FrmVezne",
          Aciklama = "Vezne Tanıtımı",
          TurDetayKod = FormTipi.Tanitim
        },
        new DorlezaNesneCL
        {
          Id = 1501410648707L,
          ParentId = 1501410648703L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648712L,
          ParentId = 1501410648703L,
          TurId = NesneTur.Buton,
          Ad = "btnSil",
          Aciklama = "Silme butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648755L,
          ParentId = 150L,
          TurId = NesneTur.Grup,
          Ad = "Servis",
          Aciklama = "Servis"
        },
        new DorlezaNesneCL
        {
          Id = 1501410648766L,
          ParentId = 1501410648755L,
          TurId = NesneTur.Form,
          Ad = "FrmGenelParametre",
          Aciklama = "Genel Parametre",
          TurDetayKod = FormTipi.Parametre
        },
        new DorlezaNesneCL
        {
          Id = 1501410648774L,
          ParentId = 1501410648766L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501435844640L,
          ParentId = 1501410648755L,
          TurId = NesneTur.Form,
          Ad = "FrmVezneSifreDegistir",
          Aciklama = "Vezne Şifre Değiştirme",
          TurDetayKod = FormTipi.Servis
        },
        new DorlezaNesneCL
        {
          Id = 1501435844654L,
          ParentId = 1501435844640L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501435834983L,
          ParentId = 1501410648755L,
          TurId = NesneTur.Form,
          Ad = "FrmKasaVezneYetki",
          Aciklama = "Kasa Vezne Yetki",
          TurDetayKod = FormTipi.Servis
        },
        new DorlezaNesneCL
        {
          Id = 1501435834997L,
          ParentId = 1501435834983L,
          TurId = NesneTur.KayitButon,
          Ad = "btnKayit",
          Aciklama = "Kayıt butonu"
        },
        new DorlezaNesneCL
        {
          Id = 1501435234640L,
          ParentId = 1501410648755L,
          TurId = NesneTur.Form,
          Ad = "FrmThsMobilSistemYukleme",
          Aciklama = "Mobil Tahsilat Cihaz Güncelleme",
          TurDetayKod = FormTipi.Servis
        },
        new DorlezaNesneCL
        {
          Id = 1501435234645L,
          ParentId = 1501410648755L,
          TurId = NesneTur.Form,
          Ad = "FrmTahsilatKontrol",
          Aciklama = "Tahsilat Kontrol",
          TurDetayKod = FormTipi.Servis
        },
        new DorlezaNesneCL
        {
          Id = 1501410648779L,
          ParentId = 1501410648755L,
          TurId = NesneTur.Form,
          Ad = "FrmVtDuzenle",
          Aciklama = "Veritabanı Güncelleme",
          TurDetayKod = FormTipi.Servis
        }
      };

        }
    }
    }
}
