/*
 * Serves tax item records: Islem maps a command string to reads, a save, a cancel, positioning or
 * loading the lookup lists. KodDegistir moves a record to a new code with its own checks and a
 * direct UPDATE. Every method runs IstekKontrol on the caller's ServisKontrol before reading or
 * writing.
 */
using System;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntVergiKalemiSV : ITntVergiKalemiSV
    {
        public SbtVergiKalemiType Islem(string komut, SbtVergiKalemiType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number is set on pType.VergiKalemi before the command is checked, so
            // VergiKalemi must be present even for CBYUKLE.
            pType.VergiKalemi.LogIslemNo = loid;

            SbtVergiKalemiType res = new SbtVergiKalemiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            //istekin tipine göre sunulacak veri setleri ayarlanıyor.
            if (komut == "OKUID")
            {
                res.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemi.Id);
                
                // HareketGormusMu is asked only when the read found a record, and it uses the
                // found Id. For OKUKEY the request carries only a code, so this Id is the only one
                // available.
                if (res.VergiKalemi.KayitVarmi)
                {
                    res.HareketGormusMu = new SbtVergiKalemiCI().HareketGormusMu(res.VergiKalemi.Id);
                }
            }
            else if (komut == "OKUKEY")
            {
                res.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKalemi.Kodu);
                
                if (res.VergiKalemi.KayitVarmi)
                {
                    res.HareketGormusMu = new SbtVergiKalemiCI().HareketGormusMu(res.VergiKalemi.Id);
                }
            }
            else if (komut == "KAYIT")
            {
                res.VergiKalemi = new SbtVergiKalemiCI().Kayit(pType.VergiKalemi, pType.ServisKontrol);
            }
            else if (komut == "IPTAL")
            {
                res.VergiKalemi = new SbtVergiKalemiCI().Iptal(pType.VergiKalemi, pType.ServisKontrol);
                // A non-empty cancel message is lifted to IslemSonucAciklama with IslemSonuc true.
                // Otherwise those fields keep their defaults.
                if (res.VergiKalemi.SonucAciklama.Length > 0) { res.IslemSonuc = true; res.IslemSonucAciklama = res.VergiKalemi.SonucAciklama; }

            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                res.VergiKalemi = new SbtVergiKalemiCI().KayitKonumlan(komut, pType.VergiKalemi.Kodu);

            }
            else if(komut == "CBYUKLE")
            {
                //vergi türleri
                res.VergiTurleri = new SbtVergiTuruIslem().VergiTuruListe();

                //Gecikme zam tipleri
                res.GecikmeTurleri = new SbtGecikmeTipiIslem().GecikmeTipiListe();
                
                //Vergi Grubu
                res.VergiGrubu = new SbtVergiGrubuCI().Liste(1,0,"");


                //Bütçe kodu
                DataTable dt = new SbtButceKoduCI().ListeDoldur(2, "");
                // CBYUKLE fills tax types, delay types, tax groups and a budget-code table in one
                // call. The budget codes travel as a table in res.Data rather than as a typed
                // list.
                res.Data.Tables.Add(dt);
            }
            else
                return null;


            return res;

        }

        //tipe kod değiştirme eski kodu yeni koda çekme eskiden yazılan alanın kodu yenisi ile değiştiriliyor.
        public SbtVergiKalemiType KodDegistir(SbtVergiKalemiType paramIslem)
        {
            // This log number goes only into the UPDATE text below; it is never written onto
            // paramIslem.
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            

            SbtVergiKalemiType res = new SbtVergiKalemiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            #region Eski Koda Göre VergiKalemi okunuyor.

            // paramIslem.VergiKalemi.Id names the existing record and paramIslem.VergiKalemi.Kodu
            // carries the wanted new code. A missing Id ends the call with a message and
            // IslemSonuc set true.
            res.VergiKalemi = new SbtVergiKalemiCI().OkuId(paramIslem.VergiKalemi.Id);
            if (!res.VergiKalemi.KayitVarmi)
            {
                res.IslemSonuc = true;
                res.IslemSonucAciklama = "Eski kod sistemde mevcut değil";
                return res;
            }

            #endregion  

            #region Yeni Kodda var ise kod degistirilmez.

            // Example: Id 15 has code A and the request asks for B. OkuId(15) finds the record. If
            // B already exists, the call returns a message and writes nothing. Otherwise it goes
            // on to the update.
            res.VergiKalemi = new SbtVergiKalemiCI().OkuKey(paramIslem.VergiKalemi.Kodu);
            if (res.VergiKalemi.KayitVarmi)
            {
                res.IslemSonuc = true;
                res.IslemSonucAciklama = "Yeni kod sistemde mevcut, değiştirilemez";
                return res;
            }

            #endregion   
                        
            #region Yeni Kod u SBTVERGIKALEMI alanlarına KolonId si ilede yazılıyor.

            // The UPDATE sets the new code, the log number, the user Id from ServisKontrol and the
            // system date from ServisKontrol on the single row with the given ID. Each value is
            // formatted by SqlVtIslem.SqlKolonEkle.
            string query = "UPDATE SBTVERGIKALEMI SET \r\n" +
                            "KODU = " + SqlVtIslem.SqlKolonEkle(paramIslem.VergiKalemi.Kodu) + ",\r\n" +
                            "LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(loid) + ",\r\n" +
                            "SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) + ",\r\n" +
                            "SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih) + "\r\n" +
                            "WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.VergiKalemi.Id) + "";

            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(query);


            #endregion

            // On success, res.VergiKalemi holds the lookup result for the new code, which found no
            // record, and IslemSonuc is not set.
            return res;
        }

        //Vergi kodu seçili olan alanı dolduruyor.
        public SbtVergiKalemiType VergiKalemDoldur(SbtVergiKalemiType paramIslem)
        {
            SbtVergiKalemiType res = new SbtVergiKalemiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The search type, code, name and KulaniciId are passed straight through, and the
            // resulting table is added to res.Data.
            DataTable dt = new SbtVergiKalemiCI().VergiKalemiDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu,paramIslem.aramaAdi,paramIslem.KulaniciId);

            res.Data.Tables.Add(dt);

            return res;
        }

        //MAlikane vergi kalemlerinin Tablolara girdirilmesi için kullanılıyor. 
        public void SabitVergiKalemiYukle(SbtVergiKalemiType paramIslem)
        {
            SbtVergiKalemiType res = new SbtVergiKalemiType();          

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The load is driven only by ServisKontrol. The method returns nothing, so the caller
            // gets no result object.
            new SbtVergiKalemiCI().SabitVergiKalemiYukle(paramIslem.ServisKontrol);           
        }
    }
}
