/*
 * Exposes read, save, cancel, navigation and list operations for one definition record. Each
 * operation validates the request's ServisKontrol and then forwards to a newly created
 * SbtTapuRayicGidecegiYerCI. The request wraps the record in TapuRayicGidecegiYer. Replies are
 * fresh TapuRayicGidecegiYerType objects holding either the record returned by the CI layer or a
 * DataTable in Data. Save and cancel stamp the incoming record with a LogIslemNo built from the
 * current tick count, then pass it on together with ServisKontrol.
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
    public class SbtTapuRayicGidecegiYerSV : ISbtTapuRayicGidecegiYerSV
    {
        // Servis fonks
        public TapuRayicGidecegiYerType OkuId(TapuRayicGidecegiYerType pType)
        {
            TapuRayicGidecegiYerType a = new TapuRayicGidecegiYerType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            a.TapuRayicGidecegiYer = new SbtTapuRayicGidecegiYerCI().OkuId(pType.TapuRayicGidecegiYer.Id);
            return a;
        }

        public TapuRayicGidecegiYerType OkuKey(TapuRayicGidecegiYerType pType)
        {
            TapuRayicGidecegiYerType a = new TapuRayicGidecegiYerType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            a.TapuRayicGidecegiYer = new SbtTapuRayicGidecegiYerCI().OkuKey(pType.TapuRayicGidecegiYer.Kodu);
            return a;
        }

        public TapuRayicGidecegiYerType Kayit(TapuRayicGidecegiYerType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The tick-based number is written onto the caller's record before validation, so the
            // record reaching the CI layer already carries it. Two calls within the same tick get
            // the same number.
            pType.TapuRayicGidecegiYer.LogIslemNo = logislemno;


            TapuRayicGidecegiYerType a = new TapuRayicGidecegiYerType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            a.TapuRayicGidecegiYer = new SbtTapuRayicGidecegiYerCI().Kayit(pType.TapuRayicGidecegiYer,pType.ServisKontrol);
            return a;
        }

        public TapuRayicGidecegiYerType Iptal(TapuRayicGidecegiYerType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.TapuRayicGidecegiYer.LogIslemNo = logislemno;


            TapuRayicGidecegiYerType a = new TapuRayicGidecegiYerType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            a.TapuRayicGidecegiYer = new SbtTapuRayicGidecegiYerCI().Iptal(pType.TapuRayicGidecegiYer, pType.ServisKontrol);
            // A non-empty SonucAciklama from the cancel is surfaced on the reply: IslemSonuc
            // becomes true and the text is copied to IslemSonucAciklama. An empty one leaves both
            // at their defaults.
            if (a.TapuRayicGidecegiYer.SonucAciklama.Length > 0)
            {
                a.IslemSonuc = true;
                a.IslemSonucAciklama = a.TapuRayicGidecegiYer.SonucAciklama;
            }
            return a;
        }

        public TapuRayicGidecegiYerType Islem(string komut, TapuRayicGidecegiYerType pType)
        {
            TapuRayicGidecegiYerType a = new TapuRayicGidecegiYerType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only the four navigation commands are handled, each starting from the record
            // identified by Kodu. Any other command returns null instead of a reply object.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                a.TapuRayicGidecegiYer = new SbtTapuRayicGidecegiYerCI().KayitKonumlan(komut, pType.TapuRayicGidecegiYer.Kodu);
                return a;
            }
            else
                return null;
        }

        public TapuRayicGidecegiYerType ListeTable(TapuRayicGidecegiYerType pType)
        {
            TapuRayicGidecegiYerType a = new TapuRayicGidecegiYerType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dtListe = new SbtTapuRayicGidecegiYerCI().ListeTable(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            a.Data.Tables.Add(dtListe);
            return a;
        }
    }
}
