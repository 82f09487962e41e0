namespace TakbisV2.WS.CVt
{
    using System;
    using System.Collections.Generic;
    using BelmeRo.Lib.DorlezaNesne;


    public class ModulObje
    {
        [Serializable()]
        public class ModObje : DorlezaNesneleri
        {
            public ModObje()
            {
                Versiyon = "1.2";
                ModulId = 912;
                SiraNo = 989;

                Nesneler = new List<DorlezaNesneCL>
                {
                    new DorlezaNesneCL { Id = 912, ParentId = 0, TurId = NesneTur.MODUL, Ad = "TakbisV2", Aciklama = "Takbis Sistemi V2" },    
                    new DorlezaNesneCL { Id = 912 * 10000 + 3522, ParentId = 912 * 10000, TurId = NesneTur.GRUP, Ad = "TakbisV2", Aciklama = "İşlemleri" },    
                    new DorlezaNesneCL { Id = (912 * 10000 + 2226 * 100 + 006), ParentId = 912 * 10000 + 3522, TurId = NesneTur.FORM, Ad = "FrmKisiYeniArama", Aciklama = "Gerçek Kişi Arama",TurDetayKod = FormTipi.KONTROL },

                    new DorlezaNesneCL { Id = (912 * 10000 + 3513 * 100 + 14), ParentId = 912 * 10000 + 3522, TurId = NesneTur.FORM, Ad = "FrmTuzelYeniArama", Aciklama = "Tüzel Kişi Arama",TurDetayKod =FormTipi.KONTROL },
                    
                    new DorlezaNesneCL { Id = (912 * 10000 + 3513 * 100 + 28), ParentId = 912 * 10000 + 3522, TurId = NesneTur.FORM, Ad = "FrmAdaParselArama", Aciklama = "Ada Parsel Arama",TurDetayKod =FormTipi.KONTROL },

                    new DorlezaNesneCL { Id = (912 * 10000 + 3513 * 100 + 102), ParentId = 912 * 10000 + 3522, TurId = NesneTur.FORM, Ad = "FrmAdaParselAramaMegsis", Aciklama = "Ada Parsel Arama (Megsis)" ,TurDetayKod =FormTipi.KONTROL},

                    new DorlezaNesneCL { Id = (912 * 10000 + 3513 * 100 + 103), ParentId = 912 * 10000 + 3522, TurId = NesneTur.FORM, Ad = "FrmKoordinatAdaParselAramaMegsis", Aciklama = "Koordinat Ada Parsel Arama (Megsis)" ,TurDetayKod =FormTipi.KONTROL},
                   
                    new DorlezaNesneCL { Id = (912 * 10000 + 5858 * 1000 + 41), ParentId = 912 * 10000, TurId = NesneTur.GRUP, Ad = "Servis", Aciklama = "Takbis Servis"},


                   
                    new DorlezaNesneCL { Id = (912 * 10000 + 5858 * 1000 + 5988 * 100 + 35), ParentId = 912 * 10000 + 5858 * 1000 + 41, TurId = NesneTur.FORM, Ad = "FrmGenelParametre", Aciklama = "Genel Parametre",TurDetayKod =FormTipi.EKRAN },
                   
                    new DorlezaNesneCL { Id = ((912 * 10000 + 5858 * 1000 + 5988 * 100 + 35)*100) + 7, ParentId = 912 * 10000 + 5858 * 1000 + 5988 * 100 + 35, TurId = NesneTur.BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                   
                    new DorlezaNesneCL { Id = (912 * 10000 + 5858 * 1000 + 5995 * 100 + 34), ParentId = 912 * 10000 + 5858 * 1000 + 41, TurId = NesneTur.FORM, Ad = "FrmAdaParselGuncelleme", Aciklama = "Ada Parsel Guncelleme",TurDetayKod =FormTipi.EKRAN},
                   
                    new DorlezaNesneCL { Id = ((912 * 10000 + 5858 * 1000 + 5995 * 100 + 34) * 100) + 1, ParentId = 912 * 10000 + 5858 * 1000 + 5995 * 100 + 34, TurId = NesneTur.BUTON, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    
                    new DorlezaNesneCL { Id = (912 * 10000 + 5858 * 1000 + 5570 * 100 + 09), ParentId = 912 * 10000 + 5858 * 1000 + 41, TurId = NesneTur.FORM, Ad = "FrmVtDuzenle", Aciklama = "Takbis Veritabanı Güncelleme", TurDetayKod = FormTipi.EKRAN},
                };
            }
        }
    }
}
