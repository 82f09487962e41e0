/*
 * Lists, saves and cancels yearly rates. DataYukle returns every rate as a table in res.Data.
 * Kayit and Kayit's counterpart Iptal stamp a log number on pType.YillikOranlar, check the
 * request, then pass the rate and ServisKontrol to the CI layer.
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

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntYillikOranlarSV : ITntYillikOranlarSV
    {
        public SbtYillikOranlarType DataYukle(SbtYillikOranlarType pType)
        {
           
            SbtYillikOranlarType res = new SbtYillikOranlarType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            // DataYukle reads nothing from pType except ServisKontrol, so the same table comes
            // back whatever filter the caller sends.
            DataTable dt = new SbtYillikOranlarCI().DataYukle();


            res.Data.Tables.Add(dt);


            return res;

        }

        public SbtYillikOranlarType Kayit(SbtYillikOranlarType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.YillikOranlar.LogIslemNo = loid;

            SbtYillikOranlarType res = new SbtYillikOranlarType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            //kaydetme işlemi yapılıyor.
            res.YillikOranlar = new SbtYillikOranlarCI().Kayit(pType.YillikOranlar, pType.ServisKontrol);
            // Any non-empty SonucAciklama from the save becomes the response message with
            // IslemSonuc set true. An empty one leaves the defaults.
            if (res.YillikOranlar.SonucAciklama.Length > 0)
            {
                res.IslemSonuc = true;
                res.IslemSonucAciklama = res.YillikOranlar.SonucAciklama;
            }
            return res;

        }
        public SbtYillikOranlarType Iptal(SbtYillikOranlarType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.YillikOranlar.LogIslemNo = loid;

            SbtYillikOranlarType res = new SbtYillikOranlarType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            //iptal işlemi yapılıyor.
            res.YillikOranlar = new SbtYillikOranlarCI().Iptal(pType.YillikOranlar, pType.ServisKontrol);
            // The cancel uses the same rule as the save: only a non-empty SonucAciklama sets
            // IslemSonuc and the message.
            if (res.YillikOranlar.SonucAciklama.Length > 0)
            {
                res.IslemSonuc = true;
                res.IslemSonucAciklama = res.YillikOranlar.SonucAciklama;
            }
            return res;

        }
    }
}
