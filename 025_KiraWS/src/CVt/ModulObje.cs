/*
 * Builds a fixed catalogue of objects for the module with Id 111 as a flat list that encodes a
 * tree through ParentId. The root entry is of kind Modul with ParentId 0. Nine Menu entries point
 * to 111. Form entries hang under menus, and Buton entries hang under forms. Every value is set in
 * the ModObje constructor, so each new instance carries the same data and needs no other call
 * before use. The two service classes in the same namespace group validate each request first with
 * ServisIstekIslemCI.IstekKontrol and then hand the work to their CI or VtOlustur helpers.
 */
using System;
using System.Collections.Generic;
using BelmeRo.WS.CIslem;
using Kira.WS.CIslem;
using BelmeRo.WS.CVt;
using BelmeRo.Lib.DorlezaNesne;
namespace Kira.WS.CVt
{
    /// <summary>
    /// ModulObje holds no members of its own and only wraps the nested ModObje type, so callers
    /// reach the catalogue as ModulObje.ModObje. Only the nested class is marked Serializable, and
    /// it inherits DorlezaNesneleri, which supplies the Versiyon, ModulId, SiraNo and Nesneler
    /// members filled below.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Modul Objeleri
        /// </summary>
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            /// <summary>
            /// Yapıcı metot
            /// </summary>
            public ModObje()
            {
                // Versiyon is stored as the string "1.2", not as a number, so any comparison
                // against it works on text.
                Versiyon = "1.2";
                // ModulId must equal the Id of the root Modul entry and the ParentId of every Menu
                // entry in the list below, all of which use 111. If this value changes without
                // those entries, the menus no longer point to the module. Every Id in the list
                // also starts with the digits 111.
                ModulId = 111;
                // SiraNo is set to the fixed value 134, which matches no Id or ParentId in the
                // list.
                SiraNo = 134;
                // Each Id appears once in this list, but Ad does not: btnKayit occurs under
                // several forms and is only distinguished by its ParentId. A parent always comes
                // before its children here, so one pass over the list meets each node after its
                // parent. For example, btnKayit 1111412855620 has parent 1111412855614, the
                // FrmTahakkukIptal form. That form points to menu 1111412855607, TahakkukIptal,
                // which points to module 111. Only Form entries set TurDetayKod, picking Islem,
                // Tanitim, Rapor, Liste, Parametre or Servis. Menu, Buton and Modul entries leave
                // it at its default. Some forms, such as every Rapor or Liste entry and
                // FrmKiraKontroller, have no button children at all. A new button must reuse its
                // form's Id as ParentId and take a fresh Id not already in the list.
                Nesneler = new List<DorlezaNesneCL>()
                {
                 //Modul
                    new DorlezaNesneCL()
                       {Id = 111, ParentId = 0, TurId = NesneTur.Modul, Ad = "Kira", Aciklama = "Kira Tahakkuk"},               
                   //Beyanlar  
                    new DorlezaNesneCL()
                        {Id = 1111412855589, ParentId = 111, TurId =NesneTur.Menu, Ad ="Beyanlar" , Aciklama = "Kira Beyanlar"},                                  
                    //kira beyan tahakkuk                  
                    new DorlezaNesneCL()
                       {Id = 1111412855593, ParentId = 1111412855589, TurId = NesneTur.Form, Ad = "FrmBeyanTahakkuk", 
                       Aciklama = "Kira Beyan Tahakkuk" ,TurDetayKod=FormTipi.Islem},                               
                    new DorlezaNesneCL()
                       {Id = 1111412855598, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                               
                    new DorlezaNesneCL()
                       {Id = 1111412855602, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "btnHesapKayit", Aciklama = "Hesap dönem kayıt butonu"}, 
					new DorlezaNesneCL()
                       {Id = 1111434543345, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "btnEkTahakkukkayit", Aciklama = "Ek Tahakkuk Kayit"},														                               
                    new DorlezaNesneCL()
                       {Id = 1111412855615, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "btnDosyaNo", Aciklama = "Dosya No"},                                                     
                   new DorlezaNesneCL()
                       {Id = 1111428953470, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "btnKayitSil", Aciklama = "Beyan iptal butonu"},
					new DorlezaNesneCL()
                       {Id = 1111434543346, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "btnDamgakayit", Aciklama = "Damga Tahakkuk Kayit"},	
                    new DorlezaNesneCL()
                       {Id = 1111412856966, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "btnThkTabloVazgec", Aciklama = "İptal butonu"},               
					new DorlezaNesneCL()
                       {Id = 1111412943980, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "BelgeEkle", Aciklama = "Belge Ekleme ve Güncelleme"},               
                   new DorlezaNesneCL()
                       {Id = 1111412943987, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "Belgesil", Aciklama = "Belge Silme"},               
                   new DorlezaNesneCL()
                       {Id = 1111412943993, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "BelgeGoster", Aciklama = "Belge Görüntüleme"},               
                   new DorlezaNesneCL()
                       {Id = 1111412944000, ParentId = 1111412855593, TurId = NesneTur.Buton, Ad = "BelgeIndir", Aciklama = "Belge İndirme"},
			
                    //kira tahakkuk iptal 
                   new DorlezaNesneCL()
                        {Id = 1111412855607, ParentId = 111, TurId =NesneTur.Menu, Ad ="TahakkukIptal" , Aciklama = "Kira Tahakkuk İptal İşlemleri"},                                                                        
                   new DorlezaNesneCL()
                       {Id = 1111412855614, ParentId = 1111412855607, TurId = NesneTur.Form, Ad = "FrmTahakkukIptal", 
                       Aciklama = "Kira Tahakkuk İptali" ,TurDetayKod=FormTipi.Islem},                               
                    new DorlezaNesneCL()
                       {Id = 1111412855620, ParentId = 1111412855614, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                               
                   new DorlezaNesneCL()
                       {Id = 1111412855625, ParentId = 1111412855607, TurId = NesneTur.Form, Ad = "FrmTahakkukIptalOnay", 
                       Aciklama = "Kira Tahakkuk İptal Onayı" ,TurDetayKod=FormTipi.Islem},                               
                    new DorlezaNesneCL()
                       {Id = 1111412855629, ParentId = 1111412855625, TurId = NesneTur.Buton, Ad = "btnOnay", Aciklama = "Onay butonu"},                               
				//Kira Beyan Kapama
                   new DorlezaNesneCL()
                        {Id = 1111412855634, ParentId = 111, TurId =NesneTur.Menu, Ad ="Islemler" , Aciklama = "Kira İşlemler"},                                                                        
                   new DorlezaNesneCL()
                       {Id = 1111417622444, ParentId = 1111412855634, TurId = NesneTur.Form, Ad = "FrmKiraBeyanKapatma", 
                       Aciklama = "Kira Beyan Kapanış" ,TurDetayKod=FormTipi.Islem},                               
                   new DorlezaNesneCL()
                       {Id = 1111417633425, ParentId = 1111417622444, TurId = NesneTur.Buton, Ad = "btnBeyanKapatmaKayit", Aciklama = "Beyan Kapatma butonu"},                               
                    new DorlezaNesneCL()
                       {Id = 1111428953041, ParentId = 1111417622444, TurId = NesneTur.Buton, Ad = "btnBeyanKapatmaKayitIptal", Aciklama = "Beyan Kapatma iptal butonu"},                               
				 //Tasinir Menkul
                    new DorlezaNesneCL()
                       {Id = 1111417634424, ParentId = 1111412855634, TurId = NesneTur.Form, Ad = "FrmMenkulTasima", 
                       Aciklama = "Kira Menkul Taşıma" ,TurDetayKod=FormTipi.Islem},                               
					new DorlezaNesneCL()
                       {Id = 1111412343545, ParentId = 1111417634424, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                               
					

                   //Tanitimlar
                   new DorlezaNesneCL()
                        {Id = 1111735550256, ParentId = 111, TurId =NesneTur.Menu, Ad ="Tanitimlar" , Aciklama = "Tanıtımlar"},                                                                        
					//Menkul Tanımı
                   new DorlezaNesneCL()
                       {Id = 1111417343213, ParentId = 1111735550256, TurId = NesneTur.Form, Ad = "FrmKiraMenkulTanimi", 
                       Aciklama = "Kira Menkul Tanımı" ,TurDetayKod=FormTipi.Tanitim},                               
                   new DorlezaNesneCL()
                       {Id = 1111417342454, ParentId = 1111417343213, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                               
                   new DorlezaNesneCL()
                       {Id = 1111428545334, ParentId = 1111417343213, TurId = NesneTur.Buton, Ad = "btnKayitIptal", Aciklama = "Kayıt iptal butonu"},                               
					new DorlezaNesneCL()
                       {Id = 1111434488947, ParentId = 1111417343213, TurId = NesneTur.Buton, Ad = "btnAdresTasım", Aciklama = "Adres No Taşıma Kayit butonu"},                               
 				    //kira grubu
                   new DorlezaNesneCL()
                       {Id = 1111417645544, ParentId = 1111735550256, TurId = NesneTur.Form, Ad = "FrmKiraGrupTanimi", 
                       Aciklama = "Kira Grup Tanımı" ,TurDetayKod=FormTipi.Tanitim},                               
                   new DorlezaNesneCL()
                       {Id = 1111417635654, ParentId = 1111417645544, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                               
                    new DorlezaNesneCL()
                       {Id = 1111428545431, ParentId = 1111417645544, TurId = NesneTur.Buton, Ad = "btnKayitIptal", Aciklama = "Kayıt iptal butonu"},                               
					
					 //faliyet turu
                   new DorlezaNesneCL()
                       {Id = 1111735440750, ParentId = 1111735550256, TurId = NesneTur.Form, Ad = "FrmKiraFaliyetTuru", 
                       Aciklama = "Kira Faliyet Türü" ,TurDetayKod=FormTipi.Tanitim},                               
                   new DorlezaNesneCL()
                       {Id = 1111735440764, ParentId = 1111735440750, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                               
                     new DorlezaNesneCL()
                       {Id = 1111735440775, ParentId = 1111735440750, TurId = NesneTur.Buton, Ad = "btnKayitIptal", Aciklama = "Kayıt iptal butonu"},                               
                   
                    //Analizler
                    new DorlezaNesneCL()
                        {Id = 1111417623615, ParentId = 111, TurId =NesneTur.Menu, Ad ="Analizler" , Aciklama = "Kira Analizler"},                
					//tahakkukkontrol
                    new DorlezaNesneCL()
                       {Id = 1111412332389, ParentId = 1111417623615, TurId = NesneTur.Form, Ad = "AnlzTahakkukKontrol", 
                       Aciklama = "Tahakkuk Kontrol" ,TurDetayKod=FormTipi.Rapor}, 
					//Raporlar
                    new DorlezaNesneCL()
                        {Id = 1111412855645, ParentId = 111, TurId =NesneTur.Menu, Ad ="Raporlar" , Aciklama = "Raporlar"}, 
                    // kira beyan listesi
                    new DorlezaNesneCL()
                       {Id = 1111412855650, ParentId = 1111412855645, TurId = NesneTur.Form, Ad = "RapBeyanListesi", 
                       Aciklama = "Kira Beyan Listesi" ,TurDetayKod=FormTipi.Liste},                               
                    // kira dosyalar listesi
                    new DorlezaNesneCL()
                       {Id = 1111412855651, ParentId = 1111412855645, TurId = NesneTur.Form, Ad = "RapDosyaNoListesi", 
                       Aciklama = "Kira Dosya No Listesi" ,TurDetayKod=FormTipi.Liste},                      
                   // kira beyan kapama listesi
                    new DorlezaNesneCL()
                       {Id = 1111425438012, ParentId = 1111412855645, TurId = NesneTur.Form, Ad = "RapBeyanKapamaListesi", 
                       Aciklama = "Kira Beyan Kapama Listesi" ,TurDetayKod=FormTipi.Liste},  
					// Kira menkul raporu
					 new DorlezaNesneCL()
                       {Id = 1111425438023, ParentId = 1111412855645, TurId = NesneTur.Form, Ad = "RapKiraMenkulRaporlari", 
                       Aciklama = "Kira Menkul Raporları" ,TurDetayKod=FormTipi.Liste},   
					// Gayri Menkul Raporu
					 new DorlezaNesneCL()
                       {Id = 1111734532959, ParentId = 1111412855645, TurId = NesneTur.Form, Ad = "RapGayriMenkulRaporu", 
                       Aciklama = "Gayri Menkul Raporu" ,TurDetayKod=FormTipi.Liste},   
					// Tahakkuk Raporlari
                   new DorlezaNesneCL()
                        {Id = 1111412855655, ParentId = 111, TurId =NesneTur.Menu, Ad ="TahakkukRaporlari" , Aciklama = "Kira Tahakkuk Raporları"}, 
                    // kira tahakkuk listesi
                    new DorlezaNesneCL()
                       {Id = 1111412855659, ParentId = 1111412855655, TurId = NesneTur.Form, Ad = "RapTahakkuk", 
                       Aciklama = "Kira Tahakkuk Listesi" ,TurDetayKod=FormTipi.Liste},                       
                    // kira tahakkuk iptal listesi
                    new DorlezaNesneCL()
                       {Id = 1111412855663, ParentId = 1111412855655, TurId = NesneTur.Form, Ad = "RapTahakkukIptal", 
                       Aciklama = "Kira Tahakkuk İptal Listesi" ,TurDetayKod=FormTipi.Liste},                                             
                   //Kira Tahakkuk Tahsilat Bakiye
                   new DorlezaNesneCL()
                       {Id = 1111412855667, ParentId = 1111412855655, TurId = NesneTur.Form, Ad = "RapTahakkukTahsilatBakiye", 
                       Aciklama = "Kira Tahakkuk Tahsilat Bakiye Listesi" ,TurDetayKod=FormTipi.Liste},     
			        // Kira tahsilat
                    new DorlezaNesneCL()
                       {Id = 1111412855670, ParentId = 1111412855655, TurId = NesneTur.Form, Ad = "RapTahsilat", 
                       Aciklama = "Kira Tahsilat Listesi" ,TurDetayKod=FormTipi.Liste},  
			        // Kira borclular 
                    new DorlezaNesneCL()
                       {Id = 1111412855674, ParentId = 1111412855655, TurId = NesneTur.Form, Ad = "RapTahakkukBorclular", 
                       Aciklama = "Kira Borçlular Listesi" ,TurDetayKod=FormTipi.Liste},                          
					
					//Kira muhasebe
                   new DorlezaNesneCL()
                        {Id = 1111412855678, ParentId = 111, TurId =NesneTur.Menu, Ad ="MuhasebeRaporu" , Aciklama = "Kira Muhasebe Gelir Raporları"}, 
                    // Kira Muhasbe tahakkuk
                    new DorlezaNesneCL()
                       {Id = 1111412855681, ParentId = 1111412855678, TurId = NesneTur.Form, Ad = "RapMuhTahakkuk", 
                       Aciklama = "Kira Tahakkuk Listesi" ,TurDetayKod=FormTipi.Liste},                       
                    // Kira Muhasebe tahakkuk iptal
                    new DorlezaNesneCL()
                       {Id = 1111412855685, ParentId = 1111412855678, TurId = NesneTur.Form, Ad = "RapMuhTahakkukIptal", 
                       Aciklama = "Kira Tahakkuk İptal Listesi" ,TurDetayKod=FormTipi.Liste},                                             
                   //Kira Muhasebe Tahsilat
                   new DorlezaNesneCL()
                       {Id = 1111412855689, ParentId = 1111412855678, TurId = NesneTur.Form, Ad = "RapMuhTahsilat", 
                       Aciklama = "Kira Tahsilat Listesi" ,TurDetayKod=FormTipi.Liste},     
			        // Kira Muhasebe Bakiye
                    new DorlezaNesneCL()
                       {Id = 1111412855692, ParentId = 1111412855678, TurId = NesneTur.Form, Ad = "RapMuhBakiye", 
                       Aciklama = "Kira Bakiye Listesi" ,TurDetayKod=FormTipi.Liste},  
				   
                   //servis
                    new DorlezaNesneCL()
                        {Id = 1111412855697, ParentId = 111, TurId =NesneTur.Menu, Ad ="Servis" , Aciklama = "Kira Servis"},                                                                        
                    new DorlezaNesneCL()
                       {Id = 1111412855701, ParentId = 1111412855697, TurId = NesneTur.Form, Ad = "FrmGenelParametre", 
                       Aciklama = "Kira Genel Parametre" ,TurDetayKod=FormTipi.Parametre},               
                   new DorlezaNesneCL()
                       {Id = 1111412855705, ParentId = 1111412855701, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                   
                   new DorlezaNesneCL()
                       {Id = 1111417322353, ParentId = 1111412855697, TurId = NesneTur.Form, Ad = "FrmKiraYetki", 
                       Aciklama = "Kira Yetki Parametre" ,TurDetayKod=FormTipi.Servis},                                                                                 
                    new DorlezaNesneCL()
                       {Id = 1111414345323, ParentId = 1111417322353, TurId = NesneTur.Buton, Ad = "btnKayit", Aciklama = "Kayıt butonu"},                               
                    //kira kontroller
					new DorlezaNesneCL()
                       {Id = 1111417645543, ParentId = 1111412855697, TurId = NesneTur.Form, Ad = "FrmKiraKontroller", 
                       Aciklama = "Kira Kontroller" ,TurDetayKod=FormTipi.Servis},                                                                                 
                    //VT Düzenle
                   new DorlezaNesneCL()
                       {Id = 1111412855709, ParentId = 1111412855697, TurId = NesneTur.Form, Ad = "FrmVtDuzenle", 
                       Aciklama = "Kira Veritabanı Güncelleme" ,TurDetayKod=FormTipi.Servis},                                                                                 
				
                };
            }
        }
    }
}
