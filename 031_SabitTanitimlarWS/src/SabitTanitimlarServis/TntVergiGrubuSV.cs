/*
 * Tax group service that dispatches reads, saves, cancels and record navigation from a command
 * string, and also offers a search list. Every path runs the BWS access check first and works
 * through a new SbtVergiGrubuCI.
 */
using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntVergiGrubuSV : ITntVergiGrubuSV
    {
        public SbtVergiGrubuType Islem(string komut, SbtVergiGrubuType pType)
        {
            string islemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.vergiGrubu.LogIslemNo = islemNo;
            SbtVergiGrubuType tmp = new SbtVergiGrubuType();
            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Commands are matched case-sensitively; OKUID reads by Id while OKUKEY reads by Kodu.
            if (komut == "OKUID")
            {
                tmp.vergiGrubu = new SbtVergiGrubuCI().OkuId(pType.vergiGrubu.Id);

                return tmp;
            }
            if (komut == "OKUKEY")
            {
                tmp.vergiGrubu = new SbtVergiGrubuCI().OkuKey(pType.vergiGrubu.Kodu);
                return tmp;
            }
            if (komut == "KAYIT")
            {


                tmp.vergiGrubu = new SbtVergiGrubuCI().Kayit(pType.vergiGrubu, pType.ServisKontrol);

                return tmp;
            }
            if (komut == "IPTAL")
            {


                tmp.vergiGrubu = new SbtVergiGrubuCI().Iptal(pType.vergiGrubu, pType.ServisKontrol);

                // A non-empty SonucAciklama from the cancel marks IslemSonuc true and copies the
                // text up to IslemSonucAciklama; an empty one leaves both at their defaults.
                if (tmp.vergiGrubu.SonucAciklama.Length > 0)
                {
                    tmp.IslemSonuc = true;
                    tmp.IslemSonucAciklama = tmp.vergiGrubu.SonucAciklama;

                }
                return tmp;
            }

            // The four navigation commands are passed on unchanged together with the current Kodu,
            // and the CI layer decides which record comes back.
            if ((komut == "KAYITILK") ||
                (komut == "KAYITONCEKI") ||
                (komut == "KAYITSONRAKI") ||
                (komut == "KAYITSON"))
            {
                tmp.vergiGrubu = new SbtVergiGrubuCI().KayitKonumlan(komut, pType.vergiGrubu.Kodu);

                return tmp;
            }

            // Unknown commands return null.
            return null;
        }

        public SbtVergiGrubuType Liste(SbtVergiGrubuType pType)
        {
            SbtVergiGrubuType tmp = new SbtVergiGrubuType();

            //Belediye Web Servis (BWS) erişim kontrolleri yapılıyor
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // Search type, code and name are forwarded as given.
            tmp.Liste = new SbtVergiGrubuCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);


            return tmp;
        }
    }
}
