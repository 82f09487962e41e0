/*
 * Builds, as fixed data, the catalogue of objects for module 113: one list of DorlezaNesneCL
 * records that form a tree of modules, forms and buttons, linked only through each record's Id and
 * ParentId. ModObje, nested inside ModulObje, derives from DorlezaNesneleri and sets the inherited
 * Versiyon, ModulId, SiraNo and Nesneler members in its parameterless constructor. All state is
 * set when an instance is constructed, and nothing else runs. The root record has Id 113 and
 * ParentId 0. Modules hang under the root or under other modules, forms hang under modules, and
 * buttons hang under forms.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Transactions;
using BelmeRo.Lib.DorlezaNesne;
namespace GenThk.WS.CVt
{
    /// <summary>
    /// ModulObje has no fields or methods of its own, so code refers to the catalogue type as
    /// ModulObje.ModObje. Any change to the catalogue belongs in the nested class's constructor,
    /// not here.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Marked serializable so the catalogue can be sent through the .NET serialization
        /// machinery. Runtime serialization of a derived type also needs DorlezaNesneleri and
        /// DorlezaNesneCL to be serializable. Only this attribute is shown here, so removing it
        /// stops ModObje instances from being serialized.
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// The constructor takes no arguments, so every ModObje gets the same content. Each
            /// call assigns a newly created list to Nesneler. Adding, removing or editing records
            /// in one instance's list therefore leaves the list of any other instance unchanged.
            /// </summary>
            public ModObje()
            {
                // Versiyon is assigned a string, so "1.2" is compared and stored as text, not as a
                // number. A value such as "1.10" would sort before "1.2" under ordinal string
                // comparison.
                Versiyon = "1.2";
                // ModulId 113 matches the Id of the root record in Nesneler, whose ParentId is 0.
                // Child Ids such as 1131412856886 and 1132003448462 also begin with the digits
                // 113. If ModulId changes while the root Id and these Ids stay as they are, the
                // data in this class no longer lines up.
                ModulId = 113;
                // SiraNo is a separate integer from ModulId (133 against 113). The two values are
                // not interchangeable, and editing one has no effect on the other.
                SiraNo = 133;
                // The tree exists only through ParentId values that name another record's Id. For
                // example, the form 1131412856891 has ParentId 1131412856886, the Genel module,
                // and its btnKayit button 1131412856898 has ParentId 1131412856891. The list is
                // not in parent-first order: the btnDosyaNo record 1131832753781 appears before
                // its form 1131412856959, and the Mobil Parametre form sits after the Mobil
                // Raporlar module although its parent is Mobil Tanımlar. Ids like 1131412856886
                // exceed int.MaxValue (2,147,483,647), so Id and ParentId need a type wider than
                // int. Ad values repeat: FrmGenelTahakkuk is used by many forms, btnKayit by many
                // buttons, and EkspresVezne by two modules. Only the Id tells these records apart.
                // Only form records set TurDetayKod (Islem, Tanitim, Analiz, Liste, Parametre or
                // Servis); module and button records leave it unset.
                Nesneler = new List<DorlezaNesneCL>
                {
                    //Genel tahakkuk  (100) Anadal
                    new DorlezaNesneCL {Id=113,ParentId=0,TurId=NesneTur.Modul,Ad="GenThk",Aciklama="Genel Tahakkuk"},

                    //Genel tahakkuk  (100) Modul
                    new DorlezaNesneCL{Id=1131412856886,ParentId=113,TurId=NesneTur.Modul,Ad="Genel",Aciklama="Genel"},

                    //Eğlence vergisi (310) işlem Form 
                    new DorlezaNesneCL{Id=1131412856891,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Eğlence Vergisi Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Eğlence vergisi (310) işlem Form  btnKayit
                    new DorlezaNesneCL{Id=1131412856898,ParentId=1131412856891,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Eğlence vergisi (310) işlem Form  btnKayitSil
                    new DorlezaNesneCL{Id=1131412856899,ParentId=1131412856891,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Eğlence vergisi (310) işlem Form  btnDosyaNo
                    new DorlezaNesneCL{Id=1131832753869,ParentId=1131412856891,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},


                    //Para cezaları Tahakkuk (240) işlem
                    new DorlezaNesneCL{Id=1131412856903,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Para Cezaları Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Para cezaları Tahakkuk (240) btnKayit
                    new DorlezaNesneCL{Id=1131412856908,ParentId=1131412856903,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Para cezaları Tahakkuk (240) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856909,ParentId=1131412856903,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Para cezaları Tahakkuk (240) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832753921,ParentId=1131412856903,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},



                    //Kabahatler Tahakkuk (260) işlem
                    new DorlezaNesneCL{Id=1131412856912,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Kabahatler Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Kabahatler Tahakkuk (260) btnKayit
                    new DorlezaNesneCL{Id=1131412856917,ParentId=1131412856912,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Kabahatler Tahakkuk (260) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856918,ParentId=1131412856912,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Kabahatler Tahakkuk (260) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832753975,ParentId=1131412856912,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},


                    //İşgaliye Tahakkuk (270) işlem
                    new DorlezaNesneCL{Id=1131412856922,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="İşgaliye Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //İşgaliye Tahakkuk (270) btnKayit
                    new DorlezaNesneCL{Id=1131412856926,ParentId=1131412856922,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //İşgaliye Tahakkuk (270) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856927,ParentId=1131412856922,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //İşgaliye Tahakkuk (270) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832754023,ParentId=1131412856922,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},


                    //Yangın Sigortası Tahakkuk (280) işlem
                    new DorlezaNesneCL{Id=1131412856930,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Yangın Sigorta Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Yangın Sigortası Tahakkuk (280) btnKayit
                    new DorlezaNesneCL{Id=1131412856934,ParentId=1131412856930,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Yangın Sigortası Tahakkuk (280) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856935,ParentId=1131412856930,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Yangın Sigortası Tahakkuk (280) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832754072,ParentId=1131412856930,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},


                    //Ecrimisil Tahakkuk (290) işlem
                    new DorlezaNesneCL{Id=1131412856941,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Ecrimisil Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Ecrimisil Tahakkuk (290) btnKayit
                    new DorlezaNesneCL{Id=1131412856946,ParentId=1131412856941,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Ecrimisil Tahakkuk (290) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856947,ParentId=1131412856941,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Ecrimisil Tahakkuk (290) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832754121,ParentId=1131412856941,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},

                    ////Otobüs Bilet Tahakkuk (390) işlem
                    new DorlezaNesneCL{Id=1131412856950,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmOtobusBilet",Aciklama="Otobüs Bilet Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Otobüs Bilet Tahakkuk (390) btnKayit
                    new DorlezaNesneCL{Id=1131412856955,ParentId=1131412856950,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Otobüs Bilet Tahakkuk (390) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856956,ParentId=1131412856950,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Otobüs Bilet Tahakkuk (390) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832754163,ParentId=1131412856950,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},

                    ////Köy Garajı Tahakkuk (392) işlem
                    new DorlezaNesneCL{Id=1131514632791,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Köy Garajı Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Köy Garajı Tahakkuk (392) btnKayit
                    new DorlezaNesneCL{Id=1131514632803,ParentId=1131514632791,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Köy Garajı Tahakkuk (392) btnKayitSil
                    new DorlezaNesneCL{Id=1131514632804,ParentId=1131514632791,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Köy Garajı Tahakkuk (392) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832754363,ParentId=1131514632791,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},

                    ////Otopark Harç Tahakkuk (350) işlem
                    new DorlezaNesneCL{Id=1131412856350,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmOtoParkHarciTahakkuk",Aciklama="Otopark Harc Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Otopark Harç Tahakkuk (350) btnKayit
                    new DorlezaNesneCL{Id=1131412856455,ParentId=1131412856350,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Otopark Harç Tahakkuk (350) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856556,ParentId=1131412856350,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},


                    //Yat limani işlemleri (10) Modul
                    new DorlezaNesneCL{Id=1131429542420,ParentId=1131412856886,TurId=NesneTur.Modul,Ad="YatLimani",Aciklama="Yat Limanı İşlemleri"},
                    //Elektrik Tahakkuk (10) form
                    new DorlezaNesneCL{Id=1131429342699,ParentId=1131429542420,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Yat Limanı Elektrik Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Elektrik Tahakkuk (10) btnKayit
                    new DorlezaNesneCL{Id=1131429342711,ParentId=1131429342699,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Elektrik Tahakkuk (10) btnKayitSil
                    new DorlezaNesneCL{Id=1131429342712,ParentId=1131429342699,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Elektrik Tahakkuk (10) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832754237,ParentId=1131429342699,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},

                    //Kira Tahakkuk (20) işlem 
                    new DorlezaNesneCL{Id=1131429542447,ParentId=1131429542420,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Yat Limanı Kira Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Kira Tahakkuk (20) btnKayit
                    new DorlezaNesneCL{Id=1131429542456,ParentId=1131429542447,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Kira Tahakkuk (20) btnKayitSil
                    new DorlezaNesneCL{Id=1131429542457,ParentId=1131429542447,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Kira Tahakkuk (20) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832754300,ParentId=1131429542447,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},


                    ////Pazar Yeri (120) Modul
                    new DorlezaNesneCL{Id=1131429542320,ParentId=1131412856886,TurId=NesneTur.Modul,Ad="PazarYeri",Aciklama="Pazar Yeri İşlemleri"},


                    //Pazaryerleri (120) işlem
                    new DorlezaNesneCL{Id=1131412852359,ParentId=1131429542320,TurId=NesneTur.Form,Ad="FrmPazarYeriTanitimi",Aciklama="Pazar Yeri Tanıtımı"
                    ,TurDetayKod=FormTipi.Tanitim},
                    //Pazaryerleri (120) btnKayit
                    new DorlezaNesneCL{Id=1131412356963,ParentId=1131412852359,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Pazaryerleri (120) btnDuzenle
                    new DorlezaNesneCL{Id=1131412352363,ParentId=1131412852359,TurId=NesneTur.Buton,Ad="btnPazarYeriDuzenle",Aciklama="Pazar Yeri Düzenleme Butonu"},

                    ////Pazar Yeri Sicil Eşleştirme (125) işlem
                    new DorlezaNesneCL{Id=1131232856959,ParentId=1131429542320,TurId=NesneTur.Form,Ad="FrmPazarYeriSicilEslestirme",Aciklama="Pazar Yeri Sicil Eşleştirme"
                    ,TurDetayKod=FormTipi.Islem},
                    //Pazar Yeri Sicil Eşleştirme (125) btnKayit
                    new DorlezaNesneCL{Id=1131412359963,ParentId=1131232856959,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},

                    ////Step 11 Sulama Suyu Tahakkuk (24001)
                    new DorlezaNesneCL{Id=1131917153882,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmSulamaSuyu",Aciklama="Sulama Suyu Tahakkuk",TurDetayKod=FormTipi.Islem},
                    new DorlezaNesneCL{Id=1131917147648,ParentId=1131917153882,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL{Id=1131917147658,ParentId=1131917153882,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},


                    ////Step 18 Tıbbi Atık (80)
                    new DorlezaNesneCL{Id=1132003448462,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmTibbiAtik",Aciklama="Tibbi Atik Tahakkuk",TurDetayKod=FormTipi.Islem},
                    new DorlezaNesneCL{Id=1132003448479,ParentId=1132003448462,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL{Id=1132003448489,ParentId=1132003448462,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},

                    ////Masa Sandalye (110) 
                    new DorlezaNesneCL{Id=1132007732447,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmMasaSandalye",Aciklama="Masa Sandalye Tahakkuk",TurDetayKod=FormTipi.Islem},
                    new DorlezaNesneCL{Id=1132007732457,ParentId=1132007732447,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL{Id=1132007732466,ParentId=1132007732447,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},

                    //Toplu Tahakkuk(125) işlem
                    new DorlezaNesneCL{Id=1131232852359,ParentId=1131429542320,TurId=NesneTur.Form,Ad="FrmPazarYeriTopluTahakkuk",Aciklama="Pazar Yeri Toplu Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Toplu Tahakkuk(125) btnKayit
                    new DorlezaNesneCL{Id=1131412350963,ParentId=1131232852359,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Toplu Tahakkuk(125) btnTahakkukIptal
                    new DorlezaNesneCL{Id=1131412302363,ParentId=1131232852359,TurId=NesneTur.Buton,Ad="btnTahakkukIptal",Aciklama="Pazar Yeri Tahakkuk İptal Butonu"},
                    //Toplu Tahakkuk(125) btnTahakkukEkle
                    new DorlezaNesneCL{Id=1131410352363,ParentId=1131232852359,TurId=NesneTur.Buton,Ad="btnTahakkukEkle",Aciklama="Pazar Yeri Tahakkuk Ekle Butonu"},
                    //Toplu Tahakkuk(25) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856964,ParentId=1131232852359,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Fiş iptal butonu"},

                    //Diğer Çeşitli Tahakkuk (500) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832753781,ParentId=1131412856959,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},

                    ////Diğer Çeşitli Tahakkuk (500) işlem
                    new DorlezaNesneCL{Id=1131412856959,ParentId=1131412856886,TurId=NesneTur.Form,Ad="FrmGenelTahakkuk",Aciklama="Diğer Çeşitli Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Diğer Çeşitli Tahakkuk (500) btnKayit
                    new DorlezaNesneCL{Id=1131412856963,ParentId=1131412856959,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Diğer Çeşitli Tahakkuk (500) btnThkTabloVazgec
                    new DorlezaNesneCL{Id=1131412856966,ParentId=1131412856959,TurId=NesneTur.Buton,Ad="btnThkTabloVazgec",Aciklama="İptal butonu"},
                    //Diğer Çeşitli Tahakkuk (500) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856965,ParentId=1131412856959,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},
                    //Diğer Çeşitli Tahakkuk (500) btnDosyaNo
                    new DorlezaNesneCL{Id=1131832753418,ParentId=1131412856959,TurId=NesneTur.Buton,Ad="btnDosyaNo",Aciklama="Dosya no butonu"},


                    ////Kesinleşmemiş Tahakkuk (210) 
                    new DorlezaNesneCL{Id=1131412856887,ParentId=113,TurId=NesneTur.Modul,Ad="KesinlesmemisThkIslemleri",Aciklama="Kesinleşmemiş Tahakkuk İşlemleri"},


                    ////Kesinleşmemiş Hasar Bedeli Tahakkuk (210) işlem
                    new DorlezaNesneCL{Id=1131514632799,ParentId=1131412856887,TurId=NesneTur.Form,Ad="FrmGenThkHasarBedeli",Aciklama="Hasar Bedeli Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Kesinleşmemiş Tahakkuk (210) btnKayit
                    new DorlezaNesneCL{Id=1131514632809,ParentId=1131514632799,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Kesinleşmemiş Tahakkuk (210) btnThkTabloVazgec
                    new DorlezaNesneCL{Id=1131412852323,ParentId=1131514632799,TurId=NesneTur.Buton,Ad="btnThkTabloVazgec",Aciklama="İptal butonu"},
                    //Kesinleşmemiş Tahakkuk (210) btnKayitSil
                    new DorlezaNesneCL{Id=1131443254424,ParentId=1131514632799,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},

                    ////Kesinleşmemiş Ecrimisil Tahakkuk (212) işlem
                    new DorlezaNesneCL{Id=1131514632399,ParentId=1131412856887,TurId=NesneTur.Form,Ad="FrmKesinlesmemisThkEcrimisil",Aciklama="Kesinleşmemiş Ecrimisil Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Kesinleşmemiş Ecrimisil Tahakkuk (212) btnKayit
                    new DorlezaNesneCL{Id=1131514232809,ParentId=1131514632399,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Kesinleşmemiş Ecrimisil Tahakkuk (212) btnThkTabloVazgec
                    new DorlezaNesneCL{Id=1131412352323,ParentId=1131514632399,TurId=NesneTur.Buton,Ad="btnThkTabloVazgec",Aciklama="İptal butonu"},
                    //Kesinleşmemiş Ecrimisil Tahakkuk (212) btnKayitSil
                    new DorlezaNesneCL{Id=1131443234424,ParentId=1131514632399,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},

                    ////Kesinleşmemiş Para Cezaları Tahakkuk (214) işlem
                    new DorlezaNesneCL{Id=1131514632499,ParentId=1131412856887,TurId=NesneTur.Form,Ad="FrmKesinlesmemisThkParaCezalari",Aciklama="Kesinleşmemiş Para Cezaları Tahakkuk"
                    ,TurDetayKod=FormTipi.Islem},
                    //Kesinleşmemiş Para Cezaları Tahakkuk (214) btnKayit
                    new DorlezaNesneCL{Id=1131514232909,ParentId=1131514632499,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Kesinleşmemiş Para Cezaları Tahakkuk (214) btnThkTabloVazgec
                    new DorlezaNesneCL{Id=1131412362323,ParentId=1131514632499,TurId=NesneTur.Buton,Ad="btnThkTabloVazgec",Aciklama="İptal butonu"},
                    //Kesinleşmemiş Para Cezaları Tahakkuk (214) btnKayitSil
                    new DorlezaNesneCL{Id=1131443233424,ParentId=1131514632499,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},

                    ////Ekspres vezne (25)  Modul
                    new DorlezaNesneCL{Id=1131412856968,ParentId=113,TurId=NesneTur.Modul,Ad="EkspresVezne",Aciklama="Ekspres Vezne"},

                    //Ekspres vezne (25)  işlem
                    new DorlezaNesneCL{Id=1131412856973,ParentId=1131412856968,TurId=NesneTur.Form,Ad="FrmVezneTahakkuk",Aciklama="Ekspres Vezne Tahakkuk İşlemi"
                    ,TurDetayKod=FormTipi.Islem},
                    //Ekspres vezne (25) btnKayit
                    new DorlezaNesneCL{Id=1131412856977,ParentId=1131412856973,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Ekspres vezne (25) btnKayitSil
                    new DorlezaNesneCL{Id=1131412856978,ParentId=1131412856973,TurId=NesneTur.Buton,Ad="btnKayitSil",Aciklama="Beyan iptal butonu"},

                    ////Tahakkuk İptal (95)  Modul
                    new DorlezaNesneCL{Id=1131412856981,ParentId=113,TurId=NesneTur.Modul,Ad="TahakkukIptal",Aciklama="Tahakkuk İptal İşlemleri"},

                    //Tahakkuk İptal (95) işlem
                    new DorlezaNesneCL{Id=1131412856985,ParentId=1131412856981,TurId=NesneTur.Form,Ad="FrmTahakkukIptal",Aciklama="Tahakkuk İptali"
                    ,TurDetayKod=FormTipi.Islem},
                    //Tahakkuk İptal (95) btnKayit
                    new DorlezaNesneCL{Id=1131412856989,ParentId=1131412856985,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},

                    //Tahakkuk İptal Onay (96) işlem
                    new DorlezaNesneCL{Id=1131412856993,ParentId=1131412856981,TurId=NesneTur.Form,Ad="FrmTahakkukIptalOnay",Aciklama="Tahakkuk İptal Onayı"
                    ,TurDetayKod=FormTipi.Islem},
                    //Tahakkuk İptal Onay (96) btnOnay
                    new DorlezaNesneCL{Id=1131412856997,ParentId=1131412856993,TurId=NesneTur.Buton,Ad="btnOnay",Aciklama="Onay butonu"},

                    ////Genel Tahakkuk İşlemler (900) Modul
                    new DorlezaNesneCL{Id=1131412857002,ParentId=113,TurId=NesneTur.Modul,Ad="Islemler",Aciklama="İşlemler"},

                    ////Genel Tahakkuk Beyan Kapatma (970) işlem
                    new DorlezaNesneCL{Id=1131417622444,ParentId=1131412857002,TurId=NesneTur.Form,Ad="FrmGenThkBeyanKapatma",Aciklama="Genel Tahakkuk Beyan Kapanış"
                    ,TurDetayKod=FormTipi.Islem},
                    //Genel Tahakkuk Beyan Kapatma (970) btnBeyanKapatmaKayit
                    new DorlezaNesneCL{Id=1131417633425,ParentId=1131417622444,TurId=NesneTur.Buton,Ad="btnBeyanKapatmaKayit",Aciklama="Beyan Kapatma butonu"},
                    //Genel Tahakkuk Beyan Kapatma (970) btnBeyanKapatmaKayitIptal
                    new DorlezaNesneCL{Id=1131428953041,ParentId=1131417622444,TurId=NesneTur.Buton,Ad="btnBeyanKapatmaKayitIptal",Aciklama="Beyan Kapatma iptal butonu"},

                    //Genel Tahakkuk Analizler (400) Modul
                    new DorlezaNesneCL{Id=1131417623615,ParentId=113,TurId=NesneTur.Modul,Ad="Analizler",Aciklama="Genel Tahakkuk Analizler"},
                    ////Tahakkuk Kontrol (110) işlem
                    new DorlezaNesneCL{Id=1131412332389,ParentId=1131417623615,TurId=NesneTur.Form,Ad="AnlzTahakkukKontrol",Aciklama="Tahakkuk Kontrol"
                    ,TurDetayKod=FormTipi.Analiz},

                    //Raporlar (400) Modul
                    new DorlezaNesneCL{Id=1131412857015,ParentId=113,TurId=NesneTur.Modul,Ad="Raporlar",Aciklama="Raporlar"},
                    //Beyan Listesi (410) işlem
                    new DorlezaNesneCL{Id=1131412857019,ParentId=1131412857015,TurId=NesneTur.Form,Ad="RapBeyanListesi",Aciklama="Beyan Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Beyan Kapama Listesi (411) işlem
                    new DorlezaNesneCL{Id=1131412857020,ParentId=1131412857015,TurId=NesneTur.Form,Ad="RapBeyanKapamaListesi",Aciklama="Genel Tahakkuk Beyan Kapama Listesi"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Köy Garajı Raporları (563) Modul
                    new DorlezaNesneCL{Id=1131432331579,ParentId=1131412857015,TurId=NesneTur.Modul,Ad="KoyGarajiRaporlari",Aciklama="Köy Garajı Raporları"},
                    //Plaka Bazlı Tahakkuk Tahsilat Raporu (563) işlem
                    new DorlezaNesneCL{Id=1131412857123,ParentId=1131432331579,TurId=NesneTur.Form,Ad="RapPlakaBazliTahkTahsRaporu",Aciklama="Plaka Bazlı Tahakkuk Tahsilat Raporu"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Pazaryerleri (415) Modul
                    new DorlezaNesneCL{Id=1131432332579,ParentId=1131412857015,TurId=NesneTur.Modul,Ad="PazarYeriRaporlari",Aciklama="Pazar Yeri Raporları"},
                    //Tahakkuk Listesi (415) işlem
                    new DorlezaNesneCL{Id=1131412850123,ParentId=1131432332579,TurId=NesneTur.Form,Ad="RapPazarYeriTahakkukListesi",Aciklama="Pazar Yeri Tahakkuk Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    ////Ekspres Vezne(25) Modul
                    new DorlezaNesneCL{Id=1131432331578,ParentId=1131412857015,TurId=NesneTur.Modul,Ad="EkspresVezne",Aciklama="Ekspres Vezne Raporları"},
                    //Tahakkuk/Tahsilat Listesi (25) işlem
                    new DorlezaNesneCL{Id=1131412007000,ParentId=1131432331578,TurId=NesneTur.Form,Ad="RapEkspresVezneThkTahsilat",Aciklama="Tahakkuk/Tahsilat Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Vezne Detay Listesi (25) işlem
                    new DorlezaNesneCL{Id=1131432331600,ParentId=1131432331578,TurId=NesneTur.Form,Ad="RapEkspresVezneDetayListe",Aciklama="Vezne Detay Listesi"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Otobüs Bilet (390) Modul
                    new DorlezaNesneCL{Id=1131831252071,ParentId=1131412857015,TurId=NesneTur.Modul,Ad="OtobusBiletRaporlari",Aciklama="Otobus Bilet Raporları"},
                    //Otobüs Bilet Takip Kartı (391) işlem
                    new DorlezaNesneCL{Id=1131831252083,ParentId=1131831252071,TurId=NesneTur.Form,Ad="RapOtobusBiletTakipKarti",Aciklama="Otobüs Bilet Takip Kartı"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Para Cezaları (240) Modul
                    new DorlezaNesneCL{Id=1131831252072,ParentId=1131412857015,TurId=NesneTur.Modul,Ad="ParaCezalariRaporlari",Aciklama="Para Cezaları Raporları"},
                    //Para Cezaları Tahsilat (240) işlem
                    new DorlezaNesneCL{Id=1131831252084,ParentId=1131831252072,TurId=NesneTur.Form,Ad="RapParaCezalariTahsilatListesi",Aciklama="Para Cezalari Tahsilat Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Para Cezaları Tahakkuk/Tahsilat/Bakiye (240) işlem
                    new DorlezaNesneCL{Id=1131831255694,ParentId=1131831252072,TurId=NesneTur.Form,Ad="RapParaCezasıTahakkukRapur",Aciklama="Tahakkuk Tahsilat Bakiye Listesi"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Kabahatler (260) Modul
                    new DorlezaNesneCL{Id=1131831252082,ParentId=1131412857015,TurId=NesneTur.Modul,Ad="KabahatlerRaporlari",Aciklama="Kabahatler Raporları"},
                    //Kabahatler Tahsilat (260) işlem
                    new DorlezaNesneCL{Id=1131831252094,ParentId=1131831252082,TurId=NesneTur.Form,Ad="RapKabahatlerTahsilatListesi",Aciklama="Kabahatler Tahsilat Listesi"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Tahakkuk Listeleri (9999) Modul
                    new DorlezaNesneCL{Id=1131412857023,ParentId=113,TurId=NesneTur.Modul,Ad="TahakkukRaporlari",Aciklama="Tahakkuk Raporları"},
                    //Tahakkuk (9999) işlem
                    new DorlezaNesneCL{Id=1131412857027,ParentId=1131412857023,TurId=NesneTur.Form,Ad="RapTahakkuk",Aciklama="Tahakkuk Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Tahakkuk İptal (9999) işlem
                    new DorlezaNesneCL{Id=1131412857032,ParentId=1131412857023,TurId=NesneTur.Form,Ad="RapTahakkukIptal",Aciklama="Tahakkuk İptal Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Tahakkuk/Tahsilat/Bakiye Liste (9999) işlem
                    new DorlezaNesneCL{Id=1131412857036,ParentId=1131412857023,TurId=NesneTur.Form,Ad="RapTahakkukTahsilatBakiye",Aciklama="Tahakkuk Tahsilat Bakiye Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Tahsilat Liste (9999) işlem
                    new DorlezaNesneCL{Id=1131412857041,ParentId=1131412857023,TurId=NesneTur.Form,Ad="RapTahsilat",Aciklama="Tahsilat Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Borçlular Listesi (9999) işlem
                    new DorlezaNesneCL{Id=1131412857048,ParentId=1131412857023,TurId=NesneTur.Form,Ad="RapTahakkukBorclular",Aciklama="Borçlular Listesi"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Muhasebe Gelir (1600) Modul
                    new DorlezaNesneCL{Id=1131412857052,ParentId=113,TurId=NesneTur.Modul,Ad="MuhasebeRaporu",Aciklama="Muhasebe Gelir Raporları"},
                    //Tahakkuk Listesi (1600) işlem
                    new DorlezaNesneCL{Id=1131412857056,ParentId=1131412857052,TurId=NesneTur.Form,Ad="RapMuhTahakkuk",Aciklama="Tahakkuk Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Tahakkuk İptal Listesi (1600) işlem
                    new DorlezaNesneCL{Id=1131412857060,ParentId=1131412857052,TurId=NesneTur.Form,Ad="RapMuhTahakkukIptal",Aciklama="Tahakkuk İptal Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Tahsilat Listesi (1601) işlem
                    new DorlezaNesneCL{Id=1131412857064,ParentId=1131412857052,TurId=NesneTur.Form,Ad="RapMuhTahsilat",Aciklama="Tahsilat Listesi"
                    ,TurDetayKod=FormTipi.Liste},
                    //Bakiye Listesi (1602) işlem
                    new DorlezaNesneCL{Id=1131412857068,ParentId=1131412857052,TurId=NesneTur.Form,Ad="RapMuhBakiye",Aciklama="Bakiye Listesi"
                    ,TurDetayKod=FormTipi.Liste},

                    ////Mobil Tanımlar (503) Modul
                    new DorlezaNesneCL{Id=1131412856723,ParentId=113,TurId=NesneTur.Modul,Ad="MobilTahsilat",Aciklama="Mobil Tanımlar"},
                    //Kullanıcı Tanıtımı (503) işlem
                    new DorlezaNesneCL{Id=1131412856824,ParentId=1131412856723,TurId=NesneTur.Form,Ad="FrmBvkMobilKullaniciTanitimi",Aciklama="Mobil Kullanıcı Tanıtımı",TurDetayKod=FormTipi.Tanitim},
                    new DorlezaNesneCL{Id=1131412856825,ParentId=1131412856824,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Vergi Grubu Tanıtımı (510) işlem
                    new DorlezaNesneCL{Id=1131412856826,ParentId=1131412856723,TurId=NesneTur.Form,Ad="FrmBvkMobilVergiGrubuTanitimi",Aciklama="Mobil Vergi Grubu Tanıtımı",TurDetayKod=FormTipi.Tanitim},
                    new DorlezaNesneCL{Id=1131412856827,ParentId=1131412856826,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},

                    ////Mobil Raporlar (504) Modul
                    new DorlezaNesneCL{Id=1131412856923,ParentId=113,TurId=NesneTur.Modul,Ad="MobilTahsilatRaporlar",Aciklama="Mobil Raporlar"},
                    //Tahsilat (504) işlem
                    new DorlezaNesneCL{Id=1131412857723,ParentId=1131412856923,TurId=NesneTur.Form,Ad="RapMobilTahsilatListesi",Aciklama="Mobil Tahsilat Listesi"
                    ,TurDetayKod=FormTipi.Liste},

                    //Mobil Parametre (75) işlem
                    new DorlezaNesneCL{Id=1131412856873,ParentId=1131412856723,TurId=NesneTur.Form,Ad="FrmMobilM01Parametre",Aciklama="Mobil Parametre"
                    ,TurDetayKod=FormTipi.Parametre},
                    new DorlezaNesneCL{Id=1131412856874,ParentId=1131412856873,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},

                    ////Tanıtımlar (615) Modul
                    new DorlezaNesneCL{Id=1131513339427,ParentId=113,TurId=NesneTur.Modul,Ad="Tanitimlar",Aciklama="Tanıtımlar"},
                    //Sulama İş Türü Tanıtımı (615) işlem
                    new DorlezaNesneCL{Id=1131917953579,ParentId=1131513339427,TurId=NesneTur.Form,Ad="FrmSulamaIsTuru",Aciklama="Sulama İş Türü Tanitimi",TurDetayKod=FormTipi.Tanitim},
                    new DorlezaNesneCL{Id=1131917953594,ParentId=1131917953579,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL{Id=1131917953605,ParentId=1131917953579,TurId=NesneTur.Buton,Ad="btnSil",Aciklama="Silme butonu"},
                    //Sulama Kanal Tanıtımı (616) işlem
                    new DorlezaNesneCL{Id=1131917957509,ParentId=1131513339427,TurId=NesneTur.Form,Ad="FrmSulamaKanal",Aciklama="Sulama Kanal Tanitimi",TurDetayKod=FormTipi.Tanitim},
                    new DorlezaNesneCL{Id=1131917957524,ParentId=1131917957509,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL{Id=1131917957539,ParentId=1131917957509,TurId=NesneTur.Buton,Ad="btnSil",Aciklama="Silme butonu"},
                    //Sulama Personel Tanıtımı (617) işlem
                    new DorlezaNesneCL{Id=1131917957573,ParentId=1131513339427,TurId=NesneTur.Form,Ad="FrmSulamaPersonel",Aciklama="Sulama Personel Tanitimi",TurDetayKod=FormTipi.Tanitim},
                    new DorlezaNesneCL{Id=1131917957581,ParentId=1131917957573,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    new DorlezaNesneCL{Id=1131917957582,ParentId=1131917957573,TurId=NesneTur.Buton,Ad="btnSil",Aciklama="Silme butonu"},
                    ////Servis Ana Dal Gelir WS Tanimlar
                    new DorlezaNesneCL{Id=1131412857072,ParentId=113,TurId=NesneTur.Modul,Ad="Servis",Aciklama="Servis"},
                    new DorlezaNesneCL{Id=1131412857076,ParentId=1131412857072,TurId=NesneTur.Form,Ad="FrmGenelParametre",Aciklama="Genel Parametre",TurDetayKod=FormTipi.Parametre},
                    new DorlezaNesneCL{Id=1131412857081,ParentId=1131412857076,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    //Otobüs Bilet Parametre
                    new DorlezaNesneCL{Id=1131830639942,ParentId=1131412857072,TurId=NesneTur.Form,Ad="FrmOtobusBiletParametre",Aciklama="Otobüs Bilet Parametre",TurDetayKod=FormTipi.Parametre},
                    //Otobüs Bilet Parametre btnKayit
                    new DorlezaNesneCL{Id=1131830639962,ParentId=1131830639942,TurId=NesneTur.Buton,Ad="btnKayit",Aciklama="Kayıt butonu"},
                    
                    //İşgaliye Aylık Tahakkuk (8301)
                    new DorlezaNesneCL { Id=1131502233166, ParentId=1131412857072, TurId=NesneTur.Form, Ad= "FrmIsgaliyeAylikTahakkuk", Aciklama= "İşgaliye Aylık Tahakkuk İşlemi", TurDetayKod = FormTipi.Servis},
                    new DorlezaNesneCL { Id=1131502233178, ParentId=1131502233166, TurId=NesneTur.Buton, Ad= "btnIslem", Aciklama= "Tahakkuk yap butonu"},
                    new DorlezaNesneCL { Id=1131502233183, ParentId=1131502233166, TurId=NesneTur.Buton, Ad= "btnIptal", Aciklama= "Tahakkuk iptal butonu"},

                    //Yeni Yıl Tahakkuk (8501)
                    new DorlezaNesneCL { Id=1131412357076, ParentId=1131412857072, TurId=NesneTur.Form, Ad= "FrmYeniYilTahakkuk", Aciklama= "Yeni Yıl Tahakkuk İşlemi", TurDetayKod = FormTipi.Servis },
                    new DorlezaNesneCL { Id=1131502333183, ParentId=1131412357076, TurId=NesneTur.Buton, Ad= "btnIptalIslemi", Aciklama= "İşlem Butonu"},

                    //Veritabanı Güncelleme (156)
                    new DorlezaNesneCL { Id=1131412857085, ParentId=1131412857072, TurId=NesneTur.Form, Ad= "FrmVtDuzenle", Aciklama= "Veritabanı Güncelleme", TurDetayKod = FormTipi.Servis },

                };
            }
        }
    }
}
