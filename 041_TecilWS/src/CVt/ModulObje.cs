/*
 * Builds a fixed tree that describes one module's menus, screens and buttons, so that code taking
 * a DorlezaNesneleri can read what the module offers. The outer ModulObje class holds no state and
 * only wraps the nested ModObje class. ModObje does all of its work in its constructor: it sets
 * three inherited header values and replaces Nesneler with a hard-coded list of DorlezaNesneCL
 * entries. Each entry points to its parent through ParentId, and the whole tree hangs from one
 * root module entry whose ParentId is 0. Nothing is read from outside, so every new instance
 * yields the same tree.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.DorlezaNesne;

namespace Tecil.WS.CVt
{
    /// <summary>
    /// Açıklama           : Tecil.WS projesi modül nesnesi dosyasidir.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Does nothing because the outer class has no fields to set. A ModObje can be created on
        /// its own without first creating a ModulObje.
        /// </summary>
        public ModulObje()
        { }


        //************************************************
        // Açıklama : Modül Nesneleri Entity Objesi
        //**********************************************
        [Serializable]
        public class ModObje : DorlezaNesneleri
        {
            public ModObje()
            {
                // Versiyon, ModulId and SiraNo are not declared here, so they come from the
                // DorlezaNesneleri base class. ModulId is kept equal to the Id of the root entry
                // in the list below (190), and every top-level menu uses 190 as its ParentId. If
                // the module Id changes, change the root entry's Id and those ParentIds with it,
                // or the menus lose their parent.
                Versiyon = "1.2"; ModulId = 190; SiraNo = 170;
                // The list is a flat tree linked by ParentId. The root Modul entry has ParentId 0,
                // and Menu entries hang under it or under another menu. Form entries hang under a
                // menu, and their KayitButon or Buton entries hang under the form. For example,
                // the peşin ödeme button 1901500134682 has ParentId 1901412852455, which is the
                // FrmTahakkukTecil2 form. That form's ParentId is 1901412852427, the "Tecil" menu,
                // whose ParentId is 190, the module. Button names such as btnKayit, btnKayitSil
                // and btnPesinOdeme repeat under many forms, so only the Id and ParentId pair
                // tells them apart. A new entry therefore needs an Id not used anywhere else in
                // the list. Otherwise a child's ParentId could match two entries.
                Nesneler = new List<DorlezaNesneCL>
                {
                       new DorlezaNesneCL {Id=190, ParentId=0           ,  TurId=NesneTur.Modul       , Ad="Tecil",                   Aciklama="Tahakkuk Tecil İşlemleri"},
                       new DorlezaNesneCL {Id=1901412852427, ParentId=190, TurId=NesneTur.Menu        , Ad="Tecil",                   Aciklama="Tecil"},
                       new DorlezaNesneCL {Id=1901412852443, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil1",       Aciklama="Tecil İşlemi 6183/48 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412852449, ParentId=1901412852443, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1901426260284, ParentId=1901412852443, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901412852455, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil2",       Aciklama="Tecil İşlemi 6111 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412852460, ParentId=1901412852455, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1901426353746, ParentId=1901412852455, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901500134682, ParentId=1901412852455, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1901500138045, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil3",       Aciklama="Tecil İşlemi 6552 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901500138058, ParentId=1901500138045, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1901500138063, ParentId=1901500138045, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901500138069, ParentId=1901500138045, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1901500238045, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil4",       Aciklama="Tecil İşlemi 6736 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901500238058, ParentId=1901500238045, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1901500238063, ParentId=1901500238045, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901500238069, ParentId=1901500238045, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1901500238046, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil5",       Aciklama="Tecil İşlemi 7020 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901500238059, ParentId=1901500238046, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1901500238064, ParentId=1901500238046, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901500238065, ParentId=1901500238046, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1901500238146, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil6",       Aciklama="Tecil İşlemi 7143 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901500238159, ParentId=1901500238146, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1901500238164, ParentId=1901500238146, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901500238165, ParentId=1901500238146, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1901500238166, ParentId=1901500238146, TurId=NesneTur.Buton        , Ad="btnGeriAl",               Aciklama="Geri Alma butonu"},
                       new DorlezaNesneCL {Id=1902031850527, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil7",       Aciklama="Tecil İşlemi 7256 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1902031850547, ParentId=1902031850527, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1902031850556, ParentId=1902031850527, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1902031850565, ParentId=1902031850527, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1902031850572, ParentId=1902031850527, TurId=NesneTur.Buton        , Ad="btnGeriAl",               Aciklama="Geri Alma butonu"},
                       new DorlezaNesneCL {Id=1902115538321, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil8",       Aciklama="Tecil İşlemi 7326 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1902115538334, ParentId=1902115538321, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1902115538342, ParentId=1902115538321, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1902115538351, ParentId=1902115538321, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1902115538362, ParentId=1902115538321, TurId=NesneTur.Buton        , Ad="btnGeriAl",               Aciklama="Geri Alma butonu"},
                       new DorlezaNesneCL {Id=1902115539321, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil9",       Aciklama="Tecil İşlemi 7440 Sayılı Kanun", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1902115539334, ParentId=1902115539321, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1902115539342, ParentId=1902115539321, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1902115539351, ParentId=1902115539321, TurId=NesneTur.Buton        , Ad="btnPesinOdeme",           Aciklama="Peşin ödeme butonu"},
                       new DorlezaNesneCL {Id=1902115539362, ParentId=1902115539321, TurId=NesneTur.Buton        , Ad="btnGeriAl",               Aciklama="Geri Alma butonu"},
                       new DorlezaNesneCL {Id=1902115577362, ParentId=1902115539321, TurId=NesneTur.Buton        , Ad="btnEMobilBasvuru",               Aciklama="E Mobil Başvuru"},
                       new DorlezaNesneCL {Id=1901412852543, ParentId=1901412852427, TurId=NesneTur.Form        , Ad="FrmTahakkukTecil10",      Aciklama="Tecil İşlemi 6183/48 (2026) Sayılı Kanun ", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412852549, ParentId=1901412852543, TurId=NesneTur.KayitButon      , Ad="btnKayit",                Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL {Id=1901426260584, ParentId=1901412852543, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},    
                       new DorlezaNesneCL {Id=1901412852515, ParentId=190, TurId=NesneTur.Menu        , Ad="Islemler",                Aciklama="İşlemler"},
                       new DorlezaNesneCL {Id=1901412852521, ParentId=1901412852515, TurId=NesneTur.Form        , Ad="FrmTecilIptal",           Aciklama="Tecil İptal İşlemi", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412852527, ParentId=1901412852521, TurId=NesneTur.Buton        , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901412857515, ParentId=1901412852515, TurId=NesneTur.Menu        , Ad="6736S.K.Md.11iptal",      Aciklama="6736 S.K.Md.11 iptal İşlemi"},
                       new DorlezaNesneCL {Id=1901412852524, ParentId=1901412857515, TurId=NesneTur.Form        , Ad="Frm6736SKMd11IptalVergi",      Aciklama="6736 S.K.Md.11 iptal İşlemi(Vergi)", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412852526, ParentId=1901412852524, TurId=NesneTur.Buton      , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901412852534, ParentId=1901412857515, TurId=NesneTur.Form        , Ad="Frm6736SKMd11IptalUsulsuzluk", Aciklama="6736 S.K.Md.11 iptal İşlemi(Usulsuzluk)", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412852536, ParentId=1901412852534, TurId=NesneTur.Buton      , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901412852544, ParentId=1901412857515, TurId=NesneTur.Form        , Ad="Frm6736SKMd11IptalParaCeza",   Aciklama="6736 S.K.Md.11 iptal İşlemi(Para Ceza)", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412852556, ParentId=1901412852544, TurId=NesneTur.Buton      , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901412858515, ParentId=1901412852515, TurId=NesneTur.Menu        , Ad="7143S.K.Md.10iptal",      Aciklama="7143 S.K.Md.10 iptal İşlemi"},
                       new DorlezaNesneCL {Id=1901412855524, ParentId=1901412858515, TurId=NesneTur.Form        , Ad="Frm7143SKMd10IptalVergi",      Aciklama="7143 S.K.Md.10 iptal İşlemi(Vergi)", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412855526, ParentId=1901412855524, TurId=NesneTur.Buton      , Ad="btnKayitSil",             Aciklama="İptal butonu"},
                       new DorlezaNesneCL {Id=1901412857524, ParentId=1901412852515, TurId=NesneTur.Form        , Ad="Frm7440SKMd10IptalVergi",      Aciklama="7440 S.K.Md.10 iptal İşlemi(Vergi)", TurDetayKod=FormTipi.Islem},
                       new DorlezaNesneCL {Id=1901412857726, ParentId=1901412857524, TurId=NesneTur.Buton      , Ad="btnKayitSil",             Aciklama="İptal butonu"},

                       new DorlezaNesneCL{Id=1901412852517,ParentId=190,TurId=NesneTur.Menu, Ad="Raporlar", Aciklama="Raporlar"},
                       new DorlezaNesneCL{Id=1901412852502, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi6183Raporlar" , Aciklama="Tecil İşlemleri 6183/48 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1901412852501, ParentId=1901412852502,  TurId=NesneTur.Form       , Ad="Rap6183DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1901412852518, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi6111Raporlar" , Aciklama="Tecil İşlemleri 6111 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1901412852520, ParentId=1901412852518,  TurId=NesneTur.Form	    , Ad="Rap6111DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1901412852519, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi6552Raporlar" , Aciklama="Tecil İşlemleri 6552 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1901412852523, ParentId=1901412852519,  TurId=NesneTur.Form       , Ad="Rap6552DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1901423852519, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi6736Raporlar" , Aciklama="Tecil İşlemleri 6736 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1901412232523, ParentId=1901423852519,  TurId=NesneTur.Form       , Ad="Rap6736DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1901423432519, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi7020Raporlar" , Aciklama="Tecil İşlemleri 7020 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1901433232523, ParentId=1901423432519,  TurId=NesneTur.Form     , Ad="Rap7020DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1901423432819, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi7143Raporlar" , Aciklama="Tecil İşlemleri 7143 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1901433232823, ParentId=1901423432819,  TurId=NesneTur.Form       , Ad="Rap7143DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1902034264254, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi7256Raporlar" , Aciklama="Tecil İşlemleri 7256 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1902034264284, ParentId=1902034264254,  TurId=NesneTur.Form       , Ad="Rap7256DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1902116135792, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi7326Raporlar" , Aciklama="Tecil İşlemleri 7326 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1902116135802, ParentId=1902116135792,  TurId=NesneTur.Form       , Ad="Rap7326DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1902116137792, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi7440Raporlar" , Aciklama="Tecil İşlemleri 7440 Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1902116137802, ParentId=1902116137792,  TurId=NesneTur.Form       , Ad="Rap7440DilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1901412862502, ParentId=1901412852517,  TurId=NesneTur.Menu       , Ad="TecilIslemi618Yeni3Raporlar" , Aciklama="Tecil İşlemleri 6183/48 (2026) Sayılı Kanun Raporları"},
                       new DorlezaNesneCL{Id=1901412862501, ParentId=1901412862502,  TurId=NesneTur.Form       , Ad="Rap6183YeniDilekceListesi", Aciklama="Dilekçe Listesi", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL{Id=1901412232534, ParentId=1901412852517,  TurId=NesneTur.Form       , Ad="Rap6736SKMd11iptalListesi" , Aciklama="6736 S.K.Md.11 iptal Listesi", TurDetayKod=FormTipi.Rapor},

                       new DorlezaNesneCL{Id=1901412931637,ParentId=190,TurId=NesneTur.Menu, Ad="Analizler", Aciklama="Tecil Analizler"},
                       new DorlezaNesneCL{Id=1901412931649, ParentId=1901412931637,  TurId=NesneTur.Form       , Ad="AnTecilTumTahakkuk" , Aciklama="Tecil Tüm Tahakkuk Analizleri", TurDetayKod=FormTipi.Analiz},
                       new DorlezaNesneCL{Id=1901728532162, ParentId=1901412931637,  TurId=NesneTur.Form       , Ad="AnTecilTumBorc" , Aciklama="Tecil Tüm Borc Analizleri", TurDetayKod=FormTipi.Analiz},
                       new DorlezaNesneCL{Id=1901831232502, ParentId=1901412931637,  TurId=NesneTur.Form       , Ad="AnTecilTumTahsilat" , Aciklama="Tecil Tüm Tahsilat Analizleri", TurDetayKod=FormTipi.Analiz},

                       new DorlezaNesneCL{Id=1901412852546,ParentId=190,TurId=NesneTur.Menu, Ad="Servis", Aciklama="Servis"},
                       new DorlezaNesneCL {Id=1901412852552, ParentId=1901412852546, TurId=NesneTur.Form   , Ad="FrmGenelParametre",   Aciklama="Genel Parametre", TurDetayKod=FormTipi.Parametre},
                       new DorlezaNesneCL {Id=1901412852557, ParentId=1901412852552, TurId=NesneTur.KayitButon , Ad="btnKayit",            Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL{Id=1901412242534, ParentId=1901412852546,  TurId=NesneTur.Form       , Ad="RapTecilKontroller" , Aciklama="Tecil Kontrolleri", TurDetayKod=FormTipi.Rapor},
                       new DorlezaNesneCL {Id=1901313453707, ParentId=1901412852546, TurId=NesneTur.Form   , Ad="FrmTecilOranlari",   Aciklama="Tecil Oranları Girişi", TurDetayKod=FormTipi.Parametre},
                       new DorlezaNesneCL {Id=1901321342593, ParentId=1901313453707, TurId=NesneTur.KayitButon , Ad="btnKayit",            Aciklama="Kayıt butonu"},
                       new DorlezaNesneCL{Id=1901412852562, ParentId=1901412852546,               TurId=NesneTur.Form     , Ad="FrmVtDuzenle",              Aciklama="Veritabanı Güncelleme", TurDetayKod=FormTipi.Servis}
                };
            }
        }
    }
}
