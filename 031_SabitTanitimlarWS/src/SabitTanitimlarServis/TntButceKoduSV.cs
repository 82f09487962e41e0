/*
 * Dispatches budget code operations by a command string to SbtButceKoduCI and also triggers a
 * fixed load of budget items. Islem validates ServisKontrol, then matches komut against read,
 * save, cancel, navigation and list commands, each filling a fresh SbtButceKoduType. Unmatched
 * commands return null. SabitVergiKalemiYukle only validates and calls SabitButceYukle, returning
 * nothing.
 */
using System;
using System.Data;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;



using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar;
using SabitTanitimlar.WS.CIslem;

using SabitTanitimlar.WS;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntButceKoduSV:ITntButceKoduSV
    {
        // Servis fonks
        public SbtButceKoduType Islem(string komut, SbtButceKoduType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number is stamped for every command, reads included, so pType.ButceKodu must
            // be non-null even for BUTCEDOLDUR.
            pType.ButceKodu.LogIslemNo = logislemno;


            SbtButceKoduType a = new SbtButceKoduType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                a.ButceKodu = new SbtButceKoduCI().OkuId(pType.ButceKodu.Id);
                return a;
            }
            else if (komut == "OKUKEY")
            {
                a.ButceKodu = new SbtButceKoduCI().OkuKey(pType.ButceKodu.Kodu);
                return a;
            }
            else if (komut == "KAYIT")
            {
                a.ButceKodu = new SbtButceKoduCI().Kayit(pType.ButceKodu, pType.ServisKontrol);
                return a;
            }
            else if (komut == "IPTAL")
            {
                a.ButceKodu = new SbtButceKoduCI().Iptal(pType.ButceKodu, pType.ServisKontrol);
                // A non-empty SonucAciklama after cancellation sets IslemSonuc and copies the text
                // into IslemSonucAciklama.
                if (a.ButceKodu.SonucAciklama.Length > 0)
                {
                    a.IslemSonuc = true;
                    a.IslemSonucAciklama = a.ButceKodu.SonucAciklama;
                }
                return a;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                a.ButceKodu = new SbtButceKoduCI().KayitKonumlan(komut, pType.ButceKodu.Kodu);
                return a;
            }

            else if (komut == "BUTCEDOLDUR")
            {
                // The list uses only aramaTuru and aramaAdi from the request, not the ButceKodu
                // record.
                DataTable dtListe = new SbtButceKoduCI().ListeDoldur(pType.aramaTuru,pType.aramaAdi);
                a.Data.Tables.Add(dtListe);
                return a;
            }

            else
                return null;
        }

        public void  SabitVergiKalemiYukle(SbtButceKoduType paramIslem)
        {
            SbtButceKoduType a = new SbtButceKoduType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            SbtButceKoduCI cisbtbutce = new SbtButceKoduCI();
            cisbtbutce.SabitButceYukle(paramIslem.ServisKontrol);
        }

    }
}
